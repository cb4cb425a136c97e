using CoreAudioApi;
using CoreAudioSample.Properties;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace CoreAudioSample
{
    /// <summary>
    /// The tray program: its icon shows the master volume of the default audio device in 5 % steps
    /// (ni0 also while muted), and a left click on it opens the Help &amp; Settings window while
    /// ShowHelpOnce says that none is open.
    /// </summary>
    public class Class1 : ApplicationContext
    {
        public static bool ShowHelpOnce = true;

        private readonly Icon[] icons = new Icon[]
        {
            Resources.ni0, Resources.ni01, Resources.ni02, Resources.ni03, Resources.ni04, Resources.ni05, Resources.ni06,
            Resources.ni07, Resources.ni08, Resources.ni09, Resources.ni10, Resources.ni11, Resources.ni12, Resources.ni13,
            Resources.ni14, Resources.ni15, Resources.ni16, Resources.ni17, Resources.ni18, Resources.ni19, Resources.ni20
        };

        private readonly SynchronizationContext uiContext;

        private readonly AudioEndpointVolume endpointVolume;

        private readonly NotifyIcon notifyIcon;

        public Class1()
        {
            SettingsHelper.LoadSettings();
            this.uiContext = new WindowsFormsSynchronizationContext();
            this.endpointVolume = new MMDeviceEnumerator().GetDefaultAudioEndpoint(EDataFlow.eRender, ERole.eMultimedia).AudioEndpointVolume;
            this.endpointVolume.OnVolumeNotification += new AudioEndpointVolumeNotificationDelegate(this.endpointVolume_OnVolumeNotification);
            this.notifyIcon = new NotifyIcon();
            this.notifyIcon.MouseClick += new MouseEventHandler(this.notifyIcon_MouseClick);
            this.SetTrayIcon(this.endpointVolume.MasterVolumeLevelScalar, this.endpointVolume.Mute);
            this.notifyIcon.Visible = true;
            if (!SettingsHelper.ShowStartUpMessage)
            {
                this.ShowSettings();
            }
        }

        /// <summary>
        /// Core Audio raises the notification on one of its own threads, so the icon is set on the
        /// UI thread.
        /// </summary>
        private void endpointVolume_OnVolumeNotification(AudioVolumeNotificationData data)
        {
            this.uiContext.Post(delegate { this.SetTrayIcon(data.MasterVolume, data.Muted); }, null);
        }

        private void SetTrayIcon(float level, bool muted)
        {
            this.notifyIcon.Icon = this.icons[muted ? 0 : (int)Math.Round(level * 20f)];
        }

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.ShowSettings();
            }
        }

        private void ShowSettings()
        {
            if (ShowHelpOnce)
            {
                new frmSettings().Show();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.endpointVolume.OnVolumeNotification -= new AudioEndpointVolumeNotificationDelegate(this.endpointVolume_OnVolumeNotification);
                this.notifyIcon.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
