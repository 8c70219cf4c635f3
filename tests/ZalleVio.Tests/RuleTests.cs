/*
 * These tests check four things: how credentials are read from an agent log, how JSON nested
 * inside settings strings is expanded, how the Agent Log page filters and tails its log, and how
 * the Diagnostics debug switch works. The first two tests call Common directly and then read the
 * values it left in Globals. The UI tests start a window with StandIns, act on named controls
 * through Ui.Do, and read results through Ui.Get. Every started window is closed in a finally
 * block, so a failed assertion cannot leave it open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bunifu.UI.WinForms;
using Newtonsoft.Json.Linq;
using QWhale.Editor;
using Xunit;

namespace ZalleVio.Tests
{
    /// <summary>
    /// The rules written for the build: credentials from the agent's log, the settings' JSON, the
    /// Agent Log page's filters and tail, and the debug-logging check.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// The fixed agent-log prefix, up to "Registered: ", that each credential line starts with;
        /// the tests append the JSON payload to it.
        /// </summary>
        private const string Registration = "2026-12-14 10:00:00,000 [      1] [   100] INFO  NebulaCommunicator Registered: ";

        [Fact]
        public void FindAccountTokenTakesTheLastCredentialsAndNeedsBoth()
        {
            StandIns.RemoveAgent();
            var log = Path.GetTempFileName();
            // Two registrations are written, and the assertions expect the values from the later
            // one.
            File.WriteAllLines(log, new[] {
                Registration + "{\"account_token\":\"old-token\",\"machine_id\":\"old-machine\"}",
                Registration + "{\"account_token\":\"new-token\",\"machine_id\":\"new-machine\"}" });
            new Common().FindAccountToken(log);
            Assert.True(Globals.CredentialsFound);
            Assert.Equal("new-token", Globals.AccountToken);
            Assert.Equal("new-machine", Globals.NebulaMachineId);

            // A registration with an account_token but no machine_id. The expected result is
            // CredentialsFound false and an empty AccountToken, not "token-only", so a token alone
            // is never taken.
            StandIns.RemoveAgent();
            File.WriteAllLines(log, new[] { Registration + "{\"account_token\":\"token-only\"}" });
            new Common().FindAccountToken(log);
            Assert.False(Globals.CredentialsFound);
            Assert.Equal("", Globals.AccountToken);
        }

        [Fact]
        public void FormatJsonSettingsExpandsJsonHeldInStringsAndKeepsOtherText()
        {
            // AgentInfo holds escaped JSON text, which must come back as a real nested object.
            // Note starts with '{' but does not parse, so it must stay an unchanged string.
            var formatted = new Common().FormatJsonSettings("{\"AgentInfo\":\"{\\\"plugins\\\":[{\\\"name\\\":\\\"EP\\\"}]}\",\"Note\":\"{not json\"}", "Settings");
            var json = JObject.Parse(formatted);
            Assert.Equal("EP", (string)json["AgentInfo"]["plugins"][0]["name"]);
            Assert.Equal("{not json", (string)json["Note"]);
            // A newline in the result shows that the output is indented, not compact.
            Assert.Contains("\n", formatted);
            // Input that is not JSON at all is returned exactly as given.
            Assert.Equal("not json at all", new Common().FormatJsonSettings("not json at all", "Policies"));
        }

        [Fact]
        public void AgentLogPageFiltersAndFollowsTheTail()
        {
            StandIns.InstallAgent();
            // The ERROR entry carries inline JSON and is followed by a stack-trace line with no
            // timestamp prefix. The final "" makes the file end with a newline.
            File.AppendAllText(StandIns.AgentLog, string.Join(Environment.NewLine,
                "2026-12-14 10:00:01,000 [      1] [   100] INFO  ScanCmd Scan requested",
                "2026-12-14 10:00:02,000 [      1] [   100] ERROR EAWebClient Request failed {\"code\":503,\"reason\":\"busy\"}",
                "   at EAWebClient.Send()",
                "2026-12-14 10:00:03,000 [      1] [   100] INFO  ScanCmd Scan finished", ""));
            var window = StandIns.StartProgram();
            try
            {
                Ui.Click(window, "FlatButtonLog");
                var editor = Ui.Field<SyntaxEdit>(window, "syntaxEditLog");
                var filters = Ui.Field<BunifuDropdown>(window, "ComboBoxFilters");
                // The unfiltered view must include a NebulaCommunicator line, which this test did
                // not append.
                Assert.Contains("NebulaCommunicator", Ui.Get(() => editor.Text));

                // A component name typed into the filter keeps only that component's lines, so the
                // ERROR line from EAWebClient disappears.
                Ui.Do(() => filters.Text = "ScanCmd");
                var text = Ui.Get(() => editor.Text);
                Assert.Contains("Scan requested", text);
                Assert.Contains("Scan finished", text);
                Assert.DoesNotContain("EAWebClient", text);

                // Ticking Error switches the filter to All. It shows ERROR entries together with
                // their continuation line and hides the INFO lines.
                Ui.Do(() => Ui.Field<BunifuCheckBox>(window, "CheckBoxError").Checked = true);
                text = Ui.Get(() => editor.Text);
                Assert.Equal("All", Ui.Get(() => filters.Text));
                Assert.Contains("{\"code\":503,\"reason\":\"busy\"}", text);
                Assert.Contains("at EAWebClient.Send()", text);
                Assert.DoesNotContain("Scan requested", text);

                Ui.Do(() => Ui.Field<BunifuCheckBox>(window, "CheckBoxFormatJson").Checked = true);
                // With JSON formatting on, the inline object is pretty-printed, which puts a space
                // after each colon.
                Assert.Contains("\"reason\": \"busy\"", Ui.Get(() => editor.Text));

                Ui.Do(() => Ui.Field<BunifuCheckBox>(window, "CheckBoxError").Checked = false);
                // Unticking Error brings back the component filter that was set before it was
                // ticked.
                Assert.Equal("ScanCmd", Ui.Get(() => filters.Text));

                Ui.Do(() => Ui.Field<BunifuCheckBox>(window, "CheckBoxFollowTail").Checked = true);
                // Of the two appended lines, only the ScanCmd one matches the active filter, so it
                // is the only one that may show up.
                File.AppendAllText(StandIns.AgentLog, "2026-12-14 10:00:04,000 [      1] [   100] INFO  ScanCmd Tail line" + Environment.NewLine +
                    "2026-12-14 10:00:05,000 [      1] [   100] INFO  EAService Not for this filter" + Environment.NewLine);
                // The tailed line appears on its own schedule, so the test waits up to 30 seconds
                // for it instead of asserting at once.
                Ui.WaitUntil(() => editor.Text.Contains("Tail line"), 30, "the appended line");
                Assert.DoesNotContain("Not for this filter", Ui.Get(() => editor.Text));
                text = Ui.Get(() => editor.Text);
                // The first and last index match only if "Tail line" appears exactly once, which
                // shows that tailing does not add the same line twice.
                Assert.Equal(text.IndexOf("Tail line"), text.LastIndexOf("Tail line"));
            }
            finally
            {
                // Follow-tail is switched off before closing, even when the test fails.
                Ui.Do(() => Ui.Field<BunifuCheckBox>(window, "CheckBoxFollowTail").Checked = false);
                StandIns.Close(window);
            }
        }

        [Fact]
        public void DebugLoggingFollowsTheAgentsLog4NetLevel()
        {
            StandIns.RemoveAgent();
            var window = StandIns.StartProgram();
            try
            {
                Ui.Click(window, "FlatButtonDiagnostics");
                // With no agent installed, debug starts unticked and the elapsed-time box is
                // hidden.
                Assert.False(Ui.Get(() => Ui.Field<BunifuCheckBox>(window, "CheckBoxDebug").Checked));
                Assert.False(Ui.Get(() => Ui.Field<Control>(window, "TextBoxDebuggingSince").Visible));
            }
            finally
            {
                StandIns.Close(window);
            }

            StandIns.InstallAgent();
            window = StandIns.StartProgram();
            try
            {
                Ui.Click(window, "FlatButtonDiagnostics");
                // Ticking debug writes the DEBUG level into the agent's log4net file, ticks the
                // second debug box, and shows how long debugging has been on.
                Ui.Do(() => Ui.Field<BunifuCheckBox>(window, "CheckBoxDebug").Checked = true);
                Assert.Contains("<level value=\"DEBUG\"", File.ReadAllText(StandIns.Log4Net));
                Assert.True(Ui.Get(() => Ui.Field<BunifuCheckBox>(window, "CheckBoxDebug2").Checked));
                Assert.True(Ui.Get(() => Ui.Field<Control>(window, "TextBoxDebuggingSince").Visible));
                // The "00:00:0" prefix passes only while less than ten seconds have gone by since
                // debug was ticked.
                Assert.StartsWith("Debugging turned on for 00:00:0", Ui.Text(window, "TextBoxDebuggingSince"));

                // Unticking the second box undoes everything the first box did, so the two boxes
                // stay in step whichever one is changed.
                Ui.Do(() => Ui.Field<BunifuCheckBox>(window, "CheckBoxDebug2").Checked = false);
                Assert.Contains("<level value=\"INFO\"", File.ReadAllText(StandIns.Log4Net));
                Assert.False(Ui.Get(() => Ui.Field<BunifuCheckBox>(window, "CheckBoxDebug").Checked));
                Assert.False(Ui.Get(() => Ui.Field<Control>(window, "TextBoxDebuggingSince").Visible));
            }
            finally
            {
                StandIns.Close(window);
            }
        }
    }
}
