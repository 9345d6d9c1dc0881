// Stand-in for the Jet engine (Microsoft.Jet.OLEDB.4.0): the Jet/VBA functions the program's SQL calls, as SQLite
// functions. Dates come and go as ISO text (see JetSql.Iso); text is read and written in the current culture, as Jet does.
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal abstract class JetFunction : SqliteFunction
    {
        static bool registered;

        public static void Register()
        {
            if (registered) return;
            registered = true;
            foreach (Type type in typeof(JetFunction).Assembly.GetTypes())
                if (type.IsSubclassOf(typeof(JetFunction)) && !type.IsAbstract) SqliteFunction.RegisterFunction(type);
        }

        protected static object Date(DateTime d) { return JetSql.Iso(d); }

        protected static bool IsNull(object v) { return v == null || v is DBNull; }

        protected static double Number(object v) { return v is string ? double.Parse((string)v, CultureInfo.CurrentCulture) : Convert.ToDouble(v, CultureInfo.InvariantCulture); }

        protected static DateTime DateArg(object v)
        {
            DateTime d;
            if (!JetSql.TryDate(v, out d)) throw new InvalidCastException("Type mismatch: " + v);
            return d;
        }

        // SQLite calls this inside its own lock; an exception must not cross back into it (the lock would stay
        // taken), so a value the function cannot take gives Null.
        public override object Invoke(object[] args)
        {
            try
            {
                foreach (object a in args) if (IsNull(a)) return Nullable(args);
                return Call(args);
            }
            catch (Exception)
            {
                return DBNull.Value;
            }
        }

        protected virtual object Nullable(object[] args) { return DBNull.Value; }

        protected abstract object Call(object[] a);
    }

    [SqliteFunction(Name = "Now", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal class JetNow : JetFunction { protected override object Call(object[] a) { return Date(DateTime.Now); } }

    [SqliteFunction(Name = "DateValue", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetDateValue : JetFunction { protected override object Call(object[] a) { return Date(DateArg(a[0]).Date); } }

    [SqliteFunction(Name = "TimeValue", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetTimeValue : JetFunction { protected override object Call(object[] a) { return DateArg(a[0]).ToString("HH:mm:ss", CultureInfo.InvariantCulture); } }

    [SqliteFunction(Name = "CDate", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetCDate : JetFunction { protected override object Call(object[] a) { return Date(DateArg(a[0])); } }

    [SqliteFunction(Name = "DateSerial", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal class JetDateSerial : JetFunction
    {
        protected override object Call(object[] a)
        {
            // The year is taken as given, so DateSerial(99, 1, 1) gives year 99; Jet reads years
            // 0-99 as two-digit years (99 becomes 1999). A year of 0 makes DateTime throw, which
            // Invoke turns into Null.
            return Date(new DateTime((int)Number(a[0]), 1, 1).AddMonths((int)Number(a[1]) - 1).AddDays(Number(a[2]) - 1));
        }
    }

    [SqliteFunction(Name = "DatePart", Arguments = -1, FuncType = FunctionType.Scalar)]
    internal class JetDatePart : JetFunction
    {
        protected override object Call(object[] a)
        {
            // Only the interval and the date are read. A firstdayofweek or firstweekofyear
            // argument is ignored, where Jet applies it, so "w" and "ww" always count from Sunday.
            DateTime d = DateArg(a[1]);
            switch (a[0].ToString().ToLowerInvariant())
            {
                case "yyyy": return d.Year;
                case "q": return (d.Month + 2) / 3;
                case "m": return d.Month;
                case "y": return d.DayOfYear;
                case "d": return d.Day;
                case "w": return (int)d.DayOfWeek + 1;
                case "ww": return CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                case "h": return d.Hour;
                case "n": return d.Minute;
                case "s": return d.Second;
            }
            throw new ArgumentException("Invalid procedure call: DatePart " + a[0]);
        }
    }

    [SqliteFunction(Name = "DateAdd", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal class JetDateAdd : JetFunction
    {
        protected override object Call(object[] a)
        {
            DateTime d = DateArg(a[2]);
            double n = Number(a[1]);
            switch (a[0].ToString().ToLowerInvariant())
            {
                case "yyyy": return Date(d.AddYears((int)n));
                case "q": return Date(d.AddMonths(3 * (int)n));
                case "m": return Date(d.AddMonths((int)n));
                case "y": case "d": case "w": return Date(d.AddDays((int)n));
                case "ww": return Date(d.AddDays(7 * (int)n));
                case "h": return Date(d.AddHours((int)n));
                case "n": return Date(d.AddMinutes((int)n));
                case "s": return Date(d.AddSeconds((int)n));
            }
            throw new ArgumentException("Invalid procedure call: DateAdd " + a[0]);
        }
    }

    // Counts the interval boundaries crossed between the two dates, as Jet does.
    [SqliteFunction(Name = "DateDiff", Arguments = -1, FuncType = FunctionType.Scalar)]
    internal class JetDateDiff : JetFunction
    {
        protected override object Call(object[] a)
        {
            DateTime d1 = DateArg(a[1]), d2 = DateArg(a[2]);
            switch (a[0].ToString().ToLowerInvariant())
            {
                case "yyyy": return (long)(d2.Year - d1.Year);
                case "q": return (long)((d2.Year * 12 + d2.Month - 1) / 3 - (d1.Year * 12 + d1.Month - 1) / 3);
                case "m": return (long)(d2.Year * 12 + d2.Month - d1.Year * 12 - d1.Month);
                case "y": case "d": return (long)(d2.Date - d1.Date).TotalDays;
                // Here "ww" counts whole seven-day spans, the same as "w", where Jet counts the
                // Sundays crossed. From a Saturday to the next Sunday this gives 0 and Jet gives
                // 1. A firstdayofweek argument is ignored.
                case "w": case "ww": return (long)(d2.Date - d1.Date).TotalDays / 7;
                case "h": return (long)Math.Floor(d2.Ticks / (double)TimeSpan.TicksPerHour) - (long)Math.Floor(d1.Ticks / (double)TimeSpan.TicksPerHour);
                case "n": return d2.Ticks / TimeSpan.TicksPerMinute - d1.Ticks / TimeSpan.TicksPerMinute;
                case "s": return d2.Ticks / TimeSpan.TicksPerSecond - d1.Ticks / TimeSpan.TicksPerSecond;
            }
            throw new ArgumentException("Invalid procedure call: DateDiff " + a[0]);
        }
    }

    // Int and Fix drop the fraction of a number (Int rounds down, Fix toward zero); of a date, Int keeps the day.
    [SqliteFunction(Name = "Int", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetInt : JetFunction
    {
        protected override object Call(object[] a)
        {
            double n;
            if (a[0] is string && !double.TryParse((string)a[0], NumberStyles.Any, CultureInfo.CurrentCulture, out n)) return Date(DateArg(a[0]).Date);
            return (long)Math.Floor(Number(a[0]));
        }
    }

    [SqliteFunction(Name = "Fix", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetFix : JetFunction { protected override object Call(object[] a) { return (long)Math.Truncate(Number(a[0])); } }

    [SqliteFunction(Name = "CLng", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetCLng : JetFunction { protected override object Call(object[] a) { return (long)Math.Round(Number(a[0]), MidpointRounding.ToEven); } }

    [SqliteFunction(Name = "CDbl", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetCDbl : JetFunction { protected override object Call(object[] a) { return Number(a[0]); } }

    [SqliteFunction(Name = "CVar", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetCVar : JetFunction { protected override object Call(object[] a) { return a[0]; } }

    [SqliteFunction(Name = "CStr", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetCStr : JetFunction { protected override object Call(object[] a) { return Convert.ToString(a[0], CultureInfo.CurrentCulture); } }

    // Format(value, fmt): a date through an Access date format (d m y h n s, AM/PM; m after h is minutes),
    // a number through a digit format such as "00".
    [SqliteFunction(Name = "Format", Arguments = -1, FuncType = FunctionType.Scalar)]
    internal class JetFormat : JetFunction
    {
        protected override object Nullable(object[] args) { return IsNull(args[0]) ? (object)DBNull.Value : Call(new object[] { args[0] }); }

        protected override object Call(object[] a)
        {
            string fmt = a.Length > 1 ? a[1].ToString() : "";
            if (a[0] is long || a[0] is double)
            {
                if (fmt.Trim('0', '#', '.', ',', '%') == "") return Convert.ToDouble(a[0]).ToString(fmt, CultureInfo.CurrentCulture);
            }
            DateTime d;
            if (!JetSql.TryDate(a[0], out d)) return Convert.ToString(a[0], CultureInfo.CurrentCulture);
            return d.ToString(DotNetFormat(fmt, d), CultureInfo.CurrentCulture);
        }

        static string DotNetFormat(string f, DateTime d)
        {
            switch (f.ToLowerInvariant())
            {
                case "": case "general date": return d.TimeOfDay == TimeSpan.Zero ? "d" : "G";
                case "short date": return "d";
                case "long date": return "D";
                case "short time": return "HH:mm";
                case "medium time": return "hh:mm tt";
                case "long time": return "T";
            }
            bool ampm = f.IndexOf("AM/PM", StringComparison.OrdinalIgnoreCase) >= 0 || f.IndexOf("A/P", StringComparison.OrdinalIgnoreCase) >= 0;
            var sb = new StringBuilder();
            bool afterHour = false;
            for (int i = 0; i < f.Length;)
            {
                char c = f[i], l = char.ToLowerInvariant(c);
                int n = 1;
                while (i + n < f.Length && char.ToLowerInvariant(f[i + n]) == l) n++;
                if (string.Compare(f, i, "AM/PM", 0, 5, true) == 0) { sb.Append("tt"); i += 5; continue; }
                if (string.Compare(f, i, "A/P", 0, 3, true) == 0) { sb.Append("t"); i += 3; continue; }
                if (c == '\\' && i + 1 < f.Length) { sb.Append('\\').Append(f[i + 1]); i += 2; continue; }
                if (c == '"') { int e = f.IndexOf('"', i + 1); if (e < 0) e = f.Length; sb.Append('\'').Append(f, i + 1, e - i - 1).Append('\''); i = e + 1; continue; }
                switch (l)
                {
                    case 'd': sb.Append(n == 5 ? "d" : n >= 6 ? "D" : new string('d', n)); break;
                    case 'y': sb.Append(n <= 2 ? "yy" : "yyyy"); break;
                    case 'm': sb.Append(afterHour || NextIsSecond(f, i + n) ? new string('m', Math.Min(n, 2)) : new string('M', Math.Min(n, 4))); break;
                    case 'n': sb.Append(new string('m', Math.Min(n, 2))); break;
                    case 'h': sb.Append(new string(ampm ? 'h' : 'H', Math.Min(n, 2))); break;
                    case 's': sb.Append(new string('s', Math.Min(n, 2))); break;
                    default: for (int k = 0; k < n; k++) sb.Append(char.IsLetter(c) ? "\\" + c : c.ToString()); break;
                }
                if (char.IsLetter(c)) afterHour = l == 'h';
                i += n;
            }
            return sb.ToString();
        }

        static bool NextIsSecond(string f, int i)
        {
            while (i < f.Length && !char.IsLetter(f[i])) i++;
            return i < f.Length && char.ToLowerInvariant(f[i]) == 's';
        }
    }
}
