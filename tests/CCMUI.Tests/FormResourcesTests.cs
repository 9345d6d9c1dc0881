/*
 * Checks that the build's localized resources are complete, in two tests. The first builds every
 * control whose embedded .resources is named after its full type name, collecting each
 * constructor's exception rather than stopping at the first. The second uses LanguageKeyScan to
 * gather every language key the code can read. It adds the keys held in database rows and in the
 * quoted aliases of SQL literals, then looks each one up in the English language resource file and
 * checks that the value is of the kind the reading call expects. LanguageKeyScan walks each
 * method's IL once per pass, tracking which string constants or parameters reach the lookup calls,
 * and repeats its passes until no new forwarding method appears.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace CCMUI.Tests
{
    public class FormResourcesTests
    {
        /// <summary>
        /// Every localizable form of the build (one whose resources the build embeds under its full
        /// name) can be constructed: InitializeComponent finds each value it reads, of the type it casts to.
        /// </summary>
        [Fact]
        public void EveryLocalizableFormOfTheBuildCanBeConstructed()
        {
            // What the start sets before any form opens: the database, the edition and the culture.
            TestDatabase.Open();
            GaldaRio.Cache.AddToCache(GaldaRio.ZalrodexConstants.PIDConst, GaldaRio.ZalrodexConstants.PID_CCM);
            GaldaRio.ZalrodexConstants.SetCulture();
            var assembly = System.Reflection.Assembly.Load("CCMUI");
            var failures = new List<string>();
            // Only resources ending in .resources are candidates; stripping that suffix gives a
            // type name, e.g. CCMUI.Properties.Resources.resources gives
            // CCMUI.Properties.Resources, which is then skipped for not being a Control.
            foreach (string resource in assembly.GetManifestResourceNames().Where(name => name.EndsWith(".resources")))
            {
                Type form = assembly.GetType(resource.Substring(0, resource.Length - ".resources".Length));
                // Skipped: names that match no type in the assembly, types that are not controls,
                // and controls without a parameterless constructor, which Activator.CreateInstance
                // could not build.
                if (form == null || !typeof(Control).IsAssignableFrom(form) || form.GetConstructor(Type.EmptyTypes) == null)
                    continue;
                try
                {
                    // Construction runs InitializeComponent, which reads the resources; the
                    // control is disposed at once because only its construction is checked.
                    using ((Control)Activator.CreateInstance(form)) { }
                }
                catch (Exception ex)
                {
                    // Activator.CreateInstance wraps an exception thrown by the constructor in a
                    // TargetInvocationException, so the inner one is reported; an exception
                    // without an inner one is reported itself.
                    Exception cause = ex.InnerException ?? ex;
                    failures.Add(form.FullName + ": " + cause.GetType().Name + ": " + cause.Message);
                }
            }
            // Runs before the assertion, so it also happens when some forms failed.
            ScreensTests.UnregisterScreens();
            // All failures are joined into the message, one per line, so one run names every form
            // that failed.
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        /// <summary>
        /// Every language-resource key the build reads has a value of the kind it reads there: the literal and
        /// constant keys handed to ZalrodexConstants' lookups (or to a method that hands its parameter on to one),
        /// the keys the database rows hold (secret questions, customer and user types, "MS_" and a month's name)
        /// and the keys the SQL returns; and each strongly typed Properties.Resources member the code reads has its value.
        /// </summary>
        [Fact]
        public void EveryLanguageKeyTheBuildReadsHasAValueOfTheKindItReads()
        {
            // The assembly that declares ZalrodexConstants is the one scanned; Scan matches
            // lookups only within that module.
            Assembly assembly = typeof(GaldaRio.ZalrodexConstants).Assembly;
            var keys = new LanguageKeyScan(assembly);
            // Each month name in tMonth becomes an "MS_" key below.
            DataTable monthTable = TestDatabase.Open().ExecuteDataTable("SELECT MonthName FROM tMonth");
            // Keys held by the database: the first column of each listed table is itself a key,
            // and month names are prefixed with "MS_", e.g. "MS_January". MonthNames has a
            // thirteenth, empty entry, which the filter drops so that a bare "MS_" is not
            // required.
            var rowKeys = new[] { "SELECT MS_SecretQuestion FROM tMSecretQuestion", "SELECT MS_CustomerType FROM tMCustomerType", "SELECT UserType FROM tMUserType" }
                .SelectMany(query => TestDatabase.Open().ExecuteDataTable(query).Rows.Cast<DataRow>().Select(row => row[0].ToString()))
                .Concat(monthTable.Rows.Cast<DataRow>().Select(row => "MS_" + row[0]))
                .Concat(System.Globalization.DateTimeFormatInfo.InvariantInfo.MonthNames.Where(name => name != "").Select(name => "MS_" + name));
            // SQL literals found in the IL are searched for double-quoted identifiers that start
            // with a capital letter and contain an underscore, the aliases these queries return as
            // keys. All such keys are checked as strings; a key the code already reads keeps one
            // entry in Found, with its place replaced.
            foreach (string key in rowKeys.Concat(keys.Literals.Where(text => text.IndexOf("SELECT", StringComparison.OrdinalIgnoreCase) >= 0)
                .SelectMany(sql => Regex.Matches(sql, "\"([A-Z][A-Za-z]*_\\w+)\"").Cast<Match>().Select(match => match.Groups[1].Value))))
                keys.Add("string", key, "the database or its SQL");

            DirectoryInfo testOutput = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            // The language file comes from the program's own build output: five levels above the
            // test output folder, then bin and the same last two folder names. For example,
            // root/tests/CCMUI.Tests/bin/A/B gives
            // root/bin/A/B/LanguageResources/Resources.en-in.resources.
            string languageFile = Path.Combine(testOutput.Parent.Parent.Parent.Parent.Parent.FullName, "bin", testOutput.Parent.Name, testOutput.Name, "LanguageResources", "Resources.en-in.resources");
            var failures = new List<string>();
            // ResourceSet reads the compiled .resources file directly; GetObject gives null for a
            // key the file lacks, which is reported as missing.
            using (var values = new ResourceSet(languageFile))
            {
                foreach (var read in keys.Found)
                {
                    object value = values.GetObject(read.Key.Item2);
                    // The recorded kind picks the type the value must have: a string for
                    // GetResourceString, a Bitmap for GetResourceBitmap and an Icon otherwise; a
                    // value of another type is reported by its type name.
                    bool ofKind = read.Key.Item1 == "string" ? value is string : read.Key.Item1 == "bitmap" ? value is Bitmap : value is Icon;
                    if (!ofKind)
                        failures.Add(read.Key.Item1 + " " + read.Key.Item2 + " (" + read.Value + "): " + (value == null ? "missing" : value.GetType().Name));
                }
            }
            // Each typed member is read through its static getter; a null result is reported as
            // missing.
            foreach (PropertyInfo member in keys.TypedMembers)
            {
                if (member.GetValue(null) == null)
                    failures.Add("Properties.Resources." + member.Name + ": missing");
            }
            // A floor on the number of keys found stops an IL walk that finds few keys, and so
            // reports few failures, from passing.
            Assert.True(keys.Found.Count > 700, keys.Found.Count + " keys found");
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }
    }

    /// <summary>
    /// The language-resource keys a build reads, from its IL: the string each call of ZalrodexConstants'
    /// GetResourceString, GetResourceBitmap or GetResourceIcon is handed, or of a method that hands one of
    /// its parameters on to such a call (found over and over until no new one appears), following the
    /// values through the evaluation stack, locals and branches; every string literal; and the strongly typed
    /// Properties.Resources members read outside that class.
    /// </summary>
    internal class LanguageKeyScan
    {
        /// <summary>
        /// Every opcode the runtime defines, keyed by its Value: a one-byte opcode by that byte, a
        /// two-byte one by its 0xFE-prefixed value as a short, which Scan rebuilds from the IL
        /// bytes.
        /// </summary>
        private static readonly Dictionary<short, OpCode> Codes = typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Select(field => (OpCode)field.GetValue(null)).ToDictionary(code => code.Value);

        /// <summary>A stack or local value: the strings it may be, or the method's parameter it is.</summary>
        private sealed class Value
        {
            /// <summary>
            /// Null when the value is not a known set of string constants.
            /// </summary>
            public HashSet<string> Strings;
            /// <summary>
            /// The zero-based parameter of the scanned method the value was loaded from, not
            /// counting this; -1 when it is not a parameter.
            /// </summary>
            public int Parameter = -1;
            /// <summary>
            /// Joins the values two control paths bring to one place: two string sets give their
            /// union, so {"A"} and {"B"} become {"A","B"} and both keys are recorded at a later
            /// lookup; the same parameter on both paths stays that parameter; anything else becomes
            /// an unknown value, which records no key.
            /// </summary>
            public static Value Merge(Value a, Value b) => a.Strings != null && b.Strings != null ? new Value { Strings = new HashSet<string>(a.Strings.Concat(b.Strings)) }
                : a.Parameter >= 0 && a.Parameter == b.Parameter ? a : new Value();
        }

        /// <summary>(kind, key) and where it is read.</summary>
        public readonly Dictionary<Tuple<string, string>, string> Found = new Dictionary<Tuple<string, string>, string>();
        /// <summary>
        /// Every string loaded by ldstr in the scanned methods; the test searches the SQL among
        /// them for keys.
        /// </summary>
        public readonly HashSet<string> Literals = new HashSet<string>();
        /// <summary>
        /// The Properties.Resources properties whose getters are called from outside that class.
        /// </summary>
        public readonly HashSet<PropertyInfo> TypedMembers = new HashSet<PropertyInfo>();
        /// <summary>The lookups and the methods that hand a parameter on to one, by metadata token: the parameters that are keys, with their kind.</summary>
        private readonly Dictionary<int, Dictionary<int, string>> lookups = new Dictionary<int, Dictionary<int, string>>();
        /// <summary>
        /// CCMUI.Properties.Resources in the scanned assembly, or null when it has none, in which
        /// case no typed member is recorded.
        /// </summary>
        private readonly Type typedResources;

        public LanguageKeyScan(Assembly xiAssembly)
        {
            // The seeds are ZalrodexConstants' public methods with exactly one parameter named
            // GetResourceString, GetResourceBitmap or GetResourceIcon; parameter 0 is the key, of
            // the kind the name gives. Overloads with more parameters are not seeded.
            foreach (MethodInfo method in typeof(GaldaRio.ZalrodexConstants).GetMethods().Where(m => m.GetParameters().Length == 1))
            {
                string kind = method.Name == "GetResourceString" ? "string" : method.Name == "GetResourceBitmap" ? "bitmap" : method.Name == "GetResourceIcon" ? "icon" : null;
                if (kind != null)
                    lookups[method.MetadataToken] = new Dictionary<int, string> { { 0, kind } };
            }
            typedResources = xiAssembly.GetType("CCMUI.Properties.Resources");
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            // Every method and constructor declared in each type, static or instance, public or
            // not; those without a body, such as abstract ones, are left out.
            MethodBase[] methods = xiAssembly.GetTypes().SelectMany(type => type.GetMethods(all).Cast<MethodBase>().Concat(type.GetConstructors(all)))
                .Where(method => method.GetMethodBody() != null).ToArray();
            // Repeats whole passes until one adds no forwarding parameter: count starts at -1 so
            // the first pass always runs, and each pass notes the number of (method, parameter)
            // entries first. If M(k) calls GetResourceString(k), the first pass adds M and the
            // second records each constant passed to M. Rescanning adds no duplicates, since
            // Found, Literals and TypedMembers are keyed collections.
            for (int count = -1; count != lookups.Sum(lookup => lookup.Value.Count);)
            {
                count = lookups.Sum(lookup => lookup.Value.Count);
                foreach (MethodBase method in methods)
                    Scan(method);
            }
        }

        /// <summary>
        /// A key read in several places keeps only the last place recorded.
        /// </summary>
        public void Add(string xiKind, string xiKey, string xiWhere)
        {
            Found[Tuple.Create(xiKind, xiKey)] = xiWhere;
        }

        /// <summary>
        /// Walks the method's IL once, front to back, modelling the evaluation stack and locals as
        /// Values; at each call of a lookup it records the keys the argument may hold, or marks
        /// this method as forwarding one of its own parameters.
        /// </summary>
        private void Scan(MethodBase xiMethod)
        {
            MethodBody body = xiMethod.GetMethodBody();
            byte[] il = body.GetILAsByteArray();
            // Generic arguments of the type and of the method are needed to resolve member tokens
            // in a generic context; null for non-generic ones.
            Type[] typeArguments = xiMethod.DeclaringType.IsGenericType ? xiMethod.DeclaringType.GetGenericArguments() : null;
            Type[] methodArguments = xiMethod.IsGenericMethod ? xiMethod.GetGenericArguments() : null;
            var stack = new List<Value>();
            var locals = new Dictionary<int, Value>();
            // The stack each branch leaves at its target; a handler starts with its exception on it.
            var atTarget = new Dictionary<int, List<Value>>();
            // A catch or filter handler starts with one unknown value, its exception; a finally or
            // fault handler starts with an empty stack.
            foreach (ExceptionHandlingClause clause in body.ExceptionHandlingClauses)
                atTarget[clause.HandlerOffset] = clause.Flags == ExceptionHandlingClauseOptions.Finally || clause.Flags == ExceptionHandlingClauseOptions.Fault ? new List<Value>() : new List<Value> { new Value() };
            // False after an instruction that never falls through, so the next instruction's stack
            // comes only from branches to it.
            bool reachable = true;
            // Popping an empty stack yields an unknown value instead of failing, so a mismatch in
            // the model loses precision but does not stop the walk.
            Value Pop() { Value top = stack.Count > 0 ? stack[stack.Count - 1] : new Value(); if (stack.Count > 0) stack.RemoveAt(stack.Count - 1); return top; }
            // Records the stack at a branch target; when a stack of the same depth is already
            // recorded there the two are merged entry by entry, otherwise the current one replaces
            // it.
            void Branch(int target) => atTarget[target] = atTarget.TryGetValue(target, out List<Value> other) && other.Count == stack.Count
                ? stack.Zip(other, Value.Merge).ToList() : new List<Value>(stack);
            for (int position = 0; position < il.Length;)
            {
                // At a branch target, a falling-through stack is merged with the recorded one when
                // both have the same depth; otherwise the recorded stack is used. After a
                // non-fall-through instruction with no branch to here, the stack starts empty.
                if (atTarget.TryGetValue(position, out List<Value> saved))
                    stack = reachable && saved.Count == stack.Count ? stack.Zip(saved, Value.Merge).ToList() : new List<Value>(saved);
                else if (!reachable)
                    stack = new List<Value>();
                reachable = true;
                // Two-byte opcodes start with 0xFE; their key is 0xFE00 plus the second byte taken
                // as a short, e.g. FE 01 gives 0xFE01. code.Size counts both bytes, so position
                // then points at the operand.
                OpCode code = Codes[il[position] == 0xFE ? unchecked((short)(0xFE00 | il[position + 1])) : il[position]];
                position += code.Size;
                int operand = 0;
                switch (code.OperandType)
                {
                    case OperandType.InlineNone: break;
                    // Short branch offsets and short integer constants are signed bytes; short
                    // variable indexes are unsigned.
                    case OperandType.ShortInlineBrTarget: case OperandType.ShortInlineI: operand = (sbyte)il[position]; position += 1; break;
                    case OperandType.ShortInlineVar: operand = il[position]; position += 1; break;
                    case OperandType.InlineVar: operand = BitConverter.ToUInt16(il, position); position += 2; break;
                    // 8-byte constants are skipped; their value is never needed.
                    case OperandType.InlineI8: case OperandType.InlineR: position += 8; break;
                    // A switch holds a count and that many 4-byte offsets, each relative to the
                    // end of the whole instruction; with 2 cases at position p, next is p + 12.
                    // The selector is popped, every case target gets the stack, and the walk goes
                    // on at next, since a switch also falls through.
                    case OperandType.InlineSwitch:
                        int cases = BitConverter.ToInt32(il, position);
                        int next = position + 4 + 4 * cases;
                        Pop();
                        for (int i = 0; i < cases; i++)
                            Branch(next + BitConverter.ToInt32(il, position + 4 + 4 * i));
                        position = next;
                        continue;
                    // Every remaining operand type is 4 bytes: tokens, long branch offsets, 32-bit
                    // integers and 4-byte floats.
                    default: operand = BitConverter.ToInt32(il, position); position += 4; break;
                }
                string name = code.Name;
                // Short forms such as ldarg.0, ldloc.3 or stloc.1 carry their index as the seventh
                // character of the name; other forms take it from the operand. The index is only
                // used by the argument and local cases below.
                int index = name.Length > 6 && char.IsDigit(name[6]) ? name[6] - '0' : operand;
                // Only the instructions that carry keys are modelled exactly: ldstr pushes its
                // literal; ldarg pushes the parameter it loads, where for an instance method
                // argument 0 is this, so argument n is parameter n - 1 and this becomes -1,
                // unknown. ldloc and stloc carry Values through locals, and dup pushes the same
                // Value again. ldarga and ldloca push addresses and fall to the generic case.
                if (code == OpCodes.Ldstr)
                {
                    // The literal is resolved from the module's token and kept in Literals whether
                    // or not it is used as a key.
                    string literal = xiMethod.Module.ResolveString(operand);
                    Literals.Add(literal);
                    stack.Add(new Value { Strings = new HashSet<string> { literal } });
                }
                else if (name.StartsWith("ldarg") && !name.StartsWith("ldarga"))
                    stack.Add(new Value { Parameter = xiMethod.IsStatic ? index : index - 1 });
                else if (name.StartsWith("ldloc") && !name.StartsWith("ldloca"))
                    stack.Add(locals.TryGetValue(index, out Value local) ? local : new Value());
                else if (name.StartsWith("stloc"))
                    locals[index] = Pop();
                else if (code == OpCodes.Dup)
                    stack.Add(stack.Count > 0 ? stack[stack.Count - 1] : new Value());
                else if (code == OpCodes.Call || code == OpCodes.Callvirt || code == OpCodes.Newobj)
                {
                    // On a token that cannot be resolved the rest of this method is not walked;
                    // keys already recorded from it stay.
                    MethodBase called;
                    try { called = xiMethod.Module.ResolveMethod(operand, typeArguments, methodArguments); }
                    catch (Exception) { return; }
                    int parameters = called.GetParameters().Length;
                    Value[] arguments = new Value[parameters];
                    // Arguments are popped last first, so arguments[i] is the Value passed for
                    // parameter i.
                    for (int i = parameters - 1; i >= 0; i--)
                        arguments[i] = Pop();
                    // An instance call then pops its target; newobj has none on the stack, as the
                    // object does not exist yet.
                    if (!called.IsStatic && code != OpCodes.Newobj)
                        Pop();
                    // Metadata tokens are only unique within a module, so a lookup is matched only
                    // when the callee lives in the scanned method's module.
                    if (called.Module == xiMethod.Module && lookups.TryGetValue(called.MetadataToken, out Dictionary<int, string> keyParameters))
                        foreach (KeyValuePair<int, string> keyParameter in keyParameters)
                        {
                            Value key = arguments[keyParameter.Key];
                            // Each constant the argument may be is a key read here, recorded with
                            // this method's type and name.
                            foreach (string text in key.Strings ?? Enumerable.Empty<string>())
                                Add(keyParameter.Value, text, xiMethod.DeclaringType.Name + "." + xiMethod.Name);
                            // When the key argument is one of this method's own parameters, this
                            // method becomes a lookup of the same kind for that parameter, which
                            // callers are checked against on the next pass.
                            if (key.Parameter >= 0)
                            {
                                if (!lookups.ContainsKey(xiMethod.MetadataToken))
                                    lookups[xiMethod.MetadataToken] = new Dictionary<int, string>();
                                lookups[xiMethod.MetadataToken][key.Parameter] = keyParameter.Value;
                            }
                        }
                    // A get_ accessor of the typed resources class called from any other class
                    // records its property, so the class's own getters' calls are left out; the
                    // property is looked up among non-public static ones.
                    if (called.DeclaringType == typedResources && xiMethod.DeclaringType != called.DeclaringType && called.Name.StartsWith("get_"))
                        TypedMembers.Add(called.DeclaringType.GetProperty(called.Name.Substring(4), BindingFlags.NonPublic | BindingFlags.Static));
                    // newobj and calls with a result push one unknown Value; constructor calls
                    // through call and void methods push nothing.
                    if (code == OpCodes.Newobj || (called is MethodInfo info && info.ReturnType != typeof(void)))
                        stack.Add(new Value());
                }
                else if (code.FlowControl == FlowControl.Branch || code.FlowControl == FlowControl.Return || code.FlowControl == FlowControl.Throw)
                {
                    // leave empties the evaluation stack before leaving a protected block, so the
                    // stack it saves at its target is empty.
                    if (code == OpCodes.Leave || code == OpCodes.Leave_S)
                        stack.Clear();
                    // Unconditional branches, leave among them, save the stack at their target;
                    // return, throw and endfinally, whose flow control is Return, only end the
                    // path.
                    if (code.FlowControl == FlowControl.Branch)
                        Branch(position + operand);
                    reachable = false;
                }
                else
                {
                    // Any other instruction is modelled from its stack behaviour names: each
                    // underscore-separated part is one value, so Pop1_pop1 pops two and
                    // Popi_popi_popi three, Pop0 and Push0 mean none, and every push is an unknown
                    // Value.
                    string pops = code.StackBehaviourPop.ToString(), pushes = code.StackBehaviourPush.ToString();
                    for (int i = pops == "Pop0" ? 0 : pops.Split('_').Length; i > 0; i--)
                        Pop();
                    // A conditional branch pops its operands before the stack is saved at its
                    // target, then the walk falls through.
                    if (code.FlowControl == FlowControl.Cond_Branch)
                        Branch(position + operand);
                    for (int i = pushes == "Push0" ? 0 : pushes.Split('_').Length; i > 0; i--)
                        stack.Add(new Value());
                }
            }
        }
    }
}
