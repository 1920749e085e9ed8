/*
 * Lays out ten public check boxes in two columns of five, inside a group box docked to fill the
 * control. The host reads each box's Checked state directly, and nothing in this class reacts to
 * the boxes or requires any of them to be ticked.
 */
namespace RalvoVik.View
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The contact fields that make up the duplicate key when contacts are merged. MainForm shows
    /// this control inside MD5_Properties and copies the check boxes into MessageClass
    /// (CompanyName, EmailID, EmailID2, EmailID3, FileAs, IMAddress, FirstName, LastName,
    /// GroupMembers, GroupName) after the dialog closes.
    /// </summary>
    public class ContactFields : UserControl
    {
        #region Variable Declarations..

        /// <summary>
        /// Stays null because InitializeComponent adds nothing to it; Dispose checks for null
        /// before disposing it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Parent of all ten check boxes, so disposing the control also disposes them.
        /// </summary>
        private GroupBox groupBox_ContactFields;

        /// <summary>
        /// The left column holds the name and three e-mail boxes; the right column holds the other
        /// five.
        /// </summary>
        public CheckBox FN_checkbox;

        public CheckBox LN_checkbox;

        public CheckBox Emailid_checkbox;

        public CheckBox Emailid2_checkbox;

        public CheckBox Emailid3_checkbox;

        public CheckBox Fileas_checkbox;

        public CheckBox Company_checkbox;

        public CheckBox IMAddress_checkbox;

        public CheckBox checkBox_GrpName;

        public CheckBox checkBox_GrpMember;

        #endregion Variable Declarations..

        /// <summary>
        /// Creates the control. First name, last name and the first e-mail address are checked
        /// at the start.
        /// </summary>
        public ContactFields()
        {
            InitializeComponent();
        }

        #region Designer Code..

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only when disposing is true, not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method used to create and lay out the control's check boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_ContactFields = new GroupBox();
            this.FN_checkbox = new CheckBox();
            this.LN_checkbox = new CheckBox();
            this.Emailid_checkbox = new CheckBox();
            this.Emailid2_checkbox = new CheckBox();
            this.Emailid3_checkbox = new CheckBox();
            this.Fileas_checkbox = new CheckBox();
            this.Company_checkbox = new CheckBox();
            this.IMAddress_checkbox = new CheckBox();
            this.checkBox_GrpName = new CheckBox();
            this.checkBox_GrpMember = new CheckBox();
            this.groupBox_ContactFields.SuspendLayout();
            this.SuspendLayout();

            // groupBox_ContactFields
            this.groupBox_ContactFields.Controls.Add(this.FN_checkbox);
            this.groupBox_ContactFields.Controls.Add(this.LN_checkbox);
            this.groupBox_ContactFields.Controls.Add(this.Emailid_checkbox);
            this.groupBox_ContactFields.Controls.Add(this.Emailid2_checkbox);
            this.groupBox_ContactFields.Controls.Add(this.Emailid3_checkbox);
            this.groupBox_ContactFields.Controls.Add(this.Fileas_checkbox);
            this.groupBox_ContactFields.Controls.Add(this.Company_checkbox);
            this.groupBox_ContactFields.Controls.Add(this.IMAddress_checkbox);
            this.groupBox_ContactFields.Controls.Add(this.checkBox_GrpName);
            this.groupBox_ContactFields.Controls.Add(this.checkBox_GrpMember);
            this.groupBox_ContactFields.Dock = DockStyle.Fill;
            this.groupBox_ContactFields.Location = new Point(0, 0);
            this.groupBox_ContactFields.Name = "groupBox_ContactFields";
            this.groupBox_ContactFields.Size = new Size(400, 180);
            this.groupBox_ContactFields.TabIndex = 0;
            this.groupBox_ContactFields.TabStop = false;
            this.groupBox_ContactFields.Text = "Contact fields";

            // FN_checkbox
            this.FN_checkbox.AutoSize = true;
            this.FN_checkbox.Checked = true;
            this.FN_checkbox.CheckState = CheckState.Checked;
            this.FN_checkbox.Location = new Point(20, 28);
            this.FN_checkbox.Name = "FN_checkbox";
            this.FN_checkbox.TabIndex = 0;
            this.FN_checkbox.Text = "First Name";

            // LN_checkbox
            this.LN_checkbox.AutoSize = true;
            this.LN_checkbox.Checked = true;
            this.LN_checkbox.CheckState = CheckState.Checked;
            this.LN_checkbox.Location = new Point(20, 56);
            this.LN_checkbox.Name = "LN_checkbox";
            this.LN_checkbox.TabIndex = 1;
            this.LN_checkbox.Text = "Last Name";

            // Emailid_checkbox
            this.Emailid_checkbox.AutoSize = true;
            this.Emailid_checkbox.Checked = true;
            this.Emailid_checkbox.CheckState = CheckState.Checked;
            this.Emailid_checkbox.Location = new Point(20, 84);
            this.Emailid_checkbox.Name = "Emailid_checkbox";
            this.Emailid_checkbox.TabIndex = 2;
            this.Emailid_checkbox.Text = "Email ID";

            // Emailid2_checkbox
            this.Emailid2_checkbox.AutoSize = true;
            this.Emailid2_checkbox.Location = new Point(20, 112);
            this.Emailid2_checkbox.Name = "Emailid2_checkbox";
            this.Emailid2_checkbox.TabIndex = 3;
            this.Emailid2_checkbox.Text = "Email ID 2";

            // Emailid3_checkbox
            this.Emailid3_checkbox.AutoSize = true;
            this.Emailid3_checkbox.Location = new Point(20, 140);
            this.Emailid3_checkbox.Name = "Emailid3_checkbox";
            this.Emailid3_checkbox.TabIndex = 4;
            this.Emailid3_checkbox.Text = "Email ID 3";

            // Fileas_checkbox
            this.Fileas_checkbox.AutoSize = true;
            this.Fileas_checkbox.Location = new Point(210, 28);
            this.Fileas_checkbox.Name = "Fileas_checkbox";
            this.Fileas_checkbox.TabIndex = 5;
            this.Fileas_checkbox.Text = "File As";

            // Company_checkbox
            this.Company_checkbox.AutoSize = true;
            this.Company_checkbox.Location = new Point(210, 56);
            this.Company_checkbox.Name = "Company_checkbox";
            this.Company_checkbox.TabIndex = 6;
            this.Company_checkbox.Text = "Company Name";

            // IMAddress_checkbox
            this.IMAddress_checkbox.AutoSize = true;
            this.IMAddress_checkbox.Location = new Point(210, 84);
            this.IMAddress_checkbox.Name = "IMAddress_checkbox";
            this.IMAddress_checkbox.TabIndex = 7;
            this.IMAddress_checkbox.Text = "IM Address";

            // checkBox_GrpName
            this.checkBox_GrpName.AutoSize = true;
            this.checkBox_GrpName.Location = new Point(210, 112);
            this.checkBox_GrpName.Name = "checkBox_GrpName";
            this.checkBox_GrpName.TabIndex = 8;
            this.checkBox_GrpName.Text = "Group Name";

            // checkBox_GrpMember
            this.checkBox_GrpMember.AutoSize = true;
            this.checkBox_GrpMember.Location = new Point(210, 140);
            this.checkBox_GrpMember.Name = "checkBox_GrpMember";
            this.checkBox_GrpMember.TabIndex = 9;
            this.checkBox_GrpMember.Text = "Group Members";

            // ContactFields
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_ContactFields);
            this.Name = "ContactFields";
            this.Size = new Size(400, 180);
            this.groupBox_ContactFields.ResumeLayout(false);
            this.groupBox_ContactFields.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Designer Code..
    }
}
