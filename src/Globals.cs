/*
 * Keeps static state shared by the windows. Fixed values are set once, when the class is first
 * used. Account, machine and policy values start empty and are filled while the program runs;
 * FindPolicyInfo, for example, stores the policy flags here. The server settings are read from
 * appSettings when the type initializes, so a missing key leaves its field null instead of
 * failing. Only SmtpSsl is converted, and if its text is not a boolean the whole class fails to
 * initialize.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ZalleVio
{
    /// <summary>
    /// State shared by the windows: the agent's credentials and machine details read from its
    /// files, the signed-in cloud user, and the addresses of the outside servers from App.config.
    /// </summary>
    public static class Globals
    {
        public enum MessageType { Error, Information, Success, Warning, YesNo, YesNoCancel }

        public static readonly Version FullVersion = Assembly.GetExecutingAssembly().GetName().Version;
        public static readonly string Version = FullVersion.ToString(3);
        /// <summary>
        /// Stays null until something sets it. Version's &lt;= operator returns true when its left
        /// operand is null, so the upgrade button then reports the latest version as already
        /// installed.
        /// </summary>
        public static Version LatestVersion;

        public static readonly Color Green = Color.FromArgb(46, 204, 113);
        public static readonly Color Red = Color.FromArgb(192, 57, 43);
        public static readonly Color Orange = Color.FromArgb(230, 126, 34);

        public static NotifyIcon notifyIcon;
        public static GoogleAnalyticsHelper Analytics;
        public static DateTime DebuggingStart;

        /// <summary>
        /// CheckVersions and FindPolicyInfo return early while this is false, leaving their boxes
        /// as they were.
        /// </summary>
        public static bool CredentialsFound = false;
        public static bool TwoFactorAuthAccount = false;
        /// <summary>
        /// CheckVersions derives the settings key from this token alone; FindPolicyInfo puts
        /// NebulaMachineId in front of it for the policy key.
        /// </summary>
        public static string AccountToken = "";
        public static string NebulaMachineId = "";
        public static string AccountId = "";
        public static string MachineId = "";
        public static string MachineName = "";
        public static string GroupId = "";
        public static string LastUser = "";
        public static string OS = "";
        public static string ServerType = "";
        public static string IPAddress = "";
        public static string AllowRunThreatScan = "";
        public static string ProtectService = "";
        public static string MonitoringOptionsEnabled = "";
        public static string UninstallPassword = "";
        public static string RequesterId = "";
        public static string Token = "";
        /// <summary>
        /// Read once when the class initializes and sent as the label of every tab-entry analytics
        /// event.
        /// </summary>
        public static string LoginUser = Environment.UserName;

        #region Outside servers (App.config appSettings)
        public static readonly string CloudServer = ConfigurationManager.AppSettings["CloudServer"];
        public static readonly string ZendeskUrl = ConfigurationManager.AppSettings["ZendeskUrl"];
        public static readonly string ZendeskToken = ConfigurationManager.AppSettings["ZendeskToken"];
        public static readonly string AnalyticsUrl = ConfigurationManager.AppSettings["AnalyticsUrl"];
        public static readonly string FrstUrl = ConfigurationManager.AppSettings["FrstUrl"];
        public static readonly string MbstcmdUrl = ConfigurationManager.AppSettings["MbstcmdUrl"];
        public static readonly string WebInstallerUrl = ConfigurationManager.AppSettings["WebInstallerUrl"];
        public static readonly string VersionUrl = ConfigurationManager.AppSettings["VersionUrl"];
        public static readonly string SmtpHost = ConfigurationManager.AppSettings["SmtpHost"];
        public static readonly string SmtpPort = ConfigurationManager.AppSettings["SmtpPort"];
        /// <summary>
        /// Convert.ToBoolean gives false for a missing key; any text other than true or false, in
        /// any letter case, throws here.
        /// </summary>
        public static readonly bool SmtpSsl = Convert.ToBoolean(ConfigurationManager.AppSettings["SmtpSsl"]);
        public static readonly string SmtpUser = ConfigurationManager.AppSettings["SmtpUser"];
        public static readonly string SmtpPassword = ConfigurationManager.AppSettings["SmtpPassword"];
        #endregion
    }
}
