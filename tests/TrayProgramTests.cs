using CoreAudioApi;
using Microsoft.Win32;
using NUnit.Framework;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CoreAudioSample.Tests
{
    /// <summary>
    /// Runs the tray program as Program.Main joins it (a new TrayApplicationContext) and drives it
    /// where a user would: the tray click handler and the controls of the Help &amp; Settings window.
    /// </summary>
    [TestFixture]
    public class TrayProgramTests
    {
        private const string RunKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

        private AudioEndpointVolume device;

        private TrayApplicationContext trayProgram;

        [SetUp]
        public void SetUp()
        {
            Registry.CurrentUser.DeleteSubKeyTree("Software\\CoreAudioSample", false);
            using (RegistryKey run = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                run.DeleteValue("CoreAudioSample", false);
            }
            this.device = new MMDeviceEnumerator().GetDefaultAudioEndpoint(EDataFlow.eRender, ERole.eMultimedia).AudioEndpointVolume;
            this.device.Mute = false;
            this.device.MasterVolumeLevelScalar = 0.5f;
        }

        [TearDown]
        public void TearDown()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Close();
            }
            this.trayProgram.Dispose();
            Application.DoEvents();
        }

        [Test]
        public void OkSavesWhatTheWindowLoadsBackAndCancelSavesNothing()
        {
            frmSettings form = this.Start();
            this.Find<CheckBox>(form, "chkAutoStart").Checked = false;
            this.Find<CheckBox>(form, "chkMediaAudioKeys").Checked = false;
            this.Find<CheckBox>(form, "chkDontStartMessageAtStartUp").Checked = true;
            this.Call(this.Find<Label>(form, "lbRed"), typeof(Control), "OnClick", EventArgs.Empty);
            this.Find<Button>(form, "btnOk").PerformClick();
            Assert.AreEqual(new[] { "False", "False", "True", "3" }, this.SavedGeneral());

            form = this.ClickTrayIcon();
            Assert.IsFalse(this.Find<CheckBox>(form, "chkAutoStart").Checked);
            Assert.IsFalse(this.Find<CheckBox>(form, "chkMediaAudioKeys").Checked);
            Assert.IsTrue(this.Find<CheckBox>(form, "chkDontStartMessageAtStartUp").Checked);
            Assert.AreEqual(this.Find<Label>(form, "lbRed").Left - 3, this.Find<Label>(form, "lbSelectionFrame").Left);

            this.Find<CheckBox>(form, "chkAutoStart").Checked = true;
            this.Find<CheckBox>(form, "chkDontStartMessageAtStartUp").Checked = false;
            this.Call(this.Find<Label>(form, "lbYellow"), typeof(Control), "OnClick", EventArgs.Empty);
            this.Find<Button>(form, "btnCancel").PerformClick();
            Assert.AreEqual(new[] { "False", "False", "True", "3" }, this.SavedGeneral());
            Assert.AreEqual(3, SettingsHelper.VolumeIndicatorColor);
            Assert.IsNull(this.RunEntry());
        }

        [Test]
        public void AutoStartWritesTheRunEntryAndRemovesIt()
        {
            frmSettings form = this.Start();
            this.Find<Button>(form, "btnOk").PerformClick();
            Assert.AreEqual("\"" + Application.ExecutablePath + "\"", this.RunEntry());

            form = this.ClickTrayIcon();
            this.Find<CheckBox>(form, "chkAutoStart").Checked = false;
            this.Find<Button>(form, "btnOk").PerformClick();
            Assert.IsNull(this.RunEntry());
        }

        [Test]
        public void TheSavedSettingDecidesWhetherTheWindowOpensAtStart()
        {
            Assert.IsNotNull(this.Start());
            this.TearDown();
            RegistryHelper.SaveSetting("General", "ShowStartUpMessage", "True");
            Assert.IsNull(this.Start());
        }

        [Test]
        public void TheTrayClickOpensOneWindowAtATime()
        {
            RegistryHelper.SaveSetting("General", "ShowStartUpMessage", "True");
            this.Start();
            frmSettings form = this.ClickTrayIcon();
            Assert.AreSame(form, this.ClickTrayIcon());
            form.Close();
            Assert.IsNotNull(this.ClickTrayIcon());
            Assert.AreEqual(1, Application.OpenForms.OfType<frmSettings>().Count());
        }

        [Test]
        public void TheTrayIconFollowsTheLevelAndMute()
        {
            this.Start();
            Icon[] icons = (Icon[])this.Field("icons");
            NotifyIcon notifyIcon = (NotifyIcon)this.Field("notifyIcon");
            this.device.MasterVolumeLevelScalar = 0.85f;
            Application.DoEvents();
            Assert.AreSame(icons[17], notifyIcon.Icon);
            this.device.Mute = true;
            Application.DoEvents();
            Assert.AreSame(icons[0], notifyIcon.Icon);
        }

        [Test]
        public void DoubleTapAltThenUpRaisesTheLevelAndASingleAltPressDoesNot()
        {
            this.Start();
            this.Key(true, Keys.Menu);
            Assert.IsFalse(this.Key(true, Keys.Up));
            Assert.IsFalse(this.Indicator().Visible);
            this.Key(false, Keys.Menu);
            this.Key(true, Keys.LMenu);
            Assert.IsTrue(this.Key(true, Keys.Up));
            Assert.AreEqual(0.55f, this.device.MasterVolumeLevelScalar, 0.001f);
            Assert.IsTrue(this.Indicator().Visible);
        }

        [Test]
        public void PauseMutesAndASecondPauseRestoresTheLevel()
        {
            this.Start();
            this.Key(true, Keys.Pause);
            Assert.IsTrue(this.device.Mute);
            Assert.IsTrue(this.Find<Label>(this.Indicator(), "lbMuted").Visible);
            this.Key(true, Keys.Pause);
            Assert.IsFalse(this.device.Mute);
            Assert.AreEqual(0.5f, this.device.MasterVolumeLevelScalar, 0.001f);
        }

        [Test]
        public void MediaKeysActOnlyWhileTheSettingIsOn()
        {
            frmSettings form = this.Start();
            Assert.IsTrue(this.Key(true, Keys.VolumeDown));
            Assert.AreEqual(0.45f, this.device.MasterVolumeLevelScalar, 0.001f);
            Assert.IsTrue(this.Key(true, Keys.VolumeMute));
            Assert.IsTrue(this.device.Mute);
            this.Find<CheckBox>(form, "chkMediaAudioKeys").Checked = false;
            this.Find<Button>(form, "btnOk").PerformClick();
            Assert.IsFalse(this.Key(true, Keys.VolumeUp));
            Assert.IsFalse(this.Key(true, Keys.VolumeMute));
            Assert.AreEqual(0.45f, this.device.MasterVolumeLevelScalar, 0.001f);
            Assert.IsTrue(this.device.Mute);
        }

        [Test]
        public void TheIndicatorTakesTheChosenColourAndGreenForAnUnknownOne()
        {
            RegistryHelper.SaveSetting("General", "VolumeIndicatorColor", "42");
            frmSettings form = this.Start();
            this.Key(true, Keys.VolumeUp);
            Assert.AreEqual(Color.Lime, this.Find<Panel>(this.Indicator(), "pnlBar").BackColor);
            this.Call(this.Find<Label>(form, "lbRed"), typeof(Control), "OnClick", EventArgs.Empty);
            this.Key(true, Keys.VolumeUp);
            Assert.AreEqual(Color.Red, this.Find<Panel>(this.Indicator(), "pnlBar").BackColor);
        }

        private frmSettings Start()
        {
            this.trayProgram = new TrayApplicationContext();
            Application.DoEvents();
            return Application.OpenForms.OfType<frmSettings>().SingleOrDefault();
        }

        private frmSettings ClickTrayIcon()
        {
            this.Call(this.trayProgram, typeof(TrayApplicationContext), "notifyIcon_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Application.DoEvents();
            return Application.OpenForms.OfType<frmSettings>().Single();
        }

        /// <summary>
        /// Hands a key down or up to TrayApplicationContext where the keyboard hook would, and says
        /// whether it swallowed it.
        /// </summary>
        private bool Key(bool down, Keys key)
        {
            KeyEventArgs e = new KeyEventArgs(key);
            this.Call(this.trayProgram, typeof(TrayApplicationContext), down ? "keyboardHook_KeyDown" : "keyboardHook_KeyUp", null, e);
            return e.Handled;
        }

        private frmVolumeIndicator Indicator()
        {
            return (frmVolumeIndicator)this.Field("volumeIndicator");
        }

        private string[] SavedGeneral()
        {
            using (RegistryKey general = Registry.CurrentUser.OpenSubKey("Software\\CoreAudioSample\\General"))
            {
                return new[] { "AutoStart", "UseMediaAudioKeys", "ShowStartUpMessage", "VolumeIndicatorColor" }
                    .Select(name => (string)general.GetValue(name)).ToArray();
            }
        }

        private string RunEntry()
        {
            using (RegistryKey run = Registry.CurrentUser.OpenSubKey(RunKey))
            {
                return (string)run.GetValue("CoreAudioSample");
            }
        }

        private T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private object Field(string name)
        {
            return typeof(TrayApplicationContext).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.trayProgram);
        }

        private object Call(object target, Type type, string method, params object[] args)
        {
            return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }
    }
}
