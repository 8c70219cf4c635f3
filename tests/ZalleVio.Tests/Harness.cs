using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ZalleVio.Tests
{
    /// <summary>
    /// One UI thread for every test: the windows live on it, the tests drive them through Do/Get and
    /// answer the dialogs they open while those run.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Created on the Ui thread, so Invoke and BeginInvoke on it run delegates on that thread.
        /// </summary>
        private static readonly Control marshal;

        static Ui()
        {
            // Lets the static constructor return only after the marshalling control has its
            // handle.
            var ready = new ManualResetEventSlim();
            Control created = null;
            var thread = new Thread(() =>
            {
                created = new Control();
                created.CreateControl();
                // Reading Handle creates the window handle on this thread. Invoke cannot marshal
                // to a control without one.
                var handle = created.Handle;
                ready.Set();
                // With no form, the loop runs until the process ends. IsBackground keeps it from
                // holding the process open.
                Application.Run();
            }) { IsBackground = true };
            // Windows Forms expects its UI thread to be in a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            marshal = created;
        }

        /// <summary>
        /// Blocks until func has run on the Ui thread. An exception it throws comes back out on the
        /// caller.
        /// </summary>
        public static T Get<T>(Func<T> func) => (T)marshal.Invoke(func);

        public static void Do(Action action) => marshal.Invoke(action);

        /// <summary>Starts an action that may open a modal dialog, without waiting for it.</summary>
        public static void Post(Action action) => marshal.BeginInvoke(action);

        /// <summary>
        /// Runs probe on the Ui thread every 200 ms and returns its first non-null result. After
        /// the given seconds it throws, naming what was awaited. With seconds at 0, it throws
        /// without probing.
        /// </summary>
        public static T WaitFor<T>(Func<T> probe, int seconds = 60, string what = "condition") where T : class
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < until)
            {
                T value = Get(probe);
                if (value != null) return value;
                Thread.Sleep(200);
            }
            throw new TimeoutException("Timed out waiting for " + what);
        }

        /// <summary>
        /// Maps true to the non-null "" and false to null, so WaitFor's class constraint fits a
        /// bool probe.
        /// </summary>
        public static void WaitUntil(Func<bool> probe, int seconds = 60, string what = "condition") =>
            WaitFor(() => probe() ? "" : null, seconds, what);

        /// <summary>Waits for a message dialog, clicks the button with that caption, returns the message.</summary>
        public static string Answer(string button = "OK", int seconds = 60)
        {
            // Takes the last visible MessageWindow, which is the most recently opened one when
            // dialogs stack.
            var window = WaitFor(() => Application.OpenForms.OfType<MessageWindow>().LastOrDefault(w => w.Visible), seconds, "a message");
            return Get(() =>
            {
                var text = window.Controls.Find("labelMessage", true)[0].Text;
                // Single throws unless exactly one button panel exists and it holds exactly one
                // visible button with that caption.
                window.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == button && b.Visible).PerformClick();
                return text;
            });
        }

        public static T Open<T>(int seconds = 60) where T : Form =>
            WaitFor(() => Application.OpenForms.OfType<T>().LastOrDefault(w => w.Visible), seconds, typeof(T).Name);

        /// <summary>
        /// Searches public and non-public fields, both instance and static, so one helper reaches
        /// private controls and class state.
        /// </summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        /// <summary>
        /// Looks the method up by name alone, so an overloaded name cannot be called this way.
        /// </summary>
        public static object Call(object owner, string name, params object[] args) =>
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);

        /// <summary>
        /// Runs through Get, so it waits for the click handler to finish. A handler that opens a
        /// modal dialog needs PostClick and Answer instead.
        /// </summary>
        public static void Click(object owner, string button) => Get(() => { Field<Button>(owner, button).PerformClick(); return true; });

        public static void PostClick(object owner, string button) => Post(() => Field<Button>(owner, button).PerformClick());

        public static string Text(object owner, string control) => Get(() => Field<Control>(owner, control).Text);
    }

    /// <summary>
    /// The stand-ins in stubs/: the agent's installer and programs, and the outside-server stand-in
    /// on the addresses of this project's App.config.
    /// </summary>
    public static class StandIns
    {
        public static readonly string Root = FindRoot();
        public static readonly string AgentProgram = Path.Combine(Root, "stubs", "Agent", "bin", "Debug", "net48", "AgentStandIn.exe");
        public static readonly string ProgramData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        /// <summary>
        /// The agent log under the common application-data folder. AgentFiles derives the data
        /// folder and keys from it.
        /// </summary>
        public static readonly string AgentLog = Path.Combine(ProgramData, "Draberia Endpoint Agent", "Logs", "EndpointAgent.txt");
        public static readonly string ServiceDir = Path.Combine(ProgramData, "Draberia", "MBAMService");
        public static readonly string Log4Net = "/Draberia Endpoint Agent/log4net.config";
        public static readonly string WorkingDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ZalleVio");
        /// <summary>
        /// Named after this test process's id, so separate runs never share tools, spy scripts or
        /// server data.
        /// </summary>
        public static readonly string ServerRun = Path.Combine(Path.GetTempPath(), "zallevio-server-" + Process.GetCurrentProcess().Id);
        /// <summary>
        /// Set once by StartServer, which returns early from then on.
        /// </summary>
        private static Process server;

        private static string FindRoot()
        {
            // Walks up from the test binaries until a folder holds the solution file.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "ZalleVio.sln"))) dir = dir.Parent;
            return dir.FullName;
        }

        public static int Run(string program, string arguments, string workingDir = null)
        {
            var info = new ProcessStartInfo("mono", "\"" + program + "\" " + arguments) { UseShellExecute = false, WorkingDirectory = workingDir ?? Path.GetTempPath() };
            using (var process = Process.Start(info))
            {
                process.WaitForExit();
                // Waits for the program to end. Only InstallAgent checks the exit code.
                return process.ExitCode;
            }
        }

        /// <summary>The agent's stand-in program under another name, as the agent's tools are called.</summary>
        public static string Copy(string name, string dir)
        {
            // File.Copy overwrites, so repeated calls refresh the copy in place.
            Directory.CreateDirectory(dir);
            var file = Path.Combine(dir, name);
            File.Copy(AgentProgram, file, true);
            return file;
        }

        /// <summary>Removes any agent, then installs a new one; the program's state of the last one is cleared.</summary>
        public static void InstallAgent(string options = "")
        {
            // Removing first means each test starts from a freshly installed agent, whatever the
            // last test left.
            RemoveAgent();
            Assert(Run(AgentProgram, "install " + options) == 0, "agent install");
        }

        public static void RemoveAgent()
        {
            // Both removal commands run without checking their exit codes, so removing when
            // nothing is installed does not fail.
            Run(AgentProgram, "windows");
            Run(Copy("mbstcmd.exe", Path.Combine(ServerRun, "tools")), "/y /cleanup /noreboot");
            // Resets the program's writable public static Globals: strings to "" (except
            // LoginUser) and bools to false. Fields of other types keep their values between
            // tests.
            foreach (var field in typeof(Globals).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsInitOnly))
            {
                if (field.FieldType == typeof(string) && field.Name != "LoginUser") field.SetValue(null, "");
                else if (field.FieldType == typeof(bool)) field.SetValue(null, false);
            }
        }

        /// <summary>Starts the outside-server stand-in once, on a copy of its data, with the downloads it serves.</summary>
        public static void StartServer()
        {
            if (server != null) return;
            Directory.CreateDirectory(ServerRun);
            // The data folder is only made when there is at least one file to copy into it.
            foreach (var file in Directory.GetFiles(Path.Combine(Root, "stubs", "Server", "data")))
            {
                Directory.CreateDirectory(Path.Combine(ServerRun, "data"));
                File.Copy(file, Path.Combine(ServerRun, "data", Path.GetFileName(file)), true);
            }
            foreach (var name in new[] { "mbstcmd.exe", "FRST64.exe", "FRST32.exe", "ZalleVioWebInstaller.exe", "DraberiaEndpointAgent.msi" })
                Copy(name, ServerRun);
            var program = Path.Combine(Root, "stubs", "Server", "bin", "Debug", "net48", "ServerStandIn.exe");
            server = Process.Start(new ProcessStartInfo("mono", $"\"{program}\" --data \"{ServerRun}/data\" --downloads \"{ServerRun}\" --installer \"{ServerRun}/DraberiaEndpointAgent.msi\" --parent {Process.GetCurrentProcess().Id}")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Output is redirected and drained into a handler that drops it, so a full pipe never
            // blocks the server.
            server.OutputDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            // xunit runs the tests in their own AppDomain, whose end raises DomainUnload, not ProcessExit.
            EventHandler stop = (s, e) => { try { server.Kill(); } catch (InvalidOperationException) { } };
            AppDomain.CurrentDomain.ProcessExit += stop;
            AppDomain.CurrentDomain.DomainUnload += stop;
            var until = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < until)
            {
                try { using (var client = new System.Net.Sockets.TcpClient("127.0.0.1", 18080)) return; }
                catch (System.Net.Sockets.SocketException) { Thread.Sleep(200); }
            }
            throw new TimeoutException("The server stand-in did not start");
        }

        /// <summary>
        /// Throws rather than using xunit's Assert, so a failed install reads as a setup failure
        /// naming the step.
        /// </summary>
        private static void Assert(bool condition, string what)
        {
            if (!condition) throw new InvalidOperationException(what + " failed");
        }

        /// <summary>Starts the program as Program does, with technician mode on or off.</summary>
        public static MainWindow StartProgram(bool technician = true)
        {
            // Stored as bool.ToString(), so "True" or "False", before the program starts and reads
            // it.
            new Setting().SetSettings("AdminMode", technician.ToString());
            // Program.Start runs on the Ui thread, so the window and its controls belong to that
            // thread.
            return Ui.Get(() => Program.Start());
        }

        /// <summary>
        /// Close must run on the Ui thread that owns the window.
        /// </summary>
        public static void Close(MainWindow window) => Ui.Do(() => window.Close());
    }
}
