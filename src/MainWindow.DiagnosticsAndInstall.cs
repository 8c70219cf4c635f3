/*
 * Drives the diagnostics and install/uninstall tabs of the main form. The FRST path works in four
 * steps: it downloads the tool, starts it hidden, and clicks its Scan button through window
 * messages. A background loop then checks, on the UI thread, until both output logs end with their
 * completion markers; after that the tool is killed, the logs are shown, and they are optionally
 * emailed or zipped onto a ticket. The two button captions serve as the run state, and
 * RunFrstThread is shared between the starter, the checking loop and KillFrst. Agent diagnostics
 * run EACmd, take the zip it just wrote and can send a copy holding only its text entries. Install
 * logs in to the cloud server before it fetches and runs the installer, and uninstall runs either
 * an msiexec command found in the registry or mbstcmd.exe.
 */
using Bunifu.Framework.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using log4net.Layout;
using System.Net.Http;
using RestSharp;
using Microsoft.Win32;
using System.Management;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Configuration.Install;

namespace ZalleVio
{
    /// <inheritdoc />
    /// <summary>
    /// This is the main GUI screen
    /// </summary>
    public partial class MainWindow : Form
    {
        // Delegates
        public delegate void WaitFrstCompleteDelegate();

        private void StartFrst()
        {
            // FileName is FrstExe, which DownloadFrst sets, so DownloadFrst has to run before this
            // method or the path it starts is not the one just checked or downloaded.
            ProcessStartInfo info = new ProcessStartInfo
            {
                WorkingDirectory = SparkWorkingDir,
                CreateNoWindow = true,
                UseShellExecute = true,
                FileName = FrstExe,
                WindowStyle = ProcessWindowStyle.Hidden
            };

            try
            {
                // WaitForInputIdle waits until FRST's message loop is idle, so its window exists
                // by the time StartFrstScan looks for it; disposing the Process object only
                // releases the handle and leaves FRST running.
                using (Process process = Process.Start(info))
                {
                    process.WaitForInputIdle();
                }
            }
            catch(Exception ex)
            {
                //File was not downloaded correctly and cannot be found
                if(ex.Message.Contains("system cannot find the file"))
                {
                    // Matching on the message text separates a missing executable from any other
                    // start failure. Both cases are logged and shown but not rethrown, so
                    // ProcessFrst goes on to StartFrstScan even when nothing was started.
                    log.Error("FRST was not downloaded correctly and cannot be found", ex);
                    // Show message
                    Message.MessageBox("FRST was not downloaded correctly and cannot be found.\r\n" + ex.Message, "Error", Globals.MessageType.Error);
                }
                else
                {
                    log.Error("Error starting FRST", ex);
                    // Show message
                    Message.MessageBox(ex.Message, "Error", Globals.MessageType.Error);
                }
                
            }
        }

        /// <summary>
        /// Looks up to ten times for FRST's main window and its ready text, sleeping 2 seconds
        /// after each miss, so the caller can be held for about 20 seconds. When both are found it
        /// sends one click to the Scan button and stops; if all ten tries miss it returns without a
        /// message, and the checking loop still runs afterwards.
        /// </summary>
        private void StartFrstScan()
        {
            try
            {
                bool scanClicked = false;
                // count runs from 1 to 10 with the condition count <= 10, which gives exactly ten
                // attempts.
                int count = 1;

                while (!scanClicked && count <= 10)
                {
                    // Find process window
                    string windowTitle = FindFrstWindow();
                    // The handles are reset on every attempt, so a value found on an earlier pass
                    // is never reused.
                    int hWnd = 0;
                    IntPtr child = IntPtr.Zero;
                    IntPtr hButton = IntPtr.Zero;

                    // Find the main window
                    hWnd = FindWindow(null, windowTitle);

                    // Look for tool is ready message
                    child = FindWindowEx((IntPtr)hWnd, IntPtr.Zero, null, "The tool is ready to use.");

                    // If we cannot find the window, wait 2 seconds and try again
                    if (hWnd == 0 || child == IntPtr.Zero)
                    {
                        // Wait 2 seconds for window to be found
                        Thread.Sleep(2000);
                    }
                    else
                    {
                        // Simulate clicking the Scan button
                        hButton = FindWindowEx((IntPtr)hWnd, IntPtr.Zero, "Button", "Scan");
                        // The click is sent only after the ready text was found, so FRST has
                        // finished starting before the button is pressed; the button is looked up
                        // by its class "Button" and caption "Scan".
                        SendMessage((int)hButton, BN_CLICKED, 0, IntPtr.Zero);
                        // Ends the loop after a single click; count is still increased below, but
                        // it no longer matters.
                        scanClicked = true;
                    }
                    count++;
                }
            }
            catch(Exception ex)
            {
                // Errors from the window lookups or the message are logged and shown but not
                // rethrown, so ProcessFrst still sets the flag and starts the worker.
                log.Error("Error starting the FRST scan", ex);
                Message.MessageBox(ex.Message, "Error starting FRST scan", Globals.MessageType.Error);
            }
        }

        /// <summary>
        /// Clears RunFrstThread first so the checking loop stops. It then kills every process named
        /// frst64 or frst32 in any letter case (ProcessName carries no .exe extension) and puts
        /// both button captions back, so the next click on either button starts a new run.
        /// </summary>
        private void KillFrst()
        {
            RunFrstThread = false;
            Process[] processes = Process.GetProcesses();

            // Loop through all processes
            foreach (Process proc in processes)
            {
                // Look for process
                if (proc.ProcessName.ToLower().Equals("frst64") || proc.ProcessName.ToLower().Equals("frst32"))
                {
                    // Kill does not wait for the process to exit; an exception here goes to the
                    // caller's catch.
                    proc.Kill();
                }
            }

            // Reset button text
            ThinButtonFrst.ButtonText = "Collect";
            // Both captions are reset whichever button started the run.
            ThinButtonFrstEmail.ButtonText = "Collect and Email";
        }

