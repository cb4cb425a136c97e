using System;

namespace CoreAudioSample
{
    /// <summary>
    /// The settings of the section "General" that the program reads while it runs, loaded at start
    /// and when the Help &amp; Settings window closes, under the names and in the form that
    /// frmSettings.SaveSettings writes them.
    /// </summary>
    public static class SettingsHelper
    {
        public static bool UseMediaAudioKeys { get; set; }

        public static bool DontShowStartUpMessage { get; set; }

        public static int VolumeIndicatorColor { get; set; }

        public static void LoadSettings()
        {
            UseMediaAudioKeys = Convert.ToBoolean(RegistryHelper.GetSetting("General", "UseMediaAudioKeys", "true"));
            DontShowStartUpMessage = Convert.ToBoolean(RegistryHelper.GetSetting("General", "ShowStartUpMessage", "false"));
            VolumeIndicatorColor = Convert.ToInt32(RegistryHelper.GetSetting("General", "VolumeIndicatorColor", "0"));
        }
    }
}
