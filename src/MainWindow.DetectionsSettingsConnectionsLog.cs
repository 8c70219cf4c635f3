using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bunifu.UI.WinForms;
using log4net;
using MBEADomain.Utils;
using Newtonsoft.Json.Linq;

namespace ZalleVio
{
    public partial class MainWindow: Form
    {
        private void ProcessDetectionsOrScans()
        {
            // Each branch swaps which grid is visible and unbinds it before clearing its table, so
            // the grid is not redrawn against rows being removed.
            if (DropdownDetectionOrScan.Text == itemDetection)
            {
                DataGridViewDetections.Visible = true;
                DataGridViewScans.Visible = false;

                DataGridViewDetections.DataSource = null;
                DetectionTable.Clear();

                for (var i = 0; i < ProtectionEngineDirectories.Count; i++)
                {
                    var engine = ProtectionEngineDirectories[i];
                    // Keeps only the last path segment after the final backslash, e.g.
                    // "...\\RtpDetections" becomes "RtpDetections", to pick the engine label.
                    engine = engine.Substring(engine.LastIndexOf("\\", StringComparison.Ordinal) + 1);

                    string detectionEngine;
                    switch (engine)
                    {
                        case "AeDetections":
                            detectionEngine = "Anti-Exploit"; break;
                        case "ArwDetections":
                            detectionEngine = "Behavioral"; break;
                        case "MwacDetections":
                            detectionEngine = "Web Protection"; break;
                        case "RtpDetections":
                            detectionEngine = "Anti-Malware"; break;
                        case "ScanResults":
                            detectionEngine = "Scanned"; break;
                        default:
                            detectionEngine = "Unknown"; break;
                    }

                    // Missing engine folders are skipped silently; only existing ones are read.
                    if (!Directory.Exists(ProtectionEngineDirectories[i])) continue;
                    var detectionFiles = Directory.GetFiles(ProtectionEngineDirectories[i]);
                    foreach (var file in detectionFiles)
                    {
                        ReadDetectionFile(file, detectionEngine);
                    }
                }

                DataGridViewDetections.DataSource = SBindDetection;
                //sort datagridview by last detection
                var lastSortedColumn = DataGridViewDetections.SortedColumn == null ? "None" : DataGridViewDetections.SortedColumn.Name;
                // The default newest-first sort is applied only when the user has not picked a
                // sort column, so a user's choice survives a refresh.
                if (lastSortedColumn == "None")
                    DataGridViewDetections.Sort(DataGridViewDetections.Columns["Timestamp"], ListSortDirection.Descending);
                DataGridViewDetections.Refresh();

                TextBoxDetectionCount.Text = DataGridViewDetections.RowCount + " detection items";

                setting.SetSettings("ShowDetectionOrScan", itemDetection);
            }

            else if (DropdownDetectionOrScan.Text == itemScan)
            {
                DataGridViewDetections.Visible = false;
                DataGridViewScans.Visible = true;

                DataGridViewScans.DataSource = null;
                ScanTable.Clear();

                // With no scan folder the method returns before rebinding, leaving the scan grid
                // with no data source and the count text and saved view choice unchanged.
                if (!Directory.Exists(ScanResultsDirectory)) return;
                var scanFiles = Directory.GetFiles(ScanResultsDirectory);
                foreach (var file in scanFiles)
                {
                    ReadScanFile(file);
                }

                DataGridViewScans.DataSource = SBindScan;
                //sort datagridview by last scan start
                var lastSortedColumn = DataGridViewScans.SortedColumn == null ? "None" : DataGridViewScans.SortedColumn.Name;
                if (lastSortedColumn == "None")
                    DataGridViewScans.Sort(DataGridViewScans.Columns["Start"], ListSortDirection.Descending);
                DataGridViewScans.Refresh();

                TextBoxDetectionCount.Text = DataGridViewScans.RowCount + " scan items";

                setting.SetSettings("ShowDetectionOrScan", itemScan);
            }
        }

