/*
 * Shows a help and settings window and moves preferences between it and RegistryHelper and
 * SettingsHelper. LoadSettings fills three check boxes from storage and places a dark frame behind
 * one of nine colour swatches. A swatch click writes its index into
 * SettingsHelper.VolumeIndicatorColor at once. SaveSettings writes the check boxes, the auto-start
 * registration and that index to the "General" registry section only when Ok is pressed. Exit ends
 * the application thread instead of only closing the window.
 */
using CoreAudioApi;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CoreAudioSample
{
    public class frmSettings : Form
    {
        private IContainer components;

        private Button btnCancel;

        private Button btnOk;

        private CheckBox chkAutoStart;

        private Panel panel1;

        private CheckBox chkMediaAudioKeys;

        private Label label1;

        private Label label2;

        private Panel panel2;

        private Label label3;

        private Label label4;

        private CheckBox chkDontStartMessageAtStartUp;

        private Button btnExit;

        private Label label6;

        private PictureBox pictureBox1;

        private Label label5;

        private Label lbBlue;

        private Label lbYellow;

        private Label lbGreen;

        private Label label7;

        private Label lbOrange;

        private Label lbPink;

        private Label lbRed;

        private Label lbGray;

        private Label lbPurple;

        /// <summary>
        /// Added to panel2 last, so it sits lowest in the z-order and shows only as a 3-pixel
        /// border around the swatch above it; only its Left ever changes.
        /// </summary>
        private Label lbSelectionFrame;

        private Label lbCyan;

        public frmSettings()
        {
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.SaveSettings();
            // Saving must come before Close, because FormClosing reloads SettingsHelper from
            // storage and would otherwise discard the swatch choice.
            base.Close();
        }

        /// <summary>
        /// Raising TopMost, showing and activating pulls the window in front of other applications;
        /// TopMost is then cleared so it does not stay above them. TrayApplicationContext.ShowHelpOnce is cleared
        /// while the window is open and set back in FormClosing.
        /// </summary>
        private void frmSettings_Load(object sender, EventArgs e)
        {
            TrayApplicationContext.ShowHelpOnce = false;
            this.LoadSettings();
            base.TopMost = true;
            base.Show();
            base.Activate();
            base.TopMost = false;
            base.Activate();
        }

        private void LoadSettings()
        {
            // The stored text goes through Convert.ToBoolean, which accepts only "true" or "false"
            // in any case and throws FormatException on any other text.
            this.chkAutoStart.Checked = Convert.ToBoolean(RegistryHelper.GetSetting("General", "AutoStart", "true"));
            this.chkMediaAudioKeys.Checked = SettingsHelper.UseMediaAudioKeys;
            this.chkDontStartMessageAtStartUp.Checked = SettingsHelper.DontShowStartUpMessage;
            this.SetVolumeIndicatorColor();
        }

        /// <summary>
        /// Moves the 34-pixel lbSelectionFrame behind the chosen 28-pixel swatch, 3 pixels out on each
        /// side: green at Left 182 gives 179. The indices 0 to 8 must match the ones the swatch
        /// click handlers store. Any other value falls back to green.
        /// </summary>
        private void SetVolumeIndicatorColor()
        {
            switch (SettingsHelper.VolumeIndicatorColor)
            {
                case 0:
                    this.lbSelectionFrame.Left = this.lbGreen.Left - 3;
                    return;
                case 1:
                    this.lbSelectionFrame.Left = this.lbYellow.Left - 3;
                    return;
                case 2:
                    this.lbSelectionFrame.Left = this.lbBlue.Left - 3;
                    return;
                case 3:
                    this.lbSelectionFrame.Left = this.lbRed.Left - 3;
                    return;
                case 4:
                    this.lbSelectionFrame.Left = this.lbPink.Left - 3;
                    return;
                case 5:
                    this.lbSelectionFrame.Left = this.lbOrange.Left - 3;
                    return;
                case 6:
                    this.lbSelectionFrame.Left = this.lbPurple.Left - 3;
                    return;
                case 7:
                    this.lbSelectionFrame.Left = this.lbGray.Left - 3;
                    return;
                case 8:
                    this.lbSelectionFrame.Left = this.lbCyan.Left - 3;
                    return;
                default:
                    this.lbSelectionFrame.Left = this.lbGreen.Left - 3;
                    return;
            }
        }

        private void SaveSettings()
        {
            if (this.chkAutoStart.Checked)
            {
                // The registration is keyed by the namespace of the running form type,
                // CoreAudioSample; checking first means the registry is only touched when the
                // wanted state differs.
                if (!RegistryHelper.IsAutoStartEnabled(base.GetType().Namespace))
                {
                    RegistryHelper.SetAutoStart(base.GetType().Namespace);
                }
            }
            else if (RegistryHelper.IsAutoStartEnabled(base.GetType().Namespace))
            {
                RegistryHelper.UnSetAutoStart(base.GetType().Namespace);
            }
            // bool.ToString writes "True" or "False", which Convert.ToBoolean in LoadSettings
            // reads back.
            RegistryHelper.SaveSetting("General", "AutoStart", this.chkAutoStart.Checked.ToString());
            SettingsHelper.UseMediaAudioKeys = this.chkMediaAudioKeys.Checked;
            RegistryHelper.SaveSetting("General", "UseMediaAudioKeys", SettingsHelper.UseMediaAudioKeys.ToString());
            SettingsHelper.DontShowStartUpMessage = this.chkDontStartMessageAtStartUp.Checked;
            // The key named ShowStartUpMessage receives DontShowStartUpMessage, so "True" is
            // stored when the "Don't show" box is ticked.
            RegistryHelper.SaveSetting("General", "ShowStartUpMessage", SettingsHelper.DontShowStartUpMessage.ToString());
            // The index comes from SettingsHelper rather than a control, because the swatch
            // handlers have already written it there.
            RegistryHelper.SaveSetting("General", "VolumeIndicatorColor", SettingsHelper.VolumeIndicatorColor.ToString());
        }

        private void frmSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            TrayApplicationContext.ShowHelpOnce = true;
            // A swatch click stores its colour at once; Cancel or the close box puts the saved one
            // back, and after Ok the saved one is the new one.
            SettingsHelper.LoadSettings();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Ends the message loop of the current thread and closes its windows; nothing on this
            // form is saved on this path.
            Application.ExitThread();
        }

        /// <summary>
        /// Each swatch handler moves the frame and stores the index that SetVolumeIndicatorColor
        /// maps back to the same swatch. For example, cyan at Left 498 puts the frame at 495 and
        /// stores 8.
        /// </summary>
        private void lbGreen_Click(object sender, EventArgs e)
        {
            this.lbSelectionFrame.Left = this.lbGreen.Left - 3;
            SettingsHelper.VolumeIndicatorColor = 0;
        }

        private void lbYellow_Click(object sender, EventArgs e)
        {
            this.lbSelectionFrame.Left = this.lbYellow.Left - 3;
            SettingsHelper.VolumeIndicatorColor = 1;
        }

        private void lbBlue_Click(object sender, EventArgs e)
        {
            this.lbSelectionFrame.Left = this.lbBlue.Left - 3;
            SettingsHelper.VolumeIndicatorColor = 2;
        }

        private void lbRed_Click(object sender, EventArgs e)
        {
            this.lbSelectionFrame.Left = this.lbRed.Left - 3;
            SettingsHelper.VolumeIndicatorColor = 3;
        }

        private void lbPink_Click(object sender, EventArgs e)
        {
            this.lbSelectionFrame.Left = this.lbPink.Left - 3;
            SettingsHelper.VolumeIndicatorColor = 4;
        }

        private void lbOrange_Click(object sender, EventArgs e)
        {
            this.lbSelectionFrame.Left = this.lbOrange.Left - 3;
            SettingsHelper.VolumeIndicatorColor = 5;
        }

        private void lbPurple_Click(object sender, EventArgs e)
        {
            this.lbSelectionFrame.Left = this.lbPurple.Left - 3;
            SettingsHelper.VolumeIndicatorColor = 6;
        }

        private void lbGray_Click(object sender, EventArgs e)
        {
            this.lbSelectionFrame.Left = this.lbGray.Left - 3;
            SettingsHelper.VolumeIndicatorColor = 7;
        }

        private void lbCyan_Click(object sender, EventArgs e)
        {
            this.lbSelectionFrame.Left = this.lbCyan.Left - 3;
            SettingsHelper.VolumeIndicatorColor = 8;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and wires the handlers. The swatches sit at y 12 and are 28 pixels
        /// square, while the frame sits at y 9 and is 34 pixels square, leaving the 3-pixel margin
        /// on all sides. The swatch Left values, from 182 to 498, are what the selection code
        /// offsets by 3. The image, label1's text and the icon are loaded from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.chkAutoStart = new CheckBox();
            this.panel1 = new Panel();
            this.label6 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label5 = new Label();
            this.chkMediaAudioKeys = new CheckBox();
            this.panel2 = new Panel();
            this.lbCyan = new Label();
            this.lbGray = new Label();
            this.lbPurple = new Label();
            this.lbOrange = new Label();
            this.lbPink = new Label();
            this.lbRed = new Label();
            this.lbBlue = new Label();
            this.lbYellow = new Label();
            this.lbGreen = new Label();
            this.label7 = new Label();
            this.chkDontStartMessageAtStartUp = new CheckBox();
            this.lbSelectionFrame = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.btnExit = new Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 9f);
            this.btnCancel.Location = new System.Drawing.Point(360, 437);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(99, 42);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOk.Cursor = Cursors.Hand;
            this.btnOk.Font = new System.Drawing.Font("Segoe UI", 9f);
            this.btnOk.Location = new System.Drawing.Point(467, 437);
            this.btnOk.Margin = new Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(99, 42);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.chkAutoStart.AutoSize = true;
            this.chkAutoStart.Font = new System.Drawing.Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkAutoStart.ForeColor = Color.Black;
            this.chkAutoStart.Location = new System.Drawing.Point(11, 79);
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.Size = new System.Drawing.Size(291, 29);
            this.chkAutoStart.TabIndex = 2;
            this.chkAutoStart.Text = "Auto start when Windows starts";
            this.chkAutoStart.TextAlign = ContentAlignment.TopLeft;
            this.chkAutoStart.UseVisualStyleBackColor = true;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(13, 15);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(552, 248);
            this.panel1.TabIndex = 3;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new System.Drawing.Point(6, 141);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(531, 46);
            this.label6.TabIndex = 13;
            this.label6.Text = "Tip: The volume indicator will stay visible as long as you keep the [Alt] key pressed down (after the second tap). \r\n";
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Image = (System.Drawing.Image)resourceManager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new System.Drawing.Point(356, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(181, 45);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new System.Drawing.Point(7, 194);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(531, 47);
            this.label2.TabIndex = 10;
            this.label2.Text = "Mute/Resume volume: Press the [Pause/Break] key once to mute. Press again to restore the current volume level.";
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new System.Drawing.Point(7, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(531, 66);
            this.label1.TabIndex = 4;
            this.label1.Text = resourceManager.GetString("label1.Text");
            this.label5.Font = new System.Drawing.Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new System.Drawing.Point(6, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(341, 61);
            this.label5.TabIndex = 12;
            this.label5.Text = "This program is visible in your System Tray. Click the green volume icon to display this screen.";
            this.chkMediaAudioKeys.Font = new System.Drawing.Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkMediaAudioKeys.ForeColor = Color.Black;
            this.chkMediaAudioKeys.Location = new System.Drawing.Point(11, 48);
            this.chkMediaAudioKeys.Name = "chkMediaAudioKeys";
            this.chkMediaAudioKeys.Size = new System.Drawing.Size(465, 25);
            this.chkMediaAudioKeys.TabIndex = 9;
            this.chkMediaAudioKeys.Text = "Enable media volume keys on keyboard to control volume";
            this.chkMediaAudioKeys.TextAlign = ContentAlignment.TopLeft;
            this.chkMediaAudioKeys.UseVisualStyleBackColor = true;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lbCyan);
            this.panel2.Controls.Add(this.lbGray);
            this.panel2.Controls.Add(this.lbPurple);
            this.panel2.Controls.Add(this.lbOrange);
            this.panel2.Controls.Add(this.lbPink);
            this.panel2.Controls.Add(this.lbRed);
            this.panel2.Controls.Add(this.lbBlue);
            this.panel2.Controls.Add(this.lbYellow);
            this.panel2.Controls.Add(this.lbGreen);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.chkDontStartMessageAtStartUp);
            this.panel2.Controls.Add(this.chkMediaAudioKeys);
            this.panel2.Controls.Add(this.chkAutoStart);
            this.panel2.Controls.Add(this.lbSelectionFrame);
            this.panel2.Location = new System.Drawing.Point(12, 280);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(553, 142);
            this.panel2.TabIndex = 10;
            this.lbCyan.BackColor = Color.Cyan;
            this.lbCyan.BorderStyle = BorderStyle.FixedSingle;
            this.lbCyan.Cursor = Cursors.Hand;
            this.lbCyan.Location = new System.Drawing.Point(498, 12);
            this.lbCyan.Name = "lbCyan";
            this.lbCyan.Size = new System.Drawing.Size(28, 28);
            this.lbCyan.TabIndex = 21;
            this.lbCyan.Click += new EventHandler(this.lbCyan_Click);
            this.lbGray.BackColor = Color.Silver;
            this.lbGray.BorderStyle = BorderStyle.FixedSingle;
            this.lbGray.Cursor = Cursors.Hand;
            this.lbGray.Location = new System.Drawing.Point(458, 12);
            this.lbGray.Name = "lbGray";
            this.lbGray.Size = new System.Drawing.Size(28, 28);
            this.lbGray.TabIndex = 19;
            this.lbGray.Click += new EventHandler(this.lbGray_Click);
            this.lbPurple.BackColor = Color.FromArgb(140, 0, 240);
            this.lbPurple.BorderStyle = BorderStyle.FixedSingle;
            this.lbPurple.Cursor = Cursors.Hand;
            this.lbPurple.Location = new System.Drawing.Point(418, 12);
            this.lbPurple.Name = "lbPurple";
            this.lbPurple.Size = new System.Drawing.Size(28, 28);
            this.lbPurple.TabIndex = 18;
            this.lbPurple.Click += new EventHandler(this.lbPurple_Click);
            this.lbOrange.BackColor = Color.FromArgb(255, 128, 0);
            this.lbOrange.BorderStyle = BorderStyle.FixedSingle;
            this.lbOrange.Cursor = Cursors.Hand;
            this.lbOrange.Location = new System.Drawing.Point(378, 12);
            this.lbOrange.Name = "lbOrange";
            this.lbOrange.Size = new System.Drawing.Size(28, 28);
            this.lbOrange.TabIndex = 17;
            this.lbOrange.Click += new EventHandler(this.lbOrange_Click);
            this.lbPink.BackColor = Color.Fuchsia;
            this.lbPink.BorderStyle = BorderStyle.FixedSingle;
            this.lbPink.Cursor = Cursors.Hand;
            this.lbPink.Location = new System.Drawing.Point(339, 12);
            this.lbPink.Name = "lbPink";
            this.lbPink.Size = new System.Drawing.Size(28, 28);
            this.lbPink.TabIndex = 16;
            this.lbPink.Click += new EventHandler(this.lbPink_Click);
            this.lbRed.BackColor = Color.Red;
            this.lbRed.BorderStyle = BorderStyle.FixedSingle;
            this.lbRed.Cursor = Cursors.Hand;
            this.lbRed.Location = new System.Drawing.Point(300, 12);
            this.lbRed.Name = "lbRed";
            this.lbRed.Size = new System.Drawing.Size(28, 28);
            this.lbRed.TabIndex = 15;
            this.lbRed.Click += new EventHandler(this.lbRed_Click);
            this.lbBlue.BackColor = Color.FromArgb(50, 150, 255);
            this.lbBlue.BorderStyle = BorderStyle.FixedSingle;
            this.lbBlue.Cursor = Cursors.Hand;
            this.lbBlue.Location = new System.Drawing.Point(261, 12);
            this.lbBlue.Name = "lbBlue";
            this.lbBlue.Size = new System.Drawing.Size(28, 28);
            this.lbBlue.TabIndex = 14;
            this.lbBlue.Click += new EventHandler(this.lbBlue_Click);
            this.lbYellow.BackColor = Color.Yellow;
            this.lbYellow.BorderStyle = BorderStyle.FixedSingle;
            this.lbYellow.Cursor = Cursors.Hand;
            this.lbYellow.Location = new System.Drawing.Point(222, 12);
            this.lbYellow.Name = "lbYellow";
            this.lbYellow.Size = new System.Drawing.Size(28, 28);
            this.lbYellow.TabIndex = 13;
            this.lbYellow.Click += new EventHandler(this.lbYellow_Click);
            this.lbGreen.BackColor = Color.Lime;
            this.lbGreen.BorderStyle = BorderStyle.FixedSingle;
            this.lbGreen.Cursor = Cursors.Hand;
            this.lbGreen.Location = new System.Drawing.Point(182, 12);
            this.lbGreen.Name = "lbGreen";
            this.lbGreen.Size = new System.Drawing.Size(28, 28);
            this.lbGreen.TabIndex = 12;
            this.lbGreen.Click += new EventHandler(this.lbGreen_Click);
            this.label7.Font = new System.Drawing.Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new System.Drawing.Point(7, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(170, 27);
            this.label7.TabIndex = 11;
            this.label7.Text = "Volume indicator color:";
            this.chkDontStartMessageAtStartUp.AutoSize = true;
            this.chkDontStartMessageAtStartUp.Font = new System.Drawing.Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkDontStartMessageAtStartUp.ForeColor = Color.Black;
            this.chkDontStartMessageAtStartUp.Location = new System.Drawing.Point(11, 109);
            this.chkDontStartMessageAtStartUp.Name = "chkDontStartMessageAtStartUp";
            this.chkDontStartMessageAtStartUp.Size = new System.Drawing.Size(409, 29);
            this.chkDontStartMessageAtStartUp.TabIndex = 10;
            this.chkDontStartMessageAtStartUp.Text = "Don't show this window again after starting up";
            this.chkDontStartMessageAtStartUp.TextAlign = ContentAlignment.TopLeft;
            this.chkDontStartMessageAtStartUp.UseVisualStyleBackColor = true;
            this.lbSelectionFrame.BackColor = Color.FromArgb(64, 64, 64);
            this.lbSelectionFrame.BorderStyle = BorderStyle.FixedSingle;
            this.lbSelectionFrame.Cursor = Cursors.Hand;
            this.lbSelectionFrame.Location = new System.Drawing.Point(179, 9);
            this.lbSelectionFrame.Name = "lbSelectionFrame";
            this.lbSelectionFrame.Size = new System.Drawing.Size(34, 34);
            this.lbSelectionFrame.TabIndex = 20;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.ForeColor = Color.Green;
            this.label3.Location = new System.Drawing.Point(22, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 25);
            this.label3.TabIndex = 11;
            this.label3.Text = "Help";
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.ForeColor = Color.Green;
            this.label4.Location = new System.Drawing.Point(22, 270);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 25);
            this.label4.TabIndex = 12;
            this.label4.Text = "Settings";
            this.btnExit.Cursor = Cursors.Hand;
            this.btnExit.Font = new System.Drawing.Font("Segoe UI", 9f);
            this.btnExit.Location = new System.Drawing.Point(176, 437);
            this.btnExit.Margin = new Padding(4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(176, 42);
            this.btnExit.TabIndex = 13;
            this.btnExit.Text = "E&xit KickMyVolume";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            base.AutoScaleDimensions = new SizeF(11f, 23f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            base.ClientSize = new System.Drawing.Size(577, 492);
            base.Controls.Add(this.btnExit);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (System.Drawing.Icon)resourceManager.GetObject("$this.Icon");
            base.Margin = new Padding(4);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmSettings";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "KickMyVolume - Help & Settings";
            base.FormClosing += new FormClosingEventHandler(this.frmSettings_FormClosing);
            base.Load += new EventHandler(this.frmSettings_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
