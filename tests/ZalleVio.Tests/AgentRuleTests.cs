using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MBEADomain.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZalleVio.Tests
{
    /// <summary>The installed agent's files, read and changed as the agent would.</summary>
    internal static class AgentFiles
    {
        /// <summary>
        /// Two directory levels above the log file: the folder that holds the Logs folder, which is
        /// where the encrypted data files sit.
        /// </summary>
        public static readonly string Data = Path.GetDirectoryName(Path.GetDirectoryName(StandIns.AgentLog));

        /// <summary>
        /// Takes the last "field":"value" pair in the whole log, so the newest value wins. Values
        /// containing a quote can't match. If the field never appears, Last throws.
        /// </summary>
        private static string Logged(string field) =>
            Regex.Matches(File.ReadAllText(StandIns.AgentLog), "\"" + field + "\":\"([^\"]+)\"").Cast<Match>().Last().Groups[1].Value;

        /// <summary>
        /// Read fresh from the log on every access, so rewriting the log (as the wrong-key test
        /// does) changes what later calls get.
        /// </summary>
        public static string Token => Logged("account_token");

        public static string MachineId => Logged("machine_id");

        /// <summary>Decrypts one of the agent's files, lets the test change it and writes it back encrypted.</summary>
        public static void Change(string name, Action<JObject> change)
        {
            var file = Path.Combine(Data, name);
            // The settings file is keyed on the token alone, and every other file on the machine
            // id joined to the token. Both are read from the log at call time.
            var key = new Common().GetEncryptionKey(name == "eaSettings.dat" ? Token : MachineId + Token);
            JObject json;
            // Each file holds a single BinaryReader string, which is length-prefixed, and it is
            // read whole before the change.
            using (var reader = new BinaryReader(File.OpenRead(file))) json = JObject.Parse(new AESEncryption().Decrypt(reader.ReadString(), key));
            change(json);
            // File.Create truncates, and BinaryWriter.Write(string) writes the same
            // length-prefixed form that ReadString expects, so the program reads it back unchanged
            // in format.
            using (var writer = new BinaryWriter(File.Create(file))) writer.Write(new AESEncryption().Encrypt(json.ToString(Formatting.None), key));
        }

        /// <summary>A line in the agent log's layout: time, thread, process, then level (at column 43), component and message.</summary>
        public static void AppendLog(DateTime time, string text) =>
            File.AppendAllText(StandIns.AgentLog, $"{time:yyyy-MM-dd HH:mm:ss,fff} [{1,7}] [{Process.GetCurrentProcess().Id,6}] {text}{Environment.NewLine}");

        /// <summary>
        /// The file is the header line ScanResult, then one JSON object for a completed full scan
        /// with no threats. The end time is start plus seconds, so seconds = 90 gives an end 90 s
        /// after start. A new GUID names each file, so several scans can sit side by side.
        /// </summary>
        public static void WriteScan(DateTime start, int seconds, string scheduleId) =>
            File.WriteAllText(Path.Combine(StandIns.ServiceDir, "ScanResults", Guid.NewGuid() + ".json"), "ScanResult" + Environment.NewLine + JObject.FromObject(new
            {
                threatsDetected = 0, threats = new object[0],
                sourceDetails = new { scanStartTime = start.ToString("o"), scanEndTime = start.AddSeconds(seconds).ToString("o"), scanResult = "completed", clientMetadata = new { scheduleId }, scanOptions = new { scanType = "full" } }
            }));

        /// <summary>Runs a job on the program as it starts, then closes it and cleans up, however the job ends.</summary>
        public static T Using<T>(Func<MainWindow, T> job, Action cleanup = null)
        {
            // The window is created on the Ui thread, so job must read or change it through Ui.Get
            // or Ui.Do.
            var window = StandIns.StartProgram();
            try
            {
                return job(window);
            }
            finally
            {
                // Closing comes before cleanup, so cleanup never runs while the program is still
                // open. Both run whether job returns or throws.
                StandIns.Close(window);
                cleanup?.Invoke();
            }
        }

        /// <summary>
        /// Wraps the action so it shares the generic path. The 0 it returns is thrown away.
        /// </summary>
        public static void Using(Action<MainWindow> job, Action cleanup = null) => Using(window => { job(window); return 0; }, cleanup);

        /// <summary>
        /// Ui.Answer, then waits until the dialog's ShowDialog has ended (or it shows the next message): until then
        /// the dialog is still modal, and a click that would show it again shows nothing.
        /// </summary>
        public static string Reply(string button = "OK")
        {
            // Holds on to the dialog itself, not just its text, so the wait below can watch that
            // same window.
            var dialog = Ui.WaitFor(() => Application.OpenForms.OfType<MessageWindow>().LastOrDefault(w => w.Visible), 60, "a message");
            var text = Ui.Answer(button);
            // Ends when the dialog is no longer modal or its label shows different text. A dialog
            // reused for the next message passes by the second test.
            Ui.WaitUntil(() => !dialog.Modal || dialog.Controls.Find("labelMessage", true)[0].Text != text, 10, "the message to close");
            return text;
        }

        /// <summary>
        /// The PATH from before SpyOnExplorer, which StopSpying puts back.
        /// </summary>
        private static string path;

        /// <summary>Puts first on the PATH a script named explorer.exe that runs the stand-in and keeps what it printed.</summary>
        public static string SpyOnExplorer()
        {
            var dir = Path.Combine(StandIns.ServerRun, "spy");
            var output = Path.Combine(dir, "explorer.txt");
            var script = Path.Combine(dir, "explorer.exe");
            Directory.CreateDirectory(dir);
            // Deleting first means the returned file holds only what this spy caught. File.Delete
            // does not throw when the file is absent.
            File.Delete(output);
            // A shell script, not a binary, under the name explorer.exe. It passes every argument
            // on and appends stdout and stderr to the output file.
            File.WriteAllText(script, $"#!/bin/sh\n/usr/local/bin/explorer.exe \"$@\" >> \"{output}\" 2>&1\n");
            // The script is only found and run through PATH once it is executable, so the code
            // waits for chmod before changing PATH.
            Process.Start(new ProcessStartInfo("chmod", "+x \"" + script + "\"") { UseShellExecute = false }).WaitForExit();
            path = Environment.GetEnvironmentVariable("PATH");
            // The colon separator and the shell script tie this to a Unix-like host. The spy
            // folder goes first, so it shadows any other explorer.exe.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            return output;
        }

        public static void StopSpying() => Environment.SetEnvironmentVariable("PATH", path);
    }

    /// <summary>The rules the agent jobs rest on, each case through the program as it starts on the installed agent.</summary>
    public class AgentRuleTests
    {
        /// <summary>
        /// Each element of reasons goes to the plugin at the same index. A null element, or a
        /// plugin past the end of the array, loses its reboot_reasons entirely. "[null]" therefore
        /// strips every plugin and expects an empty box, and "[1, 0, 4]" sets the first three
        /// plugins.
        /// </summary>
        [Theory]
        [InlineData("[1]", "Reboot needed to quarantine detected items")]
        [InlineData("[32]", "Reboot needed to finish installing operating system patches")]
        [InlineData("[9]", "Reboot needed on the endpoint")]
        [InlineData("[1, 0, 4]", "Reboot needed to apply the Draberia software updates")]
        [InlineData("[null]", "")]
        public void RebootReasonOfThePluginsIsShown(string reasons, string shown)
        {
            StandIns.InstallAgent();
            AgentFiles.Change("eaSettings.dat", settings =>
            {
                // Expects the settings to already hold an AgentInfo.plugins array. The loop runs
                // over the plugins, not over the given values.
                var plugins = (JArray)settings["AgentInfo"]["plugins"];
                var values = JArray.Parse(reasons);
                for (var i = 0; i < plugins.Count; i++)
                    if (i < values.Count && values[i].Type != JTokenType.Null) plugins[i]["reboot_reasons"] = values[i];
                    else ((JObject)plugins[i]).Remove("reboot_reasons");
            });
            Assert.Equal(shown, AgentFiles.Using(window => Ui.Text(window, "TextBoxReboot")));
        }

        /// <summary>
        /// The "$.." paths search at any depth, and each should pick a single token. A null value
        /// removes the whole property (token.Parent is its JProperty), so the program sees it
        /// missing and shows "?". Single-quoted values parse as JSON strings.
        /// </summary>
        [Theory]
        [InlineData("$..flight_recorder.enabled", "false", "Flight Recorder: Off , Rollback: Off , Isolation: Off ")]
        [InlineData("$..rollback", null, "Flight Recorder: On , Rollback: ? , Isolation: Off ")]
        [InlineData("$..isolation.enabled", "true", "Isolation: On ")]
        [InlineData("$..no_archive", "true", "Rootkits: On, Archives: Off, Anomalous: On")]
        [InlineData("$..ark", "false", "Rootkits: Off, Archives: On, Anomalous: On")]
        [InlineData("$..pup_detection", "'ignore'", "PUPs: Off, PUMs: On, Priority: Low")]
        [InlineData("$..scan_priority", "'HIGH'", "PUPs: On, PUMs: On, Priority: High")]
        [InlineData("$..default_scan_settings", null, "Rootkits: ?, Archives: ?, Anomalous: ? | PUPs: ?, PUMs: ?, Priority: ?")]
        [InlineData("$..protect_service", "true", "| Yes/Yes/Yes/No")]
        [InlineData("$..uninstall_password", "'secret'", "| Yes/No/Yes/Yes")]
        public void PolicyOptionsAreShownAsOnOrOff(string path, string value, string shown)
        {
            StandIns.InstallAgent();
            AgentFiles.Change("policy.ea", policy =>
            {
                var token = policy.SelectToken(path);
                if (value == null) token.Parent.Remove();
                else token.Replace(JToken.Parse(value));
            });
            // Builds one string: the three labels joined by " | ", then " | ", then the four text
            // boxes joined by "/". Assert.Contains lets each case check only its own part. For
            // example, protect_service true must end the string with "| Yes/Yes/Yes/No".
            Assert.Contains(shown, AgentFiles.Using(window => string.Join(" | ", new[] { "richTextBoxSA", "labelScan1", "labelScan2" }.Select(c => Ui.Text(window, c))) + " | " +
                string.Join("/", new[] { "TextBoxAllowThreatScan", "TextBoxProtectionService", "TextBoxMonitoring", "TextBoxUninstallPassword" }.Select(c => Ui.Text(window, c)))));
        }

        /// <summary>
        /// The C# literal C:\\\\b.exe is C:\\b.exe in JSON and C:\b.exe once parsed. That is the
        /// single backslash expected in the grid. A missing url or ip leaves its side of ", "
        /// empty.
        /// </summary>
        [Theory]
        [InlineData("{'url': 'http://bad.example', 'ip': '203.0.113.7', 'processPath': 'C:\\\\b.exe'}", null, "http://bad.example, 203.0.113.7|C:\\b.exe|Block")]
        [InlineData("{'url': 'http://bad.example', 'processPath': 'C:\\\\b.exe'}", null, "http://bad.example, |C:\\b.exe|Block")]
        [InlineData("{'ip': '203.0.113.7'}", null, ", 203.0.113.7||Block")]
        [InlineData("{'ip': '203.0.113.7'}", "cleanAction", ", 203.0.113.7||")]
        public void WebProtectionDetectionsShowSiteAndProcess(string websiteData, string missing, string shown)
        {
            StandIns.InstallAgent();
            // The trace shared by every case. Only websiteData and an optional missing key vary.
            var trace = new JObject { ["cleanAction"] = "block", ["cleanResult"] = "success", ["objectType"] = "url" };
            if (websiteData != null) trace["websiteData"] = JObject.Parse(websiteData);
            var detection = new JObject
            {
                ["id"] = Guid.NewGuid().ToString(), ["detectionDateTime"] = "2024-05-06T07:08:09Z",
                ["threats"] = new JArray(new JObject { ["threatName"] = "Malicious Website", ["mainTrace"] = trace })
            };
            // A cleanAction name is taken from the trace, and any other name from the detection
            // object. The cleanAction case expects an empty ActionTaken cell.
            if (missing != null) (missing == "cleanAction" ? trace : detection).Remove(missing);
            // Written as the header line Detection, then the JSON, like the scan files, under the
            // name web.json before the program starts.
            File.WriteAllText(Path.Combine(StandIns.ServiceDir, "MwacDetections", "web.json"), "Detection" + Environment.NewLine + detection);

            var rows = AgentFiles.Using(window =>
            {
                // The click runs synchronously on the Ui thread, so the detections view exists
                // before the dropdown is set.
                Ui.Click(window, "FlatButtonDetections");
                Ui.Do(() => Ui.Field<Control>(window, "DropdownDetectionOrScan").Text = "Detected Threats");
                // The grid is read inside Ui.Get on its own thread. Only Web Protection rows are
                // kept, as four cell texts each.
                return Ui.Get(() => Ui.Field<DataGridView>(window, "DataGridViewDetections").Rows.Cast<DataGridViewRow>()
                    .Where(r => (string)r.Cells["ProtectionEngine"].Value == "Web Protection")
                    .Select(r => new[] { "ThreatName", "ObjectPath", "ActionTaken", "Timestamp" }.Select(c => (string)r.Cells[c].Value).ToArray()).ToArray());
            });
            // Assert.Single also checks that the file produced exactly one web row.
            var row = Assert.Single(rows);
            Assert.Equal(shown, string.Join("|", row.Take(3)));
            // The time is shown in local time to the minute, so the expected value is converted
            // the same way. An empty string is expected only when detectionDateTime is the key
            // removed.
            Assert.Equal(missing == "detectionDateTime" ? "" : new DateTimeOffset(2024, 5, 6, 7, 8, 9, TimeSpan.Zero).LocalDateTime.ToString("yyyy-MM-dd HH:mm"), row[3]);
        }

        /// <summary>
        /// Sets the private ScanStarted field after the click, so CheckIfScanStarted compares the
        /// log against a time the test chose.
        /// </summary>
        private static void SetScanStarted(MainWindow window, DateTime time) =>
            typeof(MainWindow).GetField("ScanStarted", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window, time);

        /// <summary>
        /// Padded like the agent's own lines, with the level in five characters before the
        /// component name.
        /// </summary>
        private const string Queued = "INFO  BoomerangHandler Queuing command command.threat.scan {\"type\":\"scan\"}";

        /// <summary>
        /// The heartbeats share the line's timestamp and exist only to push it further from the end
        /// of the log.
        /// </summary>
        private static void AppendAfter(DateTime time, string line, int heartbeats)
        {
            AgentFiles.AppendLog(time, line);
            for (var i = 0; i < heartbeats; i++) AgentFiles.AppendLog(time, "INFO  EAService Heartbeat " + i);
        }

        /// <summary>
        /// The line either comes after the press or doesn't. The queued scan command or the start
        /// event counts. A line written 1 s before the press does not, and neither does a line
        /// followed by 50 heartbeats or a custom-scan command.
        /// </summary>
        [Theory]
        [InlineData(1000, Queued, 0, true)]
        [InlineData(1000, "INFO  ScanControl Event Threat.Scan.Start received", 0, true)]
        [InlineData(-1000, Queued, 0, false)]
        [InlineData(1000, Queued, 50, false)]
        [InlineData(1000, "INFO  BoomerangHandler Queuing command command.custom.scan", 0, false)]
        public void ScanStartIsReadFromTheLogsTail(int afterMs, string line, int linesAfter, bool started)
        {
            StandIns.InstallAgent();
            // Five seconds back, so even the +1000 ms line is already in the past when the program
            // reads it.
            var pressed = DateTime.Now.AddSeconds(-5);
            AppendAfter(pressed.AddMilliseconds(afterMs), line, linesAfter);
            Assert.Equal(started, AgentFiles.Using(window =>
            {
                Ui.Click(window, "FlatButtonScan");
                SetScanStarted(window, pressed);
                // Both must hold: the method reports a start and the in-progress label is visible.
                return Ui.Get(() => (bool)Ui.Call(window, "CheckIfScanStarted") && Ui.Field<Label>(window, "labelScanInProgress").Visible);
            }));
        }

        /// <summary>
        /// The cases: completion or an error 2 s after the press ends the scan, and so does
        /// completion 300 ms after it. Completion 2 s before the press does not end it, and neither
        /// does completion followed by 50 more lines.
        /// </summary>
        [Theory]
        [InlineData(2000, "INFO  ScanCmd surfaceScan.Info: CleanState:CleanStateComplete", 0, false)]
        [InlineData(2000, "ERROR ScanCmd Error scanning: the Protection Engine Service is not running", 0, false)]
        [InlineData(-2000, "INFO  ScanCmd surfaceScan.Info: CleanState:CleanStateComplete", 0, true)]
        [InlineData(2000, "INFO  ScanCmd surfaceScan.Info: CleanState:CleanStateComplete", 50, true)]
        [InlineData(300, "INFO  ScanCmd surfaceScan.Info: CleanState:CleanStateComplete", 0, false)]
        public void ScanCompletionIsReadFromTheLogsTail(int afterMs, string line, int linesAfter, bool stillScanning)
        {
            StandIns.InstallAgent();
            var now = DateTime.Now;
            // Truncated to a whole second, then 4.5 s back, so pressed always ends in .500. A
            // clock at second 7.8 gives second 7, then second 2.5.
            var pressed = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second).AddMilliseconds(-4500);
            // The start line comes last, so that it is in the tail whatever lines follow the completion.
            AppendAfter(pressed.AddMilliseconds(afterMs), line, Math.Max(0, linesAfter - 1));
            // Stamped 100 ms after the press, even though it is written after the completion line.
            // The 300 ms case therefore puts the completion 200 ms after the start.
            AgentFiles.AppendLog(pressed.AddMilliseconds(100), Queued);
            Assert.Equal(stillScanning, AgentFiles.Using(window =>
            {
                Ui.Click(window, "FlatButtonScan");
                SetScanStarted(window, pressed);
                // The start must be seen first, or the completion check below would test nothing.
                Assert.True(Ui.Get(() => (bool)Ui.Call(window, "CheckIfScanStarted")));
                // Runs WaitScanComplete on the Ui thread and blocks until it returns, so the label
                // read next reflects its result.
                Ui.Do(() => Ui.Call(window, "WaitScanComplete"));
                return Ui.Get(() => Ui.Field<Label>(window, "labelScanInProgress").Visible);
            }));
        }

        [Fact]
        public void AWrongKeyShowsTheKeyMessage()
        {
            StandIns.InstallAgent();
            // Every copy of the token in the log is swapped for a new GUID, so the keys derived
            // from the log no longer match the files.
            File.WriteAllText(StandIns.AgentLog, File.ReadAllText(StandIns.AgentLog).Replace(AgentFiles.Token, Guid.NewGuid().ToString()));
            const string message = "Error loading file: Failed finding keys to decrpt file.";
            // Expected: the title still shows and the policy box stays empty. The settings editor
            // shows the key message for both the first and the second entry of the settings list.
            Assert.Equal(new[] { "ZalleVio", "", message, message }, AgentFiles.Using(window =>
            {
                var title = Ui.Get(() => window.Text);
                var policy = Ui.Text(window, "TextBoxPolicy");
                Ui.Click(window, "FlatButtonSettings");
                var settings = Ui.Text(window, "syntaxEditSettings");
                Ui.Do(() => Ui.Field<ComboBox>(window, "ComboBoxSettings2").SelectedIndex = 1);
                return new[] { title, policy, settings, Ui.Text(window, "syntaxEditSettings") };
            }));
        }
    }
}