        /// <summary>
        /// Shows FRST.txt and Addition.txt in two LogWindow instances placed 100 pixels apart, so
        /// the second does not cover the first; SetFrst is applied to each before its file is
        /// opened.
        /// </summary>
        private void OpenFrstFiles()
        {
            try
            {
                LogWindow frstWindow = new LogWindow
                {
                    StartPosition = FormStartPosition.Manual,
                    Location = new Point(200, 200)
                };

                LogWindow additionWindow = new LogWindow
                {
                    StartPosition = FormStartPosition.Manual,
                    Location = new Point(300, 300)
                };

                frstWindow.SetFrst();
                additionWindow.SetFrst();

                // SparkWorkingDir is joined by plain string concatenation here and throughout, so
                // it must end with a path separator.
                frstWindow.OpenFile(SparkWorkingDir + "FRST.txt");
                additionWindow.OpenFile(SparkWorkingDir + "Addition.txt");
            }
            catch(Exception ex)
            {
                // Failures are only logged; WaitFrstComplete goes on to email and ticket handling
                // either way.
                log.Error("Cannot open the files generated by FRST",ex);
            }
        }

        // Process FRST request
        private void ProcessFrst(bool EmailFiles)
        {
            // The captions hold the state. A Collect click starts a run only while its button
            // reads "Collect", and an email click only while its button reads "Collect and Email";
            // any other click, such as on "Stop Scan", falls to the else branch and kills FRST.
            // For example, after a Collect click the caption becomes "Stop Scan", so a second
            // click on that button stops the run.
            try
            {
                // User clicked Collect, showing that the process is done when text is changed
                if (ThinButtonFrst.ButtonText == "Collect" && !EmailFiles)
                {
                    // Set button text
                    ThinButtonFrst.ButtonText = "Downloading...";
                    // Update repaints the caption at once, because the download that follows runs
                    // on the UI thread and the screen would otherwise keep the old text until it
                    // ends.
                    ThinButtonFrst.Update();

                    // Download
                    DownloadFrst();

                    // Set button text
                    ThinButtonFrst.ButtonText = "Stop Scan";
                    ThinButtonFrst.Update();
                    // StartFrst uses the FrstExe path that DownloadFrst has just set.
                    StartFrst();

                    // Trigger scan to simulate user clicking the scan button
                    StartFrstScan();
                    // The flag has to be true before the worker starts, because its loop checks it
                    // on entry and would exit at once.
                    RunFrstThread = true;

                    // Start worker thread to check if files exist or wait for user to close
                    FrstDelegate = new WaitFrstCompleteDelegate(WorkerThreadFrst);
                    // BeginInvoke on the delegate runs WorkerThreadFrst on a thread-pool thread,
                    // so this handler returns while the checking goes on.
                    FrstDelegate.BeginInvoke(null, null);
                }

                // User clicked Collect and Email
                else if (ThinButtonFrstEmail.ButtonText == "Collect and Email" & EmailFiles)
                {
                    // Show email form
                    EmailFrst = true;
                    // The dialog is modal, and its fields are read only after it closes.
                    EmailWindow email = new EmailWindow();
                    email.ShowDialog();

                    // Get value from email form
                    EmailTo = email.emailTo;
                    EmailCc = email.emailCc;
                    // The true set above is overwritten here with the dialog's choice. EmailFrst,
                    // TicketFrst and TicketId are read later by WaitFrstComplete when the scan
                    // ends, not here.
                    EmailFrst = email.EmailSelected;
                    TicketFrst = email.TicketSelected;
                    TicketId = email.ticketId;

                    // User did not want to send the file through email, just quit
                    if (email.cancelled)
                    {
                        // Cancelling returns before any download, so the caption stays "Collect
                        // and Email" and nothing is started.
                        return;
                    }

                    // Set button text
                    ThinButtonFrstEmail.ButtonText = "Downloading...";
                    // Repainted at once for the same reason as in the Collect branch, since the
                    // download blocks the UI thread.
                    ThinButtonFrstEmail.Update();

                    // Download
                    DownloadFrst();

                    // Set button text
                    ThinButtonFrstEmail.ButtonText = "Stop Scan";
                    ThinButtonFrstEmail.Update();
                    // Same order as in the Collect branch: the download sets FrstExe, then FRST is
                    // started.
                    StartFrst();

                    // Trigger scan to simulate user clicking the scan button
                    StartFrstScan();
                    RunFrstThread = true;

                    // Start worker thread to check if files exist or wait for user to close
                    FrstDelegate = new WaitFrstCompleteDelegate(WorkerThreadFrst);
                    // This is the same worker as in the Collect branch; the email and ticket
                    // choices stored above are acted on when it sees the scan complete.
                    FrstDelegate.BeginInvoke(null, null);
                }
                else
                {
                    // Stop checking for the text files
                    RunFrstThread = false;
                    // KillFrst also clears the flag and resets both captions.
                    KillFrst();
                }
            }
            catch (Exception ex)
            {
                log.Error("Error working on generating FRST logs",ex);
                // DownloadFrst has no handler of its own, so its errors are reported here, as are
                // any others thrown while setting up the run.
                Message.MessageBox(ex.Message, "Error working on generating FRST logs", Globals.MessageType.Error);
            }
        }

