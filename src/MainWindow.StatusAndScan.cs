/*
 * Drives the main window's protection status, scan and detection history tabs. Loading the window
 * or opening the status tab starts a background worker that marshals CheckProtectionStatus onto
 * the UI thread in a loop. Each refresh takes a snapshot of drivers and services, colours the
 * switches and icons, and on every second pass also checks the cloud agent connection and
 * versions. Scan buttons write a target list to a temp file, launch EACmd, then search the tail of
 * AgentLog for a start entry newer than ScanStarted. A match sets Scanning and starts a second
 * worker that polls the log until a completion entry clears it. Shared flags (RunStatusThread,
 * RunScanThread, RunLogThread, Scanning, toggleRun) are the only signals between these loops and
 * the tab buttons.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Bunifu.ToggleSwitch;
using System.Text.RegularExpressions;


namespace ZalleVio
{
    public partial class MainWindow : Form
    {
        #region Protection Status
      
        private void MainWindow_Load(object sender, EventArgs e)
        {
            // The window opens on the status tab with the status button selected and the search,
            // save and email buttons hidden, as ActivateProtectionStatus also does.
            FlatButtonProtectionStatus.selected = true;
            // RunStatusThread must be true before the worker starts; otherwise its while loop
            // exits at once and it nulls StatusDelegate.
            RunStatusThread = true; 
            StatusDelegate = new WorkerThreadStatusDelegate(WorkerThreadStatus);
            // BeginInvoke runs WorkerThreadStatus on a thread-pool thread, so the worker reaches
            // the controls only through Invoke.
            StatusDelegate.BeginInvoke(null, null);
            tabPagesMain.SetPage(tabPageProtectionStatus);
            ThinButtonSearch.Visible = false;
            ThinButtonSaveAs.Visible = false;
            ThinButtonEmail.Visible = false;
            labelVersion.Text = "Version " + Globals.Version;
            labelVersion.Update();

            RunCheckVersionThread = true;
            CheckVersionDelegate = new WorkerThreadCheckVersionDelegate(WorkerThreadCheck);
            CheckVersionDelegate.BeginInvoke(null, null);

            ComboBoxSettings2.SelectedIndex = 0;
            LoadSettings("Settings");
            
            // Each combo box's change handler is detached while its index is set to 0 and
            // reattached after, so the initial selection does not run the handler during load.
            ComboBoxLogFile.SelectedValueChanged -= ComboBoxLogFile_SelectedValueChanged;        
            ComboBoxLogFile.SelectedIndex = 0;
            ComboBoxLogFile.SelectedValueChanged += ComboBoxLogFile_SelectedValueChanged;

            ComboBoxFilters.SelectedValueChanged -= ComboBoxFilters_SelectedValueChanged;
            ComboBoxFilters.SelectedIndex = 0;
            ComboBoxFilters.SelectedValueChanged += ComboBoxFilters_SelectedValueChanged;

            DropdownDetectionOrScan.SelectedValueChanged -= DropdownDetectionOrScan_SelectedValueChanged;
            DropdownDetectionOrScan.SelectedIndex = 0;
            DropdownDetectionOrScan.SelectedValueChanged += DropdownDetectionOrScan_SelectedValueChanged;

            // A null setting means nothing was saved, so the detection view is the default;
            // otherwise the saved text is put back into the dropdown.
            if (setting.GetSettings("ShowDetectionOrScan") == null) DropdownDetectionOrScan.Text = itemDetection;
            else DropdownDetectionOrScan.Text = setting.GetSettings("ShowDetectionOrScan");

            // AdminMode defaults to off when unsaved; a saved value is parsed with
            // Convert.ToBoolean.
            if (setting.GetSettings("AdminMode") == null) BunifuToggleSwitchAdminMode.Checked = false;
            else BunifuToggleSwitchAdminMode.Checked = Convert.ToBoolean(setting.GetSettings("AdminMode"));

            TechnicianMode();
            CheckVersions();
            CheckNewSparkVersion();
            CheckIfDebugging();
        }

        private void FlatButtonProtectionStatus_Click(object sender, EventArgs e)
        {
            ActivateProtectionStatus(sender);
        }

        /// <summary>
        /// Takes the clicked control as sender and casts it to Control, so the tab indicator can
        /// move under it.
        /// </summary>
        private void ActivateProtectionStatus(object sender)
        {
            try
            {
                ThinButtonSearch.Visible = false;
                ThinButtonSaveAs.Visible = false;
                ThinButtonEmail.Visible = false;
                MoveIndicator((Control)sender);
                // A worker still looping, or still in its pause after the tab was left, goes on;
                // a new one is started only when none is running.
                RunStatusThread = true;
                if (StatusDelegate == null)
                {
                    StatusDelegate = new WorkerThreadStatusDelegate(WorkerThreadStatus); //Start new thread
                    StatusDelegate.BeginInvoke(null, null);
                }
                tabPagesMain.SetPage(tabPageProtectionStatus);
                // Clearing RunLogThread tells the log monitor worker to stop its loop.
                RunLogThread = false; //Stop thread for log monitor

                // Discarding Result does not make the call asynchronous: the UI thread still
                // blocks until the analytics call returns, and any failure lands in the catch and
                // is only logged at debug level.
                _ = Globals.Analytics.TrackEvent("ProtectionStatus", "Enter", Globals.LoginUser).Result;
            }
            catch (Exception ex)
            {                
                log.Debug("Error initializing Protection Status", ex);
            }
        }

        private void ThinButtonRefresh_Click(object sender, EventArgs e)
        {
            CheckProtectionStatus();
        }

        /// <summary>
        /// Refreshes every status switch and icon on the UI thread; it is called directly by the
        /// Refresh button and through Invoke by the status worker, so both paths share the same
        /// snapshot fields.
        /// </summary>
        private void CheckProtectionStatus()
        {
            try
            {
                // Update paints pending changes before layout is suspended; the matching
                // ResumeLayout and second Update at the end repaint with the new state.
                this.Update();
                this.SuspendLayout();

                // The stopwatch times one full refresh; the milliseconds go to the text box and
                // the debug log.
                stopwatch.Restart();

                BunifuToggleSwitch t_SwitchButton = new BunifuToggleSwitch();
                string serviceName = string.Empty;
                PictureBox t_pictureBox = new PictureBox();
               

                // Red style for a stopped engine or service; the green style below is for a
                // running one, and the two differ only in the outer back and border colours.
                ToggleState defaultColor = new ToggleState()
                {
                    BackColor = Globals.Red,
                    BackColorInner = Color.White,
                    BorderColor = Globals.Red,
                    BorderColorInner = Color.White,
                    BorderRadius = 17,
                    BorderRadiusInner = 11,
                    BorderThickness = 1,
                    BorderThicknessInner = 1
                };


                ToggleState onColor = new ToggleState()
                {

                    BackColor = Globals.Green,
                    BackColorInner = Color.White,
                    BorderColor = Globals.Green,
                    BorderColorInner = Color.White,
                    BorderRadius = 17,
                    BorderRadiusInner = 11,
                    BorderThickness = 1,
                    BorderThicknessInner = 1

                };


                // The driver snapshot is taken once per refresh and CheckDriver searches it, so it
                // has to be filled before the loop.
                FileSystemDrivers = ServiceController.GetDevices();
                // Each known kernel driver name in ProtectionEngines selects the picture box that
                // shows its state.
                for (int i = 0; i < ProtectionEngines.Count; i++)
                {
                    if (ProtectionEngines[i] == "MBAMWebProtection")
                    {
                        t_pictureBox = PictureBoxWebProtection;
                        serviceName = "Web Protection";
                    }
                    else if (ProtectionEngines[i] == "MBAMProtection")
                    {
                        t_pictureBox = PictureBoxRealtimeProtection;
                        serviceName = "Real-Time Malware Protection";
                    }
                    else if (ProtectionEngines[i] == "ESProtectionDriver")
                    {
                        t_pictureBox = PictureBoxExploitProtection;
                        serviceName = "Exploit Protection";
                    }
                    else if (ProtectionEngines[i] == "MBAMFarflt")
                    {
                        t_pictureBox = PictureBoxBehaviorProtection;
                        serviceName = "Behavioral (Ransomware) Protection";
                    }
                    else if (ProtectionEngines[i] == "FlightRecorder")
                    {
                        t_pictureBox = PictureBoxSuspiciousActivity;
                        serviceName = "Suspicious Activity Monitoring";
                    }

                    // Running maps to the green style and the InitialImage resource; any other
                    // status, or a driver that is not found, maps to red and the ErrorImage
                    // resource.
                    bool result = CheckDriver(ProtectionEngines[i]);
                    if (result)
                    {
                        t_SwitchButton.ToggleStateDisabled = onColor;
                        t_pictureBox.Image = (Image)resources.GetObject("PictureBoxWebProtection.InitialImage");
                    }
                    else
                    {
                        t_SwitchButton.ToggleStateDisabled = defaultColor;
                        t_pictureBox.Image = (Image)resources.GetObject("PictureBoxWebProtection.ErrorImage");
                    }
                    t_SwitchButton.Value = result;
                    t_SwitchButton.Update();
                }

                // The service snapshot for CheckService is retaken every pass, so a service
                // started or stopped from a switch shows its new state on the next refresh.
                InstalledServices = ServiceController.GetServices();
                for (int i = 0; i < MonitoringServices.Count; i++)
                {


                    // MonitoringServices names pick the on-form switch and icon for each of the
                    // two services.
                    if (MonitoringServices[i] == "MBEndpointAgent")
                    {
                        t_SwitchButton = SwitchEndpointManagementService;
                        t_pictureBox = PictureBoxEndpointManagementService;
                    }
                    else if (MonitoringServices[i] == "MBAMService")
                    {
                        t_SwitchButton = SwitchProtectionEngineService;
                        t_pictureBox = PictureBoxProtectionEngineService;
                    }

                    bool result = CheckService(MonitoringServices[i]);

                    if (result)
                    {
                        t_SwitchButton.ToggleStateDisabled = onColor;
                        t_pictureBox.Image = (Image)resources.GetObject("PictureBoxWebProtection.InitialImage");
                    }
                    else
                    {
                        t_SwitchButton.ToggleStateDisabled = defaultColor;
                        t_pictureBox.Image = (Image)resources.GetObject("PictureBoxWebProtection.ErrorImage");
                    }
                    // Both handlers are removed before Value is set and re-added after, so a
                    // refresh that flips a switch does not start or stop the service; only a user
                    // toggle runs StartStopService.
                    SwitchProtectionEngineService.OnValuechange -= new EventHandler(SwitchProtectionEngineService_OnValuechange);
                    SwitchEndpointManagementService.OnValuechange -= new EventHandler(SwitchEndpointManagementService_OnValuechange);
                    t_SwitchButton.Value = result;
                    t_SwitchButton.Update();
                    SwitchProtectionEngineService.OnValuechange += new EventHandler(SwitchProtectionEngineService_OnValuechange);
                    SwitchEndpointManagementService.OnValuechange += new EventHandler(SwitchEndpointManagementService_OnValuechange);


                }


                FindPolicyInfo();
                FindSettingsInfo();
                
                // toggleRun alternates between passes: a pass that finds it true runs the
                // connection, version and debugging checks and sets it false; the next pass only
                // sets it true. Starting from true, passes 1, 3 and 5 run the checks and 2, 4 and
                // 6 skip them.
                if(toggleRun)
                {
                    ActiveMBCloudEAConnections();
                    CheckVersions();
                    CheckIfDebugging();
                    toggleRun = false;
                }
                else
                {
                    toggleRun = true;
                }



                stopwatch.Stop();
                bunifuTextBoxStopWatch.Text = stopwatch.Elapsed.TotalMilliseconds.ToString();
                log.Debug("CheckProtectionStatus() time: " + stopwatch.Elapsed.TotalMilliseconds.ToString() + " milliseconds");
                this.ResumeLayout();
                this.Update();
            }
            catch (Exception ex)
            {
                // Any failure during the refresh is logged and also shown to the user in a message
                // box.
                log.Error("Error checking Protection Status", ex);
                Message.MessageBox(ex.Message, "Error", Globals.MessageType.Error);

            }
        }

        //This method gets the json string from the local database 
        public static string[] ReadLines(string path)
        {
            // Reads every line with FileShare.Read, then drops every line equal to the first, not
            // only the first itself; for example, lines A, B, A, C give B, C. An empty file yields
            // an empty array, since the Where lambda never runs and ConfigFile[0] is never read.
            // ToArray runs inside the try, so the filter's work is covered by the catch.
            FileStream filestream = null;
            StreamReader streamreader = null;
            string lastLine = "";
            try
            {
                List<string> ConfigFile = new List<string>();
                using (filestream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (streamreader = new StreamReader(filestream))
                    {
                        while (!streamreader.EndOfStream)
                        {
                            lastLine = streamreader.ReadLine();
                            ConfigFile.Add(lastLine);
                        }
                        streamreader.Close();
                    }
                    filestream.Close();
                }
                return ConfigFile.Where(w => w != ConfigFile[0]).ToArray();
            }
            catch
            {
                // Any failure to open or read falls back to a single JSON line reporting
                // protection as disabled, so a missing or locked file reads as disabled
                // protection.
                return new string[] { "{\"protectionState\" : \"disabled\"}" };
            }
            
        }

        /// <summary>
        /// Looks only in the InstalledServices snapshot from the latest CheckProtectionStatus, so
        /// that snapshot must be filled first. A name matches only when it is Running, so a missing
        /// service and a stopped one both give false; the name comparison is case-sensitive.
        /// </summary>
        private bool CheckService(string input)
        {
            
            foreach(ServiceController sc in InstalledServices)
            {
                if (sc.ServiceName == input && sc.Status == ServiceControllerStatus.Running) return true;
            }
            
            return false;
        }

        /// <summary>
        /// The same test as CheckService, run against the FileSystemDrivers snapshot of driver
        /// services.
        /// </summary>
        private bool CheckDriver(string input)
        {
            foreach (ServiceController sc in FileSystemDrivers)
            {
                if (sc.ServiceName == input && sc.Status == ServiceControllerStatus.Running) return true;
            }

            return false;
        }

        /// <summary>
        /// Queries the drivers afresh and checks only that the name exists, whatever its status.
        /// </summary>
        private bool CheckService2(string serviceName)
        {
            return ServiceController.GetDevices().Any(serviceController => serviceController.ServiceName.Equals(serviceName));
        }

        /// <summary>
        /// An async void started through BeginInvoke has no UI synchronization context, so after
        /// each await it resumes on a thread-pool thread. Each pass marshals the refresh onto the
        /// UI thread with Invoke, which blocks until CheckProtectionStatus returns.
        /// </summary>
        private async void WorkerThreadStatus() //Thread for Protection Status
        {
            log.Debug("Start protection status worker thread");
            // RunStatusThread is read once per pass, so clearing it stops the loop only after the
            // current delay has finished.
            while (RunStatusThread)
            {
                //Check protection status and update UI
                Invoke(new CheckProtectionStatusDelegate(CheckProtectionStatus));                

                await PutTaskDelay();
            }
            // Nulling StatusDelegate is the signal that the worker has ended.
            StatusDelegate = null;
            log.Debug("Stop protection status worker thread");
        }

        /// <summary>
        /// The switch is disabled while StartStopService runs so further toggles are blocked. The
        /// status label is cleared afterwards because StartStopService sets it to Starting or
        /// Stopping.
        /// </summary>
        private void SwitchEndpointManagementService_OnValuechange(object sender, EventArgs e)
        {
            SwitchEndpointManagementService.Enabled = false;
            StartStopService("MBEndpointAgent", "Endpoint Management Service");
            SwitchEndpointManagementService.Enabled = true;
            LabelStatusEA.Text = "";
            LabelStatusEA.Update();
            
        }

        /// <summary>
        /// Same pattern as the endpoint switch, using the protection engine's service name and
        /// label.
        /// </summary>
        private void SwitchProtectionEngineService_OnValuechange(object sender, EventArgs e)
        {
            SwitchProtectionEngineService.Enabled = false;
            StartStopService("MBAMService", "Protection Engine Service");
            SwitchProtectionEngineService.Enabled = true;
            LabelStatusMBAM.Text = "";
            LabelStatusMBAM.Update();
        }

        /// <summary>
        /// Acts on the service's current status: Stopped starts it, Running stops it, and any
        /// pending or paused state does nothing. The endpoint agent is driven through
        /// ServiceController, while the protection engine is driven through EACmd with a
        /// command-line switch.
        /// </summary>
        private void StartStopService(string serviceName, string displayName)
        {
            try
            {
                // Any exception not caught by the inner filtered handlers, including a failure to
                // read Status for a service that does not exist, reaches the outer catch, which
                // reports the agent as not installed.
                ServiceController service = new ServiceController(serviceName); 
                if (service.Status == ServiceControllerStatus.Stopped)
                {
                    try

                    {
                        if (serviceName == "MBEndpointAgent")
                        {
                            LabelStatusEA.Text = "Starting...";
                            LabelStatusEA.Update();
                            // Blocks the UI thread until the agent reaches Running, for at
                            // most 30 seconds.
                            service.Start();
                            service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                        }
                        else if (serviceName == "MBAMService")
                        {
                            LabelStatusMBAM.Text = "Starting...";
                            LabelStatusMBAM.Update();
                            // Unlike the agent, the engine is started by EACmd with
                            // -startmbamservice and there is no wait for Running.
                            common.RunCommand(EACmd, "-startmbamservice");
                        }
                    }
                    catch (Exception ex) when (ex is InvalidOperationException || ex is System.ServiceProcess.TimeoutException)
                    {

                        log.Error(String.Format("Could not start the {0}.", displayName), ex);
                        Message.MessageBox(String.Format("Could not start the {0}.", displayName), "Error", Globals.MessageType.Error);
                    }
                   
                }
                else if (service.Status == ServiceControllerStatus.Running)
				{
					// Only invalid-operation and timeout errors are handled here, with the display
					// name in the message; other exceptions fall to the outer catch.
					try

					{
                        if (serviceName == "MBEndpointAgent")
                        {
                            LabelStatusEA.Text = "Stopping...";
                            LabelStatusEA.Update();
                            service.Stop();
                            service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                        }
                        else if (serviceName == "MBAMService")
                        {
                            LabelStatusMBAM.Text = "Stopping...";
                            LabelStatusMBAM.Update();
                            int result = common.RunCommand(EACmd, "-stopmbamservice");
                            // Exit code 6 from -stopmbamservice is reported as a denial by
                            // self-protection; any other code shows nothing.
                            if (result == 6)
                            {
                                Message.MessageBox("Stopping the Protection Engine is denied because self-protection is Enabled", "Permission Denied", Globals.MessageType.Error);
                            }
                        }



                    }
					catch (Exception ex) when (ex is InvalidOperationException || ex is System.ServiceProcess.TimeoutException)
					{
						
						log.Error(String.Format("Could not stop the {0}.\r\n{1}", displayName, ex.Message), ex);
						Message.MessageBox(String.Format("Could not stop the {0}.\r\n{1}", displayName, ex.Message), "Error", Globals.MessageType.Error);
					}
                    
				}
                
            }
            catch (Exception ex)
            {

                log.Error("Draberia Cloud Agent is not installed.\r\n", ex);
                Message.MessageBox("Draberia Cloud Agent is not installed.\r\n" + ex.Message, "Error", Globals.MessageType.Error);
            }
        }
        #endregion

        #region Work with tray notifications

        /// <summary>
        /// Shows a tray balloon for five seconds through the shared Globals.notifyIcon; the tray
        /// icon itself becomes the exclamation icon while the balloon uses the info icon.
        /// </summary>
        private void SetNotifyMessage(string title, string text)
        {

            Globals.notifyIcon.Icon = SystemIcons.Exclamation;

            //The BalloonTipTitle property is the title of the notification
            Globals.notifyIcon.BalloonTipTitle = title;

            //BalloonTipText is the content of the notification.
            Globals.notifyIcon.BalloonTipText = text;

            //There are four icons to choose from:
            //Info, Warning, Error, and None
            Globals.notifyIcon.BalloonTipIcon = ToolTipIcon.Info;

            //Make it visible
            Globals.notifyIcon.Visible = true;

            //Show the notification for 5000 ms
            Globals.notifyIcon.ShowBalloonTip(5000);
        }

        /// <summary>
        /// The tooltip text comes from SocketConnection, which ActiveMBCloudEAConnections last set.
        /// </summary>
        private void PictureBoxConnectionState_MouseHover(object sender, EventArgs e)
        {
            // The window's one ToolTip serves every hover event.
            toolTip1.SetToolTip(pictureBoxConnectionState, "Boomerang socket connection " + SocketConnection);
        }

        /// <summary>
        /// Sets the connection icon and SocketConnection from the local TCP table. A connection
        /// counts as active when it is TCP, established, owned by the process named mbcloudea, and
        /// its remote address reverse-resolves to an EC2 host name ending in
        /// compute-1.amazonaws.com. The first such match ends the search; finding none means
        /// inactive.
        /// </summary>
        public void ActiveMBCloudEAConnections()
        {
            //check for active connections
            try
            {
                bool found = false;
                IPHelper.Connection[] Connections = IPHelper.GetTcpTable();
                for (int i = 0; i < Connections.Length; i++)
                {
                    IPHelper.Connection con = Connections[i];
                    // ProcessName is compared lower-cased, so its case does not matter; protocol
                    // and state are compared through their ToString names.
                    if (con.SourceProcess.ProcessName.ToLower() == "mbcloudea" && con.Protocol.ToString() == "Tcp" && con.State.ToString() == "Established")
                    {
                        // Reverse DNS runs for each matching connection on the UI thread; an
                        // unresolved address gives an empty name, which fails the prefix test.
                        string sDomain = DoGetHostEntry(con.Remote.Address);
                        if (sDomain.StartsWith("ec2") && sDomain.EndsWith("compute-1.amazonaws.com"))
                        {
                            log.Debug("Active MBCloudEA Connection");
                            log.Debug(con.SourceProcess.ProcessName + " " + con.Remote.Address.ToString() + " " + con.Protocol.ToString() + " " + con.State.ToString() + " " + sDomain); //Domain name
                            found = true;
                            SocketConnection = "established and active";
                            pictureBoxConnectionState.Image = ZalleVio.Properties.Resources.icons8_connected_18;
                            break;
                        }
                    }
                }
                if (!found)
                {
                    log.Debug("No Active MBCloudEA Connections");
                    SocketConnection = "inactive";
                    pictureBoxConnectionState.Image = ZalleVio.Properties.Resources.icons8_disconnected_18;
                }
            }
            catch (Exception ex)
            {
                // On an error the icon and SocketConnection keep their previous values.
                log.Error("Error in ActiveMBCloundEAConnections method: " + ex?.ToString());
            }
        }



        /// <summary>
        /// Returns the reverse-DNS host name for the address, or an empty string on any lookup
        /// failure.
        /// </summary>
        public static string DoGetHostEntry(IPAddress address)
        {
            try
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(address);
                return (hostEntry.HostName);
            }
            catch
            {
                return ("");
            }
        }


        #endregion

        #region Scan
        /// <summary>
        /// Leaving the status tab clears RunStatusThread and RunLogThread so those workers end; the
        /// last chosen scan folder is restored from settings.
        /// </summary>
        private void FlatButtonScan_Click(object sender, EventArgs e)
        {
            try
            {
                ThinButtonSearch.Visible = false;
                ThinButtonSaveAs.Visible = false;
                ThinButtonEmail.Visible = false;
                MoveIndicator((Control)sender);
                tabPagesMain.SetPage(tabPageScan);
                RunLogThread = false; //Stop thread for log monitor
                RunStatusThread = false;


                if (setting.GetSettings("SelectedScanPath") != null)
                    TextBoxFolder.Text = setting.GetSettings("SelectedScanPath");

                CheckIfDebugging();

                _ = Globals.Analytics.TrackEvent("Scan", "Enter", Globals.LoginUser).Result;
            }
            catch (Exception ex)
            {
                log.Error("Error initializing Scan tab", ex);
            }
        }

        /// <summary>
        /// The dialog opens at the current folder when one is set. The choice is saved only when OK
        /// is pressed with a non-blank path, so Cancel leaves both the text and the setting
        /// unchanged.
        /// </summary>
        private void ThinButtonSelect_Click(object sender, EventArgs e)
        {


            using (var fbd = new FolderBrowserDialog())
            {
                if (TextBoxFolder.Text != "") fbd.SelectedPath = TextBoxFolder.Text;

                DialogResult result = fbd.ShowDialog();

                if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(fbd.SelectedPath))
                {
                    TextBoxFolder.Text = fbd.SelectedPath;
                    setting.SetSettings("SelectedScanPath", TextBoxFolder.Text);
                }
            }
        }

        /// <summary>
        /// Gate for all scan buttons: while Scanning is set it shows a warning and returns true,
        /// and the caller then returns.
        /// </summary>
        private bool ScanInProgress()
        {
            if (Scanning)
            {
                Message.MessageBox("Another scan is already in progress, exiting.", "Warning", Globals.MessageType.Warning);
                return true;
            }
            else
            {
                return false;
            }

        }

        private void ThinButtonThreatScan_Click(object sender, EventArgs e)
        {
            // The policy is read from Globals.AllowRunThreatScan and compared case-insensitively;
            // only the text false blocks the scan, and any other value allows it.
            if (Globals.AllowRunThreatScan.ToLower() == "false")
            {
                Message.MessageBox("The administrator has set a policy to disallow the endpoint from starting a manual scan.", "No Permission", Globals.MessageType.Warning);
                return;
            }

            if (ScanInProgress()) return;

            // EACmd runs hidden with --threatscan; unlike the folder and full scans, no list file
            // is written.
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.CreateNoWindow = true;
            startInfo.UseShellExecute = true;
            startInfo.FileName = EACmd;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.Arguments = "--threatscan";

            try
            {
                _ = Globals.Analytics.TrackEvent("Scan", "Threat", Globals.LoginUser).Result;

                log.Debug("Starting threat scan using:");
                log.Debug(startInfo.FileName + " " + startInfo.Arguments);

                //check if scan is running
                ScanStarted = DateTime.Now;
                // ScanStarted, just set, marks the moment after which log lines count as this
                // scan's start and end.
                using (Process exeProcess = Process.Start(startInfo))
                {
                    // Blocks the UI thread until EACmd exits; whether a scan really began is read
                    // from the agent log afterwards.
                    exeProcess.WaitForExit();

                    log.Debug("Exit code: " + exeProcess.ExitCode);
                }

                // One retry after a pause lets late log writes appear; missing the start entry
                // both times gives a warning.
                if (!CheckIfScanStarted())
                {
                    Thread.Sleep(1000); //sleep for 1 second to flush the log file
                    if (!CheckIfScanStarted()) Message.MessageBox("Scan did not start correctly.", "Warning", Globals.MessageType.Warning);
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("system cannot find the file"))
                {
                    log.Error("Draberia probably not installed", ex);
                    Message.MessageBox("Cannot find " + EACmd + "\r\nIs Draberia installed?", "Error", Globals.MessageType.Error);
                }
                else
                {
                    log.Error("Error trying to start threat scan", ex);
                    Message.MessageBox(ex?.Message, "Error", Globals.MessageType.Error);
                }
            }
        }

        /// <summary>
        /// Full scan: the list file holds the single root entry c:\\. Analytics are sent before the
        /// in-progress check, so a refused click is still counted.
        /// </summary>
        private void ThinButtonScanFull_Click(object sender, EventArgs e)
        {
            _ = Globals.Analytics.TrackEvent("Scan", "Full", Globals.LoginUser).Result;

            if (ScanInProgress()) return;

            // The list file in the temp folder is overwritten on each scan and passed to EACmd
            // with -c, quoted so spaces in the path survive.
            string temppath = System.IO.Path.GetTempPath();
            temppath += "\\draberia_custom_scan.lst";
            File.WriteAllLines(temppath, new string[] { "c:\\" });

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.CreateNoWindow = true;
            startInfo.UseShellExecute = true;
            startInfo.FileName = EACmd;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.Arguments = "-c=\"" + temppath + "\"";


            try
            {
                log.Debug("Starting full disk scan using:");
                log.Debug(startInfo.FileName + " " + startInfo.Arguments);

                //check if scan is running
                ScanStarted = DateTime.Now;
                using (Process exeProcess = Process.Start(startInfo))
                {
                    exeProcess.WaitForExit();
                }

                if (!CheckIfScanStarted())
                {
                    Thread.Sleep(1000); //sleep for 1 second to flush the log file
                    if (!CheckIfScanStarted()) Message.MessageBox("Scan did not start correctly.", "Warning", Globals.MessageType.Warning);
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("system cannot find the file"))
                {
                    log.Error("Draberia probably not installed", ex);
                    Message.MessageBox("Cannot find " + EACmd + "\r\nIs Draberia installed?", "Error", Globals.MessageType.Error);
                }
                else
                {
                    log.Error("Error trying to start full disk scan", ex);
                    Message.MessageBox(ex?.Message, "Error", Globals.MessageType.Error);
                }
                ThinButtonScanFull.Enabled = true;

            }
        }

        /// <summary>
        /// Custom scan of TextBoxFolder: it rejects empty text and folders that no longer exist
        /// before writing the same list file the full scan uses.
        /// </summary>
        private void ThinButtonScan_Click(object sender, EventArgs e)
        {


            _ = Globals.Analytics.TrackEvent("Scan", "Custom", Globals.LoginUser).Result;

            if (ScanInProgress()) return;

            if (string.IsNullOrEmpty(TextBoxFolder.Text))
            {
                Message.MessageBox("Please select a folder", "Message", Globals.MessageType.Warning);
                return;
            }

            if (!Directory.Exists(TextBoxFolder.Text))
            {
                Message.MessageBox("Folder does not exist", "Message", Globals.MessageType.Warning);
                return;
            }


            string temppath = System.IO.Path.GetTempPath();
            temppath += "\\draberia_custom_scan.lst";
            File.WriteAllLines(temppath, new string[] { TextBoxFolder.Text });

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.CreateNoWindow = true;
            startInfo.UseShellExecute = true;
            startInfo.FileName = EACmd;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.Arguments = "-c=\"" + temppath + "\"";


            try
            {
                log.Debug("Starting custom folder scan using:");
                log.Debug(startInfo.FileName + " " + startInfo.Arguments);

                //check if scan is running
                ScanStarted = DateTime.Now;
                using (Process exeProcess = Process.Start(startInfo))
                {
                    exeProcess.WaitForExit();
                }

                if (!CheckIfScanStarted())
                {
                    // This path waits two seconds before its retry, against one second for the
                    // threat and full scans.
                    Thread.Sleep(2000); //sleep for 2 seconds to flush the log file
                    if (!CheckIfScanStarted()) Message.MessageBox("Scan did not start correctly.", "Warning", Globals.MessageType.Warning);
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("system cannot find the file"))
                {
                    log.Error("Draberia probably not installed", ex);
                    Message.MessageBox("Cannot find " + EACmd + "\r\nIs Draberia installed?", "Error", Globals.MessageType.Error);
                }
                else
                {
                    log.Error("Error trying to start custom folder scan", ex);
                    Message.MessageBox(ex?.Message, "Error", Globals.MessageType.Error);
                }

            }
        }

        /// <summary>
        /// Runs on a thread-pool thread through BeginInvoke, like the status worker. Each pass runs
        /// WaitScanComplete on the UI thread, which ends the loop by clearing RunScanThread.
        /// </summary>
        private async void WorkerThreadScan() //Thread for Scan Monitor
        {
            log.Debug("Start scan status worker thread");


            while (RunScanThread)
            {
                Invoke(new WaitScanCompleteDelegate(WaitScanComplete));

                await PutTaskDelay10();
            }
            log.Debug("Stop scan status worker thread");
        }


        /// <summary>
        /// Reads the whole agent log but checks only the last 50 lines; with 120 lines it looks at
        /// indices 70 to 119, and with 30 it looks at all of them. A line counts when it starts
        /// with a timestamp later than ScanStarted and contains either the queued threat-scan
        /// command or threat.scan.start in any case.
        /// </summary>
        private bool CheckIfScanStarted()
        {

            try
            {
                // A locked or missing log lands in the catch and reads as not started.
                string[] lines = File.ReadAllLines(AgentLog);
                int count = lines.Length;
                Regex r = new Regex(@"^\d{4}-\d{2}-\d{2}");
                for (int i = Math.Max(0, count - 50); i < count; i++)
                {
                    if (r.IsMatch(lines[i]))
                    {
                        DateTime linetime;
                        // The 23 characters are 10 for the date, 1 space, 8 for the time, a comma
                        // and 3 for milliseconds.
                        linetime = DateTime.ParseExact(lines[i].Substring(0, 23), "yyyy-MM-dd HH:mm:ss,fff", null);
                        if (lines[i].Length > 23 && linetime > ScanStarted)
                        {
                            if (lines[i].Contains("BoomerangHandler Queuing command command.threat.scan") || lines[i].ToLower().Contains("threat.scan.start"))
                            {
                                // On a match it sets Scanning, shows the label and starts
                                // WorkerThreadScan; returning at once means one call starts at
                                // most one worker.
                                Scanning = true;
                                labelScanInProgress.Visible = true;
                                labelScanInProgress.Update();
                                RunScanThread = true;
                                ScanDelegate = new WaitScanCompleteDelegate(WorkerThreadScan);
                                ScanDelegate.BeginInvoke(null, null);
                                return true;
                            }
                        }
                     
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                log.Error("Checking if scan started", ex);
                return false;
            }

        }


        private void WaitScanComplete()
        {
            try
            {
                log.Debug("Checking if scan job completed");

                string[] lines = File.ReadAllLines(AgentLog);
                int count = lines.Length;

                for (int i = Math.Max(0, count - 50); i < count; i++)
                {
                    // Parses the first 23 characters with milliseconds, as CheckIfScanStarted does,
                    // so a scan that ends within the second it started is seen. Lines without a
                    // leading timestamp, such as continuation lines, are skipped rather than throwing.
                    if (lines[i].Length > 23 && DateTime.TryParseExact(lines[i].Substring(0, 23), "yyyy-MM-dd HH:mm:ss,fff", null, System.Globalization.DateTimeStyles.None, out DateTime linetime))
                    {
                        // Only entries newer than ScanStarted count, so the end of an earlier scan
                        // is ignored. Any of the clean-state, cancel or scan-error markers below
                        // ends the poll.
                        if (linetime > ScanStarted)
                        {
                            //surfaceScan.Info: CleanState:CleanStateComplete
                            //surfaceScan.Info: CleanState:CleanStateDORRequired
                            //download_content.Info: CleanState:CleanStateError
                            if (lines[i].Contains("CleanState:CleanStateComplete") ||
                                lines[i].Contains("CleanState:CleanStateDORRequired") ||
                                lines[i].Contains("CleanState:CleanStateError") ||
                                lines[i].Contains("ScanState_Cancelled") ||
                                lines[i].Contains("BoomerangHandler Received Cancel Command") ||
                                lines[i].Contains("ScanCmd Error scanning")
                                )
                            {
                                // Clearing RunScanThread stops WorkerThreadScan after its current
                                // delay, and clearing Scanning reopens the ScanInProgress gate.
                                Scanning = false;
                                labelScanInProgress.Visible = false;
                                labelScanInProgress.Update();
                                RunScanThread = false;
                                log.Debug("Scan job completed: " + lines[i]);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Read failures are only logged; the loop keeps running and the worker tries again
                // on its next pass.
                log.Error("Error in checking if scan completed", ex);
            }
        }


        #endregion

        #region Detection History

        /// <summary>
        /// The same tab switch as the scan button, after which ProcessDetectionsOrScans fills the
        /// view.
        /// </summary>
        private void FlatButtonDetections_Click(object sender, EventArgs e)
        {
            try
            {
                ThinButtonSearch.Visible = false;
                ThinButtonSaveAs.Visible = false;
                ThinButtonEmail.Visible = false;
                MoveIndicator((Control)sender);
                tabPagesMain.SetPage(tabPageDetections);
                RunLogThread = false; //Stop thread for log monitor
                RunStatusThread = false;

                ProcessDetectionsOrScans();

                CheckIfDebugging();

                _ = Globals.Analytics.TrackEvent("DetectionHistory", "Enter", Globals.LoginUser).Result;
            }
            catch (Exception ex)
            {
                log.Error("Error initializing Detection tab", ex);
            }
        }

        /// <summary>
        /// Column schema for detection rows; every column, the ID included, is text.
        /// </summary>
        private static DataTable GetTableDetection()
        {
            // Here we create a DataTable  
            DataTable table = new DataTable();
            // Now, add the columns to the DataTable.  
            table.Columns.Add("ID", typeof(string));
            table.Columns.Add("ProtectionEngine", typeof(string));
            table.Columns.Add("Timestamp", typeof(string));
            table.Columns.Add("ThreatName", typeof(string));
            table.Columns.Add("ActionTaken", typeof(string));
            table.Columns.Add("ActionResult", typeof(string));
            table.Columns.Add("ObjectPath", typeof(string));
            table.Columns.Add("ObjectType", typeof(string));
            table.Columns.Add("MD5", typeof(string));
            return table;
        }

        /// <summary>
        /// Column schema for scan rows; ScanTime and ThreatsFound are int so they sort numerically,
        /// and the rest are text.
        /// </summary>
        private static DataTable GetTableScan()
        {
            // Here we create a DataTable  
            DataTable table = new DataTable();
            // Now, add the columns to the DataTable.  
            table.Columns.Add("ScanTime", typeof(int));
            table.Columns.Add("Duration", typeof(string));
            table.Columns.Add("Start", typeof(string));
            table.Columns.Add("End", typeof(string));
            table.Columns.Add("Initiated", typeof(string));
            table.Columns.Add("Result", typeof(string));
            table.Columns.Add("ThreatsFound", typeof(int));
            table.Columns.Add("ScanType", typeof(string));
            table.Columns.Add("PUP", typeof(string));
            table.Columns.Add("PUM", typeof(string));
            table.Columns.Add("Rootkit", typeof(string));
            table.Columns.Add("Memory", typeof(string));
            return table;
        }
        #endregion
    }
}
