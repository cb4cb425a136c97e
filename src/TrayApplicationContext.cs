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
    /// ShowHelpOnce says that none is open. A double tap on Alt shows the volume indicator, which
    /// stays while Alt is held; meanwhile Up and Down change the level by 5 %. Pause toggles mute,
    /// and the media volume keys act like Up, Down and Pause while UseMediaAudioKeys is set.
    /// </summary>
    public class TrayApplicationContext : ApplicationContext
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

        private readonly frmVolumeIndicator volumeIndicator;

        private readonly KeyboardHook keyboardHook;

        private bool altDown;

        private bool altTapped;

        private int altTapTime;

        public TrayApplicationContext()
        {
            SettingsHelper.LoadSettings();
            this.uiContext = new WindowsFormsSynchronizationContext();
            this.endpointVolume = new MMDeviceEnumerator().GetDefaultAudioEndpoint(EDataFlow.eRender, ERole.eMultimedia).AudioEndpointVolume;
            this.endpointVolume.OnVolumeNotification += new AudioEndpointVolumeNotificationDelegate(this.endpointVolume_OnVolumeNotification);
            this.notifyIcon = new NotifyIcon();
            this.notifyIcon.MouseClick += new MouseEventHandler(this.notifyIcon_MouseClick);
            this.SetTrayIcon(this.endpointVolume.MasterVolumeLevelScalar, this.endpointVolume.Mute);
            this.notifyIcon.Visible = true;
            this.volumeIndicator = new frmVolumeIndicator();
            this.keyboardHook = new KeyboardHook();
            this.keyboardHook.KeyDown += new KeyEventHandler(this.keyboardHook_KeyDown);
            this.keyboardHook.KeyUp += new KeyEventHandler(this.keyboardHook_KeyUp);
            if (!SettingsHelper.DontShowStartUpMessage)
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

        private static bool IsAlt(Keys key)
        {
            return key == Keys.Menu || key == Keys.LMenu || key == Keys.RMenu;
        }

        /// <summary>
        /// Alt pressed, released and pressed again within the double-click time is a double tap;
        /// the key's repeats while it is held are not taps.
        /// </summary>
        private void keyboardHook_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsAlt(e.KeyCode))
            {
                if (!this.altDown)
                {
                    this.altDown = true;
                    this.altTapped = !this.altTapped || Environment.TickCount - this.altTapTime > SystemInformation.DoubleClickTime;
                    this.altTapTime = Environment.TickCount;
                    if (!this.altTapped)
                    {
                        this.volumeIndicator.Held = true;
                        this.ShowVolumeIndicator();
                    }
                }
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    if (this.volumeIndicator.Visible)
                    {
                        this.ChangeVolume(e.KeyCode == Keys.Up ? 0.05f : -0.05f);
                        e.Handled = true;
                    }
                    return;
                case Keys.Pause:
                    this.ToggleMute();
                    return;
                case Keys.VolumeUp:
                case Keys.VolumeDown:
                case Keys.VolumeMute:
                    if (SettingsHelper.UseMediaAudioKeys)
                    {
                        if (e.KeyCode == Keys.VolumeMute)
                        {
                            this.ToggleMute();
                        }
                        else
                        {
                            this.ChangeVolume(e.KeyCode == Keys.VolumeUp ? 0.05f : -0.05f);
                        }
                        e.Handled = true;
                    }
                    return;
            }
        }

        private void keyboardHook_KeyUp(object sender, KeyEventArgs e)
        {
            if (IsAlt(e.KeyCode))
            {
                this.altDown = false;
                this.volumeIndicator.Held = false;
            }
        }

        private void ChangeVolume(float step)
        {
            this.endpointVolume.MasterVolumeLevelScalar = Math.Max(0f, Math.Min(1f, this.endpointVolume.MasterVolumeLevelScalar + step));
            this.ShowVolumeIndicator();
        }

        private void ToggleMute()
        {
            this.endpointVolume.Mute = !this.endpointVolume.Mute;
            this.ShowVolumeIndicator();
        }

        private void ShowVolumeIndicator()
        {
            this.volumeIndicator.ShowVolume(this.endpointVolume.MasterVolumeLevelScalar, this.endpointVolume.Mute);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.endpointVolume.OnVolumeNotification -= new AudioEndpointVolumeNotificationDelegate(this.endpointVolume_OnVolumeNotification);
                this.notifyIcon.Dispose();
                this.keyboardHook.Dispose();
                this.volumeIndicator.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
