using System;
using System.IO;
using System.Windows.Forms;
using CCMUI;
using CCMUI.UILibrary;
using GaldaRio;
using Xunit;

namespace CCMUI.Tests
{
    public class UiBaseTests
    {
        [Fact]
        public void FastZipUtils_ZipsAFolderAndExtractsItAgain()
        {
            string root = Path.Combine(Path.GetTempPath(), "uibase-" + Guid.NewGuid().ToString("N"));
            string source = Path.Combine(root, "Database");
            Directory.CreateDirectory(Path.Combine(source, "Log"));
            File.WriteAllText(Path.Combine(source, "CCM.c3m"), "database");
            File.WriteAllText(Path.Combine(source, "Log", "error.log"), "log");
            string zipFile = Path.Combine(root, "backup.zip");
            string target = Path.Combine(root, "restored");
            try
            {
                FastZipUtils zipUtils = new FastZipUtils();
                Assert.Equal(CProcessingStatus.Status.OK, zipUtils.ZipFolder(zipFile, source).ProcessingStatus);
                Assert.Equal(CProcessingStatus.Status.OK, zipUtils.ExtractZipFolder(zipFile, target).ProcessingStatus);
                Assert.Equal("database", File.ReadAllText(Path.Combine(target, "CCM.c3m")));
                Assert.Equal("log", File.ReadAllText(Path.Combine(target, "Log", "error.log")));

                CProcessingStatus missing = zipUtils.ZipFolder(Path.Combine(root, "none.zip"), Path.Combine(root, "none"));
                Assert.Equal(CProcessingStatus.Status.FAIL, missing.ProcessingStatus);
                Assert.IsType<ArgumentNullException>(missing.Exception);
                Assert.False(File.Exists(Path.Combine(root, "none.zip")));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        /// <summary>Calls CloseConfirmation and answers its question; gives the result and the question's caption.</summary>
        private static bool CloseConfirmation(DialogResult answer, out string caption)
        {
            string shownCaption = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal)
                    {
                        timer.Stop();
                        shownCaption = form.Text;
                        form.DialogResult = answer;
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                return CCMForm.CloseConfirmation();
            }
            finally
            {
                timer.Dispose();
                caption = shownCaption;
            }
        }

        [Fact]
        public void CCMForm_CloseConfirmation_AsksOnlyWithUnsavedChanges()
        {
            string caption;
            CCMForm.HeaderString = "Application Setting";
            CCMForm.isChange = false;
            Assert.True(CloseConfirmation(DialogResult.No, out caption));
            Assert.Null(caption);

            CCMForm.isChange = true;
            Assert.False(CloseConfirmation(DialogResult.No, out caption));
            Assert.Equal("Application Setting", caption);
            Assert.True(CCMForm.isChange);

            Assert.True(CloseConfirmation(DialogResult.Yes, out caption));
            Assert.False(CCMForm.isChange);
        }
    }
}
