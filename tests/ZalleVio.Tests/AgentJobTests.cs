using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using Xunit;

namespace ZalleVio.Tests
{
    public class AgentJobTests
    {
        private static int Color(MainWindow window, string picture) =>
            Ui.Get(() => ((Bitmap)Ui.Field<PictureBox>(window, picture).Image).GetPixel(1, 1).ToArgb());

        [Fact]
        public void ProtectionStatusShowsTheAgentsStatesAndPolicyAndFollowsThem()
        {
            StandIns.InstallAgent();
            var window = StandIns.StartProgram();
            try
            {
                foreach (var picture in new[] { "PictureBoxWebProtection", "PictureBoxExploitProtection", "PictureBoxRealtimeProtection",
                    "PictureBoxBehaviorProtection", "PictureBoxSuspiciousActivity", "PictureBoxEndpointManagementService", "PictureBoxProtectionEngineService" })
                    Assert.Equal(Globals.Green.ToArgb(), Color(window, picture));
                Assert.Equal("Default Policy", Ui.Text(window, "TextBoxPolicy"));
                Assert.Equal("Flight Recorder: On , Rollback: On , Isolation: Off ", Ui.Text(window, "richTextBoxSA"));
                Assert.Equal("", Ui.Text(window, "TextBoxReboot"));
                new ServiceController("MBAMWebProtection").Stop();
                Ui.WaitUntil(() => Color(window, "PictureBoxWebProtection") == Globals.Red.ToArgb(), 15, "the stopped engine");
            }
            finally
            {
                StandIns.Close(window);
            }
        }
    }
}
