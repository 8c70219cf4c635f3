using Microsoft.Win32;

namespace ZalleVio
{
    /// <summary>
    /// The user's choices, kept across runs under HKEY_CURRENT_USER\Software\ZalleVio.
    /// </summary>
    public class Setting
    {
        private const string KeyPath = "Software\\ZalleVio";

        /// <summary>
        /// Returns the saved value, or null when it was never saved.
        /// </summary>
        public string GetSettings(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                return key?.GetValue(name) as string;
            }
        }

        public void SetSettings(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue(name, value ?? "");
            }
        }
    }
}
