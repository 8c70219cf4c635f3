/*
 * Gathers data about the local endpoint and sends exported agent files to support, by email and/or
 * as a ticket attachment, and also holds several main-window UI handlers. PrepareToSendEmail is
 * the entry point: it writes the log or the settings, policy and exclusion exports into
 * SparkWorkingDir, shows EmailWindow, and then calls SendEmail, or ZipFiles followed by
 * AttachTicket, or both. SendEmail and AttachTicket fill their message bodies from the shared
 * Globals endpoint fields, and AttachTicket also calls the WMI getters and FormatSize to add
 * hardware rows. FindSettingsInfo decrypts the agent settings file to show any pending reboot
 * reason, and CheckNewSparkVersion compares the running version with the one published at
 * Globals.VersionUrl.
 */
using Bunifu.UI.WinForms;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Text;
using MBEADomain.Utils;
using System.Security.Principal;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Windows;
using System.Text.RegularExpressions;
using System.Collections.Concurrent;
using QWhale.Syntax;
using RestSharp;
using MBEADomain;
using System.Net.Mail;
using System.Net;
using System.Drawing;
using System.Drawing.Drawing2D;
using log4net;
using Exception = System.Exception;

namespace ZalleVio
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Shows why the endpoint needs a reboot, taken from the plugin list in the encrypted agent
        /// settings file. The text box is cleared on any failure, and is left unchanged when
        /// credentials are absent or the file does not exist.
        /// </summary>
        private void FindSettingsInfo()
        {
            // The decryption key is derived from Globals.AccountToken, so without credentials the
            // file cannot be read.
            if (!Globals.CredentialsFound) return;

            try
            {
                FileStream file;
                string filename = programDataPath + "\\Draberia Endpoint Agent\\eaSettings.dat";

                string encryptedData;
                if (File.Exists(filename))
                {
                    // FileShare.ReadWrite lets the agent keep the file open for writing while it
                    // is read here.
                    using (file = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        BinaryReader reader = new BinaryReader(file);
                        // The file holds one length-prefixed string, written the way
                        // BinaryWriter.Write(string) stores it, and that string is the encrypted
                        // payload.
                        encryptedData = reader.ReadString();
                        file.Close();
                    }
                } else
                {
                    return;
                }

                AESEncryption decryptObj = new AESEncryption();
                string decryptedData = decryptObj.Decrypt(encryptedData, common.GetEncryptionKey(Globals.AccountToken));
                // The decrypted text goes through common.FormatJsonSettings before parsing, and
                // the result must contain AgentInfo.plugins. If it does not, the indexer returns
                // null and the ToString call throws, which falls into the catch.
                string jsonstr = common.FormatJsonSettings(decryptedData, "Settings");
                JObject jsonObj = JObject.Parse(jsonstr);
                JArray plugins = JArray.Parse((jsonObj["AgentInfo"]["plugins"]).ToString());
                int plugincount = plugins.Count;
                bool foundReboot = false;
                string pendingreason = string.Empty;
                // Each plugin overwrites pendingreason, so the last plugin with a positive value
                // wins. For example, plugins with reasons 1 and then 4 show only the message for
                // 4.
                for (int i = 0; i < plugincount; i++)
                {
                    // A missing field counts as 0, meaning no reboot. A value that is not numeric
                    // throws in Convert.ToInt32 and ends in the catch, which clears the text box.
                    int reboot_reasons = (plugins[i]["reboot_reasons"] == null) ? 0 : Convert.ToInt32(plugins[i]["reboot_reasons"].ToString());

                    if (reboot_reasons > 0)
                    {
                        foundReboot = true;
                        // Values 1 to 7 read as flags: 1 is quarantine, 2 is installation and 4 is
                        // updates, and 3, 5, 6 and 7 are their sums. For example, 6 = 2 + 4 gives
                        // the installation-and-updates text. 32 has its own text. Any other
                        // positive value, such as 33, uses the generic default.
                        switch (reboot_reasons)
                        {
                            case 1:
                                pendingreason = "Reboot needed to quarantine detected items";
                                break;
                            case 2:
                                pendingreason = "Reboot needed to complete the Draberia installation";
                                break;
                            case 3:
                                pendingreason = "Reboot needed to quarantine detected items, and to complete the Draberia installation";
                                break;
                            case 4:
                                pendingreason = "Reboot needed to apply the Draberia software updates";
                                break;
                            case 5:
                                pendingreason = "Reboot needed to quarantine detected items, and apply the Draberia software updates";
                                break;
                            case 6:
                                pendingreason = "Reboot needed to complete the Draberia installation and software updates";
                                break;
                            case 7:
                                pendingreason = "Reboot needed to complete the Draberia installation, software updates, and quarantine detected items";
                                break;
                            case 32:
                                pendingreason = "Reboot needed to finish installing operating system patches";
                                break;
                            default:
                                pendingreason = "Reboot needed on the endpoint";
                                break;
                        }
                    }
                }

                // Makes sure the box is empty when no plugin reported a positive reason.
                if (!foundReboot) 
                {
                    pendingreason = "";
                }
                TextBoxReboot.Text = pendingreason;

            } catch (Exception ex)
            {
                TextBoxReboot.Text = "";
                log.Error("Error in the FindSettingsInfo() method", ex);
            }
        }

        /// <summary>
        /// Sends an HTML email built from the emailFile template, with the given files attached and
        /// the embedded logo. Failures are logged and shown in a message box, but nothing is
        /// returned, so callers cannot detect them.
        /// </summary>
        private void SendEmail(string mailTo, string cc, string bcc, string subject, List<string> attachments, string exportType)
        {
            try
            {
                // The second-resolution timestamp keeps each rendered copy of the template under
                // its own name in SparkWorkingDir.
                string timestamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");

                string tempfile = SparkWorkingDir + "spark_email_" + timestamp + ".html";

                Uri uri;
                // Building a Uri and taking LocalPath accepts either a plain path or a file: URI
                // for the template and the temp file.
                uri = new Uri(emailFile);
                string filePath = uri.LocalPath;

                uri = new Uri(tempfile);
                string tempFilePath = uri.LocalPath;

                StringBuilder template = new StringBuilder(File.ReadAllText(filePath));

                string emailDesc = "Attached are files from ZalleVio.";
                // Unrecognised export types, including an empty string, keep the generic
                // description.
                if (exportType == "Settings")
                    emailDesc = "Attached are configuration files (settings, policies, and exclusions) from <b>ZalleVio</b> running on the following endpoint.";
                else if (exportType == "Log")
                    emailDesc = "Attached is the log file sent from <b>ZalleVio</b> running on the following endpoint.";
                else if (exportType == "Diag")
                    emailDesc = "Attached is the diagnostic zip package collected by <b>ZalleVio</b> running on the following endpoint. Executable and binary files have been removed from the original zip file to reduce the size and so that it can be emailed.";
                else if (exportType == "Frst")
                    emailDesc = "Attached are the FRST.txt and Addition.txt files generated by the Farbar Recovery Scan Tool (FRST) running on the following endpoint. ";

                // Each $Name$ placeholder in the template is replaced with the current Globals
                // value. Placeholders absent from the template are simply left alone.
                template = template.Replace("$EmailDescription$", emailDesc);
                template = template.Replace("$AccountId$", Globals.AccountId);
                template = template.Replace("$MachineId$", Globals.MachineId);
                template = template.Replace("$MachineName$", Globals.MachineName);
                template = template.Replace("$GroupId$", Globals.GroupId);
                template = template.Replace("$LastUser$", Globals.LastUser);
                template = template.Replace("$OS$", Globals.OS);
                    template = template.Replace("$ServerType$", Globals.ServerType);
                    template = template.Replace("$IPAddress$", Globals.IPAddress);

                // The rendered HTML is also saved to disk. The message body below uses the
                // in-memory template, not this file.
                File.WriteAllText(tempFilePath, template.ToString());

                string toList = mailTo.Trim(',',';');
                string ccList = cc.Trim(',', ';');
                string bccList = bcc.Trim(',', ';');

                using (MailMessage msg = new MailMessage())
                {
                    msg.Subject = subject;

                    msg.IsBodyHtml = true;
                    msg.Body = template.ToString();
                    msg.From = new MailAddress(Globals.SmtpUser, "ZalleVio");

                    string[] toArray;
                    // If the list contains any ';', it is split on ';' alone, otherwise on ','.
                    // RemoveEmptyEntries drops gaps, so an empty cc or bcc adds no recipients.
                    string toDelimiter = toList.Contains(";") ? ";" : ",";                    
                    toArray = toList.Split(new string[] { toDelimiter }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var to in toArray)
                    {
                        msg.To.Add(to);
                    }

                    string[] ccArray;
                    string ccDelimiter = ccList.Contains(";") ? ";" : ",";
                    ccArray = ccList.Split(new string[] { ccDelimiter }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var c in ccArray)
                    {
                        msg.CC.Add(c);
                    }

                    string[] bccArray;
                    string bccDelimiter = bccList.Contains(";") ? ";" : ",";
                    bccArray = bccList.Split(new string[] { bccDelimiter }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var bc in bccArray)
                    {
                        msg.Bcc.Add(bc);
                    }

                    // The HTML alternate view is needed so the logo can travel as a linked
                    // resource that the template can reference as cid:logo.
                    AlternateView av1 = AlternateView.CreateAlternateViewFromString(template.ToString(), Encoding.UTF8, System.Net.Mime.MediaTypeNames.Text.Html);

                    // EmailLogo must be valid base64. If it is not, FromBase64String throws and
                    // the whole send is reported as an error.
                    byte[] imageBytes = Convert.FromBase64String(EmailLogo);
                    MemoryStream logo_stream = new MemoryStream(imageBytes);

                    LinkedResource lnkd_res = new LinkedResource(logo_stream, "image/png")
                    {
                        ContentId = "logo"
                    };
                    lnkd_res.ContentType.MediaType = "image/png";
                    lnkd_res.TransferEncoding = System.Net.Mime.TransferEncoding.Base64;
                    lnkd_res.ContentType.Name = lnkd_res.ContentId;
                    // The ContentId, the ContentType name and the cid: link all use "logo", so the
                    // image is matched by that single id.
                    lnkd_res.ContentLink = new Uri("cid:" + lnkd_res.ContentId);
                    av1.LinkedResources.Add(lnkd_res);

                    msg.AlternateViews.Add(av1);

                    // Each path becomes a file attachment. A missing file throws before any SMTP
                    // traffic takes place.
                    for (int i = 0; i < attachments.Count; i++)
                    {
                        Attachment data = new Attachment(attachments[i]);
                        msg.Attachments.Add(data);
                    }

                    using (SmtpClient client = new SmtpClient
                    {
                        Host = Globals.SmtpHost,
                        Port = Convert.ToInt32(Globals.SmtpPort),
                        UseDefaultCredentials = false,
                        Credentials = new NetworkCredential(Globals.SmtpUser, Globals.SmtpPassword),
                        EnableSsl = Globals.SmtpSsl
                    })
                    {
                        client.Send(msg);
                    }

                    // Runs only after a successful send. Reading .Result blocks the calling thread
                    // until the analytics call completes, and a failure there is reported as an
                    // email error even though the mail has already gone.
                    _ = Globals.Analytics.TrackEvent("Email", exportType, Globals.LoginUser).Result;
                }
            }
            catch (Exception ex)
            {
                log.Error("Error Sending Email", ex);
                Message.MessageBox(ex.Message, "Error Sending Email", Globals.MessageType.Error);
            }
        }

        /// <summary>
        /// Uploads one file to the ticket service and adds a public HTML comment to ticket id that
        /// references the upload and sets the ticket status to open. It returns true only when both
        /// HTTP calls succeed. On failure it shows a message box and returns false instead of
        /// throwing.
        /// </summary>
        private bool AttachTicket(string id, string attachmentName, string pathName, string exportType)
        {
            try
            {
                // Make body for ticket comments
                string strComment = "";

                // The comment opens with a sentence chosen by export type, followed by a
                // two-column table of endpoint details.
                if (exportType == "Settings")
                    strComment += "Attached are configuration files (settings, policies, and exclusions) from <b>ZalleVio</b>.<br/><br/>";
                else if (exportType == "Log")
                    strComment += "Attached is the log file sent from <b>ZalleVio</b>.<br/><br/>";
                else if (exportType == "Diag")
                    strComment += "Attached is the Draberia Diagnostic zip package collected by <b>ZalleVio</b> running on the following endpoint.<br/><br/>";
                else if (exportType == "Frst")
                    strComment += "Attached are the FRST.txt and Addition.txt files generated by the Farbar Recovery Scan Tool (FRST) running on the following endpoint.<br/><br/>";

                strComment += "<table style='width: 650px;'>";
                // The ticket timestamp uses a 12-hour clock with an AM/PM marker, which differs
                // from the 24-hour format used in file names.
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>Time Stamp:</b></td><td style='padding: 8px 10px 8px 10px;'>" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss tt") + "</td></tr>";
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>Last Bootup:</td><td style='padding: 8px 10px 8px 10px;'>" + GetLastBootupTime() + "</td></tr>";
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>Account ID:</b></td><td style='padding: 8px 10px 8px 10px;'>" + Globals.AccountId + "</td></tr>";
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>Account Token:</b></td><td style='padding: 8px 10px 8px 10px;'>" + Globals.AccountToken + "</td></tr>";
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>Group ID:</td><td style='padding: 8px 10px 8px 10px;'>" + Globals.GroupId + "</td></tr>";
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>Machine ID:</td><td style='padding: 8px 10px 8px 10px;'>" + Globals.MachineId + "</td></tr>";
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>Machine Name:</td><td style='padding: 8px 10px 8px 10px;'>" + Globals.MachineName + "</td></tr>";
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>Last User:</td><td style='padding: 8px 10px 8px 10px;'>" + Globals.LastUser + "</td></tr>";
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>Operating System:</td><td style='padding: 8px 10px 8px 10px;'>" + Globals.OS + "</td></tr>";
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>Computer Type:</td><td style='padding: 8px 10px 8px 10px;'>" + Globals.ServerType + "</td></tr>";
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>IP Address:</td><td style='padding: 8px 10px 8px 10px;'>" + Globals.IPAddress + "</td></tr>";
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>CPU:</td><td style='padding: 8px 10px 8px 10px;'>" + GetCpuName() + "</td></tr>";
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>Computer Manufacturer:</td><td style='padding: 8px 10px 8px 10px;'>" + GetComputerManufacturer() + "</td></tr>";
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>Computer Model:</td><td style='padding: 8px 10px 8px 10px;'>" + GetComputerModel() + "</td></tr>";
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>Physical Memory:</td><td style='padding: 8px 10px 8px 10px;'>" + GetPhysicalMemory() + "</td></tr>";
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>C Drive Size:</td><td style='padding: 8px 10px 8px 10px;'>" + GetCDriveSize() + "</td></tr>";
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>C Drive Free Disk Space:</td><td style='padding: 8px 10px 8px 10px;'>" + GetCDriveFreeSpace() + "</td></tr>";

                // Same scaling as FormatSize, but applied to a double length. For example,
                // 1,536,000 bytes becomes 1500 KB and then 1.46 MB. Sizes of 1024 TB or more stay
                // in TB.
                string[] sizes = { "B", "KB", "MB", "GB", "TB" };
                // pathName must name an existing file. An empty path, as happens for export types
                // other than Log or Settings, throws here and returns false through the catch.
                double len = (new FileInfo(pathName)).Length;
                int order = 0;
                while (len >= 1024 && order < sizes.Length - 1)
                {
                    order++;
                    len = len / 1024;
                }

                        string result = String.Format("{0:0.##} {1}", len, sizes[order]);
                strComment += "<tr><td style='padding: 8px 10px 8px 10px;'><b>Attachment File Size:</td><td style='padding: 8px 10px 8px 10px;'>" + result + "</td></tr>";
                strComment += "</table>";

                // First call: the raw file bytes are POSTed, with the display name passed in the
                // filename query value.
                var client = new RestClient(Globals.ZendeskUrl + "/api/v2/uploads.json?filename=" + attachmentName);
                client.Timeout = -1;
                var request = new RestRequest(Method.POST);
                // The Basic header uses Globals.ZendeskToken as-is, so that value must already be
                // the encoded credential.
                request.AddHeader("Authorization", "Basic " + Globals.ZendeskToken);
                request.AddHeader("Content-Type", "application/binary");
                byte[] zipFile = System.IO.File.ReadAllBytes(pathName);
                request.AddParameter("application/binary", zipFile, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);
                if (!response.IsSuccessful)
                {
                    // A failed upload throws, so the catch shows the service's response text under
                    // the "Failed" caption.
                    throw new Exception("Error attaching file to the Draberia support system. " + response.Content);
                }

                var settings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Include,
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };
                dynamic jsonStringResult = JsonConvert.DeserializeObject(response.Content, settings);
                // The upload token comes from upload.token in the response JSON. The ticket update
                // needs this token to link the uploaded file.
                string uploadToken = jsonStringResult.upload.token.ToString();

                // Second call: a PUT on the ticket adds the comment, authored by
                // Globals.RequesterId, with the upload token in its uploads array.
                client = new RestClient(Globals.ZendeskUrl + "/api/v2/tickets/" + id + ".json");
                client.Timeout = -1;
                request = new RestRequest(Method.PUT);
                request.AddHeader("Authorization", "Basic " + Globals.ZendeskToken);
                request.AddHeader("Content-Type", "application/json");
                var requestBody = new JObject(new JProperty("ticket",
                                   new JObject(
                                   new JProperty("comment", new JObject(
                                           new JProperty("author_id", Globals.RequesterId),
                                           new JProperty("html_body", strComment),
                                           new JProperty("public", true),
                                           new JProperty("uploads",
                                           new JArray(
                                        new JValue(uploadToken)))
                                     )),
                                   new JProperty("status", "open")
                                  )));
                // Add upload token to the request
                request.AddParameter("application/json", requestBody.ToString(), ParameterType.RequestBody);

                response = client.Execute(request);
                // Unlike an upload failure, a failed ticket update shows the raw response content
                // under its own caption.
                if (!response.IsSuccessful)
                {
                    Message.MessageBox(response.Content, "Cannot attach to ticket", Globals.MessageType.Error);
                    return false;
                }

                dynamic addFileStringResult = JsonConvert.DeserializeObject(response.Content, settings);

                return true;
            } catch (Exception ex)
            {
                Message.MessageBox(ex.Message, "Failed", Globals.MessageType.Error);
                return false;
            }
        }

        /// <summary>
        /// Each WMI getter below returns the requested property of the first instance whose value
        /// converts to a string. A null property throws in ToString and moves on to the next
        /// instance, and "Unknown" comes back when no instance works.
        /// </summary>
        private string GetCpuName()
        {
            ManagementObjectSearcher myProcessorObject = new ManagementObjectSearcher("root\\CIMV2", "SELECT Name FROM Win32_Processor");

            foreach (ManagementObject obj in myProcessorObject.Get())
            {
                try
                {

                    return obj.GetPropertyValue("Name").ToString();
                }
                catch
                {
                    continue;
                }
            }

            return "Unknown";
        }

        /// <summary>
        /// Reports the Capacity of the first Win32_PhysicalMemory instance that has one, formatted
        /// by FormatSize.
        /// </summary>
        private string GetPhysicalMemory()
        {
            ManagementObjectSearcher myMemoryObject = new ManagementObjectSearcher("root\\CIMV2", "SELECT Capacity FROM Win32_PhysicalMemory");

            foreach (ManagementObject obj in myMemoryObject.Get())
            {
                try
                {
                    return FormatSize(obj.GetPropertyValue("Capacity").ToString());
                }
                catch
                {
                    continue;
                }
            }

            return "Unknown";
        }

        private string GetComputerManufacturer()
        {
            ManagementObjectSearcher myObject = new ManagementObjectSearcher("root\\CIMV2", "SELECT Manufacturer FROM Win32_ComputerSystem");

            foreach (ManagementObject obj in myObject.Get())
            {
                try
                {
                    return obj.GetPropertyValue("Manufacturer").ToString();
                }
                catch
                {
                    continue;
                }
            }

            return "Unknown";
        }

        private string GetComputerModel()
        {
            ManagementObjectSearcher myObject = new ManagementObjectSearcher("root\\CIMV2", "SELECT Model FROM Win32_ComputerSystem");

            foreach (ManagementObject obj in myObject.Get())
            {
                try
                {
                    return obj.GetPropertyValue("Model").ToString();
                }
                catch
                {
                    continue;
                }
            }

            return "Unknown";
        }        

        /// <summary>
        /// Returns the boot time together with the uptime. For example, an uptime of 3 days 5 hours
        /// gives "(Up for 3 Days, 5 Hours)", and 1 day 1 hour gives "1 Day, 1 Hour".
        /// </summary>
        private string GetLastBootupTime()
        {
            ManagementObjectSearcher myObject = new ManagementObjectSearcher("root\\CIMV2", "SELECT LastBootUpTime FROM Win32_OperatingSystem");

            foreach (ManagementObject obj in myObject.Get())
            {
                try
                {
                    // WMI reports LastBootUpTime as a DMTF datetime string, which
                    // ManagementDateTimeConverter turns into a local DateTime.
                    System.DateTime bootuptime = ManagementDateTimeConverter.ToDateTime(obj.GetPropertyValue("LastBootUpTime").ToString());
                    TimeSpan upspan = DateTime.Now - bootuptime;
                    string result = string.Format("{0:D1} {1}, {2:D1} {3}", upspan.Days, (upspan.Days != 1) ? "Days" : "Day", upspan.Hours, (upspan.Hours != 1) ? "Hours" : "Hour");

                    return bootuptime.ToString("yyyy-MM-dd hh:mm:ss tt") + " (Up for " + result + ")"; ;
                }
                catch
                {
                    continue;
                }
            }

            return "Unknown";
        }

        private string GetCDriveSize()
        {
            // The query filters on the C: device, so only that logical disk is reported.
            ManagementObjectSearcher myObject = new ManagementObjectSearcher("root\\CIMV2", "SELECT Size FROM Win32_LogicalDisk where DeviceID=\"C:\"");

            foreach (ManagementObject obj in myObject.Get())
            {
                try
                {
                    return FormatSize(obj.GetPropertyValue("Size").ToString());
                }
                catch
                {
                    continue;
                }
            }

            return "Unknown";
        }

        private string GetCDriveFreeSpace()
        {
            ManagementObjectSearcher myObject = new ManagementObjectSearcher("root\\CIMV2", "SELECT FreeSpace FROM Win32_LogicalDisk where DeviceID=\"C:\"");

            foreach (ManagementObject obj in myObject.Get())
            {
                try
                {
                    return FormatSize(obj.GetPropertyValue("FreeSpace").ToString());
                }
                catch
                {
                    continue;
                }
            }

            return "Unknown";
        }

        /// <summary>
        /// Turns a byte count string into a two-decimal size with a unit. For example, "536870912"
        /// becomes 512 MB and "1610612736" becomes 1.5 GB. TB is the largest unit, so 2048 TB is
        /// not shown as PB.
        /// </summary>
        private string FormatSize(string input)
        {

            string[] sizes = { "B", "KB", "MB", "GB", "TB" };
            double len = Convert.ToDouble(input);
            int order = 0;
            while (len >= 1024 && order < sizes.Length - 1)
            {
                order++;
                len = len / 1024;
            }

            return String.Format("{0:0.##} {1}", len, sizes[order]);
        }

        /// <summary>
        /// Works from the tab that is currently showing. On the log tab it exports the editor text,
        /// and on the policy tab it exports settings, policies and exclusions. It then sends by
        /// email, attaches to a ticket, or both, as chosen in EmailWindow.
        /// </summary>
        private void PrepareToSendEmail()
        {
            // The wait form is created up front so both the success path and the catch can hide
            // it.
            FormMessages loadingMsg = new FormMessages();

            try
            {


                string timestamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");

                string logFile = ComboBoxLogFile.Text;
                // Inserts the timestamp before the first '.', so "agent.log" becomes
                // "agent_<timestamp>.log". A name with no '.' makes Substring throw, which ends in
                // the catch.
                string logFileExport = logFile.Substring(0, logFile.IndexOf(".")) + "_" + timestamp + logFile.Substring(logFile.IndexOf("."));
                string logPath = SparkWorkingDir + logFileExport;

                // The zip name drops the original extension and keeps the same timestamp as the
                // exported log.
                string logZippedFile = logFile.Substring(0, logFile.IndexOf(".")) + "_" + timestamp + ".zip";

                string eaSettingsFile = "eaSettings_" + timestamp + ".dat";
                string eaSettingsPath = SparkWorkingDir + eaSettingsFile;

                string eaPolicyFile = "policy_" + timestamp + ".ea";
                string eaPolicyPath = SparkWorkingDir + eaPolicyFile;

                string eaExclusionsFile = "exclusions_" + timestamp + ".dat";
                string eaExclusionsPath = SparkWorkingDir + eaExclusionsFile;

                string zippedPath = SparkWorkingDir;
                string settingZip = "Settings_" + timestamp + ".zip";

                List<string> attachmentFile = new List<string>();
                String subject = string.Empty;
                string exportType = "";

                // On any other tab the export type stays empty and no files are written. Email
                // then sends with no attachments, and the ticket path fails in AttachTicket.
                if (tabPagesMain.Page == tabPageLog)
                {

                    subject = "Endpoint Log file " + logFile + " from " + Globals.MachineName;

                    exportType = "Log";

                    // The log is written from the editor's current text, not copied from the
                    // agent's file.
                    File.WriteAllText(logPath, syntaxEditLog.Text);
                    attachmentFile.Add(logPath);

                } else if (tabPagesMain.Page == tabPagePolicy)
                {
                    subject = "Configuration settings from " + Globals.MachineName;

                    exportType = "Settings";
                    // Export settings
                    File.WriteAllText(eaSettingsPath, ExportSettings("Settings"));
                    attachmentFile.Add(eaSettingsPath);

                    // Export policy
                    File.WriteAllText(eaPolicyPath, ExportSettings("Policies"));
                    attachmentFile.Add(eaPolicyPath);

                    // Export exclusions
                    File.WriteAllText(eaExclusionsPath, ExportSettings("Exclusions"));
                    attachmentFile.Add(eaExclusionsPath);

                }
                EmailWindow email = new EmailWindow();
                email.ShowDialog();

                // The entered addresses are kept on the form whether or not the user chose to
                // send.
                EmailTo = email.emailTo;
                EmailCc = email.emailCc;

                // The email and ticket options are independent, so both can run in one call, email
                // first.
                if (email.EmailSelected)
                {
                    loadingMsg.Message("Please wait..", "Sending the attachment via email.", false);
                    SendEmail(email.emailTo, email.emailCc, "", subject, attachmentFile, exportType);
                }

                bool isAttachedGood = false;
                if (email.TicketSelected)
                {
                    loadingMsg.Message("Please wait..", "Attaching to ticket " + email.ticketId + " in the Draberia support system.", false);

                    string strAttachmentName = "";
                    string strPathName = "";

                    // Ticket uploads send a single file, so the exported files are zipped first.
                    // strPathName must match the archive path that ZipFiles builds, which is
                    // zipFolder + "\\" + name.
                    if (exportType == "Log")
                    {
                        strAttachmentName = logZippedFile;
                        strPathName = zippedPath + "\\" + logZippedFile;
                        ZipFiles(attachmentFile, zippedPath, logZippedFile);
                    } else if (exportType == "Settings")
                    {
                        strAttachmentName = settingZip;
                        strPathName = zippedPath + "\\" + settingZip;
                        ZipFiles(attachmentFile, zippedPath, settingZip);
                    }
                                
                    isAttachedGood = AttachTicket(email.ticketId, strAttachmentName, strPathName, exportType);

                    if (isAttachedGood)
                    {
                        Message.MessageBox("File successfully attached to the Draberia support ticket.", "Success", Globals.MessageType.Success);
                    }

                }
                // Hides the wait form. It is not hidden until both the email and the ticket steps
                // have finished.
                loadingMsg.Hide();
            }
            catch (Exception ex)
            {
                loadingMsg.Hide();
                log.Error("Error Preparing to Sending Email", ex);
                Message.MessageBox(ex.Message, "Error Preparing to Sending Email", Globals.MessageType.Error);
            }
        }

        /// <summary>
        /// Builds a zip of the given files in memory and then writes it out to
        /// zipFolder\zipTargetFile, overwriting any file already there.
        /// </summary>
        private void ZipFiles(List<string> sourceFiles, string zipFolder, string zipTargetFile)
        {
            string[] files = sourceFiles.ToArray();
            string archiveName = zipFolder + "\\" + zipTargetFile;

            using (var ms = new MemoryStream())
            {
                // leaveOpen is true so the memory stream stays usable after the archive is
                // disposed. Disposing the archive writes the zip central directory, so the copy
                // must happen after this block.
                using (var archive = new System.IO.Compression.ZipArchive(ms, System.IO.Compression.ZipArchiveMode.Create, true))
                {
                    foreach (var file in files)
                    {
                        byte[] bytes = File.ReadAllBytes(file);
                        // Entries use only the part after the last backslash, so two sources with
                        // the same file name produce duplicate entry names.
                        string filename = file.Substring(file.LastIndexOf('\\') + 1);

                        var entry = archive.CreateEntry(filename);

                        using (Stream zipStream = entry.Open())
                        using (BinaryWriter writer = new BinaryWriter(zipStream))
                        {
                            writer.Write(bytes);
                        }
                    }
                }

                using (var fs = new FileStream(archiveName, FileMode.Create))
                {
                    // Rewinds to the start, because the archive leaves the stream position at its
                    // end.
                    ms.Seek(0, SeekOrigin.Begin);
                    ms.CopyTo(fs);
                }
            }
        }

        /// <summary>
        /// Timer callback that runs the same version check as a direct call.
        /// </summary>
        private void CheckNewSparkVersionEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            CheckNewSparkVersion();
        }

        /// <summary>
        /// Shows the running and the published version, and switches the help button icon to its
        /// "_right" variant only when the published version is newer.
        /// </summary>
        private void CheckNewSparkVersion()
        {
            try
            {
                TextBoxCurrentSparkVersion.Text = Globals.FullVersion.ToString();
                // Stays "Unknown" if the download or the parse fails, because the catch does not
                // touch this text.
                TextBoxLatestSparkVersion.Text = "Unknown";

                System.Net.WebClient client = new System.Net.WebClient();
                System.IO.Stream stream = client.OpenRead(Globals.VersionUrl);
                System.IO.StreamReader reader = new System.IO.StreamReader(stream);
                String latestSparkVersion = reader.ReadToEnd();
                reader.Close();
                // The downloaded text must parse as a Version. If it does not, Version.Parse
                // throws, Globals.LatestVersion keeps its old value, and the normal icon is shown.
                Version latestVersion = Version.Parse(latestSparkVersion);
                Globals.LatestVersion = latestVersion;
                TextBoxLatestSparkVersion.Text = latestVersion.ToString();

                if (latestVersion > Globals.FullVersion)
                {
                    FlatButtonHelp.Iconimage = (System.Drawing.Image)resources.GetObject("FlatButtonHelpRed.Iconimage_right");
                } else
                {
                    FlatButtonHelp.Iconimage = (System.Drawing.Image)resources.GetObject("FlatButtonHelpRed.Iconimage");
                }
            } catch
            {
                FlatButtonHelp.Iconimage = (System.Drawing.Image)resources.GetObject("FlatButtonHelpRed.Iconimage");
            }
        }

        /// <summary>
        /// Updates the text with the time elapsed since Globals.DebuggingStart, formatted by
        /// common.FormatTimeSpan.
        /// </summary>
        private void TimerDebugging_Tick(object sender, EventArgs e)
        {
            TimeSpan ts = DateTime.Now - Globals.DebuggingStart;
            TextBoxDebuggingSince.Text = "Debugging turned on for " + common.FormatTimeSpan(ts);
        }

        private void PictureBoxClose_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Switches between maximized and normal. A minimized window goes to maximized.
        /// </summary>
        private void PictureBoxMaximize_Click(object sender, System.EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        private void PictureBoxMinimize_Click(object sender, System.EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// A width of 46 marks the collapsed sidebar, and 200 the expanded one.
        /// </summary>
        private void ImageButtonMenu_Click(object sender, System.EventArgs e)
        {

            if (panelSidebar.Width == 46)
            {
                // The panel is hidden before its width changes so the transition can animate it
                // back into view at the new size.
                panelSidebar.Visible = false;
                panelSidebar.Width = 200;
                transitionSidebar.ShowSync(panelSidebar);
                transitionLogo.ShowSync(PictureBoxLogo);
            } else
            {
                // When collapsing, the logo is hidden first so it does not show inside the narrow
                // bar.
                transitionLogo.Hide(PictureBoxLogo);
                panelSidebar.Visible = false;
                panelSidebar.Width = 46;
                transitionSidebar.ShowSync(panelSidebar);
            }

        }


        /// <summary>
        /// Only switches between normal and maximized. A double-click while minimized does nothing.
        /// </summary>
        private void PanelHeader_DoubleClick(object sender, System.EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
        }
    }
}
