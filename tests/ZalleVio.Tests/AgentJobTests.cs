/*
 * Runs each agent job end to end against MainWindow. Every test first calls StandIns.InstallAgent
 * or StandIns.RemoveAgent, then does its work in the lambda passed to AgentFiles.Using, which
 * receives the window. An optional second lambda holds cleanup, such as deleting temp folders or
 * hiding opened log windows. Controls are named by string and are clicked, set or chosen, and
 * results are read back from grid columns, text, picture pixels and files on disk. Dialog texts
 * are compared with what AgentFiles.Reply returns, mostly after a posted click, and slow outcomes
 * are polled with a limit in seconds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.ServiceProcess;
using System.Windows.Forms;
using Bunifu.UI.WinForms;
using QWhale.Editor;
using Xunit;
using Toggle = Bunifu.ToggleSwitch.BunifuToggleSwitch;

namespace ZalleVio.Tests
{
    /// <summary>The jobs of issue 3, each run from the program's start with the agent's stand-in installed.</summary>
    public class AgentJobTests
    {
        /// <summary>
        /// AssemblyName.GetAssemblyName reads the version from the file at StandIns.AgentProgram
        /// without loading it. The versions page and the plugin_version command output must show
        /// exactly this string.
        /// </summary>
        private static readonly string AgentVersion = AssemblyName.GetAssemblyName(StandIns.AgentProgram).Version.ToString();

        /// <summary>
        /// Gives the ARGB value of the pixel at (1,1) of a picture box's image, so it can be
        /// compared with Globals.Green or Globals.Red. The cast throws if the image is not a
        /// Bitmap.
        /// </summary>
        private static int Color(MainWindow window, string picture) =>
            Ui.Get(() => ((Bitmap)Ui.Field<PictureBox>(window, picture).Image).GetPixel(1, 1).ToArgb());

        private static bool Shown(MainWindow window, string control) => Ui.Get(() => Ui.Field<Control>(window, control).Visible);

        /// <summary>
        /// Also used on dropdowns, which are then given an item's text rather than an index
        /// (compare Choose).
        /// </summary>
        private static void Set(object owner, string control, string text) => Ui.Do(() => Ui.Field<Control>(owner, control).Text = text);

        private static void Check(object owner, string box, bool value) => Ui.Do(() => Ui.Field<BunifuCheckBox>(owner, box).Checked = value);

        private static void Choose(object owner, string dropdown, int index) => Ui.Do(() => Ui.Field<BunifuDropdown>(owner, dropdown).SelectedIndex = index);

        /// <summary>
        /// Returns one column's values over all rows in display order, with null for empty cells.
        /// The tests use it both for contents and for the order after header clicks.
        /// </summary>
        private static string[] Column(MainWindow window, string grid, string column) =>
            Ui.Get(() => Ui.Field<DataGridView>(window, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value?.ToString()).ToArray());

        /// <summary>
        /// These are the five engine pictures on the protection status page. Each one turns red
        /// when its service stops, and all five are red once the agent is uninstalled.
        /// </summary>
        private static readonly string[] Engines = { "PictureBoxWebProtection", "PictureBoxExploitProtection", "PictureBoxRealtimeProtection", "PictureBoxBehaviorProtection", "PictureBoxSuspiciousActivity" };

        [Fact]
        public void ProtectionStatusShowsTheAgentAndFollowsItsStates()
        {
            StandIns.InstallAgent();
            AgentFiles.Using(window =>
            {
                // With the agent just installed, every engine picture must be green and both
                // service toggles must be on before anything is changed.
                foreach (var picture in Engines) Assert.Equal(Globals.Green.ToArgb(), Color(window, picture));
                foreach (var toggle in new[] { "SwitchEndpointManagementService", "SwitchProtectionEngineService" }) Assert.True(Ui.Get(() => Ui.Field<Toggle>(window, toggle).Value));
                Assert.Equal("Default Policy", Ui.Text(window, "TextBoxPolicy"));
                // The expected texts are exact, including the space before each comma and the
                // trailing space in the flight recorder line.
                Assert.Equal("Flight Recorder: On , Rollback: On , Isolation: Off ", Ui.Text(window, "richTextBoxSA"));
                Assert.Equal("Rootkits: On, Archives: On, Anomalous: On", Ui.Text(window, "labelScan1"));
                Assert.Equal("PUPs: On, PUMs: On, Priority: Low", Ui.Text(window, "labelScan2"));
                // No reboot is pending, so this box is empty; with no clean scan yet, the
                // last-clean-scan box reads Scan Needed.
                Assert.Equal("", Ui.Text(window, "TextBoxReboot"));
                Assert.Equal("Scan Needed", Ui.Text(window, "TextBoxLastCleanScan"));

                // Only the web protection service is stopped, so only its picture may turn red
                // within 15 seconds while the realtime picture stays green.
                new ServiceController("MBAMWebProtection").Stop();
                Ui.WaitUntil(() => Color(window, "PictureBoxWebProtection") == Globals.Red.ToArgb(), 15, "the stopped engine");
                Assert.Equal(Globals.Green.ToArgb(), Color(window, "PictureBoxRealtimeProtection"));

                // Entering the page again keeps the one worker that refreshes it every 5 seconds.
                var refreshes = 0;
                // Each change of the stopwatch box counts as one refresh tick of the page.
                Ui.Do(() => Ui.Field<Control>(window, "bunifuTextBoxStopWatch").TextChanged += (s, e) => refreshes++);
                // Three clicks on the page button are followed by a 6 second window. One worker
                // ticking every 5 seconds gives 1 or 2 ticks there, but if every click had started
                // its own worker, three of them would give at least 3 ticks and fail InRange(1,
                // 2).
                for (var i = 0; i < 3; i++) Ui.Click(window, "FlatButtonProtectionStatus");
                Ui.Do(() => refreshes = 0);
                System.Threading.Thread.Sleep(6000);
                Assert.InRange(Ui.Get(() => refreshes), 1, 2);
            });
        }

        [Fact]
        public void ServiceSwitchesStopAndStartTheServices()
        {
            StandIns.InstallAgent();
            AgentFiles.Using(window =>
            {
                foreach (var (toggle, service) in new[] { ("SwitchEndpointManagementService", "MBEndpointAgent"), ("SwitchProtectionEngineService", "MBAMService") })
                {
                    var control = Ui.Field<Toggle>(window, toggle);
                    // The service status is read right after each assignment, so the toggle must
                    // finish stopping or starting its service before the assignment returns.
                    Ui.Do(() => control.Value = false);
                    Assert.Equal(ServiceControllerStatus.Stopped, new ServiceController(service).Status);
                    Ui.Do(() => control.Value = true);
                    Assert.Equal(ServiceControllerStatus.Running, new ServiceController(service).Status);
                }

                // An agent service that hangs in its stop is waited for 30 seconds, then reported.
                var scm = Path.Combine(StandIns.ProgramData, "ServiceControlManager.txt");
                // Appending StopPending to the MBEndpointAgent line in ServiceControlManager.txt
                // leaves that service pending; the last assertion expects exactly that state.
                File.WriteAllText(scm, File.ReadAllText(scm).Replace("MBEndpointAgent\tservice\tRunning", "MBEndpointAgent\tservice\tRunning\tStopPending"));
                // The switch change is posted, and AgentFiles.Reply runs on its own task. This
                // lets the test give up after 60 seconds, twice the 30 second wait, instead of
                // hanging.
                Ui.Post(() => Ui.Field<Toggle>(window, "SwitchEndpointManagementService").Value = false);
                var reply = System.Threading.Tasks.Task.Run(() => AgentFiles.Reply());
                Assert.True(reply.Wait(60000), "the stop to be given up");
                Assert.StartsWith("Could not stop the Endpoint Management Service.", reply.Result);
                Assert.Equal(ServiceControllerStatus.StopPending, new ServiceController("MBEndpointAgent").Status);
            });
        }

        [Fact]
        public void ThePolicyRefusesTheEngineStopAndTheThreatScan()
        {
            // The two options make the agent refuse to stop the protection engine and refuse
            // manual threat scans.
            StandIns.InstallAgent("--protect-service --no-threat-scan");
            AgentFiles.Using(window =>
            {
                var engine = Ui.Field<Toggle>(window, "SwitchProtectionEngineService");
                // The refusal must leave MBAMService running and bring the switch back on within
                // 15 seconds.
                Ui.Post(() => engine.Value = false);
                Assert.Equal("Stopping the Protection Engine is denied because self-protection is Enabled", AgentFiles.Reply());
                Assert.Equal(ServiceControllerStatus.Running, new ServiceController("MBAMService").Status);
                Ui.WaitUntil(() => engine.Value, 15, "the switch to show the engine running again");

                Ui.Click(window, "FlatButtonScan");
                // The lock picture is visible before the threat scan is tried, and no in-progress
                // label may appear after the refusal.
                Assert.True(Shown(window, "PictureBoxLock"));
                Ui.PostClick(window, "ThinButtonThreatScan");
                Assert.Equal("The administrator has set a policy to disallow the endpoint from starting a manual scan.", AgentFiles.Reply());
                Assert.False(Shown(window, "labelScanInProgress"));
            });
        }

        [Fact]
        public void ScansRunOneAtATimeWithTheirInProgressLabel()
        {
            StandIns.InstallAgent();
            AgentFiles.Using(window =>
            {
                Ui.Click(window, "FlatButtonScan");
                // Two bad folders are tried in turn: an empty text, and a fresh GUID path under
                // the temp folder that cannot exist. Each must give its own message.
                foreach (var (folder, message) in new[] { ("", "Please select a folder"), (Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), "Folder does not exist") })
                {
                    Set(window, "TextBoxFolder", folder);
                    Ui.PostClick(window, "ThinButtonScan");
                    Assert.Equal(message, AgentFiles.Reply());
                }

                // While the full scan shows its label, a threat scan must be refused. The full
                // scan then has 90 seconds to end.
                Ui.PostClick(window, "ThinButtonScanFull");
                Ui.WaitUntil(() => Shown(window, "labelScanInProgress"), 20, "the full scan to start");
                Ui.PostClick(window, "ThinButtonThreatScan");
                Assert.Equal("Another scan is already in progress, exiting.", AgentFiles.Reply());
                Ui.WaitUntil(() => !Shown(window, "labelScanInProgress"), 90, "the full scan to end");

                Ui.PostClick(window, "ThinButtonThreatScan");
                // A result file read while the agent writes it gives an error message: the history is read when both scans ended.
                Ui.WaitUntil(() => File.ReadAllLines(StandIns.AgentLog).Count(l => l.Contains("CleanState:CleanStateComplete")) == 2, 30, "the threat scan to end");
                Ui.Click(window, "FlatButtonDetections");
                Set(window, "DropdownDetectionOrScan", "Scan History");
                // The names are sorted because the grid order is not the point here. Exactly these
                // two rows must be present, matching the count text.
                Assert.Equal(new[] { "Full", "Threat" }, Column(window, "DataGridViewScans", "ScanType").OrderBy(t => t));
                Assert.Equal("2 scan items", Ui.Text(window, "TextBoxDetectionCount"));
            });
        }

        [Fact]
        public void DetectionsAndScanHistoryShowTheFilesAndWhatAScanFound()
        {
            StandIns.InstallAgent();
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "zallevio-scan-" + Guid.NewGuid())).FullName;
            var eicar = Path.Combine(folder, "eicar.com");
            // The three literals join into the standard antivirus test string, which the scan must
            // report as EICAR-Test-File.
            File.WriteAllText(eicar, "X5O!P%@AP[4\\PZX54(P^)7CC)7}$" + "EICAR-STANDARD-ANTIVIRUS-" + "TEST-FILE!$H+H*");
            var now = DateTime.UtcNow;
            // These are two history entries: one two hours ago lasting 90 seconds with an empty
            // trigger, and one an hour ago lasting 5 seconds marked weekly. With the custom scan
            // below, the grid has three rows: Custom, Full, Full, initiated Manual, Manual,
            // Schedule, and the two durations 00:01:30 and 00:00:05.
            AgentFiles.WriteScan(now.AddHours(-2), 90, "");
            AgentFiles.WriteScan(now.AddHours(-1), 5, "weekly");
            AgentFiles.Using(window =>
            {
                Ui.Click(window, "FlatButtonScan");
                Set(window, "TextBoxFolder", folder);
                Ui.PostClick(window, "ThinButtonScan");
                Ui.Click(window, "FlatButtonDetections");
                Set(window, "DropdownDetectionOrScan", "Detected Threats");
                // The refresh button is clicked on every poll, so the grid reloads until the
                // scanned file appears, within 30 seconds.
                Ui.WaitUntil(() =>
                {
                    Ui.Click(window, "ThinButtonRefreshDetection");
                    return Column(window, "DataGridViewDetections", "ObjectPath").Contains(eicar);
                }, 30, "the scan's detection");
                // The row is found by path, so the other five columns are checked in that same
                // row. Another row comes from the Anti-Malware engine, and with it the count reads
                // 2.
                var row = Array.IndexOf(Column(window, "DataGridViewDetections", "ObjectPath"), eicar);
                Assert.Equal(new[] { "Scanned", "EICAR-Test-File", "Report", "Not Removed", "File" },
                    new[] { "ProtectionEngine", "ThreatName", "ActionTaken", "ActionResult", "ObjectType" }.Select(c => Column(window, "DataGridViewDetections", c)[row]));
                Assert.Contains("Anti-Malware", Column(window, "DataGridViewDetections", "ProtectionEngine"));
                Assert.Equal("2 detection items", Ui.Text(window, "TextBoxDetectionCount"));

                Set(window, "DropdownDetectionOrScan", "Scan History");
                Assert.Equal(new[] { "Custom", "Full", "Full" }, Column(window, "DataGridViewScans", "ScanType").OrderBy(t => t));
                Assert.Equal(new[] { "Manual", "Manual", "Schedule" }, Column(window, "DataGridViewScans", "Initiated").OrderBy(t => t));
                var grid = Ui.Field<DataGridView>(window, "DataGridViewScans");
                // This is a left click on the header of column index 1 at point (5,5), passed
                // straight to the header click handler.
                var header = new DataGridViewCellMouseEventArgs(1, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Ui.Do(() => Ui.Call(window, "DataGridViewScans_ColumnHeaderMouseClick", grid, header));
                // The first of the three durations is not checked; the other two must run 00:00:05
                // then 00:01:30. A second click must reverse the whole list.
                var durations = Column(window, "DataGridViewScans", "Duration");
                Assert.Equal(new[] { "00:00:05", "00:01:30" }, durations.Skip(1));
                Ui.Do(() => Ui.Call(window, "DataGridViewScans_ColumnHeaderMouseClick", grid, header));
                Assert.Equal(durations.Reverse(), Column(window, "DataGridViewScans", "Duration"));
            }, () => Directory.Delete(folder, true));
        }

        [Fact]
        public void SettingsPoliciesAndExclusionsShowTheDecryptedFiles()
        {
            // The agent is removed first, so the settings page starts with no keys.
            StandIns.RemoveAgent();
            AgentFiles.Using(window =>
            {
                // Policies chosen before the agent is installed are the first file read once it is.
                Ui.Click(window, "FlatButtonSettings");
                var editor = Ui.Field<SyntaxEdit>(window, "syntaxEditSettings");
                // Index 1 is the policy file, as the checks after installing show; index 0 holds
                // MachineId and index 2 the exclusions.
                Choose(window, "ComboBoxSettings2", 1);
                Assert.Equal("Cannot find the decryption keys.", Ui.Get(() => editor.Text));
                StandIns.InstallAgent();
                Ui.Click(window, "FlatButtonSettings");
                Assert.Contains("\"name\": \"Default Policy\"", Ui.Get(() => editor.Text));
                Choose(window, "ComboBoxSettings2", 0);
                Assert.Contains("\"MachineId\": \"" + AgentFiles.MachineId + "\"", Ui.Get(() => editor.Text));
                // Once the agent is installed, the window title must also start with the program
                // name and this machine's host name.
                Assert.StartsWith("ZalleVio on " + IPGlobalProperties.GetIPGlobalProperties().HostName, Ui.Get(() => window.Text));
                Choose(window, "ComboBoxSettings2", 2);
                Assert.Contains("\"exclude_from\": [", Ui.Get(() => editor.Text));
                Check(window, "CheckBoxWordWrap2", true);
                Assert.True(Ui.Get(() => editor.WordWrap));
                Check(window, "CheckBoxWordWrap2", false);
                Assert.False(Ui.Get(() => editor.WordWrap));
            });
        }

        [Fact]
        public void VersionsAndHelpShowTheAgentsAndTheProgramsVersions()
        {
            StandIns.InstallAgent();
            AgentFiles.Using(window =>
            {
                Ui.Click(window, "FlatButtonVersions");
                // All five version boxes must show the agent assembly's version.
                foreach (var box in new[] { "TextBoxVerEngineVersion", "TextBoxVerTrayVersion", "TextBoxVerPluginVersionAM", "TextBoxVerCU", "TextBoxVerMedrNetVersion" })
                    Assert.Equal(AgentVersion, Ui.Text(window, box));
                Assert.Equal(IPGlobalProperties.GetIPGlobalProperties().HostName, Ui.Text(window, "TextBoxVerEndpointName"));
                // Four digits, then two, two and four, separated by dots.
                Assert.Matches(@"^\d{4}\.\d\d\.\d\d\.\d{4}$", Ui.Text(window, "TextBoxVerProtectionUpdate"));

                Ui.Click(window, "FlatButtonHelp");
                // The help page shows the version of the assembly that holds MainWindow.
                Assert.Equal(typeof(MainWindow).Assembly.GetName().Version.ToString(), Ui.Text(window, "TextBoxCurrentSparkVersion"));
            });
        }

        /// <summary>
        /// Splits the log editor's text on CRLF and drops empty entries. A text broken only by LF
        /// would come back as one line.
        /// </summary>
        private static string[] Lines(object owner) =>
            Ui.Get(() => Ui.Field<SyntaxEdit>(owner, "syntaxEditLog").Text).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

        private static void AllContain(object owner, string text)
        {
            // This check fails on an empty view first, since Assert.All over no lines would pass.
            Assert.NotEmpty(Lines(owner));
            Assert.All(Lines(owner), l => Assert.Contains(text, l));
        }

        /// <summary>The component filter, errors only (which brings the filter back when unchecked) and JSON of a log view.</summary>
        private static void FiltersWork(object owner)
        {
            Set(owner, "ComboBoxFilters", "SCM");
            AllContain(owner, " SCM ");
            Check(owner, "CheckBoxError", true);
            AllContain(owner, " ERROR ");
            Check(owner, "CheckBoxError", false);
            AllContain(owner, " SCM ");
            Set(owner, "ComboBoxFilters", "All");
            Check(owner, "CheckBoxFormatJson", true);
            // With JSON formatting on, some line must hold the account_token key with
            // AgentFiles.Token as its value, with one space after the colon.
            Assert.Contains(Lines(owner), l => l.Contains("\"account_token\": \"" + AgentFiles.Token + "\""));
            Check(owner, "CheckBoxFormatJson", false);
        }

        [Fact]
        public void AgentLogPageAndLogWindowShowTheLogs()
        {
            StandIns.InstallAgent();
            // The returned path is later read for the directory listing that explorer.exe was
            // asked to show.
            var explorer = AgentFiles.SpyOnExplorer();
            LogWindow logWindow = null;
            AgentFiles.Using(window =>
            {
                Ui.Click(window, "FlatButtonLog");
                Assert.Contains(Lines(window), l => l.Contains("INFO  NebulaCommunicator Registration accepted"));
                // Indexes 0, 1 and 2 pick three agent logs, and each one is recognised by one
                // known line.
                Choose(window, "ComboBoxLogFile", 1);
                Assert.Contains(Lines(window), l => l.Contains("MB3Service Protection Engine Service"));
                Choose(window, "ComboBoxLogFile", 2);
                Assert.Contains(Lines(window), l => l.Contains("MBAEService Anti-Exploit shield started"));
                Choose(window, "ComboBoxLogFile", 0);
                FiltersWork(window);
                Check(window, "CheckBoxWordWrap", true);
                Assert.True(Ui.Get(() => Ui.Field<SyntaxEdit>(window, "syntaxEditLog").WordWrap));

                // With follow tail on, a line carrying a fresh GUID is appended to the agent log.
                // It must end a view line within 20 seconds.
                Check(window, "CheckBoxFollowTail", true);
                var added = "Tail line " + Guid.NewGuid();
                AgentFiles.AppendLog(DateTime.Now, "INFO  EAService " + added);
                Ui.WaitUntil(() => Lines(window).Any(l => l.EndsWith(added)), 20, "the added line");
                Check(window, "CheckBoxFollowTail", false);

                // Locate must show the agent log's folder, and the recorded listing must name
                // EndpointAgent.txt.
                Ui.Click(window, "ThinButtonLocate");
                Ui.WaitUntil(() => File.Exists(explorer) && File.ReadAllText(explorer).Contains("EndpointAgent.txt"), 20, "explorer.exe to list the log folder");
                Assert.Contains(" Directory of " + Path.GetDirectoryName(StandIns.AgentLog), File.ReadAllText(explorer));

                // A separate LogWindow on the same log must pass the same filter checks; the
                // cleanup lambda hides it.
                logWindow = Ui.Get(() => new LogWindow());
                Ui.Do(() => logWindow.OpenFile(StandIns.AgentLog));
                Assert.Contains(Lines(logWindow), l => l.Contains("NebulaCommunicator Registration accepted"));
                FiltersWork(logWindow);
            }, () =>
            {
                AgentFiles.StopSpying();
                if (logWindow != null) Ui.Do(() => logWindow.Hide());
            });
        }

        [Fact]
        public void DiagnosticsSwitchDebuggingAndCollectTheAgentsFilesAndFrst()
        {
            StandIns.InstallAgent();
            var explorer = AgentFiles.SpyOnExplorer();
            StandIns.Copy("FRST64.exe", StandIns.WorkingDir);
            foreach (var report in new[] { "FRST.txt", "Addition.txt" }) File.Delete(Path.Combine(StandIns.WorkingDir, report));
            LogWindow[] reports = null;
            AgentFiles.Using(window =>
            {
                Ui.Click(window, "FlatButtonDiagnostics");
                // Turning debugging on shows a box whose time starts with 00:00:0, so under ten
                // seconds; turning it off hides the box.
                Check(window, "CheckBoxDebug", true);
                Assert.True(Shown(window, "TextBoxDebuggingSince"));
                Assert.StartsWith("Debugging turned on for 00:00:0", Ui.Text(window, "TextBoxDebuggingSince"));
                Check(window, "CheckBoxDebug", false);
                Assert.False(Shown(window, "TextBoxDebuggingSince"));

                // FRST.txt finished but Addition.txt still being written: FRST is left to run, nothing is opened.
                File.WriteAllText(Path.Combine(StandIns.WorkingDir, "FRST.txt"), "Scan result of FRST\n==================== End of FRST.txt ========================\n");
                File.WriteAllText(Path.Combine(StandIns.WorkingDir, "Addition.txt"), "Additional scan result of FRST\n");
                // WaitFrstComplete is called directly here. With no end marker in Addition.txt, no
                // visible LogWindow may follow.
                Ui.Do(() => Ui.Call(window, "WaitFrstComplete"));
                Assert.Empty(Ui.Get(() => Application.OpenForms.OfType<LogWindow>().Where(w => w.Visible).ToList()));

                // One second of slack before the click. Single then needs exactly one
                // EndpointAgentDiag_ zip written since that time.
                var started = DateTime.Now.AddSeconds(-1);
                Ui.PostClick(window, "ThinButtonCollect");
                Ui.WaitUntil(() => File.Exists(explorer) && File.ReadAllText(explorer).Contains(" Directory of " + StandIns.WorkingDir), 30, "explorer.exe to list the working folder");
                var zip = new DirectoryInfo(StandIns.WorkingDir).GetFiles("EndpointAgentDiag_*.zip").Single(f => f.LastWriteTime >= started);
                Assert.Contains(zip.Name, File.ReadAllText(explorer));
                // The zip bytes are searched as UTF-8 text for the entry name, which zip headers
                // store uncompressed.
                Assert.Contains("ProgramData/Draberia Endpoint Agent/Logs/EndpointAgent.txt", System.Text.Encoding.UTF8.GetString(File.ReadAllBytes(zip.FullName)));
                zip.Delete();

                Ui.PostClick(window, "ThinButtonFrst");
                Assert.Contains("FindWindow", AgentFiles.Reply());
                // Polls up to 40 seconds for exactly two visible LogWindows whose file path lies
                // in the working folder.
                reports = Ui.WaitFor(() =>
                {
                    var open = Application.OpenForms.OfType<LogWindow>().Where(w => w.Visible && Ui.Field<Control>(w, "TextBoxLogFile").Text.StartsWith(StandIns.WorkingDir)).ToArray();
                    return open.Length == 2 ? open : null;
                }, 40, "FRST's two reports");
                Assert.Equal(new[] { "Addition.txt", "FRST.txt" }, reports.Select(w => Path.GetFileName(Ui.Text(w, "TextBoxLogFile"))).OrderBy(n => n));
                Assert.All(reports, r => Assert.Contains("==== End of " + Path.GetFileName(Ui.Text(r, "TextBoxLogFile")), Ui.Text(r, "syntaxEditLog")));
                // Once both reports are open, the button must read Collect again.
                Assert.Equal("Collect", Ui.Text(window, "ThinButtonFrst"));
            }, () =>
            {
                AgentFiles.StopSpying();
                foreach (var report in reports ?? new LogWindow[0]) Ui.Do(() => report.Hide());
                foreach (var file in new[] { "FRST64.exe", "FRST.txt", "Addition.txt" }) File.Delete(Path.Combine(StandIns.WorkingDir, file));
            });
        }

        [Fact]
        public void UninstallsRemoveTheAgentAfterTheirQuestions()
        {
            StandIns.InstallAgent();
            StandIns.Copy("mbstcmd.exe", StandIns.WorkingDir);
            // Two levels up from the log file is the agent data folder that holds policy.ea.
            var data = Path.GetDirectoryName(Path.GetDirectoryName(StandIns.AgentLog));
            AgentFiles.Using(window =>
            {
                Ui.Click(window, "FlatButtonInstall");
                Ui.PostClick(window, "ThinButtonUninstall");
                // Answering Cancel to the reboot question must stop this uninstall, so policy.ea
                // stays.
                Assert.Equal("This will uninstall and remove traces of the Draberia Endpoint Agent. Are you sure?", AgentFiles.Reply("Yes"));
                Assert.Equal("Can the computer be rebooted if necessary?", AgentFiles.Reply("Cancel"));
                Assert.True(File.Exists(Path.Combine(data, "policy.ea")));

                Ui.PostClick(window, "ThinButtonStandardUninstall");
                Assert.Equal("This will uninstall the Draberia Endpoint Agent. Are you sure?", AgentFiles.Reply("Yes"));
                // The standard uninstall removes policy.ea but keeps the log file. The status page
                // then shows every engine red and an empty policy.
                Ui.WaitUntil(() => !File.Exists(Path.Combine(data, "policy.ea")), 30, "the MSI uninstall");
                Assert.True(File.Exists(StandIns.AgentLog));
                Ui.Click(window, "FlatButtonProtectionStatus");
                Ui.WaitUntil(() => Engines.All(p => Color(window, p) == Globals.Red.ToArgb()) && Ui.Text(window, "TextBoxPolicy") == "", 15, "the status page to show the agent gone");

                StandIns.InstallAgent();
                Ui.Click(window, "FlatButtonInstall");
                Ui.PostClick(window, "ThinButtonUninstall");
                // Answering Yes, then No to the reboot question, takes the mbstcmd.exe route
                // copied in above. It must remove the whole data folder and the log within 30
                // seconds.
                AgentFiles.Reply("Yes");
                AgentFiles.Reply("No");
                Assert.Equal("The uninstall process using the Draberia Support Tool Command Line (mbstcmd.exe) has started", AgentFiles.Reply());
                Ui.WaitUntil(() => !Directory.Exists(data) && !File.Exists(StandIns.AgentLog), 30, "the cleanup");
            }, () => File.Delete(Path.Combine(StandIns.WorkingDir, "mbstcmd.exe")));
        }

        [Fact]
        public void CommandPageShowsEachCommandsOutput()
        {
            StandIns.InstallAgent();
            AgentFiles.Using(window =>
            {
                Ui.Click(window, "FlatButtonCommand");
                var log = Ui.Field<SyntaxEdit>(window, "syntaxEditCommandLog");
                // Each entry is the expected output for DropdownCommand index 0 to 5. outputs[2]
                // is the prefix before the path of a diagnostics zip.
                var outputs = new[] { "Log level set to DEBUG", "Log level set to INFO", "Diagnostics written to ", "--threatscan           Run a threat scan",
                    "of 6 connections succeeded", "Endpoint Protection: plugin_version " + AgentVersion };
                // Requires the output and the completion marker in the log, then deletes every zip
                // named on a line with the diagnostics prefix so no runs leave files behind.
                void Shows(string output)
                {
                    var text = Ui.Get(() => log.Text);
                    Assert.Contains(output, text);
                    Assert.Contains("-- Completed --", text);
                    foreach (var zip in text.Split('\n').Where(l => l.StartsWith(outputs[2])).Select(l => l.Substring(outputs[2].Length).Trim())) File.Delete(zip);
                }
                for (var i = 0; i < outputs.Length; i++)
                {
                    Choose(window, "DropdownCommand", i);
                    // Called before Run as well, so choosing an entry must already show that
                    // command's finished output. The second check follows clearing the log and
                    // running until the button reads Run again.
                    Shows(outputs[i]);
                    Ui.Do(() => log.Text = "");
                    Ui.Click(window, "ThinButtonRun");
                    Ui.WaitUntil(() => Ui.Text(window, "ThinButtonRun") == "Run", 30, "the command to end");
                    Shows(outputs[i]);
                }

                // A command that writes much to standard error before its output ends.
                var flood = System.Threading.Tasks.Task.Run(() => Ui.Call(window, "RunShellCommand", "/bin/sh", "-c \"yes error | head -c 100000 >&2; echo Flooded\""));
                Assert.True(flood.Wait(30000), "the command to end");
                Shows("Flooded");
            });
        }
    }
}
