namespace RalvoVik.View
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The splash window shown while the application starts. MainForm shows it modelessly and
    /// then blocks the UI thread with Thread.Sleep, so the form paints itself as soon as it is
    /// shown.
    /// </summary>
    public class Splash_Screen : Form
    {
        #region Variable Declarations..

        private IContainer components = null;

        private PictureBox pictureBox_Splash;

        #endregion Variable Declarations..

        #region Constructor

        /// <summary>
        /// Creates the splash window with the splash picture.
        /// </summary>
        public Splash_Screen()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// Paints the window at once: no messages are pumped while MainForm sleeps.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.Refresh();
        }

        #endregion Events

        #region Designer Code..

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method used to create and lay out the form's controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox_Splash = new PictureBox();
            ((ISupportInitialize)(this.pictureBox_Splash)).BeginInit();
            this.SuspendLayout();

            // pictureBox_Splash
            this.pictureBox_Splash.Dock = DockStyle.Fill;
            this.pictureBox_Splash.Image = RalvoVik.Properties.Resources.splash_ost_merge;
            this.pictureBox_Splash.Location = new Point(0, 0);
            this.pictureBox_Splash.Name = "pictureBox_Splash";
            this.pictureBox_Splash.Size = new Size(500, 300);
            this.pictureBox_Splash.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox_Splash.TabIndex = 0;
            this.pictureBox_Splash.TabStop = false;

            // Splash_Screen
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(500, 300);
            this.Controls.Add(this.pictureBox_Splash);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Splash_Screen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PrinoVex OST Merge";
            this.TopMost = false;
            ((ISupportInitialize)(this.pictureBox_Splash)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Designer Code..
    }
}