        private void ReadDetectionFile(string input, string engine)
        {
            try
            {
                var detectionFile = File.ReadAllLines(input);
                // Drops the first line before parsing the rest as JSON. The filter removes every
                // line equal to the first, not just the first, so a later line with the same text
                // is dropped too.
                detectionFile = detectionFile.Where(w => w != detectionFile[0]).ToArray();
                // Lines are joined with spaces rather than newlines; JSON tolerates this because
                // whitespace between tokens is insignificant.
                var data = string.Join(" ", detectionFile);
                // Any parse or missing-field failure is swallowed by the empty catch below, so one
                // malformed file only loses its own rows and never stops the loop over the
                // remaining files.
                var jsonObj = JObject.Parse(data);

                var threats = JArray.Parse(jsonObj["threats"].ToString());
                var threatCount = threats.Count;
                var cultureInfo = new CultureInfo("en-US", false);
                var textInfo = cultureInfo.TextInfo;

                // One table row is added per entry in the "threats" array; id and detection time
                // come from the file's top level, so every row from one file shares them.
                for (var i = 0; i < threatCount; i++)
                {
                    var id = jsonObj["id"] == null ? "" : jsonObj["id"].ToString();
                    var detectionTime = jsonObj["detectionDateTime"] == null ? "" : jsonObj["detectionDateTime"].ToString();

                    // DateTime.Parse uses the current culture; ToLocalTime then treats an
                    // Unspecified kind as UTC, so a timestamp without a zone is shifted by the
                    // local offset.
                    var time = DateTime.Parse(detectionTime);
                    time = time.ToLocalTime();

                    // Minutes only, so two detections in the same minute show the same text, e.g.
                    // "2021-03-04 09:15".
                    detectionTime = time.ToString("yyyy-MM-dd HH:mm");

                    string threatName, location;
                    // Web Protection records describe a site, not a file: the name becomes "url,
                    // ip" and the location the process path. A missing url or ip still leaves the
                    // ", " separator.
                    if (engine == "Web Protection")
                    {
                        threatName = (jsonObj["threats"][i]["mainTrace"]["websiteData"]["url"] == null ? "" : jsonObj["threats"][i]["mainTrace"]["websiteData"]["url"].ToString())
                                        + ", "
                                        + (jsonObj["threats"][i]["mainTrace"]["websiteData"]["ip"] == null ? "" : jsonObj["threats"][i]["mainTrace"]["websiteData"]["ip"].ToString());
                        location = jsonObj["threats"][i]["mainTrace"]["websiteData"]["processPath"] == null ? "" : jsonObj["threats"][i]["mainTrace"]["websiteData"]["processPath"].ToString();
                    }
                    else
                    {
                        threatName = jsonObj["threats"][i]["threatName"] == null ? "" : jsonObj["threats"][i]["threatName"].ToString();
                        location = jsonObj["threats"][i]["mainTrace"]["objectPath"] == null ? "" : jsonObj["threats"][i]["mainTrace"]["objectPath"].ToString();
                    }

                    string action = jsonObj["threats"][i]["mainTrace"]["cleanAction"] == null ? "" : jsonObj["threats"][i]["mainTrace"]["cleanAction"].ToString();
                    // ToTitleCase from en-US capitalizes each word but leaves words already all
                    // upper case unchanged, so e.g. "delete" becomes "Delete" while "DELETE" stays
                    // as is.
                    action = textInfo.ToTitleCase(action);

                    string result = jsonObj["threats"][i]["mainTrace"]["cleanResult"] == null ? "" : jsonObj["threats"][i]["mainTrace"]["cleanResult"].ToString();
                    result = textInfo.ToTitleCase(result);

                    var type = jsonObj["threats"][i]["mainTrace"]["objectType"] == null ? "" : jsonObj["threats"][i]["mainTrace"]["objectType"].ToString();
                    type = textInfo.ToTitleCase(type);

                    var hash = jsonObj["threats"][i]["mainTrace"]["objectMD5"] == null ? "" : jsonObj["threats"][i]["mainTrace"]["objectMD5"].ToString();

                    DetectionTable.Rows.Add(id, engine, detectionTime, threatName, action, result, location, type, hash);
                }
            }
            catch { }
        }

