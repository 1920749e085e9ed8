namespace RalvoVik.View
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The "Add File" window. It is only used as the parameter type of the MainFormPresenter
    /// constructor, which ignores it, so it has no controls.
    /// </summary>
    public class AddFileForm : Form
    {
        #region Variable Declarations..

        private IContainer components = null;

        #endregion Variable Declarations..

        #region Constructor

        /// <summary>
        /// Creates the (empty) form.
        /// </summary>
        public AddFileForm()
        {
            InitializeComponent();
        }

        #endregion Constructor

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
            this.SuspendLayout();

            // AddFileForm
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 200);
            this.Name = "AddFileForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add File";
            this.ResumeLayout(false);
        }

        #endregion Designer Code..
    }
}
