/*
 * Drives the running program's windows through the Ui, Sent and StandIns helpers to check how it
 * reacts to server answers: sign-in with and without a second-factor code, validation in the
 * email-and-ticket dialog, splitting of address lists, ticket attach failures and the help page's
 * version check. Each test starts the program and clicks through to a page. It reads counts or
 * text before and after an action and compares them. The window is always closed in a finally
 * block, so a failed assertion does not leave it open for the next test, and tests that rewrite
 * data files restore the saved text there too.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalleVio.Tests
{
    public class ServerRuleTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Sent.Start runs once before each test
        /// method.
        /// </summary>
        public ServerRuleTests() => Sent.Start();

        /// <summary>
        /// Ignores MessageWindow instances that exist but are hidden, so a dismissed message still
        /// held in OpenForms does not count as shown.
        /// </summary>
        private static bool NoMessage() => Ui.Get(() => !Application.OpenForms.OfType<MessageWindow>().Any(w => w.Visible));

        /// <summary>
        /// A null code marks an account expected to finish sign-in with no prompt, while the second
        /// row's code is expected to be refused with 401.
        /// </summary>
        [Theory]
        [InlineData("admin@example.com", "Secret#123", null)]
        [InlineData("secure@example.com", "Secret#456", "135790")]
        public void SignInAsksForTheCodeOnlyForTwoFactorAccountsAndRefusesAWrongCode(string email, string password, string code)
        {
            // The agent and any earlier installer are removed first, so File.Exists(msi) can only
            // turn true through this run's download.
            StandIns.RemoveAgent();
            var msi = Path.Combine(StandIns.WorkingDir, "DraberiaEndpointAgent.msi");
            File.Delete(msi);
            var window = StandIns.StartProgram();
            try
            {
                Ui.Click(window, "FlatButtonInstall");
                Ui.PostClick(window, "ThinButtonInstall");
                Sent.SignIn(email, password);
                if (code == null)
                {
                    // Without a code the installer must appear within the WaitUntil limit of 30,
                    // no FormPrompt may be visible, and the agent must then show on the status
                    // page.
                    Ui.WaitUntil(() => File.Exists(msi), 30, "the installer download");
                    Assert.Empty(Ui.Get(() => Application.OpenForms.OfType<FormPrompt>().Where(f => f.Visible).ToList()));
                    Ui.Click(window, "FlatButtonProtectionStatus");
                    Ui.WaitUntil(() => Sent.AgentShown(window), 30, "the agent on the status page");
                    return;
                }
                // A two-factor account instead waits for the code prompt, types the code and
                // submits it.
                var prompt = Ui.Open<FormPrompt>();
                Ui.Do(() => Ui.Field<TextBox>(prompt, "textBoxCode").Text = code);
                Ui.PostClick(prompt, "buttonSubmit");
                // The refusal must carry the status (401), no message may remain open, and the
                // installer must still be absent, so a refused code downloads nothing.
                Assert.Contains("(401)", AgentFiles.Reply());
                Assert.True(NoMessage());
                Assert.False(File.Exists(msi));
            }
            finally
            {
                Sent.Close(window);
            }
        }

        /// <summary>
        /// Each row gives the email checkbox, the To field, the ticket number (null leaves it
        /// unset), the exact text expected and whether the dialog stays open. The staysOpen rows
        /// are rejected before any lookup, and the others reach the ticket system and close the
        /// dialog after the answer.
        /// </summary>
        [Theory]
        [InlineData(false, "", null, "Please check either to email or attach to ticket, or both.", true)]
        [InlineData(true, "", null, "Email to is empty", true)]
        [InlineData(true, "tech@example.com", "", "Please provide the ticket number", true)]
        [InlineData(false, "", "9999", "Ticket 9999 is not found in the Draberia support system.", false)]
        [InlineData(false, "", "1003", "There is an error finding the requester of the ticket, the information will not be attached. \r\n{\"error\":\"RecordNotFound\",\"description\":\"Not found\"}", false)]
        [InlineData(false, "", "1001", "Is the ticket requested by Jane Doe,\r\nSubject - Agent does not start after reboot?", false)]
        public void EmailWindowWarnsAndSendsNothingUntilTheChoicesAreValid(bool email, string to, string ticket, string message, bool staysOpen)
        {
            var window = StandIns.StartProgram();
            try
            {
                // Baselines of sent mails and of ticket 1001's comments, compared at the end to
                // prove nothing was sent or attached.
                var mails = Sent.Mails();
                var comments = Sent.Comments(1001);
                Ui.Click(window, "FlatButtonLog");
                Ui.PostClick(window, "ThinButtonEmail");
                var dialog = Sent.Fill(to, "", email, ticket);
                // Text starting with Is is the requester question and is answered No, and anything
                // else is a warning answered OK. The text returned must match exactly.
                Assert.Equal(message, Ui.Answer(message.StartsWith("Is") ? "No" : "OK"));
                // Rejected input leaves the dialog open, so the test cancels it itself before
                // waiting for it to close.
                if (staysOpen)
                {
                    Assert.True(Ui.Get(() => dialog.Visible));
                    Sent.Click(dialog, "ThinButtonCancel");
                }
                Ui.WaitUntil(() => !dialog.Visible, 10, "the dialog to close");
                Assert.True(NoMessage());
                Assert.Equal(mails, Sent.Mails());
                Assert.Equal(comments, Sent.Comments(1001));
            }
            finally
            {
                Sent.Close(window);
            }
        }

        /// <summary>
        /// A rejected OK followed by a valid one. Only the second choice (no email, ticket 1001) is
        /// acted on, and declining the requester question must leave the mail count unchanged, so
        /// nothing from the first choice is sent.
        /// </summary>
        [Fact]
        public void EmailWindowSendsOnlyWhatItsLastOkChose()
        {
            var window = StandIns.StartProgram();
            try
            {
                var mails = Sent.Mails();
                Ui.Click(window, "FlatButtonLog");
                Ui.PostClick(window, "ThinButtonEmail");
                var dialog = Sent.Fill("tech@example.com", "", true, "");
                Assert.Equal("Please provide the ticket number", AgentFiles.Reply());
                Sent.Fill("tech@example.com", "", false, "1001");
                Assert.StartsWith("Is the ticket requested by Jane Doe", Ui.Answer("No"));
                Ui.WaitUntil(() => !dialog.Visible, 10, "the dialog to close");
                Assert.True(NoMessage());
                Assert.Equal(mails, Sent.Mails());
            }
            finally
            {
                Sent.Close(window);
            }
        }

        /// <summary>
        /// Expected recipients are space-separated and split on spaces. For example, the third row
        /// turns leading, trailing and doubled separators into exactly three addresses. A null
        /// expectation means an invalid entry, and the program must show a message and send
        /// nothing.
        /// </summary>
        [Theory]
        [InlineData("a@example.com;b@example.com", "", "a@example.com b@example.com")]
        [InlineData("a@example.com,b@example.com", "c@example.com;d@example.com", "a@example.com b@example.com c@example.com d@example.com")]
        [InlineData(";a@example.com;;b@example.com;", ",c@example.com,,", "a@example.com b@example.com c@example.com")]
        [InlineData("a@example.com; b@example.com,c@example.com", "", "a@example.com b@example.com c@example.com")]
        [InlineData("a@example.com;not an address", "", null)]
        public void SendEmailSplitsTheAddressListsOnSemicolonsOrCommas(string to, string cc, string recipients)
        {
            var window = StandIns.StartProgram();
            try
            {
                var mails = Sent.Mails();
                Ui.Click(window, "FlatButtonLog");
                Ui.PostClick(window, "ThinButtonEmail");
                Sent.Fill(to, cc, true, null);
                if (recipients == null)
                {
                    Assert.NotEmpty(Ui.Answer());
                    Assert.Equal(mails, Sent.Mails());
                    return;
                }
                // The baseline is passed in so the mail that appeared during this test is the one
                // picked.
                var mail = Sent.NewMail(mails);
                Assert.Equal(recipients.Split(' '), Sent.Recipients(mail));
            }
            finally
            {
                Sent.Close(window);
            }
        }

        /// <summary>The ticket system changes while the requester question is open: the token is revoked or the ticket deleted.</summary>
        [Theory]
        [InlineData("ticket_token.txt", "Error attaching file to the Draberia support system. {\"error\":\"Couldn't authenticate you\"}")]
        [InlineData("tickets.json", "{\"error\":\"RecordNotFound\",\"description\":\"Not found\"}")]
        public void TicketAttachFailureIsShownAndLeavesTheTicketUnchanged(string file, string message)
        {
            // The file's text is kept so it can be restored both after the check and in finally,
            // leaving later tests the original data.
            var path = Path.Combine(Sent.Data, file);
            var kept = File.ReadAllText(path);
            var window = StandIns.StartProgram();
            try
            {
                var comments = Sent.Comments(1002);
                Ui.Click(window, "FlatButtonLog");
                Ui.PostClick(window, "ThinButtonEmail");
                Sent.Fill("", "", false, "1002");
                // Waits for the requester question, then changes the server data while it is open.
                // The token file is overwritten, or ticket 1002's id is rewritten to 1003 so that
                // ticket no longer exists.
                Ui.Open<MessageWindow>();
                File.WriteAllText(path, file == "tickets.json" ? kept.Replace("\"id\": 1002", "\"id\": 1003") : "Revoked");
                Ui.Answer("Yes");
                Assert.Equal(message, Ui.Answer());
                Assert.True(NoMessage());
                // Restored before counting comments so ticket 1002 exists again, and its count
                // must be unchanged.
                File.WriteAllText(path, kept);
                Assert.Equal(comments, Sent.Comments(1002));
            }
            finally
            {
                File.WriteAllText(path, kept);
                Sent.Close(window);
            }
        }

        /// <summary>
        /// Compares two images pixel by pixel after matching sizes. Index i walks the rows, with i
        /// % Width as the column and i / Width as the row, so for a 3x2 image i = 4 checks pixel
        /// (1, 1).
        /// </summary>
        private static bool Same(Image a, Image b)
        {
            var x = new Bitmap(a);
            var y = new Bitmap(b);
            return x.Size == y.Size && Enumerable.Range(0, x.Width * x.Height).All(i => x.GetPixel(i % x.Width, i / x.Width) == y.GetPixel(i % x.Width, i / x.Width));
        }

        /// <summary>
        /// The published string is written to spark.ver before startup, and shown is what the help
        /// page must display. A string that is not a plain version, such as v1.1, shows as Unknown
        /// and does not count as newer.
        /// </summary>
        [Theory]
        [InlineData("0.9.9", "0.9.9", false)]
        [InlineData("1.0", "1.0", false)]
        [InlineData("v1.1", "Unknown", false)]
        public void HelpAlertsOnlyWhenThePublishedVersionIsNewer(string published, string shown, bool newer)
        {
            var version = Path.Combine(Sent.Data, "spark.ver");
            var kept = File.ReadAllText(version);
            File.WriteAllText(version, published);
            var window = StandIns.StartProgram();
            try
            {
                Ui.Click(window, "FlatButtonHelp");
                Assert.Equal(shown, Ui.Text(window, "TextBoxLatestSparkVersion"));
                // Reference icon from MainWindow's resources. The help button must still carry it
                // exactly when no newer version is reported.
                var normal = (Image)new ComponentResourceManager(typeof(MainWindow)).GetObject("FlatButtonHelpRed.Iconimage");
                Assert.Equal(!newer, Ui.Get(() => Same(Ui.Field<Bunifu.Framework.UI.BunifuFlatButton>(window, "FlatButtonHelp").Iconimage, normal)));
                // Upgrade on a newer version ends the process (Environment.Exit), so it is clicked only when not newer.
                if (!newer && shown != "Unknown")
                {
                    Ui.PostClick(window, "BunifuThinButtonUpgrade");
                    Assert.Equal("The latest version of ZalleVio is already installed.", Ui.Answer());
                }
            }
            finally
            {
                // Puts back the original version file even when an assertion failed.
                File.WriteAllText(version, kept);
                Sent.Close(window);
            }
        }
    }
}
