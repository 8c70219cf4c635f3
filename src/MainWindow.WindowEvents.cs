/*
 * Event handlers for the main window: closing hides it instead, and the monitoring workers are
 * told to stop. RunAfterShown refreshes whichever tab is selected and queues the matching
 * background worker. The status and log workers read the shared RunStatusThread and RunLogThread
 * flags to know when to stop. Search and save-as have a thin and an image button per action, and
 * both act on the editor of the current page.
 */
using Bunifu.UI.WinForms;
using System;
using System.Windows.Forms;

namespace ZalleVio
{
    /// <summary>
    /// Main ZalleVio Window
    /// </summary>
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Closing by the user is cancelled so the window only hides and can be shown again;
        /// Windows shutting down or the program exiting still closes it. Clearing both flags
        /// tells the monitoring workers to stop while it is hidden.
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = e.CloseReason == CloseReason.UserClosing;

            RunLogThread = false;
            RunStatusThread = false;

            Hide();
        }

        /// <summary>
        /// Launches monitoring function based on tab index
        /// </summary>
        public void RunAfterShown()
        {
            // tabPageProtectionStatus
            if (tabPagesMain.SelectedTab == tabPagesMain.TabPages["tabPageProtectionStatus"])
            {
                // Runs once, synchronously on the calling thread, before the background worker is
                // queued.
                CheckProtectionStatus();

                // The flag is set before the worker starts so the worker does not find it false
                // and stop at once; a worker that is still running goes on instead of a new one.
                RunStatusThread = true;

                // Start thread
                if (StatusDelegate == null)
                {
                    StatusDelegate = new WorkerThreadStatusDelegate(WorkerThreadStatus);
                    // BeginInvoke queues the delegate to run asynchronously, so this method
                    // returns without waiting for the worker.
                    StatusDelegate.BeginInvoke(null, null);
                }
            }
            // tabPageLog
            else if (tabPagesMain.SelectedTab == tabPagesMain.TabPages["tabPageLog"])
            {
                RefreshLogData(ComboBoxLogFile.Text);

                // The live log worker is started only when the combo box names this one file;
                // other files are refreshed once and not followed.
                if (ComboBoxLogFile.Text == "EndpointAgent.txt")
                {
                    RunLogThread = true;

                    // Start thread
                    LogDelegate = new WorkerThreadLogDelegate(WorkerThreadLog);
                    // AgentLog is passed to the worker as its argument, and RunLogThread was
                    // raised just before so the worker does not stop at once.
                    LogDelegate.BeginInvoke(AgentLog, null, null);
                }
            }
        }

        private void ImageButtonSearch_Click(object sender, EventArgs e)
        {
            // Only the log and policy pages have an editor to search, so on any other page the
            // click does nothing.
            if (tabPagesMain.Page == tabPageLog)
                syntaxEditLog.DisplaySearchDialog();
            else if (tabPagesMain.Page == tabPagePolicy)
                syntaxEditSettings.DisplaySearchDialog();
        }

        private void ThinButtonSearch_Click(object sender, EventArgs e)
        {
            // Same behaviour as the image button, so both controls stay interchangeable.
            if (tabPagesMain.Page == tabPageLog)
                syntaxEditLog.DisplaySearchDialog();
            else if (tabPagesMain.Page == tabPagePolicy)
                syntaxEditSettings.DisplaySearchDialog();
        }

        private void ThinButtonSaveAs_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        private void ImageButtonSaveAs_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        /// <summary>
        /// The current page chooses the editor, and each editor gets its own file filter, whose
        /// first entry is the default type; any other page does nothing.
        /// </summary>
        private void SaveFile()
        {
            if (tabPagesMain.Page == tabPageLog)
            {
                SaveFileDialog saveDlg = new SaveFileDialog()
                {
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    Filter = "Draberia Log Files (*.log)|*.log|Text Files (*.txt)|*.txt|All files (*.*)|*.*",
                };

                // Cancelling the dialog writes nothing.
                if (saveDlg.ShowDialog() == DialogResult.OK)
                {
                    syntaxEditLog.SaveFile(saveDlg.FileName);
                }
            }
            else if (tabPagesMain.Page == tabPagePolicy)
            {
                SaveFileDialog saveDlg = new SaveFileDialog()
                {
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    Filter = "Draberia Settings Files (*.dat)|*.dat|Text Files (*.txt)|*.txt|All files (*.*)|*.*",
                };

                if (saveDlg.ShowDialog() == DialogResult.OK)
                {
                    syntaxEditSettings.SaveFile(saveDlg.FileName);
                }
            }
        }

        private void ThinButtonEmail_Click(object sender, EventArgs e)
        {
            PrepareToSendEmail();
        }

        private void ImageButtonEmail_Click(object sender, EventArgs e)
        {
        }

        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // Both Ctrl and Alt must be held; with T this acts as a hidden shortcut for the admin
            // switch.
            if (e.Control && e.Alt)
            {
                if (e.KeyCode == Keys.T)
                {
                    // Flips the switch, so each press alternates between on and off.
                    if (BunifuToggleSwitchAdminMode.Checked)
                    {
                        BunifuToggleSwitchAdminMode.Checked = false;
                    }
                    else
                    {
                        BunifuToggleSwitchAdminMode.Checked = true;
                    }

                    // Applies the mode that matches the switch's new state.
                    TechnicianMode();
                }
            }
        }

        private void BunifuToggleSwitchAdminMode_CheckedChanged(object sender, BunifuToggleSwitch.CheckedChangedEventArgs e)
        {
            TechnicianMode();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, not when
            // called from the finalizer; the base class is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
