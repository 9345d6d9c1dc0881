using System;
using System.Collections.Generic;
using System.Linq;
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
            foreach (string resource in assembly.GetManifestResourceNames().Where(name => name.EndsWith(".resources")))
            {
                Type form = assembly.GetType(resource.Substring(0, resource.Length - ".resources".Length));
                if (form == null || !typeof(Control).IsAssignableFrom(form) || form.GetConstructor(Type.EmptyTypes) == null)
                    continue;
                try
                {
                    using ((Control)Activator.CreateInstance(form)) { }
                }
                catch (Exception ex)
                {
                    Exception cause = ex.InnerException ?? ex;
                    failures.Add(form.FullName + ": " + cause.GetType().Name + ": " + cause.Message);
                }
            }
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }
    }
}