        private void ReadScanFile(string input)
        {
            try
            {
                var scanFile = File.ReadAllLines(input);
                // Same first-line skip as ReadDetectionFile; unlike there, a parse failure here
                // shows a message box once per bad file.
                scanFile = scanFile.Where(w => w != scanFile[0]).ToArray();
                var data = string.Join(" ", scanFile);
                var jsonObj = JObject.Parse(data);

                // The (int) cast throws if "threatsDetected" is absent, which surfaces through the
                // error dialog below rather than adding a partial row.
                var detections = (int)jsonObj["threatsDetected"];

                var startTime = DateTime.Parse(jsonObj["sourceDetails"]["scanStartTime"].ToString());
                startTime = startTime.ToLocalTime();

                var endTime = DateTime.Parse(jsonObj["sourceDetails"]["scanEndTime"].ToString());
                endTime = endTime.ToLocalTime();

                // Both ends are converted the same way, so the difference is unaffected by the
                // local offset except across a daylight-saving change.
                var duration = endTime - startTime;

                var result = jsonObj["sourceDetails"]["scanResult"].ToString();
                var scanType = jsonObj["sourceDetails"]["clientMetadata"]["scheduleId"].ToString();

                // Any non-empty scheduleId counts as a scheduled scan; only an empty string counts
                // as manual.
                scanType = scanType == "" ? "Manual" : "Schedule";

                string options = jsonObj["sourceDetails"]["scanOptions"]["scanType"] == null ? "Unknown" : jsonObj["sourceDetails"]["scanOptions"]["scanType"].ToString();

                var scanPUPs = jsonObj["sourceDetails"]["scanOptions"]["scanPUPs"] == null ? "Unknown" : jsonObj["sourceDetails"]["scanOptions"]["scanPUPs"].ToString();
                // A missing key yields "Unknown", which then maps to "No" like any value other
                // than "true"; these columns never show "Unknown".
                scanPUPs = scanPUPs.ToLower() == "true" ? "Yes" : "No";
                var scanPUMs = jsonObj["sourceDetails"]["scanOptions"]["scanPUMs"] == null ? "Unknown" : jsonObj["sourceDetails"]["scanOptions"]["scanPUMs"].ToString();
                scanPUMs = scanPUMs.ToLower() == "true" ? "Yes" : "No";
                var scanRookits = jsonObj["sourceDetails"]["scanOptions"]["scanRookits"] == null ? "Unknown" : jsonObj["sourceDetails"]["scanOptions"]["scanRookits"].ToString();
                scanRookits = scanRookits.ToLower() == "true" ? "Yes" : "No";
                var scanMemoryObjects = jsonObj["sourceDetails"]["scanOptions"]["scanMemoryObjects"] == null ? "Unknown" : jsonObj["sourceDetails"]["scanOptions"]["scanMemoryObjects"].ToString();
                scanMemoryObjects = scanMemoryObjects.ToLower() == "true" ? "Yes" : "No";

                var cultureInfo = new CultureInfo("en-US", false);
                var textInfo = cultureInfo.TextInfo;

                // The first column holds raw seconds so the duration can be sorted numerically;
                // the formatted text column sorts as strings.
                ScanTable.Rows.Add(duration.TotalSeconds,
                                   common.FormatTimeSpan(duration),
                                   startTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                   endTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                   scanType,
                                   textInfo.ToTitleCase(result.ToLower()),
                                   detections,
                                   textInfo.ToTitleCase(options.ToLower()),
                                   scanPUPs,
                                   scanPUMs,
                                   scanRookits,
                                   scanMemoryObjects);
            }
            catch (Exception ex)
            {
                Message.MessageBox(ex.Message, "Error parsing scan results", Globals.MessageType.Error);
            }
        }

        private void ThinButtonRefreshDetection_Click(object sender, EventArgs e)
        {
            ProcessDetectionsOrScans();
        }

        private void DropdownDetectionOrScan_SelectedValueChanged(object sender, EventArgs e)
        {
            ProcessDetectionsOrScans();
        }

        private void DataGridViewScans_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //sort seconds column
            if (e.ColumnIndex != 1) return;

