/*
 * Loads a log file into a read-only syntax editor after passing it line by line through a filter
 * and a JSON formatter. The file comes from a dialog (BrowseFile) or from OpenFile, and the path
 * text box is the state they share, since every later reread takes its path from that box. Each
 * filter control (errors-only box, component dropdown, JSON box) calls RefreshLogData, which goes
 * through ReadFile to FilterLog, and FilterLog sends each kept line through FormatJson. SetFrst
 * switches the window to another highlighting scheme and hides the filter controls, but FilterLog
 * still receives their values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static QWhale.Editor.SyntaxEdit;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace ZalleVio
{
    public partial class LogWindow : Form
    {
        public LogWindow()
        {
            // InitializeComponent must run first, because it creates ComboBoxFilters and wires its
            // SelectedValueChanged handler.
            InitializeComponent();

            // "All" has to stay at index 0. SelectedIndex = 0 below selects it, and FilterLog
            // treats "All" (or an empty text) as no component filter. The other entries are
            // matched against the token FilterLog extracts, ignoring case.
            ComboBoxFilters.Items.Add("All");
            ComboBoxFilters.Items.Add("AdvancedSoftwareManager");
            ComboBoxFilters.Items.Add("AgentInfoCollector");
            ComboBoxFilters.Items.Add("ArwExclusionManager");
            ComboBoxFilters.Items.Add("AssetMgmtPlugin");
            ComboBoxFilters.Items.Add("BoomerangHandler");
            ComboBoxFilters.Items.Add("CachedExclusionsStorageManager");
            ComboBoxFilters.Items.Add("CommandContextStore");
            ComboBoxFilters.Items.Add("ComRegister");
            ComboBoxFilters.Items.Add("ContextMenuManager");
            ComboBoxFilters.Items.Add("EAEngine");
            ComboBoxFilters.Items.Add("EAPolicy");
            ComboBoxFilters.Items.Add("EASchedulerFactory");
            ComboBoxFilters.Items.Add("EAService");
            ComboBoxFilters.Items.Add("EAWebClient");
            ComboBoxFilters.Items.Add("EAWebClientStore");
            ComboBoxFilters.Items.Add("EDRCachedExclusionStorage");
            ComboBoxFilters.Items.Add("EDRLearning");
            ComboBoxFilters.Items.Add("EDRPlugin");
            ComboBoxFilters.Items.Add("EDRStateTracker");
            ComboBoxFilters.Items.Add("EngineController");
            ComboBoxFilters.Items.Add("ExclusionEncryptor");
            ComboBoxFilters.Items.Add("ExclusionsProcessor");
            ComboBoxFilters.Items.Add("ExclusionStore");
            ComboBoxFilters.Items.Add("ExclusionValidator");
            ComboBoxFilters.Items.Add("ExtraPropSetHandler");
            ComboBoxFilters.Items.Add("FRCoreLibrary");
            ComboBoxFilters.Items.Add("FRCoreManager");
            ComboBoxFilters.Items.Add("HostExclusions");
            ComboBoxFilters.Items.Add("IOSocketWrapper");
            ComboBoxFilters.Items.Add("KillSwitchItem");
            ComboBoxFilters.Items.Add("KillSwitchManager");
            ComboBoxFilters.Items.Add("LicensePipe");
            ComboBoxFilters.Items.Add("ListQuarantineCommand");
            ComboBoxFilters.Items.Add("Log4netConfiguration");
            ComboBoxFilters.Items.Add("LogUpdater");
            ComboBoxFilters.Items.Add("MachineImpl");
            ComboBoxFilters.Items.Add("MB3Service");
            ComboBoxFilters.Items.Add("MBAMPlugin");
            ComboBoxFilters.Items.Add("MBCloudEA.Program");
            ComboBoxFilters.Items.Add("MEDRLibrary");
            ComboBoxFilters.Items.Add("MEDRManager");
            ComboBoxFilters.Items.Add("ModulesMngr");
            ComboBoxFilters.Items.Add("MwacExclusionManager");
            ComboBoxFilters.Items.Add("NebulaCommunicator");
            ComboBoxFilters.Items.Add("NebulaRegistrationDataFactory");
            ComboBoxFilters.Items.Add("PluginCleanup");
            ComboBoxFilters.Items.Add("PluginFactory");
            ComboBoxFilters.Items.Add("PolicyHandlerWeb");
            ComboBoxFilters.Items.Add("PostAgentInfoManager");
            ComboBoxFilters.Items.Add("ProtectionUpdateCommand");
            ComboBoxFilters.Items.Add("Quartz.Core.QuartzScheduler");
            ComboBoxFilters.Items.Add("Quartz.Core.QuartzSchedulerThread");
            ComboBoxFilters.Items.Add("Quartz.Core.SchedulerSignalerImpl");
            ComboBoxFilters.Items.Add("Quartz.Impl.AdoJobStore.JobStoreTX");
            ComboBoxFilters.Items.Add("Quartz.Impl.AdoJobStore.UpdateLockRowSemaphore");
            ComboBoxFilters.Items.Add("Quartz.Impl.StdSchedulerFactory");
            ComboBoxFilters.Items.Add("Quartz.Simpl.RAMJobStore");
            ComboBoxFilters.Items.Add("Quartz.Simpl.SimpleThreadPool");
            ComboBoxFilters.Items.Add("Quartz.Util.DBConnectionManager");
            ComboBoxFilters.Items.Add("RegSCHANNEL");
            ComboBoxFilters.Items.Add("RemoteOesis");
            ComboBoxFilters.Items.Add("RestartSupervisor");
            ComboBoxFilters.Items.Add("RtpExclusionManager");
            ComboBoxFilters.Items.Add("SafeAppConfig");
            ComboBoxFilters.Items.Add("SafeSettings");
            ComboBoxFilters.Items.Add("ScanCmd");
            ComboBoxFilters.Items.Add("ScanExclusionManager");
            ComboBoxFilters.Items.Add("ScheduledEngineRefreshPolicyJob");
            ComboBoxFilters.Items.Add("SchedulerHost");
            ComboBoxFilters.Items.Add("SCM");
            ComboBoxFilters.Items.Add("ServiceWatcher");
            ComboBoxFilters.Items.Add("SettingsStore");
            ComboBoxFilters.Items.Add("ShellExtensionModule");
            ComboBoxFilters.Items.Add("SIEMPlugin");
            ComboBoxFilters.Items.Add("SiriusWrapper");
            ComboBoxFilters.Items.Add("SoftwareUpdateControl");
            ComboBoxFilters.Items.Add("SQLInteropBM");
            ComboBoxFilters.Items.Add("SqliteAssemblyUpdater");
            ComboBoxFilters.Items.Add("TelemetryDetailsHandler");
            ComboBoxFilters.Items.Add("TrayModule");
            ComboBoxFilters.Items.Add("TrayService");
            ComboBoxFilters.Items.Add("UserAgentModule");
            ComboBoxFilters.Items.Add("WCFHosting");
            ComboBoxFilters.Items.Add("WindowSession");
            
            // If this raises SelectedValueChanged, RefreshLogData runs while the path box is still
            // empty. File.Exists("") is false, so the editor shows the not-found text until a file
            // is chosen.
            ComboBoxFilters.SelectedIndex = 0;
        }

        private void CheckBoxWordWrap_CheckedChanged(object sender, Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs e)
        {
            // The handler detaches itself while it runs so that no nested CheckedChanged can run
            // it again. It is reattached at the end.
            CheckBoxWordWrap.CheckedChanged -= new EventHandler<Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs>(CheckBoxWordWrap_CheckedChanged);
            // The caret position is saved before wrapping changes. Turning wrapping on or off
            // reflows the lines, and MakeVisible then scrolls back to the same text.
            Point position = syntaxEditLog.Position;
            if (CheckBoxWordWrap.Checked) syntaxEditLog.WordWrap = true;
            else syntaxEditLog.WordWrap = false;
            syntaxEditLog.MakeVisible(position, true);
            syntaxEditLog.Focus();
            CheckBoxWordWrap.CheckedChanged += new EventHandler<Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs>(CheckBoxWordWrap_CheckedChanged);
        }

        /// <summary>
        /// Holds the dropdown text saved when errors-only is switched on, so that switching it off
        /// can restore it. It starts empty.
        /// </summary>
        string previousFilter = "";

        /// <summary>
        /// In FilterLog the errors-only branch is tested before the component filter, so that
        /// filter has no effect while the box is checked. The dropdown therefore shows "All" and
        /// the earlier choice is stored in previousFilter.
        /// </summary>
        private void CheckBoxError_CheckedChanged(object sender, Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs e)
        {
            CheckBoxError.CheckedChanged -= new EventHandler<Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs>(CheckBoxError_CheckedChanged);
            if (CheckBoxError.Checked)
            {
                previousFilter = ComboBoxFilters.Text;
                ComboBoxFilters.Text = "All";
            }
            else
            {
                // This restores the text saved when the box was checked. A dropdown choice made
                // while errors-only was on is replaced.
                ComboBoxFilters.Text = previousFilter;
            }
            // Rereads the file with the new settings. The handler stays detached until this
            // returns.
            RefreshLogData();
            CheckBoxError.CheckedChanged += new EventHandler<Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs>(CheckBoxError_CheckedChanged);
        }

        private void CheckBoxFormatJson_CheckedChanged(object sender, Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs e)
        {
            // Every settings change rereads the whole file from disk rather than reformatting the
            // text already shown.
            RefreshLogData();
        }

        private void ComboBoxFilters_SelectedValueChanged(object sender, EventArgs e)
        {
            RefreshLogData();
        }

        private void LogWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by the user only hides the window. The instance is kept so it can be reopened
            // through OpenFile, and the file is reread when it is shown again. Windows shutting
            // down or the program exiting still closes it.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            this.Hide();
        }

        #region Titlebar
        private void PictureBoxClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void PictureBoxMaximize_Click(object sender, EventArgs e)
        {
        }

        private void PictureBoxMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        #endregion

        private void ThinButtonBrowse_Click(object sender, EventArgs e)
        {
            BrowseFile();
        }

        private void ThinButtonSaveAs_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        private void ThinButtonSearch_Click(object sender, EventArgs e)
        {
            // Opens the editor's own search dialog, so it searches only the filtered text that is
            // shown.
            syntaxEditLog.DisplaySearchDialog();
        }

        /// <summary>
        /// Written only by BrowseFile. RefreshLogData and OpenFile read the path from
        /// TextBoxLogFile instead.
        /// </summary>
        private string selectedLogfile = "";
        /// <summary>
        /// One message window instance is reused for every error box on this form.
        /// </summary>
        MessageWindow Message = new MessageWindow();

        private string ReadFile(string fname)
        {
            try
            {
                // FileShare.ReadWrite lets the file be opened even while another process holds it
                // open for writing.
                using (System.IO.FileStream fStream = System.IO.File.Open(fname, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    // The current state of the controls is read at call time, so every reread uses
                    // the latest settings.
                    return FilterLog(fStream, CheckBoxError.Checked, ComboBoxFilters.Text, CheckBoxFormatJson.Checked);
                }
            }
            catch (System.Exception ex)
            {
                // A read failure is reported twice. It appears in a message box, and the returned
                // message becomes the editor text in place of the log.
                Message.MessageBox(ex.Message, "Error reading file", Globals.MessageType.Error);
                return ex.Message;
            }
        }

        /// <summary>
        /// Applies the errors-only, component filter and JSON rules to the log read from the
        /// stream's position on. The Agent Log page of the main window shares them.
        /// </summary>
        internal static string FilterLog(System.IO.Stream fStream, bool errorsOnly, string filterText, bool formatJson)
        {
            // Errors-only mode takes priority, then a named component filter. Otherwise every line
            // is kept. Kept lines go through FormatJson, which always ends them with "\r\n".
            System.Text.StringBuilder strContent = new System.Text.StringBuilder();
            using (System.IO.BufferedStream bfStream = new System.IO.BufferedStream(fStream))
            {
                using (System.IO.StreamReader sReader = new System.IO.StreamReader(bfStream))
                {
                    string strBuffer;
                    // These flags carry across lines. A continuation line, one without a level
                    // field or without "] ", follows whatever was decided for the header line
                    // above it.
                    bool errorline = false;
                    bool filterline = false;
                    while ((strBuffer = sReader.ReadLine()) != null)
                    {
                        if (errorsOnly)
                        {
                            // The length check guards Substring(43, 5), which needs at least 48
                            // characters. A line with "ERROR" at columns 43–47 starts a kept
                            // entry, and the "\r\n" before it leaves a blank line between entries.
                            if ((strBuffer.Length > 50) && (strBuffer.Substring(43, 5) == "ERROR"))
                            {
                                strContent.Append("\r\n");
                                strContent.Append(FormatJson(strBuffer, formatJson));
                                errorline = true;
                            }
                            else if ((strBuffer.Length > 50) && ((strBuffer.Substring(43, 4) == "INFO") || (strBuffer.Substring(43, 5) == "DEBUG") || (strBuffer.Substring(43, 4) == "WARN") || (strBuffer.Substring(43, 5) == "FATAL")))
                            {
                                errorline = false;
                            }
                            else if (errorline)
                            {
                                // Lines of 50 characters or fewer are never taken as headers and
                                // land here. They are kept only after an ERROR header, and empty
                                // ones are skipped.
                                if (strBuffer.Length != 0) strContent.Append(FormatJson(strBuffer, formatJson));
                            }
                        }
                        else if ((filterText != "All") && (filterText != ""))
                        {
                            // Lowercasing both sides makes the component match ignore case.
                            var filter = filterText.ToLower();
                            var input = strBuffer;
                            // Only lines containing "] " are treated as headers. Any other line is
                            // a continuation and follows the last header's result.
                            if (input.Contains("] "))
                            {
                                try
                                {
                                    filterline = false;
                                    // Example: "[t] [p] LEVEL Comp msg" becomes "[p] LEVEL Comp
                                    // msg" here and "LEVEL Comp msg" on the next line. Splitting
                                    // on spaces and skipping one token then gives "Comp".
                                    input = input.Substring(strBuffer.IndexOf("] ")+2);
                                    input = input.Substring(input.IndexOf("] ") + 2);
                                    input = input.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).FirstOrDefault();
                                    // FirstOrDefault yields null when the tail has fewer
                                    // than two tokens, and ToLower then throws. The empty
                                    // catch skips such a line and leaves filterline false,
                                    // so its continuation lines are dropped as well. The
                                    // whole name must match, not a part of a longer one.
                                    if (input.ToLower() == filter)
                                    {
                                        strContent.Append(FormatJson(strBuffer, formatJson));
                                        filterline = true;
                                    }

                                }
                                catch
                                {
                                }
                            }
                            else if (filterline)
                            {
                                // Continuation line of an entry whose component matched.
                                strContent.Append(FormatJson(strBuffer, formatJson));
                            }
                        }
                        else strContent.Append(FormatJson(strBuffer, formatJson));
                    }
                    return strContent.ToString();
                }
            }
        }

        /// <summary>
        /// Returns a string as object; StringBuilder.Append(object) calls ToString on it. Any
        /// exception, such as a JObject.Parse failure, falls to the catch, which returns the line
        /// unchanged plus "\r\n".
        /// </summary>
        static object FormatJson(string input, bool formatJson)
        {
            try
            {
                // The line is split at its first {" into a plain prefix and the JSON part. Lines
                // marked "(trunc...)" skip this branch but may still match the next one.
                if (input.Contains("{\"") && !input.Contains("(trunc...)"))
                {
                    string prefix = input.Substring(0, input.IndexOf("{\""));
                    string json = input.Substring(input.IndexOf("{\""));
                    // Unescapes a string-valued data field into a nested object. Example:
                    // {"data":"{\"a\":1}","b":2} becomes {"data":"{"a":1}","b":2}, then
                    // {"data":{"a":1}","b":2}, then {"data":{"a":1},"b":2}, which parses.
                    if (json.Contains("\"data\""))
                    {
                        json = json.Replace("\\\"", "\"");
                        json = json.Replace("\"data\":\"{", "\"data\":{");
                        json = json.Replace("}\",", "},");
                    }

                    // When formatting is on, the indented JSON is split into lines and each is
                    // placed on its own line after three tabs, below the prefix. When it is off,
                    // the JSON is written compactly on one line.
                    if (formatJson) return prefix + "\r\n\t\t\t" + string.Join("\r\n\t\t\t", JObject.Parse(json).ToString().Split(new[] { "\r\n" }, StringSplitOptions.None)) + "\r\n";
                    else return prefix + JObject.Parse(json).ToString(Formatting.None) + "\r\n";
                }
                else if (input.Contains("\"data\": \"{\\\""))
                {
                    string json = input;
                    json = json.Replace("\\\"", "\"");
                    json = json.Replace("\"data\": \"{", "\"data\": {");
                    json = json.Replace("}}\"", "}}");

                    return json + "\r\n";
                }
                else return input + "\r\n";
            }
            catch
            {
                return input + "\r\n";
            }
        }

        /// <summary>
        /// Saves the editor's current text, which is the filtered and formatted view rather than
        /// the original file.
        /// </summary>
        private void SaveFile()
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog()
                {
                    InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    Filter = "Draberia Log Files (*.log)|*.log|Text Files (*.txt)|*.txt|All files (*.*)|*.*",
                };

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    syntaxEditLog.SaveFile(saveFileDialog1.FileName);
                }
            }
            catch (Exception ex)
            {
                Message.MessageBox(ex.Message, "Error", Globals.MessageType.Error);
            }
        }

        private void BrowseFile()
        {
            try
            {
                // The dialog starts in the agent's log folder under the common application data
                // folder.
                string commondata = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                string agentLogPath = commondata + @"\Draberia Endpoint Agent\Logs";

                OpenFileDialog openFileDialog1 = new OpenFileDialog()
                {
                    InitialDirectory = agentLogPath,
                    Title = "Select Agent Log File",
                    RestoreDirectory = true,
                    CheckFileExists = true,
                    CheckPathExists = true,
                    DefaultExt = "txt",
                    Filter = "txt files (*.txt)|*.txt",
                    FilterIndex = 2,
                    ReadOnlyChecked = true,
                    ShowReadOnly = true
                };

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    selectedLogfile = openFileDialog1.FileName;
                    TextBoxLogFile.Text = selectedLogfile;
                    // ReadFile applies the current filter settings to the newly chosen file.
                    syntaxEditLog.Text = ReadFile(selectedLogfile);
                    // Every appended line ends with "\r\n", so the text ends with an empty line.
                    // Moving up one line from the end puts the caret at the start of the last real
                    // line.
                    syntaxEditLog.MoveFileEnd();
                    syntaxEditLog.MoveLineUp();
                    syntaxEditLog.MoveLineBegin();
                    syntaxEditLog.Update();
                    syntaxEditLog.Focus();
                }
            }
            catch (Exception ex)
            {
                Message.MessageBox(ex.Message, "Error", Globals.MessageType.Error);
            }
        }

        /// <summary>
        /// Takes the path from the text box, so any path placed there is used. A missing file is
        /// reported in the editor, not in a message box.
        /// </summary>
        void RefreshLogData()
        {
            try
            {
                if (System.IO.File.Exists(TextBoxLogFile.Text)) syntaxEditLog.Text = ReadFile(TextBoxLogFile.Text);
                else syntaxEditLog.Text = "Cannot find log file " + TextBoxLogFile.Text;
            }
            catch (Exception ex)
            {
                Message.MessageBox(ex.Message, "Error Reading Log File", Globals.MessageType.Error);
            }
        }

        /// <summary>
        /// Only changes controls and the lexer; no file is read here. The hidden check boxes and
        /// dropdown keep their values, and FilterLog still receives them on each read.
        /// </summary>
        public void SetFrst()
        {
            labelFilter.Visible = false;
            ComboBoxFilters.Visible = false;
            labelShowError.Visible = false;
            labelFormatJson.Visible = false;
            CheckBoxError.Visible = false;
            CheckBoxFormatJson.Visible = false;
            syntaxEditLog.Lexer = parserFrst;
        }

        /// <summary>
        /// Shows the form after filling the editor. This also works after the user has closed it,
        /// because closing only hides it.
        /// </summary>
        public void OpenFile(string input)
        {
            TextBoxLogFile.Text = input;
            RefreshLogData();
            base.Show();
        }
    }
}
