namespace RalvoVik.View
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using RalvoVik.Classes;
    using SysFramework.Tools;

    /// <summary>
    /// Asks for the display name of the new PST. After ShowDialog, m_strUsername holds the name
    /// entered, or null when the dialog was cancelled.
    /// </summary>
    public class Name : Form
    {
        #region Variable Declarations..

        private IContainer components = null;

        /// <summary>
        /// The display name entered; null when the dialog was cancelled.
        /// </summary>
        public string m_strUsername = null;

        private Label label_DisplayName;

        private TextBox textBox_DisplayName;

        private Button button_OK;

        private Button button_Cancel;

        #endregion Variable Declarations..

        #region Constructor

        /// <summary>
        /// Creates the dialog with an empty name.
        /// </summary>
        public Name()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// Accepts the name; an empty name is refused.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            string strName = textBox_DisplayName.Text.Trim();
            if (string.IsNullOrEmpty(strName))
            {
                SysUtil.ShowAlert(MessageClass.strAppName, "Please enter the display name of the PST.", Choice.OK, IconType.Information);
                textBox_DisplayName.Focus();
                return;
            }
            m_strUsername = strName;
            this.DialogResult = DialogResult.OK;
            this.Close();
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
            this.label_DisplayName = new Label();
            this.textBox_DisplayName = new TextBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();

            // label_DisplayName
            this.label_DisplayName.AutoSize = true;
            this.label_DisplayName.Location = new Point(12, 18);
            this.label_DisplayName.Name = "label_DisplayName";
            this.label_DisplayName.TabIndex = 0;
            this.label_DisplayName.Text = "Display Name of the PST:";

            // textBox_DisplayName
            this.textBox_DisplayName.Location = new Point(150, 15);
            this.textBox_DisplayName.Name = "textBox_DisplayName";
            this.textBox_DisplayName.Size = new Size(210, 20);
            this.textBox_DisplayName.TabIndex = 1;

            // button_OK
            this.button_OK.Location = new Point(194, 52);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(80, 28);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new EventHandler(this.button_OK_Click);

            // button_Cancel
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new Point(280, 52);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(80, 28);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";

            // Name
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(374, 92);
            this.Controls.Add(this.label_DisplayName);
            this.Controls.Add(this.textBox_DisplayName);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Name";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PrinoVex OST Merge - Display Name";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer Code..
    }
}
