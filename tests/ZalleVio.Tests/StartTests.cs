/*
 * Starts the program with no agent installed and checks the first screen, then walks every
 * navigation button to its page. On the status page each protection picture must be red, read at
 * pixel (1, 1) and compared with Globals.Red as ARGB. The management service switch must be off
 * and no message window may be visible. The button-to-page pairs are clicked in order, and each
 * click must leave tabPagesMain on the named page, with the Settings button leading to
 * tabPagePolicy.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalleVio.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensEveryPageAndShowsNoAgentAsNotRunning()
        {
            // Removing the agent first is what makes every indicator red and the switch off.
            StandIns.RemoveAgent();
            var window = StandIns.StartProgram();
            try
            {
                var pages = Ui.Field<Bunifu.UI.WinForms.BunifuPages>(window, "tabPagesMain");
                Assert.Equal("tabPageProtectionStatus", Ui.Get(() => pages.PageName));
                foreach (var picture in new[] { "PictureBoxWebProtection", "PictureBoxExploitProtection", "PictureBoxRealtimeProtection",
                    "PictureBoxBehaviorProtection", "PictureBoxSuspiciousActivity", "PictureBoxEndpointManagementService", "PictureBoxProtectionEngineService" })
                    Assert.Equal(Globals.Red.ToArgb(), Ui.Get(() => ((System.Drawing.Bitmap)Ui.Field<PictureBox>(window, picture).Image).GetPixel(1, 1).ToArgb()));
                Assert.False(Ui.Get(() => Ui.Field<Bunifu.ToggleSwitch.BunifuToggleSwitch>(window, "SwitchEndpointManagementService").Value));
                Assert.Empty(Ui.Get(() => Application.OpenForms.OfType<MessageWindow>().Where(w => w.Visible).ToList()));

                foreach (var (button, page) in new[] { ("FlatButtonScan", "tabPageScan"), ("FlatButtonDetections", "tabPageDetections"),
                    ("FlatButtonSettings", "tabPagePolicy"), ("FlatButtonTestConnections", "tabPageConnectionTests"), ("FlatButtonLog", "tabPageLog"),
                    ("FlatButtonDiagnostics", "tabPageDiagnostics"), ("FlatButtonInstall", "tabPageInstall"), ("FlatButtonVersions", "tabPageVersions"),
                    ("FlatButtonHelp", "tabPageHelp"), ("FlatButtonCommand", "tabPageCommand") })
                {
                    Ui.Click(window, button);
                    Assert.Equal(page, Ui.Get(() => pages.PageName));
                }
            }
            finally
            {
                // Closes through StandIns, so the window goes even when a page check fails.
                StandIns.Close(window);
            }
        }
    }
}