            if (DurationSortOrder == "Ascending")
            {
                DataGridViewScans.Sort(DataGridViewScans.Columns["ScanTime"], ListSortDirection.Descending);
                DataGridViewScans.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                DurationSortOrder = "Descending";
            }
            else
            {
                DataGridViewScans.Sort(DataGridViewScans.Columns["ScanTime"], ListSortDirection.Ascending);
                DataGridViewScans.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                DurationSortOrder = "Ascending";
            }
        }

        private void FlatButtonSettings_Click(object sender, EventArgs e)
        {
            try
            {
                ThinButtonSearch.Visible = true;
                ThinButtonSaveAs.Visible = true;
                ThinButtonEmail.Visible = true;

                MoveIndicator((Control)sender);
                tabPagesMain.SetPage(tabPagePolicy);
                tabPagesMain.Update();

                RunLogThread = false;
                RunStatusThread = false;


                LoadSettings(ComboBoxSettings2.Text);
                CheckIfDebugging();

                // .Result blocks the UI thread until the analytics call completes.
                _ = Globals.Analytics.TrackEvent("Settings", "Enter", Globals.LoginUser).Result;
            }
            catch (Exception ex)
            {
                log.Error("Error initializing Settings tab", ex);
            }
        }

        private void ComboBoxSettings2_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSettings(ComboBoxSettings2.Text);
            _ = Globals.Analytics.TrackEvent("Settings", ComboBoxSettings2.Text, Globals.LoginUser).Result;
        }

        private void LoadSettings(string input)
        {
            if (!Globals.CredentialsFound)
            {
                common.FindAccountToken(AgentLog);
                var num = 0;
                // If the current agent log lacks the token, rotated logs AgentLog.1 through
                // AgentLog.9 are searched in order, stopping as soon as credentials are found.
                while (!Globals.CredentialsFound && num < 9)
                {
                    num++;
                    log.Info("num: " + num);
                    var tmpLog = AgentLog + "." + num;
                    if (File.Exists(tmpLog))
                    {
                        common.FindAccountToken(tmpLog);
                    }
                }
            }


            syntaxEditSettings.Text = "";
            syntaxEditSettings.Update();

            try
            {
                string file, key;
                // Settings decrypt with the account token alone, accepted when it is 36 characters
                // long or contains "token"; policies and exclusions need found credentials and use
                // the machine id followed by the token as key material.
                if (input == "Settings" && (Globals.AccountToken.Length == 36 || Globals.AccountToken.ToLower().Contains("token")))
                {
                    file = programDataPath + "\\Draberia Endpoint Agent\\eaSettings.dat";
                    key = Globals.AccountToken;
                }
                else if (input == "Policies" && Globals.CredentialsFound)
                {
                    file = programDataPath + "\\Draberia Endpoint Agent\\policy.ea";
                    key = Globals.NebulaMachineId + Globals.AccountToken;
                }
                else if (input == "Exclusions" && Globals.CredentialsFound)
                {
                    file = programDataPath + "\\Draberia Endpoint Agent\\exclusions.dat";
                    key = Globals.NebulaMachineId + Globals.AccountToken;
                }
                else
                {
                    syntaxEditSettings.Text = "Cannot find the decryption keys.";
                    return;
                }

                string text;
                if (File.Exists(file))
                {
                    string eaSettings;
                    using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        var br = new BinaryReader(fs);
                        // BinaryReader.ReadString expects a length-prefixed string, so the file must
                        // start with that prefix before the encrypted text.
                        eaSettings = br.ReadString();
                        fs.Close();
                    }

                    var e = new AESEncryption();
                    var jsonData = e.Decrypt(eaSettings, common.GetEncryptionKey(key));

                    text = common.FormatJsonSettings(jsonData, input);
                    syntaxEditSettings.Text = text;
                    syntaxEditSettings.Focus();
                }
                else
                {
                    syntaxEditSettings.Text = "Cannot find file " + file;
                    return;
                }

                try
                {
                    // Machine details are taken from the decrypted settings only while AccountId
                    // is still empty; later loads do not overwrite them. Policies and exclusions
                    // do not hold them.
                    if (Globals.AccountId == "" && input == "Settings")
                    {
                        var jsonObj = JObject.Parse(text);
                        Globals.AccountId = jsonObj["AccountId"] == null ? "" : jsonObj["AccountId"].ToString();
                        Globals.MachineId = jsonObj["MachineId"] == null ? "" : jsonObj["MachineId"].ToString();
                        Globals.MachineName = jsonObj["AgentInfo"]["fully_qualified_host_name"] == null ? "" : jsonObj["AgentInfo"]["fully_qualified_host_name"].ToString();
                        if (Globals.MachineName != null) Text = "ZalleVio on " + Globals.MachineName;
                        Globals.GroupId = jsonObj["GroupId"] == null ? "" : jsonObj["GroupId"].ToString();
                        Globals.LastUser = jsonObj["LastUser"] == null ? "" : jsonObj["LastUser"].ToString();
                        Globals.OS = jsonObj["AgentInfo"]["os_info"]["os_release_name"] == null ? "" : jsonObj["AgentInfo"]["os_info"]["os_release_name"].ToString();
                        Globals.ServerType = jsonObj["AgentInfo"]["os_info"]["os_type"] == null ? "" : jsonObj["AgentInfo"]["os_info"]["os_type"].ToString();
                        // Indexing the first nic and first ip throws when either array is missing
                        // or empty; the inner catch then replaces the editor text with the error
                        // message.
                        Globals.IPAddress = jsonObj["AgentInfo"]["nics"][0]["ips"][0] == null ? "" : jsonObj["AgentInfo"]["nics"][0]["ips"][0].ToString();
                    }
                }
                catch (Exception ex)
                {
                    syntaxEditSettings.Text = "Error loading file: " + ex.Message;
                    log.Error("Error in LoadSettings() method getting computer info", ex);
                }
            }
            catch (Exception ex)
            {
                var message = ex.Message;
                // A wrong key usually shows up as an AES padding error, so that message is
                // reworded as a key problem.
                if(ex.Message.ToLower().Contains("padding is invalid"))
                {
                    message = "Failed finding keys to decrpt file.";
                }

                syntaxEditSettings.Text = "Error loading file: " + message;
                log.Error("Error in LoadSettings() method", ex);
            }
        }

        private string ExportSettings(string input)
        {
            try
            {
                // An unrecognised input leaves file empty, so File.Exists is false and the "Cannot
                // find file" text is returned.
                var key = string.Empty;
                var file = string.Empty;

                if (input == "Settings")
                {
                    file = programDataPath + "\\Draberia Endpoint Agent\\eaSettings.dat";
                    key = Globals.AccountToken;
                }
                else if (input == "Policies")
                {
                    file = programDataPath + "\\Draberia Endpoint Agent\\policy.ea";
                    key = Globals.NebulaMachineId + Globals.AccountToken;
                }
                else if (input == "Exclusions")
                {
                    file = programDataPath + "\\Draberia Endpoint Agent\\exclusions.dat";
                    key = Globals.NebulaMachineId + Globals.AccountToken;
                }


                var eaSettings = string.Empty;
                if (File.Exists(file))
                {
                    using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        var br = new BinaryReader(fs);
                        eaSettings = br.ReadString();
                        fs.Close();
                    }
                }
                else
                {
                    return "Cannot find file " + file;
                }


                var r = new AESEncryption();
                var jsonData = r.Decrypt(eaSettings, common.GetEncryptionKey(key));
                var text = common.FormatJsonSettings(jsonData, input);

                return text;
            }
            catch (Exception ex)
            {
                Message.MessageBox(ex.Message, "Error loading file", Globals.MessageType.Error);
                return "Error loading file: " + ex.Message;
            }

        }

        private void CheckBoxWordWrap2_CheckedChanged(object sender, Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs e)
        {
            // The handler unsubscribes while changing word wrap and resubscribes at the end so it
            // cannot re-enter itself; the caret position is restored afterwards because rewrapping
            // moves the view.
            CheckBoxWordWrap2.CheckedChanged -= CheckBoxWordWrap2_CheckedChanged;
            var p = syntaxEditSettings.Position;
            if (CheckBoxWordWrap2.Checked) syntaxEditSettings.WordWrap = true;
            else syntaxEditSettings.WordWrap = false;
            syntaxEditSettings.MakeVisible(p, true);
            syntaxEditSettings.Focus();
            CheckBoxWordWrap2.CheckedChanged += CheckBoxWordWrap2_CheckedChanged;
        }

        private void FlatButtonTestConnections_Click(object sender, EventArgs e)
        {
            try
            {
                ThinButtonSearch.Visible = false;
                ThinButtonSaveAs.Visible = false;
                ThinButtonEmail.Visible = false;

                DataGridViewTestConnections.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(30, 100, 174);
                DataGridViewTestConnections.EnableHeadersVisualStyles = false;

                MoveIndicator((Control)sender);
                tabPagesMain.SetPage(tabPageConnectionTests);

                RunLogThread = false;
                RunStatusThread = false;

                DataGridViewTestConnections.Focus();
                CheckIfDebugging();

                _ = Globals.Analytics.TrackEvent("TestConnections", "Enter", Globals.LoginUser).Result;
            }
            catch (Exception ex)
            {
                log.Error("Error initializing Test Connections tab", ex);
            }
        }

        private void ThinButtonTestConnections_Click(object sender, EventArgs e)
        {
            ProcessTestConnections();
        }

        private void ProcessTestConnections()
        {
            try
            {
                _ = Globals.Analytics.TrackEvent("TestConnections", "Test", Globals.LoginUser).Result;

                ProgressBarTestConnections.Value = 0;

                errorCount = 0;
                confirmContinue = false;
                opCancelled = false;

                foreach (DataGridViewRow row in DataGridViewTestConnections.Rows)
                {
                    row.Cells["ConnectionTestStatus"].Value = "";
                }

                var countOfRows = DataGridViewTestConnections.Rows.Count;
                // Each row's share of the bar, rounded: 3 rows give 33 each and reach 99, and the
                // final assignment of 100 closes the gap. A grid with no rows divides by zero,
                // giving infinity, which the int conversion does not turn into a usable value.
                var progressPer = (int)Math.Round(100d / countOfRows);


                foreach (DataGridViewRow row in DataGridViewTestConnections.Rows)
                {
                    // After exactly three failures the user is asked once; declining stops the run
                    // and leaves the bar short of 100.
                    if (errorCount == 3 && !confirmContinue)
                    {
                        Message.MessageBox("3 connection tests have failed, do you still want to continue?", "Confirm", Globals.MessageType.YesNo);
                        if (Message.YesNoDialog)
                        {
                            confirmContinue = true;
                        }
                        else
                        {
                            opCancelled = true;
                            break;
                        }
                    }

                    DataGridViewTestConnections.CurrentCell = row.Cells[0];

                    row.Cells["Spinner"].Value = Properties.Resources.icons8_iphone_spinner_32;
                    DataGridViewTestConnections.Update();

                    TcpConnectionTest(row);

                    row.Cells["Spinner"].Value = Properties.Resources.spinner_empty;
                    // Rounding up can overshoot, e.g. 7 rows give 14 each and 98, so steps that
                    // would pass 100 are skipped.
                    if (ProgressBarTestConnections.Value + progressPer <= 100)
                    {
                        ProgressBarTestConnections.Value += progressPer;
                        labelPercent.Text = ProgressBarTestConnections.Value + "%";
                        labelPercent.Update();
                    }
                }

                if (!opCancelled)
                {
                    ProgressBarTestConnections.Value = 100;
                    labelPercent.Text = "100%";
                }
            }
            catch (Exception ex)
            {
                log.Error("Error testing connections", ex);
                Message.MessageBox(ex.Message, "Error testing connections", Globals.MessageType.Error);
            }
        }

        private void TcpConnectionTest(DataGridViewRow row)
        {
            // Create a TCP socket connection
            try
            {
                var seconds = 3;
                using (var client = new TcpClient())
                {
                    // Connects asynchronously so the wait can be bounded; the row is marked
                    // successful as soon as the handle signals, and a refused connection then
                    // fails in EndConnect, which overwrites the status through the general catch.
                    var asyncResult = client.BeginConnect(row.Cells["Service"].Value.ToString(), Convert.ToInt32(row.Cells["Port"].Value), null, null);

                    var wait = asyncResult.AsyncWaitHandle;
                    try
                    {
                        // On timeout the client is closed first so the pending connect is
                        // abandoned before the row is marked failed.
                        if (!asyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(seconds), false))
                        {
                            client.Close();
                            throw new TimeoutException();
                        }

                        row.Cells["ConnectionTestStatus"].Style.ForeColor = Globals.Green;
                        row.Cells["ConnectionTestStatus"].Value = "Successful";
                        client.EndConnect(asyncResult);
                    }
                    catch (TimeoutException ex)
                    {
                        errorCount++;
                        row.Cells["ConnectionTestStatus"].Style.ForeColor = Globals.Red;
                        row.Cells["ConnectionTestStatus"].Value = ex.Message + " (" + seconds + " seconds)";
                    }
                    catch (Exception ex)
                    {
                        errorCount++;
                        row.Cells["ConnectionTestStatus"].Style.ForeColor = Globals.Red;
                        row.Cells["ConnectionTestStatus"].Value = ex.Message;
                    }
                    finally
                    {
                        wait.Close();
                        client.Close();
                    }
                }

                DataGridViewTestConnections.Update();
            }
            catch (Exception ex)
            {
                row.Cells["ConnectionTestStatus"].Style.ForeColor = Globals.Red;
                row.Cells["ConnectionTestStatus"].Value = ex.Message;
            }
        }

        private void FlatButtonLog_Click(object sender, EventArgs e)
        {
            try
            {
                ThinButtonSearch.Visible = true;
                ThinButtonSaveAs.Visible = true;
                ThinButtonEmail.Visible = true;

                panelHeader.Update();

                MoveIndicator((Control)sender);
                tabPagesMain.SetPage(tabPageLog);
                tabPagesMain.Update();

                CheckIfDebugging();
                RefreshLogData(ComboBoxLogFile.Text);

                RunStatusThread = false;

                _ = Globals.Analytics.TrackEvent("AgentLog", "Enter", Globals.LoginUser).Result;
            }
            catch (Exception ex)
            {
                log.Error("Error initializing Agent Log", ex);
            }
        }

        private void ThinButtonLocate_Click(object sender, EventArgs e)
        {
            var name = ComboBoxLogFile.Text;
            var directory = "";

            // Names are matched case-insensitively; any other name leaves directory empty, so the
            // "does not exist" message is shown.
            if (name.ToLower() == "endpointagent.txt")
            {
                directory = Path.GetDirectoryName(AgentLog);
            }
            else if(name.ToLower() == "mbamservice.log")
            {
                directory = Path.GetDirectoryName(MbamLog);
            }
            else if (name.ToLower() == "mbae-default.log")
            {
                directory = Path.GetDirectoryName(MbaeLog);
            }



            if (Directory.Exists(directory))
            {
                var env = new System.Diagnostics.ProcessStartInfo { Arguments = directory, FileName = "explorer.exe" };
                System.Diagnostics.Process.Start(env);
            }
            else
            {
                Message.MessageBox($"{directory} Directory does not exist", "Error locating folder", Globals.MessageType.Error);
            }
        }

        private void ThinButtonRefresh_Click_1(object sender, EventArgs e)
        {
            RefreshLogData(ComboBoxLogFile.Text);
        }

        private string LogFilePath(string logFileName)
        {
            switch (logFileName.ToLower())
            {
                case "mbamservice.log": return MbamLog;
                case "mbae-default.log": return MbaeLog;
                default: return AgentLog;
            }
        }

        /// <summary>
        /// Shows the chosen log with LogWindow's filter, errors-only and JSON rules, caret on its
        /// last line, and remembers how far the file was read for the tail.
        /// </summary>
        private void RefreshLogData(string logFileName)
        {
            string file = LogFilePath(logFileName);
            try
            {
                if (!File.Exists(file))
                {
                    syntaxEditLog.Text = "Cannot find log file " + file;
                    return;
                }
                using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    lastMaxOffset = stream.Length;
                    syntaxEditLog.Text = LogWindow.FilterLog(stream, CheckBoxError.Checked, ComboBoxFilters.Text, CheckBoxFormatJson.Checked);
                }
                syntaxEditLog.MoveFileEnd();
                syntaxEditLog.MoveLineUp();
                syntaxEditLog.MoveLineBegin();
                syntaxEditLog.Update();
            }
            catch (Exception ex)
            {
                log.Error("Error reading log file " + file, ex);
                syntaxEditLog.Text = "Error reading log file: " + ex.Message;
            }
        }

        /// <summary>
        /// Appends what the shown log gained since it was last read; a log that shrank was
        /// rotated and is read again.
        /// </summary>
        private void GetLogTail(string fname)
        {
            if (fname != LogFilePath(ComboBoxLogFile.Text) || !File.Exists(fname)) return;
            try
            {
                using (var stream = new FileStream(fname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    if (stream.Length < lastMaxOffset)
                    {
                        RefreshLogData(ComboBoxLogFile.Text);
                        return;
                    }
                    if (stream.Length == lastMaxOffset) return;
                    stream.Seek(lastMaxOffset, SeekOrigin.Begin);
                    lastMaxOffset = stream.Length;
                    syntaxEditLog.Text += LogWindow.FilterLog(stream, CheckBoxError.Checked, ComboBoxFilters.Text, CheckBoxFormatJson.Checked);
                }
                syntaxEditLog.MoveFileEnd();
                syntaxEditLog.MoveLineUp();
                syntaxEditLog.MoveLineBegin();
                syntaxEditLog.Update();
            }
            catch (Exception ex)
            {
                log.Error("Error reading the tail of " + fname, ex);
            }
        }

        private void ComboBoxLogFile_SelectedValueChanged(object sender, EventArgs e)
        {
            RefreshLogData(ComboBoxLogFile.Text);
        }

        private void ComboBoxFilters_SelectedValueChanged(object sender, EventArgs e)
        {
            RefreshLogData(ComboBoxLogFile.Text);
        }

        private void CheckBoxFormatJson_CheckedChanged(object sender, Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs e)
        {
            RefreshLogData(ComboBoxLogFile.Text);
        }

        /// <summary>
        /// As in LogWindow: errors only shows every component, and unchecking brings back the
        /// filter that was chosen before.
        /// </summary>
        private void CheckBoxError_CheckedChanged(object sender, Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs e)
        {
            ComboBoxFilters.SelectedValueChanged -= ComboBoxFilters_SelectedValueChanged;
            if (CheckBoxError.Checked)
            {
                previousFilter = ComboBoxFilters.Text;
                ComboBoxFilters.Text = "All";
            }
            else
            {
                ComboBoxFilters.Text = previousFilter;
            }
            ComboBoxFilters.SelectedValueChanged += ComboBoxFilters_SelectedValueChanged;
            RefreshLogData(ComboBoxLogFile.Text);
        }

        private void CheckBoxWordWrap_CheckedChanged(object sender, Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs e)
        {
            Point position = syntaxEditLog.Position;
            syntaxEditLog.WordWrap = CheckBoxWordWrap.Checked;
            syntaxEditLog.MakeVisible(position, true);
            syntaxEditLog.Focus();
        }

        private void CheckBoxFollowTail_CheckedChanged(object sender, Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs e)
        {
            RunLogThread = CheckBoxFollowTail.Checked;
            if (RunLogThread)
            {
                LogDelegate = new WorkerThreadLogDelegate(WorkerThreadLog);
                LogDelegate.BeginInvoke(LogFilePath(ComboBoxLogFile.Text), null, null);
            }
        }

        private async void WorkerThreadLog(string fname)
        {
            log.Debug("Start agent log worker thread");

            // Runs until RunLogThread is cleared, refreshing the tail on the UI thread every 5
            // seconds; clearing the flag takes effect only after the current delay ends.
            while (RunLogThread)
            {
                Invoke(new GetLogTailDelegate(GetLogTail), fname);
                await PutTaskDelay();
            }

            log.Debug("Stop agent log worker thread");
        }

        private async Task PutTaskDelay()
        {
            await Task.Delay(5000);
        }

        private async Task PutTaskDelay1()
        {
            await Task.Delay(1000);
        }

        private async Task PutTaskDelay10()
        {
            await Task.Delay(10000);
        }

        private async Task PutTaskDelay60Mins()
        {
            await Task.Delay(60 * 60000); // 60 minutes
        }
    }
}