        // Worker thread to check if FRST is completed
        private async void WorkerThreadFrst()
        {
            // Each pass runs WaitFrstComplete on the UI thread through Invoke, which waits until
            // it returns, then awaits PutTaskDelay10 before testing the flag again. The loop ends
            // once WaitFrstComplete or KillFrst clears RunFrstThread.
            log.Debug("Start FRST status worker thread");

            while (RunFrstThread)
            {
                // Wait the log file to be created, or wait for user to close FRST
                this.Invoke(new WaitFrstCompleteDelegate(WaitFrstComplete));
                // The flag is read again after the delay, so a stop that happens during the wait
                // ends the loop without another check.
                await PutTaskDelay10();
            }

            log.Debug("Stop FRST status worker thread");
        }

        // Wait for FRST to be completed
        private void WaitFrstComplete()
        {
            // Runs on the UI thread once per pass of the worker loop. It returns early until both
            // files exist and each one ends with its end marker, so a log that is only partly
            // written just waits for the next pass. A new FormMessages is created on every pass.
            FormMessages messages = new FormMessages();
            try
            {
                log.Debug("Checking if FRST job completed");
                // Are our files already created?
                if (File.Exists(SparkWorkingDir + "FRST.txt") && File.Exists(SparkWorkingDir + "Addition.txt"))
                {
                    // Create a list to hold lines in the log
                    List<string> lines = new List<string>();

                    // FileStream to read the file
                    FileStream stream = new FileStream(SparkWorkingDir + "FRST.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    // FRST.txt is opened with FileShare.ReadWrite, so it can be read while FRST
                    // still holds it open for writing.
                    StreamReader reader = new StreamReader(stream);

                    // Load to list
                    while (!reader.EndOfStream)
                    {
                        string line = reader.ReadLine();
                        lines.Add(line);
                    }

                    reader.Close();
                    stream.Close();

                    // count is the number of lines read; the completion test below looks only at
                    // the last one.
                    int count = lines.Count;

                    // Check if FRST completed..our last line should be the end of FRST.txt marker
                    if (lines[count - 1].Contains("End of FRST.txt"))
                    {
                        // Debug
                        log.Debug("FRST.txt completed");
                    }
                    else
                    {
                        // Not done..will check again later
                        return;
                    }

                    // Create a list to hold Addition.txt lines in the log
                    List<string> lines2 = new List<string>();

                    // FileStream to read the file
                    FileStream stream2 = new FileStream(SparkWorkingDir + "Addition.txt", FileMode.Open, FileAccess.Read, FileShare.Read);
                    // Addition.txt is opened with FileShare.Read only. If FRST still has it open
                    // for writing, this open throws an IOException that the catch logs as "being
                    // written", and the next pass tries again.
                    StreamReader reader2 = new StreamReader(stream2);

                    // Load to list
                    while (!reader2.EndOfStream)
                    {
                        string line2 = reader2.ReadLine();
                        lines2.Add(line2);
                    }

                    reader2.Close();
                    stream2.Close();

                    // Addition.txt follows the same rule as FRST.txt: only its last line is
                    // checked for the marker.
                    int count2 = lines2.Count;

                    // Check if FRST completed..our last line should be the end of Addition.txt marker
                    if (lines2[count2 - 1].Contains("End of Addition.txt"))
                    {
                        // Completed..stop our worker thread
                        RunFrstThread = false;
                        // The flag is cleared here, so the worker loop stops after this pass and
                        // everything below runs once per scan.
                        log.Debug("Addition.txt completed");
                    }
                    else
                    {
                        // Not done..will check again later
                        return;
                    }

                    // Move on
                    KillFrst();
                    // FRST is killed before its logs are opened and sent; KillFrst also puts both
                    // captions back.
                    OpenFrstFiles();

                    // Files
                    List<string> Files = new List<string>
                    {
                        SparkWorkingDir + "FRST.txt",
                        SparkWorkingDir + "Addition.txt"
                    };

                    // EmailSuccess becomes true whenever SendEmail returns. If SendEmail throws,
                    // the catch hides the message and logs the error, and no success box is shown.
                    bool EmailSuccess = false;
                    // Check if need to send by email
                    if (EmailFrst)
                    {
                        messages.Message("Please wait..", "Sending the attachment via email.",false);

                        // Send email
                        string subject = "Farbar Recovery Scan Tool files from " + Globals.MachineName;
                        // Both text logs are attached as separate files, and EmailFrst is then
                        // reset so the choice applies to this run only.
                        SendEmail(EmailTo, EmailCc, "", subject, Files, "Frst");
                        EmailSuccess = true;
                        EmailFrst = false;
                    }

                    bool TicketSuccess = false;
                    // Check if need to attach to a ticket
                    if (TicketFrst)
                    {
                        messages.Message("Please wait..", "Attaching to ticket " + TicketId + " in the Draberia support system.", false);

                        // Filename & path
                        string filename = "FRST.zip";
                        // ZipFiles writes FRST.zip into the working folder, and AttachTicket
                        // receives both the bare file name and this full path.
                        string file = SparkWorkingDir + "\\" + filename;
                        ZipFiles(Files, SparkWorkingDir, filename);

                        // TicketSuccess takes AttachTicket's return value, so a false result
                        // leaves only the email outcome for the message below.
                        TicketSuccess = AttachTicket(TicketId, filename, file, "Frst");
                        TicketFrst = false;
                    }

                    // Success message
                    string FinalMessage = "";
                    // For example, if email and ticket are both chosen and AttachTicket returns
                    // false, the user sees "Email sent successfully."; if neither is chosen, no
                    // success box is shown.
                    if (EmailSuccess & TicketSuccess)
                    {
                        // Both area selected and successful
                        FinalMessage = "Email sent, and ticket updated successfully.";
                        Message.MessageBox(FinalMessage, "Success", Globals.MessageType.Success);
                    }
                    else if (EmailSuccess)
                    {
                        // Email only
                        FinalMessage = "Email sent successfully.";
                        Message.MessageBox(FinalMessage, "Success", Globals.MessageType.Success);
                    }
                    else if (TicketSuccess)
                    {
                        // Ticket only
                        FinalMessage = "Ticket updated successfuly.";
                        Message.MessageBox(FinalMessage, "Success", Globals.MessageType.Success);
                    }

                    // Hide message
                    messages.Hide();
                }
            }            
            catch (Exception ex)
            {
                // Hide messages
                messages.Hide();

                // A sharing violation is recognised by its message text. This is the usual case
                // while FRST is still writing Addition.txt, and since RunFrstThread has not been
                // cleared on that path, the checking continues.
                if(ex.Message.ToLower().Contains("the process cannot access") && ex.Message.ToLower().Contains("used by another process"))
                {
                    // File could not be accessed by another process because still running
                    log.Error("File is being written by FRST...", ex);
                }
                else
                {
                    // Any other error is only logged. Whether the checking continues depends on
                    // whether the flag had already been cleared before the error.
                    log.Error("Error in checking if FRST completed", ex);
                }
            }
        }

        // Display diagnostics screen
        private void FlatButtonDiagnostics_Click(object sender, EventArgs e)
        {
            // Switches to the diagnostics tab and hides the toolbar buttons that do not apply
            // there. It also clears the log and status thread flags so those loops stop.
            try
            {
                this.ThinButtonSearch.Visible = false;
                this.ThinButtonSaveAs.Visible = false;
                this.ThinButtonEmail.Visible = false;
                MoveIndicator((Control)sender);
                this.tabPagesMain.SetPage(this.tabPageDiagnostics);

                RunLogThread = false;
                // Both loops test these flags, so they stop on their next check rather than at
                // once.
                RunStatusThread = false;

                // Check if in debug mode
                CheckIfDebugging();

                //Analytics
                _ = Globals.Analytics.TrackEvent("Diagnostics", "Enter", Globals.LoginUser).Result;
            }
            catch (Exception ex)
            {
                // TrackEvent is awaited synchronously through .Result; a failure there or in the
                // setup above is only logged, and the tab switch has already taken place.
                log.Error("Error initializing Diagnostics tab", ex);
            }
        }

        /// <summary>
        /// Debug logging is on when the agent's log4net.config sets the root level to DEBUG; it has
        /// been on since that file was last written.
        /// </summary>
        private void CheckIfDebugging()
        {
            // Stays false when the file is missing, cannot be read or has no root level, so the
            // checkboxes then show debugging as off.
            bool debugging = false;
            try
            {
                if (File.Exists(Log4Net))
                {
                    var config = System.Xml.Linq.XDocument.Load(Log4Net);
                    // Reads the value attribute of the level child under the first root element.
                    // For example, <root><level value="Debug"/></root> gives true and value="INFO"
                    // gives false.
                    var level = config.Descendants("root").FirstOrDefault()?.Element("level")?.Attribute("value");
                    debugging = level != null && level.Value.Equals("DEBUG", StringComparison.OrdinalIgnoreCase);
                }
            }
            catch (Exception ex)
            {
                log.Error("Error reading " + Log4Net, ex);
            }

            // The handlers are detached while the boxes are set. SetDebugging calls back into this
            // method, so if setting Checked raised CheckedChanged, the agent command would run
            // again and the two methods would recurse.
            CheckBoxDebug.CheckedChanged -= CheckBoxDebug_CheckedChanged;
            CheckBoxDebug2.CheckedChanged -= CheckBoxDebug2_CheckedChanged;
            CheckBoxDebug.Checked = debugging;
            // Both boxes always show the same state.
            CheckBoxDebug2.Checked = debugging;
            CheckBoxDebug.CheckedChanged += CheckBoxDebug_CheckedChanged;
            CheckBoxDebug2.CheckedChanged += CheckBoxDebug2_CheckedChanged;

            // The "since" text is shown only while debugging is on.
            TextBoxDebuggingSince.Visible = debugging;
            if (debugging)
            {
                // The config file's last write time is taken as the moment debugging started.
                Globals.DebuggingStart = File.GetLastWriteTime(Log4Net);
                // The tick handler is called once here so the text is filled in at once, instead
                // of after the timer's first interval.
                TimerDebugging_Tick(timerDebugging, EventArgs.Empty);
                timerDebugging.Start();
            }
            else
            {
                // Stopping the timer keeps the hidden text from being updated.
                timerDebugging.Stop();
            }
        }

        private void CheckBoxDebug_CheckedChanged(object sender, Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs e)
        {
            // Each box passes its own new state on to SetDebugging.
            SetDebugging(CheckBoxDebug.Checked);
        }

        private void CheckBoxDebug2_CheckedChanged(object sender, Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs e)
        {
            SetDebugging(CheckBoxDebug2.Checked);
        }

        private void SetDebugging(bool debug)
        {
            try
            {
                // Passes --loglevel=debug or --loglevel=info to EACmd through common.RunCommand.
                common.RunCommand(EACmd, debug ? "--loglevel=debug" : "--loglevel=info");
            }
            catch (Exception ex)
            {
                log.Error("Error changing the agent's log level", ex);
                Message.MessageBox(ex.Message, "Error", Globals.MessageType.Error);
            }
            // The config is read again whether or not the command worked, so the boxes show the
            // level the file actually holds. For example, a failed switch from INFO to debug
            // leaves both boxes unchecked.
            CheckIfDebugging();
        }

        private void ThinButtonFrst_Click(object sender, EventArgs e)
        {
            // false selects the Collect branch of ProcessFrst, and true the email branch.
            ProcessFrst(false);
        }

        private void ThinButtonFrstEmail_Click(object sender, EventArgs e)
        {
            ProcessFrst(true);
        }

        // Download FRST for the system's bitness, unless it is already there
        private void DownloadFrst()
        {
            // FRST64.exe is chosen on 64-bit Windows and FRST32.exe otherwise, which matches the
            // process names that KillFrst and FindFrstWindow look for.
            string filename = Environment.Is64BitOperatingSystem ? "FRST64.exe" : "FRST32.exe";
            // FrstExe is set before the existence check, so StartFrst gets the path whether or not
            // a download happens.
            FrstExe = SparkWorkingDir + filename;
            if (File.Exists(FrstExe))
            {
                // An existing file with that name is reused as it is.
                log.Info(filename + " file exists, skipping download");
                return;
            }

            log.Info("Starting to download " + filename + " from " + Globals.FrstUrl);
            using (WebClient wc = new WebClient())
            {
                // The URL is FrstUrl with the file name added, so FrstUrl must end with a slash;
                // for example, a base ending in "/tools/" gives ".../tools/FRST64.exe". There is
                // no try here, so errors go to ProcessFrst.
                wc.DownloadFile(Globals.FrstUrl + filename, FrstExe);
            }
        }

        // Title of the running FRST's main window
        private string FindFrstWindow()
        {
            // Returns the main window title of the first process named frst64 or frst32; that
            // title is empty until the process has a main window.
            foreach (Process proc in Process.GetProcesses())
            {
                if (proc.ProcessName.ToLower().Equals("frst64") || proc.ProcessName.ToLower().Equals("frst32"))
                {
                    return proc.MainWindowTitle;
                }
            }
            // With no FRST process running, the empty string is what StartFrstScan passes to
            // FindWindow.
            return "";
        }

        private void ThinButtonCollect_Click(object sender, EventArgs e)
        {
            // CollectDiagnostics returns null after showing its own error, so Explorer is opened
            // only when a zip was produced.
            string zip = CollectDiagnostics();
            if (zip != null)
            {
                // Explorer opens the working folder, where the agent wrote the zip.
                System.Diagnostics.Process.Start(new ProcessStartInfo { Arguments = SparkWorkingDir, FileName = "explorer.exe" });
            }
        }

        /// <summary>
        /// Collects the agent's diagnostics, then mails and/or attaches to a ticket a copy of the
        /// zip without its executable and binary entries.
        /// </summary>
        private void ThinButtonCollectAndEmail_Click(object sender, EventArgs e)
        {
            // Created before the try so that both the success path and the catch can hide it.
            FormMessages loadingMsg = new FormMessages();
            try
            {
                string zip = CollectDiagnostics();
                // A null result has already been reported to the user by CollectDiagnostics.
                if (zip == null) return;

                // For example, "diag.zip" gives the copy "diag_text.zip" in the working folder;
                // the original zip is left unchanged.
                string copyName = Path.GetFileNameWithoutExtension(zip) + "_text.zip";
                string copy = SparkWorkingDir + copyName;
                // ZipArchiveMode.Create makes a new file, and this fails if a copy with that name
                // is already there.
                using (ZipArchive source = ZipFile.OpenRead(zip))
                using (ZipArchive target = ZipFile.Open(copy, ZipArchiveMode.Create))
                {
                    foreach (ZipArchiveEntry entry in source.Entries)
                    {
                        // Each entry is read fully into memory first, because the zero-byte test
                        // needs the whole content before deciding whether to copy it.
                        var bytes = new MemoryStream();
                        using (Stream stream = entry.Open()) stream.CopyTo(bytes);
                        // Folder entries (names ending in '/') and any entry containing a zero
                        // byte are dropped. A plain log file is copied, while an .exe or .dll,
                        // whose headers contain zero bytes, is not; UTF-16 text also contains zero
                        // bytes and is dropped as well.
                        if (entry.FullName.EndsWith("/") || bytes.ToArray().Contains((byte)0)) continue;
                        // Kept entries are written under their full original paths with the
                        // buffered bytes.
                        using (Stream stream = target.CreateEntry(entry.FullName).Open()) bytes.WriteTo(stream);
                    }
                }

                EmailWindow email = new EmailWindow();
                // The dialog's cancelled flag is not read here; EmailSelected and TicketSelected
                // alone decide what is sent.
                email.ShowDialog();
                EmailTo = email.emailTo;
                EmailCc = email.emailCc;

                if (email.EmailSelected)
                {
                    loadingMsg.Message("Please wait..", "Sending the attachment via email.", false);
                    // Only the filtered copy is sent, never the original zip.
                    SendEmail(email.emailTo, email.emailCc, "", "Endpoint Agent diagnostics from " + Globals.MachineName, new List<string> { copy }, "Diag");
                }
                if (email.TicketSelected)
                {
                    loadingMsg.Message("Please wait..", "Attaching to ticket " + email.ticketId + " in the Draberia support system.", false);
                    // AttachTicket gets the bare file name and the full path. Only a ticket attach
                    // shows a success box; the email path shows none.
                    if (AttachTicket(email.ticketId, copyName, copy, "Diag"))
                    {
                        Message.MessageBox("File successfully attached to the Draberia support ticket.", "Success", Globals.MessageType.Success);
                    }
                }
                // Hidden here on success and in the catch on failure.
                loadingMsg.Hide();
            }
            catch (Exception ex)
            {
                // The message is hidden before the error box appears.
                loadingMsg.Hide();
                log.Error("Error sending the diagnostics", ex);
                Message.MessageBox(ex.Message, "Error sending the diagnostics", Globals.MessageType.Error);
            }
        }

        /// <summary>
        /// Runs the agent's diagnostics (EACmd -d) in the working folder; returns the zip it wrote,
        /// or null after telling the user why there is none.
        /// </summary>
        private string CollectDiagnostics()
        {
            try
            {
                // Taking the start time one second early lets a zip written up to a second before
                // this call still count, while older zips from earlier runs are ignored.
                DateTime started = DateTime.Now.AddSeconds(-1);
                // With UseShellExecute false, EACmd is started directly as an executable with no
                // window, and -d asks it for diagnostics.
                ProcessStartInfo info = new ProcessStartInfo(EACmd, "-d")
                {
                    WorkingDirectory = SparkWorkingDir,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                using (Process process = Process.Start(info))
                {
                    // WaitForExit has no timeout, so the UI thread waits until the agent finishes.
                    process.WaitForExit();
                }
                // The exit code is not checked; success means a new zip is present. If a zip from
                // an earlier run is also there, only the new one passes the time filter, and among
                // several new ones the last written wins.
                FileInfo zip = new DirectoryInfo(SparkWorkingDir).GetFiles("*.zip").Where(f => f.LastWriteTime >= started).OrderByDescending(f => f.LastWriteTime).FirstOrDefault();
                if (zip != null) return zip.FullName;
                // Reached when the agent exited without writing any zip since the start time.
                Message.MessageBox("The agent wrote no diagnostics.", "Error", Globals.MessageType.Error);
            }
            catch (Exception ex)
            {
                log.Error("Error collecting diagnostics", ex);
                Message.MessageBox(ex.Message, "Error collecting diagnostics", Globals.MessageType.Error);
            }
            return null;
        }

        // Display install / Uninstall screen
        private void FlatButtonInstall_Click(object sender, EventArgs e)
        {
            // Does the same as the diagnostics tab handler, but shows the install page.
            try
            {
                this.ThinButtonSearch.Visible = false;
                this.ThinButtonSaveAs.Visible = false;
                this.ThinButtonEmail.Visible = false;
                MoveIndicator((Control)sender);
                this.tabPagesMain.SetPage(this.tabPageInstall);

                // Clearing these flags stops the log and status loops, as on the diagnostics tab.
                RunLogThread = false;
                RunStatusThread = false;

                // Check if in debug mode
                CheckIfDebugging();

                //Analytics
                _ = Globals.Analytics.TrackEvent("Install-Uninstall", "Enter", Globals.LoginUser).Result;
            }
            catch(Exception ex)
            {
                // Errors are only logged; the tab may already be shown.
                log.Error("Error initializing Install / Uninstall tab", ex);
            }
        }

        // Install
        private void ThinButtonInstall_Click(object sender, EventArgs e)
        {
            // Refuses to continue if the agent is already registered. Otherwise it collects
            // credentials, logs in, optionally completes a one-time-code step, and stores the auth
            // token before it downloads and runs the installer. Any failure along the way is
            // reported as a login error and clears Globals.Token.
            try
            {
                //Analytics
                _ = Globals.Analytics.TrackEvent("Install-Uninstall", "Install", Globals.LoginUser).Result;

                // Check if app installed
                if (CheckIfInstalled())
                {
                    // Nothing is downloaded or started when an installed entry is found.
                    Message.MessageBox("Draberia Endpoint Agent is already installed", "Already installed", Globals.MessageType.Warning);
                    return;
                }
                else
                {
                    var request_string = string.Empty;

                    // Get email and password from entry form
                    LoginWindow lw = new LoginWindow();
                    // Modal; Email, Password and cancelled are read after it closes.
                    lw.ShowDialog();
                    EmailAddress = lw.Email;
                    Password = lw.Password;

                    // Authenticate with Cloud
                    if (!lw.cancelled)
                    {
                        // JsonConvert builds the body, so any quotes or backslashes in the email
                        // or password are escaped.
                        request_string = JsonConvert.SerializeObject(new { Email = EmailAddress, Password = Password });

                        // First authenticate and get the token; the credentials go in the body, not the URL
                        string URL = Globals.CloudServer + "/api/v1/auth/login";
                        RestClientInterface request = new RestClientInterface(URL, HttpVerb.POST, request_string);
                        // The login request is sent without a token; a token object in the
                        // response means the one-time-code step follows.
                        string response_string = request.MakeRequest();

                        // Deserializg JSON
                        dynamic response_json = JsonConvert.DeserializeObject(response_string);

                        // Are you using 2FA?
                        if (response_json.token != null)
                        {
                            // 2FA detected, prompt user for auth code
                            string TempToken = response_json.token.token.ToString();

                            // This inner try reports 2FA failures under its own title and returns,
                            // so the outer catch does not also run for them.
                            try
                            {
                                // Grab the auth code from user
                                string authcode = "";
                                FormPrompt prompt = new FormPrompt
                                {
                                    StartPosition = FormStartPosition.CenterParent,
                                };
                                prompt.SetEmail(EmailAddress);
                                // Any result other than OK returns before a token is stored, so
                                // nothing is downloaded.
                                DialogResult dlgResult = prompt.ShowDialog();
                                if (dlgResult == DialogResult.OK)
                                {
                                    // Authorize will be used
                                    authcode = prompt.AuthCode;

                                    // Validate Auth Code
                                    string URLVerify = Globals.CloudServer + "/api/v1/auth/otp/verify";
                                    // The code is put into the JSON body by concatenation. The
                                    // verify response then replaces response_json, so the token
                                    // below is read from tokens.auth_token.token in either the
                                    // login response or the verify response.
                                    RestClientInterface request2 = new RestClientInterface(URLVerify, HttpVerb.POST, "{\"otp\": \"" + authcode + "\"}");

                                    // The 2FA token is used to submit the auth code
                                    string response_string_verify = request2.MakeRequest(TempToken);

                                    // Deserializg JSON
                                    response_json = JsonConvert.DeserializeObject(response_string_verify);

                                    // 2FA detected
                                    Globals.TwoFactorAuthAccount = true;
                                }
                                else
                                {
                                    // Closing the prompt ends the install with no message.
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Shows the 2FA error and ends the install; the outer catch does
                                // not run, so Globals.Token is not cleared here.
                                Message.MessageBox(ex.Message, "2FA Login Error", Globals.MessageType.Error);
                                return;
                            }
                        }
                        else
                        {
                            // 2FA not used
                            Globals.TwoFactorAuthAccount = false;
                        }

                        // Set cloud values to globals
                        Globals.Token = response_json.tokens.auth_token.token.ToString();

                        // Download the installer from the Draberia Cloud EDR server
                        DownloadInstallerMsi();

                        // Execute
                        StartMsiInstaller();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors land here from CheckIfInstalled, the requests, DownloadInstallerMsi and
                // StartMsiInstaller, and also when a response lacks the expected fields and the
                // dynamic access throws. The stored token is cleared in every such case.
                log.Error("Error logging in: " + ex.Message);
                Message.MessageBox("Error logging in: " + ex.Message, "Login Error", Globals.MessageType.Error);
                Globals.Token = String.Empty;
            }
        }

        // Uninstall using standard MSI
        private void ThinButtonStandardUninstall_Click(object sender, EventArgs e)
        {
            // Confirm
            this.Message.MessageBox("This will uninstall the Draberia Endpoint Agent. Are you sure?", "Confirm uninstall", Globals.MessageType.YesNo);
            // MessageBox with YesNo leaves the answer in Message.YesNoDialog, which is read right
            // after.
            if (!Message.YesNoDialog)
            {
                return;
            }

            // Get the uninstall command
            string UninstallCommand = FindUninstallCommand();
            // "Not Found" is what FindUninstallCommand returns when there is no match, when the
            // command is not msiexec, or on any error.
            if(UninstallCommand == "Not Found")
            {
                Message.MessageBox("Cannot find the MSI uninstall command in the Registry.", "Not Found", Globals.MessageType.Error);
            }
            else
            {
                // Uninstall
                RunMsiUninstall(UninstallCommand);
                // Cleared as soon as the uninstall has been launched; nothing waits for it to
                // finish.
                Globals.CredentialsFound = false;
            }

        }

        // Uninstall using the Draberia Support Tool Command Line
        private void ThinButtonUninstall_Click(object sender, EventArgs e)
        {
            //Analytics
            _ = Globals.Analytics.TrackEvent("Install-Uninstall", "Uninstall", Globals.LoginUser).Result;

            // Confirm
            this.Message.MessageBox("This will uninstall and remove traces of the Draberia Endpoint Agent. Are you sure?", "Confirm uninstall", Globals.MessageType.YesNo);
            // A No answer ends the handler before anything is downloaded.
            if (!Message.YesNoDialog)
            {
                return;
            }

            // Ask if client ok to reboot or not
            this.Message.MessageBox("Can the computer be rebooted if necessary?", "OK to Reboot?", Globals.MessageType.YesNoCancel);
            // Cancel sets CancelAction and ends the handler. Yes or No sets OkReboot, which
            // StartMbstcmd turns into leaving out or adding /noreboot.
            if (Message.CancelAction)
            {
                return;
            }
            else if(Message.YesNoDialog)
            {
                OkReboot = true;
            }
            else
            {
                OkReboot = false;
            }

            // Download
            DownloadMbstcmd();

            // Run
            StartMbstcmd();
            // DownloadMbstcmd handles its own errors, so StartMbstcmd runs even after a failed
            // download and then reports the missing file itself; CredentialsFound is cleared in
            // either case.
            Globals.CredentialsFound = false;
        }

        // Download mbstcmd.exe
        private void DownloadMbstcmd()
        {
            try
            {
                string filename = String.Empty;
                // Unlike the FRST URL, MbstcmdUrl is the full file URL and is used as it is.
                string URL = Globals.MbstcmdUrl;

                // Set EXE name
                filename = "mbstcmd.exe";

                // Set EXE global
                MbstcmdExe = SparkWorkingDir + filename;

                // Do we already have the exe downloaded..if so we do not need to download
                if (File.Exists(MbstcmdExe))
                {
                    // An existing mbstcmd.exe is reused without downloading again.
                    log.Info("mbstcmd.exe file exists, skipping download");
                    log.Info(MbstcmdExe);
                    return;
                }

                log.Info("Starting to download mbstcmd.exe from:");
                log.Info(URL);

                // Send HTTPS request to download
                WebClient wc = new WebClient();

                // Download .exe
                // Save to same folder where GUI executed from
                log.Info("File is being saved to:");
                log.Info(MbstcmdExe);
                // The file is saved as MbstcmdExe, the path that StartMbstcmd starts.
                wc.DownloadFile(URL, MbstcmdExe);

                // Log debug
                log.Info("Successfully downloaded " + filename);
            }
            catch (Exception ex)
            {
                // The error is not rethrown, so the caller goes on to StartMbstcmd.
                log.Error("Error downloading mbstcmd.exe", ex);
                // Show message
                Message.MessageBox(ex.Message, "Error downloading Draberia Support Tool Command Line", Globals.MessageType.Error);
            }
        }

        // Execute the Draberia Support Tool Command Line
        private void StartMbstcmd()
        {
            // For example, OkReboot true gives "/y /cleanup" and OkReboot false gives "/y /cleanup
            // /noreboot".
            string NoReboot = " /noreboot";
            ProcessStartInfo info = new ProcessStartInfo
            {
                WorkingDirectory = SparkWorkingDir,
                CreateNoWindow = true,
                UseShellExecute = true,
                FileName = MbstcmdExe,
                WindowStyle = ProcessWindowStyle.Hidden,
                Arguments = "/y /cleanup" + (OkReboot?String.Empty:NoReboot)
            };

            try
            {
                // The empty using only releases the Process handle; mbstcmd keeps running, and
                // this method does not wait for it.
                using (Process process = Process.Start(info))
                {
                }
                // The "started" message is shown once the launch succeeds; the outcome of the
                // cleanup is not tracked.
                log.Info("The uninstall process using the Draberia Support Tool Command Line(mbstcmd.exe) has started");
                // Show message
                Message.MessageBox("The uninstall process using the Draberia Support Tool Command Line (mbstcmd.exe) has started", "Uninstall Started", Globals.MessageType.Information);
            }
            catch (Exception ex)
            {
                //File was not downloaded correctly and cannot be found
                if (ex.Message.Contains("system cannot find the file"))
                {
                    // As in StartFrst, the message text separates a missing file from other start
                    // errors.
                    log.Error("MBstcmd.exe was not downloaded correctly and cannot be found", ex);
                    // Show message
                    Message.MessageBox("MBstcmd.exe was not downloaded correctly and cannot be found.\r\n" + ex.Message, "Error", Globals.MessageType.Error);
                }
                else
                {
                    log.Error("Error starting MBstcmd", ex);
                    // Show message
                    Message.MessageBox(ex.Message, "Error", Globals.MessageType.Error);
                }

            }
        }

        // Execute the standard Draberia MSI uninstall
        private void RunMsiUninstall(string input)
        {
            // For example, an UninstallString of "MsiExec.exe /X{product code}" gives "/c start
            // MsiExec.exe /X{product code} /passive /promptrestart". start runs it detached so cmd
            // exits right away; /passive shows only progress, and /promptrestart asks before any
            // restart.
            ProcessStartInfo info = new ProcessStartInfo
            {
                WorkingDirectory = SparkWorkingDir,
                CreateNoWindow = true,
                UseShellExecute = true,
                FileName = "cmd.exe",
                WindowStyle = ProcessWindowStyle.Hidden,
                Arguments = "/c start " + input + " /passive /promptrestart"
            };

            try
            {
                // Silent execution
                using (Process process = Process.Start(info))
                {
                }

                // Only the launch is confirmed; the result of the uninstall is not checked.
                log.Info("The uninstall process using the standard MSI has started");
            }
            catch (Exception ex)
            {
                // A failed launch is shown to the user, but the caller still clears
                // CredentialsFound.
                log.Error("Error starting MSI uninstall", ex);
                // Show message
                Message.MessageBox(ex.Message, "Error", Globals.MessageType.Error);
            }
        }

        /// <summary>
        /// Looks through the machine-wide Uninstall key for a subkey whose DisplayName exactly
        /// equals the agent's product name, with case counted. There is no try here, so registry
        /// errors reach ThinButtonInstall_Click's catch.
        /// </summary>
        private bool CheckIfInstalled()
        {
            // In a 32-bit process on 64-bit Windows, this path under LocalMachine reads the
            // WOW6432Node view.
            string uninstall = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";

            // Search the registry for an existing installation
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(uninstall))
            {
                // Subkeys without a DisplayName are skipped by the null check below.
                foreach (string skName in key.GetSubKeyNames())
                {
                    using (RegistryKey subKey = key.OpenSubKey(skName))
                    {
                        // Get name
                        object name = subKey.GetValue("DisplayName");

                        // Did we find a value, and is it the right one
                        if (name != null && name.ToString().Equals("Draberia Endpoint Agent"))
                            return true;
                    }
                }
            }
            // Reached only when no subkey matches.
            return false;
        }

        /// <summary>
        /// Only the first subkey with the agent's name is considered. If its command is not
        /// msiexec, "Not Found" is returned without looking at any other entry.
        /// </summary>
        private string FindUninstallCommand()
        {
            try
            {
                string uninstall = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";

                // Search the registry for an existing installation
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(uninstall))
                {
                    foreach (string skName in key.GetSubKeyNames())
                    {
                        using (RegistryKey subKey = key.OpenSubKey(skName))
                        {
                            // Get name
                            object name = subKey.GetValue("DisplayName");

                            // Did we find a value, and is it the right one
                            if (name != null && name.ToString().Equals("Draberia Endpoint Agent"))
                            {
                                // A matching entry with no UninstallString makes ToString throw,
                                // and the bare catch turns that into "Not Found".
                                var uninstall_command = subKey.GetValue("UninstallString").ToString();

                                // Only return MSI ones as we cannot use those EXE ones
                                if(uninstall_command.ToLower().Contains("msiexec"))
                                {
                                    // The check lowercases the command first, so for example
                                    // "MsiExec.exe /X{product code}" is accepted.
                                    return uninstall_command;
                                }
                                else
                                {
                                    // A non-msiexec command for the agent gives the same result as
                                    // no entry at all.
                                    return "Not Found";
                                }
                            }
                        }
                    }
                }
                // No subkey carried the agent's DisplayName.
                return "Not Found";
            }
            catch
            {
                // Any exception, including a missing Uninstall key, gives the same "Not Found"
                // result.
                return "Not Found";
            }
        }
    }
}
