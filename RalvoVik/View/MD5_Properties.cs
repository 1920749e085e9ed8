/*
 * Lets the user choose which message properties, or which contact fields, decide that two items
 * count as duplicates. Nine check boxes are exposed as bool properties. The constructor loads them
 * from MessageClass statics, and OK writes them back only when groupBox1 is the current child of
 * panel2. When MainForm has put the ContactFields control in panel2 instead, OK only checks that
 * at least one of ten of its boxes is ticked. Each time the form becomes visible, m_IsOKclicked is
 * cleared, so after ShowDialog it tells whether that showing ended with OK.
 */
namespace RalvoVik.View
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using RalvoVik.Classes;
    using SysFramework.Tools;

    /// <summary>
    /// The "remove duplicates" dialog of the one-page Merge/Join. Its "panel2" shows either the
    /// message properties (groupBox1) or the ContactFields control of MainForm; MainForm swaps
    /// the content before each ShowDialog. OK with the message properties shown writes them to
    /// MessageClass (BCC_Property ... Message_ID); MainForm copies the contact fields itself.
    /// </summary>
    public class MD5_Properties : Form
    {
        #region Variable Declarations..

        private IContainer components = null;

        /// <summary>
        /// True when the dialog was last closed with OK.
        /// </summary>
        public bool m_IsOKclicked = false;

        /// <summary>
        /// MainForm's contact field control, shown in panel2 in merge-contacts mode.
        /// </summary>
        private ContactFields m_objContactFields = null;

        private Label label_Info;

        /// <summary>
        /// Whichever control is its child decides, in button_OK_Click, which group is validated.
        /// </summary>
        private Panel panel2;

        /// <summary>
        /// Docked to fill panel2. Its Parent is compared with panel2 to detect message-properties
        /// mode.
        /// </summary>
        public GroupBox groupBox1;

        private CheckBox checkBox_To;

        private CheckBox checkBox_CC;

        private CheckBox checkBox_BCC;

        private CheckBox checkBox_From;

        private CheckBox checkBox_Subject;

        private CheckBox checkBox_Body;

        private CheckBox checkBox_Attachment;

        private CheckBox checkBox_MessageID;

        private CheckBox checkBox_TransportHeader;

        private Button button_OK;

        private Button button_Cancel;

        #endregion Variable Declarations..

        #region Constructor

        /// <summary>
        /// Creates the dialog with the message properties in panel2, checked as MessageClass
        /// holds them.
        /// </summary>
        /// <param name="p_objContactFields">MainForm's contact field control.</param>
        public MD5_Properties(ref ContactFields p_objContactFields)
        {
            InitializeComponent();
            // The reference held at construction is stored. Assigning a new control to the
            // caller's variable later is not seen here, even though the parameter is passed by
            // ref.
            m_objContactFields = p_objContactFields;

            // This must follow InitializeComponent, because each property writes straight to a
            // check box. Nothing in this form reloads these values later, so showing the same
            // instance again keeps the boxes as they were last left.
            BCC_Property = MessageClass.BCC_Property;
            Body_Property = MessageClass.Body_Property;
            CC_Property = MessageClass.CC_Property;
            Attachment = MessageClass.Attachment;
            Transport_Message_Property = MessageClass.Transport_Message_Property;
            From_Property = MessageClass.From_Property;
            To_Property = MessageClass.To_Property;
            Subject = MessageClass.Subject;
            MessageID_Property = MessageClass.Message_ID;
        }

        #endregion Constructor

        #region Message properties

        /// <summary>
        /// None of these properties has a backing field; the check box state is the value. Some
        /// names differ from their box: Transport_Message_Property maps to
        /// checkBox_TransportHeader, and MessageID_Property maps to checkBox_MessageID and to
        /// MessageClass.Message_ID.
        /// </summary>
        public bool BCC_Property
        {
            get { return checkBox_BCC.Checked; }
            set { checkBox_BCC.Checked = value; }
        }

        public bool Body_Property
        {
            get { return checkBox_Body.Checked; }
            set { checkBox_Body.Checked = value; }
        }

        public bool CC_Property
        {
            get { return checkBox_CC.Checked; }
            set { checkBox_CC.Checked = value; }
        }

        public bool Attachment
        {
            get { return checkBox_Attachment.Checked; }
            set { checkBox_Attachment.Checked = value; }
        }

        public bool Transport_Message_Property
        {
            get { return checkBox_TransportHeader.Checked; }
            set { checkBox_TransportHeader.Checked = value; }
        }

        public bool From_Property
        {
            get { return checkBox_From.Checked; }
            set { checkBox_From.Checked = value; }
        }

        public bool To_Property
        {
            get { return checkBox_To.Checked; }
            set { checkBox_To.Checked = value; }
        }

        public bool Subject
        {
            get { return checkBox_Subject.Checked; }
            set { checkBox_Subject.Checked = value; }
        }

        public bool MessageID_Property
        {
            get { return checkBox_MessageID.Checked; }
            set { checkBox_MessageID.Checked = value; }
        }

        #endregion Message properties

        #region Events

        /// <summary>
        /// Each time the dialog is shown, the previous OK is forgotten.
        /// </summary>
        private void MD5_Properties_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on hiding, so only the change to visible resets the flag.
            // For example, OK on the first showing and Cancel on the second leave the flag false
            // after the second.
            if (this.Visible)
            {
                m_IsOKclicked = false;
            }
        }

        /// <summary>
        /// Accepts the checked properties. At least one property of the shown group is needed;
        /// the message properties go to MessageClass here.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // This is a reference test against the control's current parent, so it follows
            // whatever swap MainForm made before showing the dialog.
            if (groupBox1.Parent == panel2)
            {
                // If all nine boxes are clear, an alert appears and the method returns without
                // setting DialogResult, so the dialog stays open with nothing written.
                if (!(To_Property || CC_Property || BCC_Property || From_Property || Subject || Body_Property
                    || Attachment || MessageID_Property || Transport_Message_Property))
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "Please select at least one property.", Choice.OK, IconType.Warning);
                    return;
                }
                // These writes run only after the check passes. Cancel or a rejected OK leaves
                // MessageClass unchanged.
                MessageClass.BCC_Property = BCC_Property;
                MessageClass.Body_Property = Body_Property;
                MessageClass.CC_Property = CC_Property;
                MessageClass.Attachment = Attachment;
                MessageClass.Transport_Message_Property = Transport_Message_Property;
                MessageClass.From_Property = From_Property;
                MessageClass.To_Property = To_Property;
                MessageClass.Subject = Subject;
                MessageClass.Message_ID = MessageID_Property;
            }
            else if (m_objContactFields != null && m_objContactFields.Parent == panel2)
            {
                // Ten of the control's check boxes count here. If none is ticked, the dialog stays
                // open.
                if (!(m_objContactFields.FN_checkbox.Checked || m_objContactFields.LN_checkbox.Checked
                    || m_objContactFields.Emailid_checkbox.Checked || m_objContactFields.Emailid2_checkbox.Checked
                    || m_objContactFields.Emailid3_checkbox.Checked || m_objContactFields.Fileas_checkbox.Checked
                    || m_objContactFields.Company_checkbox.Checked || m_objContactFields.IMAddress_checkbox.Checked
                    || m_objContactFields.checkBox_GrpName.Checked || m_objContactFields.checkBox_GrpMember.Checked))
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "Please select at least one field.", Choice.OK, IconType.Warning);
                    return;
                }
            }
            // If neither group is in panel2, both checks are skipped and OK is accepted as it
            // stands. Setting DialogResult closes the modal dialog with OK after the flag is set.
            m_IsOKclicked = true;
            this.DialogResult = DialogResult.OK;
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
            this.label_Info = new Label();
            this.panel2 = new Panel();
            this.groupBox1 = new GroupBox();
            this.checkBox_To = new CheckBox();
            this.checkBox_CC = new CheckBox();
            this.checkBox_BCC = new CheckBox();
            this.checkBox_From = new CheckBox();
            this.checkBox_Subject = new CheckBox();
            this.checkBox_Body = new CheckBox();
            this.checkBox_Attachment = new CheckBox();
            this.checkBox_MessageID = new CheckBox();
            this.checkBox_TransportHeader = new CheckBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            // label_Info
            this.label_Info.Location = new Point(12, 10);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new Size(400, 32);
            this.label_Info.TabIndex = 0;
            this.label_Info.Text = "Items whose checked properties are all equal are treated as duplicates; only the first is kept.";

            // panel2
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Location = new Point(12, 45);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(400, 180);
            this.panel2.TabIndex = 1;

            // groupBox1
            this.groupBox1.Controls.Add(this.checkBox_To);
            this.groupBox1.Controls.Add(this.checkBox_CC);
            this.groupBox1.Controls.Add(this.checkBox_BCC);
            this.groupBox1.Controls.Add(this.checkBox_From);
            this.groupBox1.Controls.Add(this.checkBox_Subject);
            this.groupBox1.Controls.Add(this.checkBox_Body);
            this.groupBox1.Controls.Add(this.checkBox_Attachment);
            this.groupBox1.Controls.Add(this.checkBox_MessageID);
            this.groupBox1.Controls.Add(this.checkBox_TransportHeader);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(400, 180);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Message properties";

            // checkBox_To
            this.checkBox_To.AutoSize = true;
            this.checkBox_To.Location = new Point(20, 28);
            this.checkBox_To.Name = "checkBox_To";
            this.checkBox_To.TabIndex = 0;
            this.checkBox_To.Text = "To";

            // checkBox_CC
            this.checkBox_CC.AutoSize = true;
            this.checkBox_CC.Location = new Point(20, 56);
            this.checkBox_CC.Name = "checkBox_CC";
            this.checkBox_CC.TabIndex = 1;
            this.checkBox_CC.Text = "Cc";

            // checkBox_BCC
            this.checkBox_BCC.AutoSize = true;
            this.checkBox_BCC.Location = new Point(20, 84);
            this.checkBox_BCC.Name = "checkBox_BCC";
            this.checkBox_BCC.TabIndex = 2;
            this.checkBox_BCC.Text = "Bcc";

            // checkBox_From
            this.checkBox_From.AutoSize = true;
            this.checkBox_From.Location = new Point(20, 112);
            this.checkBox_From.Name = "checkBox_From";
            this.checkBox_From.TabIndex = 3;
            this.checkBox_From.Text = "From";

            // checkBox_Subject
            this.checkBox_Subject.AutoSize = true;
            this.checkBox_Subject.Location = new Point(20, 140);
            this.checkBox_Subject.Name = "checkBox_Subject";
            this.checkBox_Subject.TabIndex = 4;
            this.checkBox_Subject.Text = "Subject";

            // checkBox_Body
            this.checkBox_Body.AutoSize = true;
            this.checkBox_Body.Location = new Point(210, 28);
            this.checkBox_Body.Name = "checkBox_Body";
            this.checkBox_Body.TabIndex = 5;
            this.checkBox_Body.Text = "Body";

            // checkBox_Attachment
            this.checkBox_Attachment.AutoSize = true;
            this.checkBox_Attachment.Location = new Point(210, 56);
            this.checkBox_Attachment.Name = "checkBox_Attachment";
            this.checkBox_Attachment.TabIndex = 6;
            this.checkBox_Attachment.Text = "Attachment";

            // checkBox_MessageID
            this.checkBox_MessageID.AutoSize = true;
            this.checkBox_MessageID.Location = new Point(210, 84);
            this.checkBox_MessageID.Name = "checkBox_MessageID";
            this.checkBox_MessageID.TabIndex = 7;
            this.checkBox_MessageID.Text = "Message ID";

            // checkBox_TransportHeader
            this.checkBox_TransportHeader.AutoSize = true;
            this.checkBox_TransportHeader.Location = new Point(210, 112);
            this.checkBox_TransportHeader.Name = "checkBox_TransportHeader";
            this.checkBox_TransportHeader.TabIndex = 8;
            this.checkBox_TransportHeader.Text = "Transport Message Headers";

            // button_OK
            this.button_OK.Location = new Point(236, 236);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(80, 28);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new EventHandler(this.button_OK_Click);

            // button_Cancel
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new Point(332, 236);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(80, 28);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";

            // MD5_Properties
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(424, 276);
            this.Controls.Add(this.label_Info);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MD5_Properties";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PrinoVex OST Merge - Remove Duplicates";
            this.VisibleChanged += new EventHandler(this.MD5_Properties_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Designer Code..
    }
}
