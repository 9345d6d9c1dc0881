using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace CCMUI.Tests
{
    /// <summary>
    /// The start as a user makes it: `mono CCMUI.exe` from a fresh copy of the output folder (a new database made from
    /// CCM.sql with terminal ports of its own, live-server calls to a port where nothing answers), on an X server of its
    /// own (1280x1024, as the main windows need), driven with xdotool: under Mono every control is an X window named by
    /// its text. The process and the X server are killed at the end, whatever happened.
    /// </summary>
    public class StartTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ccm-start-" + Guid.NewGuid().ToString("N"));
        private readonly StringBuilder output = new StringBuilder();
        private Process xserver, program;
        private string display;

        private static Process Run(string file, string arguments, string display, string workingDirectory = null)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = workingDirectory != null };
            if (display != null) info.EnvironmentVariables["DISPLAY"] = display;
            if (workingDirectory != null) info.WorkingDirectory = workingDirectory;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        private string XDo(params string[] args)
        {
            using (Process xdotool = Run("xdotool", string.Join(" ", args.Select(arg => "\"" + arg + "\"")), display))
            {
                string text = xdotool.StandardOutput.ReadToEnd();
                xdotool.WaitForExit();
                return text;
            }
        }

        /// <summary>The shown windows named so, once there is one (none if the program ends or nothing comes).</summary>
        private string[] Windows(string name)
        {
            for (int i = 0; i < 600 && !program.HasExited; i++)
            {
                string[] found = XDo("search", "--onlyvisible", "--name", "^" + name + "$").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (found.Length > 0) return found;
                Thread.Sleep(200);
            }
            return new string[0];
        }

        private int Top(string window)
        {
            XDo("mousemove", "--window", window, "0", "0");
            return int.Parse(XDo("getmouselocation", "--shell").Split('\n').First(line => line.StartsWith("Y=")).Substring(2));
        }

        /// <summary>Clicks at the point given relative to the window, then types the text (keys go to the control under the pointer).</summary>
        private void Click(string window, int x, int y, string text = null)
        {
            XDo("mousemove", "--window", window, x.ToString(), y.ToString());
            Thread.Sleep(300);
            XDo("click", "1");
            Thread.Sleep(300);
            if (text == null) return;
            XDo("type", text);
            Thread.Sleep(300);
        }

        private static bool Listening(int port)
        {
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return true; }
                catch (SocketException) { Thread.Sleep(200); }
            }
            return false;
        }

        public void Dispose()
        {
            if (program != null && !program.HasExited) program.Kill();
            // The X server ends on a plain kill and removes its lock and socket.
            if (xserver != null && !xserver.HasExited) Process.Start("kill", xserver.Id.ToString()).WaitForExit();
            foreach (Process process in new[] { program, xserver }.Where(process => process != null))
            {
                process.WaitForExit(10000);
                process.Dispose();
            }
            try { Directory.Delete(folder, true); }
            catch (IOException) { }
        }

        [Fact]
        public void StartShowsServerLoginWhichRefusesAWrongPasswordAndOpensMainPageWithHomeForTheAdmin()
        {
            // The program's own output folder (bin/<configuration>/net48 at the root), as the build leaves it.
            DirectoryInfo testOutput = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            string outputFolder = Path.Combine(testOutput.Parent.Parent.Parent.Parent.Parent.FullName, "bin", testOutput.Parent.Name, testOutput.Name);
            foreach (string sub in new[] { "", "LanguageResources", "Database" })
            {
                Directory.CreateDirectory(Path.Combine(folder, sub));
                foreach (string file in Directory.GetFiles(Path.Combine(outputFolder, sub)).Where(file => !file.EndsWith(".c3m") && !file.EndsWith(".ini")))
                    File.Copy(file, Path.Combine(folder, sub, Path.GetFileName(file)));
            }
            int tcpPort = LiveServiceTests.FreePort();
            string script = File.ReadAllText(Path.Combine(folder, "Database", "CCM.sql"))
                .Replace("('TCPListenPort','9001'", "('TCPListenPort','" + tcpPort + "'")
                .Replace("('UDPListenPort','9002'", "('UDPListenPort','" + LiveServiceTests.FreePort() + "'")
                .Replace("('UDPSendPort','9003'", "('UDPSendPort','" + LiveServiceTests.FreePort() + "'");
            File.WriteAllText(Path.Combine(folder, "Database", "CCM.sql"), script);
            string config = Path.Combine(folder, "CCMUI.exe.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:8090/", "http://127.0.0.1:" + LiveServiceTests.FreePort() + "/"));

            xserver = Run("Xvfb", "-displayfd 1 -screen 0 1280x1024x24 -nolisten tcp", null);
            display = ":" + xserver.StandardOutput.ReadLine();
            program = Run("mono", "CCMUI.exe", display, folder);
            program.OutputDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
            program.ErrorDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
            program.BeginOutputReadLine();
            program.BeginErrorReadLine();

            var seen = new List<string>();
            // A new database: the first-run setup wizard, whose Finish opens the login.
            foreach (string finish in Windows("Finish").Take(1)) { seen.Add("SetUpWizards"); Click(finish, 10, 5); }
            string loginName = Windows("Login Name:").FirstOrDefault();
            if (loginName != null)
            {
                seen.Add("ServerLogin");
                int nameTop = Top(loginName);
                string password = Windows("Password:").Select(label => new { label, top = Top(label) }).Where(found => found.top > nameTop).OrderBy(found => found.top).First().label;
                Click(loginName, 130, 10, "admin");
                Click(password, 130, 10, "wrong");
                Click(Windows("Login").First(), 10, 10);
                foreach (string ok in Windows("OK").Take(1))
                {
                    seen.Add("refused" + (XDo("search", "--onlyvisible", "--name", "^Main Page$").Trim() == "" ? "" : ", MainPage open"));
                    Click(ok, 10, 10);
                    Click(password, 130, 10, "admin");
                    Click(Windows("Login").First(), 10, 10);
                    // The main window fills the 1024 px high screen (less the frame Mono counts), not its designed 700.
                    foreach (string mainPage in Windows("Main Page").Take(1))
                        seen.Add(XDo("getwindowgeometry", "--shell", mainPage).Contains("HEIGHT=999") ? "MainPage" : XDo("getwindowgeometry", mainPage));
                    if (Windows("View Terminals").Any() && Listening(tcpPort)) seen.Add("Home, terminal server listening");
                }
            }
            string log;
            lock (output) log = output.ToString();
            Assert.True(seen.SequenceEqual(new[] { "SetUpWizards", "ServerLogin", "refused", "MainPage", "Home, terminal server listening" }),
                string.Join(" / ", seen) + (program.HasExited ? "; the program ended" : "") + "\n" + log.Substring(Math.Max(0, log.Length - 3000)));
        }
    }
}
