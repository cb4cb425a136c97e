using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace CoreAudioSample
{
    /// <summary>
    /// Settings are string values under HKEY_CURRENT_USER\Software\CoreAudioSample\section; auto
    /// start is a value under the current user's Run key holding the quoted path of this program.
    /// </summary>
    public static class RegistryHelper
    {
        private const string SettingsKey = "Software\\CoreAudioSample\\";

        private const string RunKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

        public static string GetSetting(string section, string key, string defaultValue)
        {
            using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(SettingsKey + section))
            {
                object value = (registryKey == null) ? null : registryKey.GetValue(key);
                return (value == null) ? defaultValue : value.ToString();
            }
        }

        public static void SaveSetting(string section, string key, string value)
        {
            using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(SettingsKey + section))
            {
                registryKey.SetValue(key, value);
            }
        }

        public static bool IsAutoStartEnabled(string name)
        {
            using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(RunKey))
            {
                return registryKey != null && registryKey.GetValue(name) != null;
            }
        }

        public static void SetAutoStart(string name)
        {
            using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                registryKey.SetValue(name, "\"" + Application.ExecutablePath + "\"");
            }
        }

        public static void UnSetAutoStart(string name)
        {
            using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(RunKey, true))
            {
                registryKey.DeleteValue(name, false);
            }
        }
    }
}
