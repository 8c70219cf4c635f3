using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalleVio
{
    /// <summary>
    /// Helpers shared by the pages: running the agent's programs, finding the agent's credentials
    /// in its log, and turning them into the key of its encrypted files.
    /// </summary>
    public class Common
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Common));

        /// <summary>
        /// Runs a program without a window and waits for it; returns its exit code.
        /// </summary>
        public int RunCommand(string fileName, string arguments)
        {
            var startInfo = new ProcessStartInfo(fileName, arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden
            };
            using (var process = Process.Start(startInfo))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        /// <summary>
        /// The agent logs its registration answer as JSON; the last account_token and machine_id in
        /// the log are the ones in use. Credentials count as found when both are there.
        /// </summary>
        public void FindAccountToken(string agentLog)
        {
            try
            {
                string token = null, machineId = null;
                using (var stream = new FileStream(agentLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var reader = new StreamReader(stream))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        var match = Regex.Match(line, "\"account_token\"\\s*:\\s*\"([^\"]+)\"");
                        if (match.Success) token = match.Groups[1].Value;
                        match = Regex.Match(line, "\"machine_id\"\\s*:\\s*\"([^\"]+)\"");
                        if (match.Success) machineId = match.Groups[1].Value;
                    }
                }
                if (token == null || machineId == null) return;
                Globals.AccountToken = token;
                Globals.NebulaMachineId = machineId;
                Globals.CredentialsFound = true;
            }
            catch (Exception ex)
            {
                log.Error("Error reading the account token from " + agentLog, ex);
            }
        }

        /// <summary>
        /// The key of the agent's encrypted files: the SHA-256 of the key material, in Base64.
        /// </summary>
        public string GetEncryptionKey(string keyMaterial)
        {
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(keyMaterial)));
        }

        /// <summary>
        /// Indents the decrypted JSON and expands string values that hold JSON themselves, so the
        /// result stays valid JSON. Text that is not JSON is returned as it is.
        /// </summary>
        public string FormatJsonSettings(string json, string input)
        {
            try
            {
                var token = JToken.Parse(json);
                foreach (var value in token.SelectTokens("..*").OfType<JValue>().Where(v => v.Type == JTokenType.String).ToList())
                {
                    var text = ((string)value).Trim();
                    if ((text.StartsWith("{") && text.EndsWith("}")) || (text.StartsWith("[") && text.EndsWith("]")))
                    {
                        try { value.Replace(JToken.Parse(text)); } catch (JsonReaderException) { }
                    }
                }
                return token.ToString(Formatting.Indented);
            }
            catch (JsonReaderException ex)
            {
                log.Error("The " + input + " are not JSON", ex);
                return json;
            }
        }

        public string FormatTimeSpan(TimeSpan span)
        {
            return string.Format("{0:00}:{1:00}:{2:00}", (int)span.TotalHours, span.Minutes, span.Seconds);
        }
    }
}
