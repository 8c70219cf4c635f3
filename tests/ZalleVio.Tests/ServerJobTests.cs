using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Bunifu.UI.WinForms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZalleVio.Tests
{
    /// <summary>What the server stand-in received (mail, tickets, analytics) and the dialogs that send to it.</summary>
    public static class Sent
    {
        /// <summary>
        /// The folder holding mail, tickets.json, uploads, spark.ver and analytics.log.
        /// </summary>
        public static string Data => Path.Combine(StandIns.ServerRun, "data");

        /// <summary>
        /// Each received mail is one .eml file, so a snapshot of this list before an action lets
        /// NewMail find the mail that action produced.
        /// </summary>
        public static string[] Mails() => Directory.GetFiles(Path.Combine(Data, "mail"), "*.eml");

        /// <summary>Waits for a mail that is not in the list taken before.</summary>
        public static string NewMail(string[] before, int seconds = 30) =>
            File.ReadAllText(Ui.WaitFor(() => Mails().Except(before).OrderBy(f => f).LastOrDefault(), seconds, "a new mail"), Encoding.GetEncoding(28591));

        /// <summary>
        /// With Multiline, ^ and $ match at line breaks, so this finds the first header line with
        /// that name. Trim removes the trailing \r that $ leaves behind. A missing header yields
        /// "", because a failed match has an empty group.
        /// </summary>
        public static string Header(string mail, string name) => Regex.Match(mail, "^" + name + ": (.*)$", RegexOptions.Multiline).Groups[1].Value.Trim();

        /// <summary>The recipients the SMTP stand-in got, in order.</summary>
        public static string[] Recipients(string mail) => Regex.Matches(Header(mail, "X-Envelope-To"), "<([^>]+)>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();

        /// <summary>
        /// Matches both quoted and unquoted filename= values. Distinct keeps each name once, in the
        /// order it first appears.
        /// </summary>
        public static string[] Attachments(string mail) =>
            Regex.Matches(mail, "filename=\"?([^\";\r\n]+)\"?").Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToArray();

        /// <summary>The text/html parts of the mail, decoded.</summary>
        public static string Html(string mail)
        {
            var html = new StringBuilder();
            // Group 1 takes the part's remaining header lines up to the blank line. Group 2 takes
            // the body, up to the next boundary line or the end of the mail.
            foreach (Match part in Regex.Matches(mail, @"Content-Type: text/html[^\r\n]*\r\n((?:[^\r\n]+\r\n)*)\r\n(.*?)(?=\r\n--|\z)", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                string body = part.Groups[2].Value;
                // Base64 bodies are wrapped, so whitespace is stripped before decoding. For
                // quoted-printable, soft breaks "=\r\n" are removed and each =XX becomes one byte;
                // the bytes are then read as UTF-8, so "=C3=A9" gives "é". Only uppercase hex
                // digits are matched.
                if (part.Groups[1].Value.Contains("base64"))
                    body = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(body, @"\s", "")));
                else if (part.Groups[1].Value.Contains("quoted-printable"))
                    body = Encoding.UTF8.GetString(Regex.Replace(body.Replace("=\r\n", ""), "=([0-9A-F]{2})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString()).Select(c => (byte)c).ToArray());
                // Text parts from several html parts are joined in mail order.
                html.Append(body);
            }
            return html.ToString();
        }

        /// <summary>
        /// First throws if no ticket has that id, so a missing ticket fails the test here.
        /// </summary>
        public static JObject Ticket(int id) =>
            (JObject)JObject.Parse(File.ReadAllText(Path.Combine(Data, "tickets.json")))["tickets"].First(t => (int)t["id"] == id);

        /// <summary>
        /// Tests call this before and after an action and expect the count to rise by exactly one.
        /// </summary>
        public static int Comments(int id) => ((JArray)Ticket(id)["comments"]).Count;

        /// <summary>The table cell after a label in the ticket comment.</summary>
        public static string Cell(JToken comment, string label) =>
            Regex.Match((string)comment["html_body"], "<b>" + Regex.Escape(label) + ":(?:</b>)?</td><td[^>]*>(.*?)</td>").Groups[1].Value;

        /// <summary>The entry names in the central directory of the uploaded zip.</summary>
        public static string[] ZipEntries(JToken attachment)
        {
            // Every offset is scanned for the ZIP central-directory header signature. In that
            // header, the name length sits at offset 28 and the name starts at offset 46. Stopping
            // 46 bytes before the end keeps the four-byte read inside the array.
            var bytes = File.ReadAllBytes(Path.Combine(Data, "uploads", (string)attachment["file"]));
            // Fault (reported): ZipFiles names entries after the last '\\' only, so here they carry the whole path.
            return Enumerable.Range(0, bytes.Length - 46).Where(i => BitConverter.ToInt32(bytes, i) == 0x02014b50)
                .Select(i => Path.GetFileName(Encoding.UTF8.GetString(bytes, i + 46, BitConverter.ToUInt16(bytes, i + 28)))).ToArray();
        }

        /// <summary>Closes the window after any dialog a failed test left open, so later tests do not hang.</summary>
        public static void Close(MainWindow window)
        {
            // The forms are copied with ToList first, because closing a form changes
            // Application.OpenForms while it is being enumerated.
            Ui.Do(() => { foreach (var form in Application.OpenForms.OfType<Form>().Where(f => f.Modal || f is LogWindow).ToList()) form.Close(); });
            StandIns.Close(window);
        }

        /// <summary>Fills the open EmailWindow and clicks OK; a null ticket leaves the ticket box unticked.</summary>
        public static EmailWindow Fill(string to, string cc, bool email, string ticket)
        {
            // Fields are set inside Ui.Do, and a null ticket becomes an empty ticket text.
            var window = Ui.Open<EmailWindow>();
            Ui.Do(() =>
            {
                Ui.Field<Control>(window, "TextBoxEmailTo").Text = to;
                Ui.Field<Control>(window, "TextBoxEmailCc").Text = cc;
                Ui.Field<BunifuCheckBox>(window, "bunifuCheckBoxEmail").Checked = email;
                Ui.Field<BunifuCheckBox>(window, "bunifuCheckBoxTicket").Checked = ticket != null;
                Ui.Field<Control>(window, "bunifuTextBoxTicket").Text = ticket ?? "";
            });
            // A posted click lets the test go on and answer the dialogs that OK opens next.
            Ui.PostClick(window, "ThinButtonOK");
            return window;
        }

        public static void SignIn(string email, string password)
        {
            // Email and password are set together before the sign-in click is posted, so the
            // button handler sees both.
            var login = Ui.Open<LoginWindow>();
            Ui.Do(() =>
            {
                Ui.Field<TextBox>(login, "textBoxEmail").Text = email;
                Ui.Field<TextBox>(login, "textBoxPassword").Text = password;
            });
            Ui.PostClick(login, "buttonSignIn");
        }

        /// <summary>
        /// Starts the server; under Mono a sent MailMessage leaves its attachments open until collected
        /// (reported), which would refuse the next export of the same name within the second.
        /// </summary>
        public static void Start()
        {
            // WaitForPendingFinalizers after Collect makes sure finalizers of unreachable objects
            // have run before the test starts.
            StandIns.StartServer();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Clicks once the message answered last has left its modal loop: a click posted earlier runs
        /// inside that loop, and the window's one MessageWindow could not be shown again.
        /// </summary>
        public static void Click(object window, string button)
        {
            // If a modal MessageWindow is still open after 10 seconds, the wait fails with "the
            // message to close" instead of hanging.
            Ui.WaitUntil(() => !Application.OpenForms.OfType<MessageWindow>().Any(f => f.Modal), 10, "the message to close");
            Ui.PostClick(window, button);
        }

        /// <summary>
        /// Reads the toggle's Value through Ui.Get; the install test polls this until the agent
        /// appears.
        /// </summary>
        public static bool AgentShown(MainWindow window) => Ui.Get(() => Ui.Field<Bunifu.ToggleSwitch.BunifuToggleSwitch>(window, "SwitchEndpointManagementService").Value);
    }

    public class ServerJobTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so the server is started before every single
        /// test.
        /// </summary>
        public ServerJobTests() => Sent.Start();

        [Fact]
        public void InstallSignsInWithTheCodeDownloadsAndRunsTheInstallerThenSaysAlreadyInstalled()
        {
            StandIns.RemoveAgent();
            // The installer file is deleted first, so its later existence proves it was
            // downloaded.
            var msi = Path.Combine(StandIns.WorkingDir, "DraberiaEndpointAgent.msi");
            File.Delete(msi);
            var window = StandIns.StartProgram();
            try
            {
                Ui.Click(window, "FlatButtonInstall");
                Ui.PostClick(window, "ThinButtonInstall");
                // The first account gets a login error, and no installer may appear.
                Sent.SignIn("admin@example.com", "Secret#124");
                Assert.StartsWith("Error logging in: ", Ui.Answer());
                Assert.False(File.Exists(msi));

                Sent.Click(window, "ThinButtonInstall");
                // The second account is asked for a code, and only after the code is submitted
                // does the download begin.
                Sent.SignIn("secure@example.com", "Secret#456");
                var prompt = Ui.Open<FormPrompt>();
                Ui.Do(() => Ui.Field<TextBox>(prompt, "textBoxCode").Text = "246810");
                Ui.PostClick(prompt, "buttonSubmit");
                Ui.WaitUntil(() => File.Exists(msi), 30, "the installer download");
                Ui.Click(window, "FlatButtonProtectionStatus");
                Ui.WaitUntil(() => Sent.AgentShown(window), 30, "the agent on the status page");

                // Once the agent is installed, a second install attempt must answer "already
                // installed".
                Ui.Click(window, "FlatButtonInstall");
                Sent.Click(window, "ThinButtonInstall");
                Assert.Equal("Draberia Endpoint Agent is already installed", Ui.Answer());
            }
            finally
            {
                Sent.Close(window);
            }
        }

        [Fact]
        public void EmailAndTicketFromTheAgentLogAndSettingsPages()
        {
            StandIns.InstallAgent();
            var window = StandIns.StartProgram();
            try
            {
                // Each case gives a page, a ticket id, the expected subject prefix, and the
                // expected attachment name prefixes in order.
                foreach (var (page, ticket, subject, files) in new[] {
                    ("FlatButtonLog", 1001, "Endpoint Log file EndpointAgent.txt from ", new[] { "EndpointAgent_" }),
                    ("FlatButtonSettings", 1002, "Configuration settings from ", new[] { "eaSettings_", "policy_", "exclusions_" }) })
                {
                    var mails = Sent.Mails();
                    int comments = Sent.Comments(ticket);
                    Ui.Click(window, page);
                    Sent.Click(window, "ThinButtonEmail");
                    Sent.Fill("tech@example.com", "lead@example.com", true, ticket.ToString());
                    // Ui.Answer("Yes") confirms the question about who requested the ticket. The
                    // next answer must report the upload.
                    Assert.StartsWith("Is the ticket requested by " + (ticket == 1001 ? "Jane Doe" : "John Roe"), Ui.Answer("Yes"));
                    Assert.Equal("File successfully attached to the Draberia support ticket.", Ui.Answer());

                    var mail = Sent.NewMail(mails);
                    Assert.StartsWith(subject, Sent.Header(mail, "Subject"));
                    Assert.Equal(new[] { "tech@example.com", "lead@example.com" }, Sent.Recipients(mail));
                    // Names are cut after their first '_', so "eaSettings_x.json" becomes
                    // "eaSettings_". A name without '_' becomes "" because IndexOf gives -1.
                    Assert.Equal(files, Sent.Attachments(mail).Select(a => a.Substring(0, a.IndexOf('_') + 1)));
                    var html = Sent.Html(mail);
                    Assert.Contains(page == "FlatButtonLog" ? "Attached is the log file" : "Attached are configuration files", html);
                    Assert.Contains(System.Net.Dns.GetHostName(), html);
                    // No $Word$ placeholder may be left in the mail body.
                    Assert.DoesNotMatch(@"\$\w+\$", html);

                    var comment = Sent.Ticket(ticket)["comments"].Last;
                    Assert.Equal(comments + 1, Sent.Comments(ticket));
                    Assert.Equal("open", (string)Sent.Ticket(ticket)["status"]);
                    Assert.Equal(files, Sent.ZipEntries(comment["attachments"].Single()).Select(a => a.Substring(0, a.IndexOf('_') + 1)));
                    // The CPU cell must match the model name from /proc/cpuinfo, so this test
                    // needs a Linux host.
                    Assert.Equal(File.ReadAllLines("/proc/cpuinfo").First(l => l.StartsWith("model name")).Split(':')[1].Trim(), Sent.Cell(comment, "CPU"));
                    // Expected formats look like "16 GB", "1.5 TB" and "(Up for 1 Day, 3 Hours)";
                    // both singular and plural are allowed.
                    Assert.Matches(@"^\d+(\.\d+)? GB$", Sent.Cell(comment, "Physical Memory"));
                    Assert.Matches(@"^\d+(\.\d+)? [GT]B$", Sent.Cell(comment, "C Drive Size"));
                    Assert.Matches(@"^\d{4}-\d\d-\d\d .* \(Up for \d+ Days?, \d+ Hours?\)$", Sent.Cell(comment, "Last Bootup"));
                }
            }
            finally
            {
                Sent.Close(window);
            }
        }

        [Fact]
        public void DiagnosticsAndFrstCollectAndEmailSendMailAndUpdateTheTicket()
        {
            StandIns.InstallAgent();
            var frst = Path.Combine(StandIns.WorkingDir, "FRST64.exe");
            // The tool and its two reports are deleted, so finding them later proves they came
            // from this run.
            foreach (var name in new[] { "FRST64.exe", "FRST.txt", "Addition.txt" })
                File.Delete(Path.Combine(StandIns.WorkingDir, name));
            var window = StandIns.StartProgram();
            try
            {
                Ui.Click(window, "FlatButtonDiagnostics");
                var mails = Sent.Mails();
                int comments = Sent.Comments(1002);
                Ui.PostClick(window, "ThinButtonCollectAndEmail");
                Sent.Fill("tech@example.com", "", true, "1002");
                Ui.Answer("Yes");
                // Collecting diagnostics can take longer, so this answer gets up to 120 seconds.
                Assert.Equal("File successfully attached to the Draberia support ticket.", Ui.Answer(seconds: 120));
                var mail = Sent.NewMail(mails);
                Assert.StartsWith("Endpoint Agent diagnostics from ", Sent.Header(mail, "Subject"));
                Assert.EndsWith("_text.zip", Sent.Attachments(mail).Single());
                var comment = Sent.Ticket(1002)["comments"].Last;
                Assert.Equal(comments + 1, Sent.Comments(1002));
                // The ticket's single attachment must carry the same file name as the mailed zip.
                Assert.Equal(Sent.Attachments(mail).Single(), (string)comment["attachments"].Single()["file_name"]);

                mails = Sent.Mails();
                comments = Sent.Comments(1001);
                // Sent.Click first waits for the previous message's modal loop to end.
                Sent.Click(window, "ThinButtonFrstEmail");
                Sent.Fill("tech@example.com", "", true, "1001");
                Ui.Answer("Yes");
                var text = Ui.Answer(seconds: 60);
                // Mono has no User32 FindWindow, so the scan click fails first (reported); FRST runs on.
                if (text.StartsWith("FindWindow")) text = Ui.Answer(seconds: 60);
                Assert.Equal("Email sent, and ticket updated successfully.", text);
                Assert.True(File.Exists(frst));
                mail = Sent.NewMail(mails);
                Assert.StartsWith("Farbar Recovery Scan Tool files from ", Sent.Header(mail, "Subject"));
                // The mail must carry exactly these two reports, in this order, and the uploaded
                // zip must hold the same names.
                Assert.Equal(new[] { "FRST.txt", "Addition.txt" }, Sent.Attachments(mail));
                comment = Sent.Ticket(1001)["comments"].Last;
                Assert.Equal(comments + 1, Sent.Comments(1001));
                Assert.Equal(new[] { "FRST.txt", "Addition.txt" }, Sent.ZipEntries(comment["attachments"].Single()));
            }
            finally
            {
                Sent.Close(window);
            }
        }

        [Fact]
        public void HelpShowsTheLatestVersionAndUpgradeSaysAlreadyInstalled()
        {
            // spark.ver holds the version the server publishes. It is saved here and written back
            // in finally.
            var version = Path.Combine(Sent.Data, "spark.ver");
            var installer = Path.Combine(StandIns.ServerRun, "ZalleVioWebInstaller.exe");
            var published = File.ReadAllText(version);
            // Publishing the running version makes Help show it and makes Upgrade report that it
            // is already installed.
            File.WriteAllText(version, Globals.FullVersion.ToString());
            var window = StandIns.StartProgram();
            try
            {
                Ui.Click(window, "FlatButtonHelp");
                Assert.Equal(Globals.FullVersion.ToString(), Ui.Text(window, "TextBoxLatestSparkVersion"));
                Ui.PostClick(window, "BunifuThinButtonUpgrade");
                Assert.Equal("The latest version of ZalleVio is already installed.", Ui.Answer());

                // A newer version whose installer cannot be downloaded is reported.
                File.WriteAllText(version, "99.0.0.0");
                Ui.Do(() => Ui.Call(window, "CheckNewSparkVersion"));
                // Moving the installer away makes its download fail, and the message must include
                // "(404) Not Found".
                File.Move(installer, installer + ".away");
                Sent.Click(window, "BunifuThinButtonUpgrade");
                Assert.Contains("(404) Not Found", Ui.Answer());
            }
            finally
            {
                // The installer is restored only if it was moved, so a failure before the move
                // cannot break this cleanup.
                if (File.Exists(installer + ".away")) File.Move(installer + ".away", installer);
                File.WriteAllText(version, published);
                Sent.Close(window);
            }
        }

        [Fact]
        public void CleanupUninstallDownloadsMbstcmdAndRemovesTheAgent()
        {
            StandIns.InstallAgent();
            var mbstcmd = Path.Combine(StandIns.WorkingDir, "mbstcmd.exe");
            // mbstcmd.exe is deleted so its reappearance proves it was downloaded.
            File.Delete(mbstcmd);
            var window = StandIns.StartProgram();
            try
            {
                Ui.Click(window, "FlatButtonInstall");
                Ui.PostClick(window, "ThinButtonUninstall");
                Assert.StartsWith("This will uninstall and remove traces", Ui.Answer("Yes"));
                // Answering No to rebooting still lets the uninstall start.
                Assert.Equal("Can the computer be rebooted if necessary?", Ui.Answer("No"));
                Assert.StartsWith("The uninstall process using the Draberia Support Tool Command Line (mbstcmd.exe) has started", Ui.Answer());
                Assert.True(File.Exists(mbstcmd));
                // Removal finishes after the message, so the test waits for the service folder to
                // be gone.
                Ui.WaitUntil(() => !Directory.Exists(StandIns.ServiceDir), 30, "the agent's removal");
            }
            finally
            {
                Sent.Close(window);
            }
        }

        [Fact]
        public void AnalyticsReceivesAnEventForEachPageVisited()
        {
            var log = Path.Combine(Sent.Data, "analytics.log");
            // Without an existing log the offset is 0, but FileMode.Open below still throws if the
            // log never appears.
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            var window = StandIns.StartProgram();
            try
            {
                foreach (var button in new[] { "FlatButtonScan", "FlatButtonDetections", "FlatButtonSettings", "FlatButtonTestConnections", "FlatButtonLog",
                    "FlatButtonDiagnostics", "FlatButtonInstall", "FlatButtonVersions", "FlatButtonHelp", "FlatButtonCommand", "FlatButtonProtectionStatus" })
                    Ui.Click(window, button);
                string text;
                // FileShare.ReadWrite lets the log be read while another process may still have it
                // open for writing.
                using (var stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // Starting at the recorded length means only events from this test are read.
                    stream.Position = before;
                    text = new StreamReader(stream).ReadToEnd();
                }
                // Each "ea=Enter" hit gives its ec value. The order must match the click order,
                // and several names differ from the buttons, for example FlatButtonLog gives
                // AgentLog.
                var events = Regex.Matches(text, @"ec=([^&\s]+)&ea=Enter").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
                Assert.Equal(new[] { "Scan", "DetectionHistory", "Settings", "TestConnections", "AgentLog", "Diagnostics", "Install-Uninstall",
                    "Versions", "Help", "Command", "ProtectionStatus" }, events);
            }
            finally
            {
                Sent.Close(window);
            }
        }

        [Fact]
        public void TestConnectionsTestsEveryRowAndAsksAfterThreeFailures()
        {
            var window = StandIns.StartProgram();
            try
            {
                Ui.Click(window, "FlatButtonTestConnections");
                var grid = Ui.Field<DataGridView>(window, "DataGridViewTestConnections");
                var bar = Ui.Field<ProgressBar>(window, "ProgressBarTestConnections");
                // An empty or non-string cell counts as "".
                string Status(int row) => Ui.Get(() => grid.Rows[row].Cells["ConnectionTestStatus"].Value as string ?? "");
                Ui.Do(() =>
                {
                    // Row 1 is pointed at the local server so that exactly that row succeeds.
                    grid.Rows[1].Cells["Service"].Value = "127.0.0.1";
                    grid.Rows[1].Cells["Port"].Value = "18080";
                });

                Ui.PostClick(window, "ThinButtonTestConnections");
                // The question comes after the third failure, so rows 0 to 3 have been tested and
                // row 4 has not. 4 of the 20 rows gives 20 and "20%".
                Assert.Equal("3 connection tests have failed, do you still want to continue?", Ui.Answer("No"));
                Assert.Equal("Successful", Status(1));
                Assert.All(new[] { 0, 2, 3 }, row => Assert.NotEqual("Successful", Status(row)));
                Assert.Equal("", Status(4));
                Assert.Equal(20, Ui.Get(() => bar.Value));
                Assert.Equal("20%", Ui.Text(window, "labelPercent"));

                // After Yes, every one of the 20 rows gets a status and the bar reaches 100; the
                // test waits up to 120 seconds for that.
                Sent.Click(window, "ThinButtonTestConnections");
                Ui.Answer("Yes");
                Ui.WaitUntil(() => bar.Value == 100, 120, "all rows tested");
                Assert.Equal("Successful", Status(1));
                Assert.All(Enumerable.Range(0, 20).Where(r => r != 1), row => Assert.NotEqual("", Status(row)));
                Assert.Equal("100%", Ui.Text(window, "labelPercent"));
            }
            finally
            {
                Sent.Close(window);
            }
        }
    }
}
