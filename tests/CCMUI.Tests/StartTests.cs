using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GaldaRio;
using Xunit;

namespace CCMUI.Tests
{
    /// <summary>
    /// The start as the program makes it: Program.Main on its own UI thread, in an application domain of its own
    /// over a fresh database, whose live-server calls go to a port where nothing answers, so that the threads the
    /// start leaves running meet no other test. It starts the terminal server, so it runs in the sockets' collection.
    /// </summary>
    [Collection("CCMSocket")]
    public class StartTests
    {
        /// <summary>Runs the start in the other domain and tells what it saw, one line a step.</summary>
        public class StartRun : MarshalByRefObject
        {
            private static T WaitFor<T>(Func<T> find) where T : class
            {
                for (int i = 0; i < 600; i++)
                {
                    T found = find();
                    if (found != null) return found;
                    Thread.Sleep(100);
                }
                return null;
            }

            private static T OpenForm<T>() where T : Form
            {
                return WaitFor(() => Application.OpenForms.Cast<Form>().OfType<T>().FirstOrDefault(form => form.Visible));
            }

            /// <summary>Types the login and clicks Login on the form's thread; the click may open a message box, so it is not awaited.</summary>
            private static void Login(ServerLogin login, string user, string password)
            {
                login.Invoke((MethodInvoker)delegate
                {
                    login.Controls.Find("txtLoginName", true)[0].Text = user;
                    login.Controls.Find("txtPassword", true)[0].Text = password;
                });
                login.BeginInvoke((MethodInvoker)delegate { ((Button)login.Controls.Find("LoginButton", true)[0]).PerformClick(); });
            }

            public string[] Run()
            {
                List<string> seen = new List<string>();
                TestDatabase.Open();
                Thread ui = new Thread(() => typeof(ServerLogin).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] })) { IsBackground = true };
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                try
                {
                    ServerLogin login = OpenForm<ServerLogin>();
                    if (login == null) return seen.ToArray();
                    seen.Add("ServerLogin PID " + Cache.GetFromCache(ZalrodexConstants.PIDConst));

                    Login(login, "admin", "wrong");
                    Form message = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name.Contains("MessageBox")));
                    if (message == null) return seen.ToArray();
                    message.Invoke((MethodInvoker)message.Close);
                    seen.Add("refused, password field " + (string)login.Invoke((Func<string>)(() => "'" + login.Controls.Find("txtPassword", true)[0].Text + "'"))
                        + (Application.OpenForms.Cast<Form>().Any(form => form is MainPage) ? ", MainPage open" : ""));

                    Login(login, "admin", "admin");
                    MainPage mainPage = OpenForm<MainPage>();
                    if (mainPage == null) return seen.ToArray();
                    seen.Add("MainPage");
                    Func<ViewTerminals> shownHome = () =>
                    {
                        ViewTerminals home = Cache.GetFromCache("MainScreen") as ViewTerminals;
                        return home != null && home.Visible && home.Parent != null && home.Parent.TopLevelControl == mainPage ? home : null;
                    };
                    if (WaitFor(() => (ViewTerminals)mainPage.Invoke(shownHome)) != null) seen.Add("Home in MainPage");
                    if ((bool)login.Invoke((Func<bool>)(() => login.Visible))) seen.Add("ServerLogin still shown");
                    return seen.ToArray();
                }
                finally
                {
                    CCMBusiness.Server server = new CCMBusiness.Server();
                    server.StopServer(false);
                    server.CloseUDPSocket();
                }
            }
        }

        [Fact]
        public void StartShowsServerLoginWhichRefusesAWrongPasswordAndOpensMainPageWithHomeForTheAdmin()
        {
            string spool = TestSpooler.Folder;
            string config = Path.Combine(Path.GetTempPath(), "ccm-start-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(config, "<configuration><appSettings><add key=\"LiveServerURL\" value=\"http://127.0.0.1:" + LiveServiceTests.FreePort()
                + "/\" /><add key=\"UDPBroadcastAddress\" value=\"127.0.0.1\" /></appSettings></configuration>");
            AppDomain domain = AppDomain.CreateDomain("start", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                StartRun run = (StartRun)domain.CreateInstanceAndUnwrap(typeof(StartRun).Assembly.FullName, typeof(StartRun).FullName);
                Assert.Equal(new[] { "ServerLogin PID 10", "refused, password field ''", "MainPage", "Home in MainPage" }, run.Run());
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }
    }
}
