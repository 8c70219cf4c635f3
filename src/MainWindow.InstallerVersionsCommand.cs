/*
 * Drives the Versions, Help and Command tabs of the main window and the installer downloads. Each
 * tab button follows one order: hide the log toolbar buttons, move the side indicator, switch
 * page, clear RunLogThread and RunStatusThread, load the page's data, then block on an analytics
 * event. CheckVersions and FindPolicyInfo read a length-prefixed string from an agent file under
 * programDataPath, decrypt it with a key built from Globals, and fill the page from the JSON;
 * FindPolicyInfo also stores policy flags in Globals. The Command tab runs EACmd and appends its
 * output to the editor through Invoke. DownloadInstallerMsi sets MsiInstaller, which
 * StartMsiInstaller needs.
 */
using Bunifu.UI.WinForms;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using MayNotMark.sys.build.views;
using MBEADomain.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalleVio
{
    public partial class MainWindow : Form
    {
        #region Downloading and Starting MSI Installer
        /// <summary>
        /// Asks the cloud server, using Globals.Token, for the installer that matches the OS
        /// bitness and reads the url field of the JSON reply. It saves that file under
        /// SparkWorkingDir with the name taken from the URL. Errors are not caught here and reach
        /// the caller; an existing file of the same name is overwritten.
        /// </summary>
        private void DownloadInstallerMsi()
        {
            string url;

            if (!Environment.Is64BitOperatingSystem)
            {
                url = Globals.CloudServer + "/api/v1/rr/installer/win_msi";
            }
            else
            {
                url = Globals.CloudServer + "/api/v1/rr/installer/x64_msi";
            }

            RestClientInterface restClient = new RestClientInterface(url, HttpVerb.GET);
            string results = restClient.MakeRequest(Globals.Token);
            dynamic installerData = JsonConvert.DeserializeObject(results);
            // A reply without url gives null here, and GetFileNameFromUrl then throws
            // ArgumentNullException.
            string fileUrl = installerData.url;
            var fileName = GetFileNameFromUrl(fileUrl);

            MsiInstaller = SparkWorkingDir + "\\" + fileName;
            using (WebClient wc = new WebClient())
            {
                log.Info("Installer MSI is being downloaded and saved to:");
                log.Info(MsiInstaller);
                wc.DownloadFile(fileUrl, MsiInstaller);
            }
        }

        private string GetFileNameFromUrl(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
                uri = new Uri(url);

            return Path.GetFileName(uri.LocalPath);
        }

        /// <summary>
        /// Opens MsiInstaller through the shell, so the .msi runs through its file association. It
        /// returns once the started process is idle, not when the install ends.
        /// </summary>
        private void StartMsiInstaller()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo()
            {
                WorkingDirectory = SparkWorkingDir,
                CreateNoWindow = true,
                UseShellExecute = true,
                FileName = MsiInstaller,
                WindowStyle = ProcessWindowStyle.Hidden
            };
            try
            {
                using (Process process = Process.Start(startInfo))
                {
                    process.WaitForInputIdle();
                }
            }
            catch (Exception e)
            {
                // The check matches English message text, so a localized not-found message takes
                // the general branch; both branches log and show the error without rethrowing.
                if (e.Message.Contains("system cannot find the file"))
                {
                    log.Error("The MSI installer was not downloaded correctly and cannot be found", e);
                    Message.MessageBox("The MSI installer was not downloaded correctly and cannot be found.\r\n" + e.Message, "Error", Globals.MessageType.Error);
                }
                else
                {
                    log.Error("Error starting MSI installer", e);
                    Message.MessageBox(e.Message, "Error", Globals.MessageType.Error);
                }
            }
        }
        #endregion

        #region UI Button Events
        /// <summary>
        /// Opens the Versions tab. An exception from any step is logged and skips the later steps,
        /// including the analytics event.
        /// </summary>
        private void FlatButtonVersions_Click(object sender, EventArgs e)
        {
            try
            {
                ThinButtonSearch.Visible = false;
                ThinButtonSaveAs.Visible = false;
                ThinButtonEmail.Visible = false;
                MoveIndicator(sender as Control);
                tabPagesMain.SetPage(tabPageVersions);
                RunLogThread = false;
                RunStatusThread = false;
                CheckVersions();
                CheckIfDebugging();
                // Blocks the UI thread until the hit returns or the helper's 5-second timeout
                // passes. The helper reports failure as false, so the discarded result does not
                // throw on a failed send.
                _ = Globals.Analytics.TrackEvent("Versions", "Enter", Globals.LoginUser).Result;
            }
            catch (Exception versionsException)
            {
                log.Error("Error initializing Versions tab", versionsException);
            }
        }

        /// <summary>
        /// Rereads the settings file, so the page shows changes the agent made since the tab
        /// opened.
        /// </summary>
        private void ThinButtonRefreshVersions_Click(object sender, EventArgs e)
        {
            CheckVersions();
        }

        /// <summary>
        /// Fills the Versions page from the agent's settings file. Without credentials it returns
        /// before touching any box, and a missing file blanks them all. A parse error is logged;
        /// boxes already set keep their new values and the rest keep their old ones.
        /// </summary>
        private void CheckVersions()
        {
            if (!Globals.CredentialsFound) return;
            try
            {
                FileStream settingsStream;
                string settingsFile = programDataPath + "\\Draberia Endpoint Agent\\eaSettings.dat";
                string cipher;

                if (File.Exists(settingsFile))
                {
                    // FileShare.ReadWrite lets the file open while another process holds it open
                    // for writing.
                    using (settingsStream = new FileStream(settingsFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        BinaryReader binReaderA = new BinaryReader(settingsStream);
                        // ReadString reads one length-prefixed string; it is the only value read
                        // and becomes the text passed to Decrypt.
                        cipher = binReaderA.ReadString();
                        settingsStream.Close();
                    }
                }
                else
                {
                    ClearVersions();
                    return;
                }

                AESEncryption decrypt = new AESEncryption();
                string jsonSettings = decrypt.Decrypt(cipher, common.GetEncryptionKey(Globals.AccountToken));
                string formatted = common.FormatJsonSettings(jsonSettings, "Settings");
                JObject jo = JObject.Parse(formatted);
                
                // A settings file without AgentInfo or plugins throws here, before any box is
                // written.
                JArray plugins = JArray.Parse(jo["AgentInfo"]["plugins"].ToString());
                int plugincount = plugins.Count;
                // A missing or empty LastCleanScan shows Scan Needed in orange instead of a date.
                string lastCleanScan = (jo["LastCleanScan"] != null && jo["LastCleanScan"].ToString() != "") ? jo["LastCleanScan"].ToString() : "Scan Needed";
                DateTime LastScan = new DateTime();
                if (lastCleanScan != "Scan Needed")
                {
                    // If parsing fails, LastScan stays at DateTime.MinValue and is shown as the
                    // first day of year 1, with a very large day count.
                    DateTime.TryParse(lastCleanScan, out LastScan);
                    // hh and tt give a 12-hour clock, so 14:05 shows as 02:05 PM.
                    lastCleanScan = LastScan.ToString("yyyy-MM-dd hh:mm tt");
                    string timeSince = "";
                    // Today and Yesterday compare calendar dates; older scans count elapsed time.
                    if (LastScan.Date == DateTime.Now.Date)
                    {
                        timeSince = "Today";
                    }
                    else if (LastScan.Date == DateTime.Now.AddDays(-1).Date)
                    {
                        timeSince = "Yesterday";
                    }
                    else
                    {
                        // Elapsed days are rounded up. A scan 2.3 days ago shows 3 days ago. A
                        // scan made at 23:00 two calendar days back and seen at 01:00 (1.08 days)
                        // shows 2 days ago.
                        timeSince = Math.Ceiling((DateTime.Now.Subtract(LastScan).TotalDays)).ToString() + " days ago";
                    }
                    TextBoxLastCleanScan.Text = lastCleanScan + " (" + timeSince + ")";
                    TextBoxLastCleanScan.ForeColor = Color.White;
                }
                else
                {
                    TextBoxLastCleanScan.Text = lastCleanScan;
                    TextBoxLastCleanScan.ForeColor = Globals.Orange;
                }
                
                TextBoxVerEndpointName.Text = jo["AgentInfo"]["host_name"] == null ? "" : jo["AgentInfo"]["host_name"].ToString();
                TextBoxVerEngineVersion.Text = jo["AgentInfo"]["engine_version"] == null ? "" : jo["AgentInfo"]["engine_version"].ToString();
                // tray_version is indexed as an array and its first element is shown. If the key
                // is missing, indexing null throws, so the plugin versions below are not updated.
                TextBoxVerTrayVersion.Text = jo["AgentInfo"]["tray_version"][0] == null ? "" : jo["AgentInfo"]["tray_version"][0].ToString();
                // Plugins are matched by exact product_name. Other names are skipped, a repeated
                // name overwrites the earlier one, and boxes of plugins absent from the file keep
                // their previous text.
                for (int i = 0; i < plugincount; i++)
                {
                    string productName = plugins[i]["product_name"].ToString();
                    if (productName.Equals("Asset Manager"))
                    {
                        TextBoxVerPluginVersionAM.Text = plugins[i]["plugin_version"] == null ? "" : plugins[i]["plugin_version"].ToString();
                    }
                    else if (productName.Equals("Endpoint Protection"))
                    {
                        // A missing key gives empty text instead of throwing, because indexing a
                        // JObject by an absent name returns null.
                        TextBoxVerPluginVersionEP.Text = plugins[i]["plugin_version"] == null ? "" : plugins[i]["plugin_version"].ToString();
                        TextBoxVerCU.Text = plugins[i]["component_package_version"] == null ? "" : plugins[i]["component_package_version"].ToString();
                        TextBoxVerProtectionUpdate.Text = plugins[i]["update_package_version"] == null ? "" : plugins[i]["update_package_version"].ToString();
                        TextBoxVerProtectionUpdateDate.Text = plugins[i]["update_package_pub_version"] == null ? "" : plugins[i]["update_package_pub_version"].ToString();
                        TextBoxVerProtectionUpdateDate2.Text = plugins[i]["update_package_pub_version"] == null ? "" : plugins[i]["update_package_pub_version"].ToString();
                        TextBoxVerSdkVersion.Text = plugins[i]["sdk_version"] == null ? "" : plugins[i]["sdk_version"].ToString();
                    }
                    else if (productName.Equals("Endpoint Detection and Response"))
                    {
                        TextBoxVerPluginVersionEdr.Text = plugins[i]["plugin_version"] == null ? "" : plugins[i]["plugin_version"].ToString();
                        TextBoxVerFrcoreVersion.Text = plugins[i]["frcore_version"] == null ? "" : plugins[i]["frcore_version"].ToString();
                        TextBoxVerMedrNetVersion.Text = plugins[i]["medrnet_version"] == null ? "" : plugins[i]["medrnet_version"].ToString();
                    }
                }
            }
            catch (Exception vEx)
            {
                log.Error("Error in the CheckVersions() method", vEx);
            }
        }

        /// <summary>
        /// Blanks every box that CheckVersions fills; used when the settings file is absent.
        /// </summary>
        private void ClearVersions()
        {
            try
            {
                TextBoxLastCleanScan.Text = "";
                TextBoxVerEndpointName.Text = "";
                TextBoxVerEngineVersion.Text = "";
                TextBoxVerTrayVersion.Text = "";
                TextBoxVerPluginVersionAM.Text = "";
                TextBoxVerPluginVersionEP.Text = "";
                TextBoxVerCU.Text = "";
                TextBoxVerProtectionUpdate.Text = "";
                TextBoxVerProtectionUpdateDate.Text = "";
                TextBoxVerProtectionUpdateDate2.Text = "";
                TextBoxVerSdkVersion.Text = "";
                TextBoxVerPluginVersionEdr.Text = "";
                TextBoxVerFrcoreVersion.Text = "";
                TextBoxVerMedrNetVersion.Text = "";
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens the Help tab and refreshes the policy summary through FindPolicyInfo, with the
        /// same order and error handling as the Versions handler.
        /// </summary>
        private void FlatButtonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                ThinButtonSearch.Visible = false;
                ThinButtonSaveAs.Visible = false;
                ThinButtonEmail.Visible = false;
                MoveIndicator(sender as Control);
                tabPagesMain.SetPage(tabPageHelp);
                RunLogThread = false;
                RunStatusThread = false;
                FindPolicyInfo();
                CheckIfDebugging();
                _ = Globals.Analytics.TrackEvent("Help", "Enter", Globals.LoginUser).Result;
            }
            catch (Exception helpException)
            {
                log.Error("Error initializing Help tab", helpException);
            }
        }

        private void BunifuThinButtonUpgrade_Click(object sender, EventArgs e)
        {
            // A null LatestVersion compares as not newer, so no download starts until it has been
            // set.
            if (Globals.LatestVersion <= Globals.FullVersion)
            {
                Message.MessageBox("The latest version of ZalleVio is already installed.", "Version Check", Globals.MessageType.Information);
            }
            else
            {
                // GetTempPath already ends in a separator, so the path has a doubled backslash,
                // which Windows accepts.
                string dlFilePath = Path.GetTempPath() + "\\ZalleVioWebInstaller.exe";
                FormMessages fm = new FormMessages();
                fm.Message("Download latest version of ZalleVio.", "Downloading...", false);

                try
                {
                    using (WebClient client = new WebClient())
                    {
                        // The download runs on the UI thread, so the window does not respond until
                        // it finishes.
                        client.DownloadFile(Globals.WebInstallerUrl, dlFilePath);
                    }

                    ProcessStartInfo startInfo = new ProcessStartInfo()
                    {
                        WorkingDirectory = Path.GetTempPath(),
                        CreateNoWindow = true,
                        UseShellExecute = true,
                        FileName = dlFilePath,
                        WindowStyle = ProcessWindowStyle.Normal
                    };
                    using (Process process = Process.Start(startInfo))
                    {
                    }
                    // The process ends immediately after the installer starts, without waiting for
                    // it.
                    Environment.Exit(0);
                    log.Info("Upgrading ZalleVio");
                }
                catch (Exception ex)
                {
                    // Only a failed download or start reaches here; the progress window is hidden
                    // and the error is shown.
                    fm.Hide();
                    log.Error("Error upgrading ZalleVio", ex);
                    Message.MessageBox(ex.Message, "Error", Globals.MessageType.Error);
                }
            }
        }

        /// <summary>
        /// Runs CheckNewSparkVersion on the UI thread through Invoke, then waits for
        /// PutTaskDelay60Mins. RunCheckVersionThread is tested only between waits, so clearing it
        /// ends the loop after the current wait. Because the method is async void, an exception
        /// here is not returned to any caller.
        /// </summary>
        private async void WorkerThreadCheck()
        {
            log.Debug("Start version check worker thread");
            while (RunCheckVersionThread)
            {
                Invoke(new CheckNewSparkVersionDelegate(CheckNewSparkVersion));
                await PutTaskDelay60Mins();
            }
            log.Debug("Stop version check worker thread");
        }
        #endregion

        #region Diagnostic Commands and button
        /// <summary>
        /// Opens the Command tab. This handler has no try/catch, so an exception leaves it
        /// unhandled.
        /// </summary>
        private void FlatButtonCommand_Click(object sender, EventArgs e)
        {
            ThinButtonSearch.Visible = false;
            ThinButtonSaveAs.Visible = false;
            ThinButtonEmail.Visible = false;
            MoveIndicator(sender as Control);
            tabPagesMain.SetPage(tabPageCommand);
            RunLogThread = false;
            RunStatusThread = false;
            CheckIfDebugging();
            _ = Globals.Analytics.TrackEvent("Command", "Enter", Globals.LoginUser).Result;
        }

        /// <summary>
        /// Picking a command runs it at once on the UI thread, which waits until the process exits;
        /// Run repeats the same selection on a background thread.
        /// </summary>
        private void DropdownCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            syntaxEditCommandLog.Text = "";
            RunShellCommand(EACmd, (DropdownCommand.SelectedItem as ComboboxItem).Value.ToString());
        }

        private void ThinButtonRun_Click(object sender, EventArgs e)
        {
            // A background thread, so it does not keep the program alive if the window closes
            // while a command runs.
            commandWorkerThread = new Thread(ProcessCommandThread)
            {
                IsBackground = true
            };
            // The argument is read from the dropdown here, on the UI thread, and passed in, so the
            // worker never reads the control.
            commandWorkerThread.Start((DropdownCommand.SelectedItem as ComboboxItem).Value.ToString());
            ThinButtonRun.Text = "Running...";
        }

        /// <summary>
        /// Worker body for Run. A failure is logged and written to the editor, and the button text
        /// is restored through Invoke either way.
        /// </summary>
        private void ProcessCommandThread(object arg)
        {
            string wcommand = (string)arg;
            try
            {
                RunShellCommand(EACmd, wcommand);
            }
            catch (Exception ex)
            {
                log.Error("Error running command " + wcommand, ex);
                CommandLog(ex.Message);
            }
            Invoke(new MethodInvoker(EnableRunButton));
        }

        private void EnableRunButton()
        {
            ThinButtonRun.Text = "Run";
        }

        /// <summary>
        /// Echoes the command line, runs it without a window, and appends the captured output and
        /// then the error text to the editor. Process.Start throws if the file cannot be found; on
        /// the Run path ProcessCommandThread catches that.
        /// </summary>
        private void RunShellCommand(string command, string arguments)
        {
            syntaxEditCommandLog.Text = "";
            CommandLog(command + " " + arguments);
            Process process = new Process();
            process.StartInfo.FileName = command;
            process.StartInfo.Arguments = arguments;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.UseShellExecute = false;
            process.Start();
            // Standard error is read alongside, so a full error pipe cannot stall the command.
            var errorRead = process.StandardError.ReadToEndAsync();
            // Returns only when the process closes standard output, usually at exit.
            string pOut = process.StandardOutput.ReadToEnd();
            CommandLog(pOut);
            // Waits for the error text whose read started before the output read.
            string pError = errorRead.Result;
            CommandLog(pError);
            process.WaitForExit();
            pOut = process.StandardOutput.ReadToEnd();
            CommandLog(pOut);
            pError = process.StandardError.ReadToEnd();
            CommandLog(pError);
            process.Close();
            // Written last, after the process has exited, so it marks that all output has arrived.
            CommandLog("-- Completed --");
        }

        /// <summary>
        /// Invoke runs CommandLogMessage on the editor's thread and waits for it, so output lines
        /// keep their order; called on the UI thread, it runs directly.
        /// </summary>
        private void CommandLog(string msg)
        {
            syntaxEditCommandLog.Invoke(new CommandDelegate(CommandLogMessage), new Object[] { msg });
        }

        /// <summary>
        /// The text always ends in a newline, so stepping up one line from the end lands on the
        /// line just written, which scrolls it into view.
        /// </summary>
        private void CommandLogMessage(string msg)
        {
            syntaxEditCommandLog.Text += msg;
            syntaxEditCommandLog.Text += Environment.NewLine;
            syntaxEditCommandLog.MoveFileEnd();
            syntaxEditCommandLog.MoveLineUp();
            syntaxEditCommandLog.MoveLineBegin();
            syntaxEditCommandLog.Update();
            syntaxEditCommandLog.Focus();
        }
        #endregion

        #region General Methods
        /// <summary>
        /// Aligns the side indicator with the clicked button. Update repaints at once, because the
        /// handlers that call this block the UI thread afterwards, for example on the analytics
        /// result.
        /// </summary>
        private void MoveIndicator(Control control)
        {
            Indicator.Top = control.Top;
            Indicator.Height = control.Height;
            Indicator.Update();
        }

        /// <summary>
        /// Applies the admin-mode toggle. Off hides the advanced tab buttons and shows the two
        /// service pictures; if the current tab belongs to a hidden button, it switches to
        /// Protection Status. On shows the buttons again. The toggle state is saved to the
        /// AdminMode setting on every call.
        /// </summary>
        private void TechnicianMode()
        {
            if (!BunifuToggleSwitchAdminMode.Checked)
            {
                FlatButtonSettings.Visible = false;
                FlatButtonTestConnections.Visible = false;
                FlatButtonLog.Visible = false;
                FlatButtonDiagnostics.Visible = false;
                FlatButtonInstall.Visible = false;
                FlatButtonVersions.Visible = false;
                FlatButtonCommand.Visible = false;
                PictureBoxEndpointManagementService.Visible = true;
                PictureBoxProtectionEngineService.Visible = true;
                PictureBoxEndpointManagementService.Update();
                PictureBoxProtectionEngineService.Update();

                // Tabs are matched by their visible caption, so renaming a tab makes its case miss
                // and leaves the user on a tab whose button is hidden.
                var curTab = tabPagesMain.SelectedTab.Text;
                switch (curTab)
                {
                    case "Protection Status":
                        break;
                    case "Scan Actions":
                        break;
                    case "Detections":
                        break;
                    case "Settings / Policies":
                        FlatButtonSettings.Active = false;
                        FlatButtonProtectionStatus.Active = true;
                        ActivateProtectionStatus(FlatButtonProtectionStatus);
                        break;
                    case "Test Connections":
                        FlatButtonTestConnections.Active = false;
                        FlatButtonProtectionStatus.Active = true;
                        ActivateProtectionStatus(FlatButtonProtectionStatus);
                        break;
                    case "Agent Log":
                        FlatButtonLog.Active = false;
                        FlatButtonProtectionStatus.Active = true;
                        ActivateProtectionStatus(FlatButtonProtectionStatus);
                        break;
                    case "Diagnostics":
                        FlatButtonDiagnostics.Active = false;
                        FlatButtonProtectionStatus.Active = true;
                        ActivateProtectionStatus(FlatButtonProtectionStatus);
                        break;
                    case "Install / Uninstall":
                        FlatButtonInstall.Active = false;
                        FlatButtonProtectionStatus.Active = true;
                        ActivateProtectionStatus(FlatButtonProtectionStatus);
                        break;
                    case "Versions":
                        FlatButtonVersions.Active = false;
                        FlatButtonProtectionStatus.Active = true;
                        ActivateProtectionStatus(FlatButtonProtectionStatus);
                        break;
                    case "Command":
                        FlatButtonCommand.Active = false;
                        FlatButtonProtectionStatus.Active = true;
                        ActivateProtectionStatus(FlatButtonProtectionStatus);
                        break;
                }
            }
            else
            {
                FlatButtonSettings.Visible = true;
                FlatButtonTestConnections.Visible = true;
                FlatButtonLog.Visible = true;
                FlatButtonDiagnostics.Visible = true;
                FlatButtonInstall.Visible = true;
                FlatButtonVersions.Visible = true;
                FlatButtonCommand.Visible = true;
                PictureBoxEndpointManagementService.Visible = false;
                PictureBoxProtectionEngineService.Visible = false;
                PictureBoxEndpointManagementService.Update();
                PictureBoxProtectionEngineService.Update();

                var curTab = tabPagesMain.SelectedTab.Text;
                switch (curTab)
                {
                    case "Protection Status":
                        break;
                    case "Scan Actions":
                        break;
                    case "Detections":
                        break;
                    case "Settings / Policies":
                        break;
                    case "Diagnostics":
                        break;
                    case "Install / Uninstall":
                        break;
                    case "Test Connections":
                        break;
                    case "Agent Log":
                        break;
                    case "Versions":
                        break;
                }
            }

            if (tabPagesMain.PageName == "tabPageHelp")
            {
                MoveIndicator(FlatButtonHelp);
            }

            setting.SetSettings("AdminMode", BunifuToggleSwitchAdminMode.Checked.ToString());
        }

        /// <summary>
        /// Reads and decrypts the agent's policy file and shows the policy name, the detection and
        /// scan settings and the scan-action flags; it also stores those flags in Globals. A
        /// missing file or any error clears the policy name and the scan summary, while the flag
        /// boxes and Globals keep their earlier values.
        /// </summary>
        private void FindPolicyInfo()
        {
            // A first attempt to load credentials through common.FindAccountToken; the next check
            // returns if CredentialsFound is still false.
            if(!Globals.CredentialsFound) common.FindAccountToken(AgentLog);

            if (!Globals.CredentialsFound) return;

            try
            {
                FileStream settingsStream;
                string settingsFile = programDataPath + "\\Draberia Endpoint Agent\\policy.ea";

                // The policy key is built from the machine id and the account token joined
                // together, while CheckVersions uses the token alone; both parts must be loaded
                // first.
                string SecretPass = Globals.NebulaMachineId + Globals.AccountToken;
                string cipher;

                if (File.Exists(settingsFile))
                {
                    using (settingsStream = new FileStream(settingsFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        BinaryReader binReaderA = new BinaryReader(settingsStream);
                        cipher = binReaderA.ReadString();
                        settingsStream.Close();
                    }
                }
                else
                {
                    TextBoxPolicy.Text = "";
                    richTextBoxSA.Clear();

                    labelScan1.Text = "";
                    labelScan2.Text = "";
                    return;
                }

                AESEncryption decrypt = new AESEncryption();
                string jsonPolicy = decrypt.Decrypt(cipher, common.GetEncryptionKey(SecretPass));
                string formattedPolicy = common.FormatJsonSettings(jsonPolicy, "Policies");
                JObject jop = JObject.Parse(formattedPolicy);
                // PolicyInUse keeps the name for other code; a policy without a name gives empty
                // text.
                PolicyInUse = jop["ea_policy"]["name"] == null ? "" : jop["ea_policy"]["name"].ToString();
                TextBoxPolicy.Text = PolicyInUse;

                // A policy without ea_policy.contents.packages throws here, and the catch clears
                // the summary.
                JArray packages = JArray.Parse(jop["ea_policy"]["contents"]["packages"].ToString());
                int packageCount = packages.Count;
                // These stay empty if there is no Endpoint Detection and Response package, and the
                // empty text is then shown in OrangeRed.
                string flightRecorder = string.Empty;
                string rollback = string.Empty;
                string homeIsolation = string.Empty;

                // ? marks a setting missing from the policy; it passes the mappings below
                // unchanged and is shown as ?.
                string RootkitScan = "?";
                string ArchivesScan = "?";
                string AnomalousScan = "?";
                string EPPup = "?";
                string EPPum = "?";
                string ScanPriority = "?";

                for (int i = 0; i < packageCount; i++)
                {
                    if (packages[i]["product_name"].ToString() == "Endpoint Detection and Response")
                    {
                        // The path through jop with index i reaches the same package as
                        // packages[i].
                        flightRecorder = (jop["ea_policy"]["contents"]["packages"][i]["policy"]["flight_recorder"] != null && jop["ea_policy"]["contents"]["packages"][i]["policy"]["flight_recorder"]["enabled"] != null) ? jop["ea_policy"]["contents"]["packages"][i]["policy"]["flight_recorder"]["enabled"].ToString() : "?";
                        rollback = (jop["ea_policy"]["contents"]["packages"][i]["policy"]["flight_recorder"] != null && jop["ea_policy"]["contents"]["packages"][i]["policy"]["flight_recorder"]["rollback"] != null && jop["ea_policy"]["contents"]["packages"][i]["policy"]["flight_recorder"]["rollback"]["enabled"] != null) ? jop["ea_policy"]["contents"]["packages"][i]["policy"]["flight_recorder"]["rollback"]["enabled"].ToString() : "?";
                        homeIsolation = (jop["ea_policy"]["contents"]["packages"][i]["policy"]["isolation"] != null && jop["ea_policy"]["contents"]["packages"][i]["policy"]["isolation"]["enabled"] != null) ? jop["ea_policy"]["contents"]["packages"][i]["policy"]["isolation"]["enabled"].ToString() : "?";
                    }
                    if (packages[i]["product_name"].ToString() == "Endpoint Protection")
                    {
                        if (jop["ea_policy"]["contents"]["packages"][i]["policy"]["default_scan_settings"] != null)
                        {
                            RootkitScan = jop["ea_policy"]["contents"]["packages"][i]["policy"]["default_scan_settings"]["ark"] == null ? "?" : jop["ea_policy"]["contents"]["packages"][i]["policy"]["default_scan_settings"]["ark"].ToString();
                            ArchivesScan = jop["ea_policy"]["contents"]["packages"][i]["policy"]["default_scan_settings"]["no_archive"] == null ? "?" : jop["ea_policy"]["contents"]["packages"][i]["policy"]["default_scan_settings"]["no_archive"].ToString();
                            AnomalousScan = jop["ea_policy"]["contents"]["packages"][i]["policy"]["default_scan_settings"]["enable_shuriken"] == null ? "?" : jop["ea_policy"]["contents"]["packages"][i]["policy"]["default_scan_settings"]["enable_shuriken"].ToString();
                            EPPup = jop["ea_policy"]["contents"]["packages"][i]["policy"]["default_scan_settings"]["pup_detection"] == null ? "?" : jop["ea_policy"]["contents"]["packages"][i]["policy"]["default_scan_settings"]["pup_detection"].ToString();
                            EPPum = jop["ea_policy"]["contents"]["packages"][i]["policy"]["default_scan_settings"]["pum_detection"] == null ? "?" : jop["ea_policy"]["contents"]["packages"][i]["policy"]["default_scan_settings"]["pum_detection"].ToString();
                            ScanPriority = jop["ea_policy"]["contents"]["packages"][i]["policy"]["default_scan_settings"]["scan_priority"] == null ? "?" : jop["ea_policy"]["contents"]["packages"][i]["policy"]["default_scan_settings"]["scan_priority"].ToString();
                        }
                    }
                }

                // Rollback is mapped first, and a flight recorder set to false then overwrites it
                // with Off: enabled false with rollback true shows Flight Recorder: Off, Rollback:
                // Off.
                if (rollback.ToLower() == "true") rollback = "On";
                else if (rollback.ToLower() == "false") rollback = "Off";

                if (flightRecorder.ToLower() == "true") flightRecorder = "On";
                else if (flightRecorder.ToLower() == "false")
                {
                    flightRecorder = "Off";
                    rollback = "Off";
                }

                if (homeIsolation.ToLower() == "true") homeIsolation = "On";
                else if (homeIsolation.ToLower() == "false") homeIsolation = "Off";

                // Clearing first makes each call rebuild the colored line instead of adding to the
                // previous one.
                richTextBoxSA.Clear();
                richTextBoxSA.AppendText("Flight Recorder: ");
                // Only On is green; Off, ? and empty text show in OrangeRed.
                richTextBoxSA.AppendText(flightRecorder + " ", flightRecorder == "On" ? Globals.Green : Color.OrangeRed);
                richTextBoxSA.AppendText(", Rollback: ");
                richTextBoxSA.AppendText(rollback + " ", rollback == "On" ? Globals.Green : Color.OrangeRed);
                richTextBoxSA.AppendText(", Isolation: ");
                richTextBoxSA.AppendText(homeIsolation + " ", homeIsolation == "On" ? Globals.Green : Color.OrangeRed);

                if (RootkitScan.ToLower() == "true") RootkitScan = "On";
                else if (RootkitScan.ToLower() == "false") RootkitScan = "Off";

                if (ArchivesScan.ToLower() == "false") ArchivesScan = "On"; // The API logic here is reversed
                else if (ArchivesScan.ToLower() == "true") ArchivesScan = "Off";

                if (AnomalousScan.ToLower() == "true") AnomalousScan = "On";
                else if (AnomalousScan.ToLower() == "false") AnomalousScan = "Off";

                // The PUP and PUM settings use detect and ignore; any other value is shown as it
                // comes.
                if (EPPup.ToLower() == "detect") EPPup = "On";
                else if (EPPup.ToLower() == "ignore") EPPup = "Off";

                if (EPPum.ToLower() == "detect") EPPum = "On";
                else if (EPPum.ToLower() == "ignore") EPPum = "Off";

                // Only high and low are capitalized; other priorities show as stored.
                if (ScanPriority.ToLower() == "high") ScanPriority = "High";
                else if (ScanPriority.ToLower() == "low") ScanPriority = "Low";

                // Example: ark true, no_archive true and enable_shuriken absent give Rootkits: On,
                // Archives: Off, Anomalous: ?.
                labelScan1.Text = "Rootkits: " + RootkitScan + ", Archives: " + ArchivesScan + ", Anomalous: " + AnomalousScan;
                labelScan2.Text = "PUPs: " + EPPup + ", PUMs: " + EPPum + ", Priority: " + ScanPriority;

                ////////////// Scan Action Items //////////////

                JObject jobj = JObject.Parse(jop["ea_policy"]["contents"]["policy"].ToString());
                // A missing option is stored as ?, which the boxes below show as No, since only
                // true maps to Yes.
                Globals.AllowRunThreatScan = (jobj["endpoint_interface_options"] != null && jobj["endpoint_interface_options"]["allow_run_threat_scan"] != null) ? jobj["endpoint_interface_options"]["allow_run_threat_scan"].ToString() : "?";
                Globals.ProtectService = jobj["protect_service"] == null ? "?" : jobj["protect_service"].ToString();
                Globals.MonitoringOptionsEnabled = (jobj["monitoring_options"] != null && jobj["monitoring_options"]["enabled"] != null) ? jobj["monitoring_options"]["enabled"].ToString() : "?";
                // Only the presence of the password is shown. A missing one is stored as empty
                // text, shown as No, and hides both uninstall lock pictures.
                Globals.UninstallPassword = (jobj["endpoint_tamper_protection"] != null && jobj["endpoint_tamper_protection"]["uninstall_password"] != null) ? jobj["endpoint_tamper_protection"]["uninstall_password"].ToString() : "";

                // ToLower makes the comparison ignore case, so True and true both show Yes.
                TextBoxAllowThreatScan.Text = (Globals.AllowRunThreatScan.ToLower() == "true") ? "Yes" : "No";
                TextBoxProtectionService.Text = (Globals.ProtectService.ToLower() == "true") ? "Yes" : "No";
                TextBoxMonitoring.Text = (Globals.MonitoringOptionsEnabled.ToLower() == "true") ? "Yes" : "No";
                TextBoxUninstallPassword.Text = (Globals.UninstallPassword == "") ? "No" : "Yes";

                // The lock shows only when the policy explicitly forbids threat scans; ? hides it,
                // as true does.
                if (Globals.AllowRunThreatScan.ToLower() == "false")
                {
                    PictureBoxLock.Visible = true;
                }
                else
                {
                    PictureBoxLock.Visible = false;
                }

                PictureBoxLock.Update();

                if (Globals.UninstallPassword.ToLower() == "")
                {
                    PictureBoxUninstallMsi.Visible = false;
                    PictureBoxUninstallCleanup.Visible = false;
                }
                else
                {
                    PictureBoxUninstallMsi.Visible = true;
                    PictureBoxUninstallCleanup.Visible = true;
                }

                PictureBoxUninstallMsi.Update();
                PictureBoxUninstallCleanup.Update();
            }
            catch (Exception pEx)
            {
                // An exception resets the policy name and the scan summary, but not the flag
                // boxes, the pictures or the Globals values.
                TextBoxPolicy.Text = "";
                richTextBoxSA.Clear();

                labelScan1.Text = "";
                labelScan2.Text = "";
                log.Error("Error in the FindPolicyInfo() method", pEx);
            }
        }
        
        #endregion
    }
}
