using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CoreAudioSample
{
    /// <summary>
    /// The on-screen volume indicator: a bar as wide as the level, in the colour that
    /// SettingsHelper.VolumeIndicatorColor selects when it is shown, or "Muted". It hides by itself
    /// a short while after the last ShowVolume, but not while Held.
    /// </summary>
    public class frmVolumeIndicator : Form
    {
        /// <summary>
        /// The colours of frmSettings' swatches, in the order of their indices.
        /// </summary>
        private static readonly Color[] VolumeIndicatorColors = new Color[]
        {
            Color.Lime, Color.Yellow, Color.FromArgb(50, 150, 255), Color.Red, Color.Fuchsia,
            Color.FromArgb(255, 128, 0), Color.FromArgb(140, 0, 240), Color.Silver, Color.Cyan
        };

        private IContainer components;

        private Panel pnlBar;

        private Label lbMuted;

        private Timer hideTimer;

        public frmVolumeIndicator()
        {
            this.InitializeComponent();
        }

        public bool Held { get; set; }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public void ShowVolume(float level, bool muted)
        {
            int color = SettingsHelper.VolumeIndicatorColor;
            this.pnlBar.BackColor = (color >= 0 && color < VolumeIndicatorColors.Length) ? VolumeIndicatorColors[color] : Color.Lime;
            this.pnlBar.Width = muted ? 0 : (int)Math.Round(level * base.ClientSize.Width);
            this.lbMuted.Visible = muted;
            this.hideTimer.Stop();
            this.hideTimer.Start();
            base.Show();
        }

        private void hideTimer_Tick(object sender, EventArgs e)
        {
            if (!this.Held)
            {
                this.hideTimer.Stop();
                base.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlBar = new Panel();
            this.lbMuted = new Label();
            this.hideTimer = new Timer(this.components);
            base.SuspendLayout();
            this.pnlBar.Dock = DockStyle.Left;
            this.pnlBar.Location = new Point(0, 0);
            this.pnlBar.Name = "pnlBar";
            this.pnlBar.Size = new Size(150, 30);
            this.pnlBar.TabIndex = 0;
            this.lbMuted.Dock = DockStyle.Fill;
            this.lbMuted.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbMuted.ForeColor = Color.White;
            this.lbMuted.Name = "lbMuted";
            this.lbMuted.TabIndex = 1;
            this.lbMuted.Text = "Muted";
            this.lbMuted.TextAlign = ContentAlignment.MiddleCenter;
            this.lbMuted.Visible = false;
            this.hideTimer.Interval = 1500;
            this.hideTimer.Tick += new EventHandler(this.hideTimer_Tick);
            this.BackColor = Color.FromArgb(64, 64, 64);
            base.ClientSize = new Size(300, 30);
            base.Controls.Add(this.lbMuted);
            base.Controls.Add(this.pnlBar);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "frmVolumeIndicator";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TopMost = true;
            base.ResumeLayout(false);
        }
    }
}
