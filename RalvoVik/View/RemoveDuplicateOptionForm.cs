/*
 * Holds a dialog that edits the per-type duplicate criteria kept as static flags on MessageClass.
 * The constructor builds every tab and check box, drops the tabs of item types not enabled, then
 * copies each flag into its box. The OK handler first checks that each remaining tab has a ticked
 * box, and only then copies all boxes back, so a refused OK leaves MessageClass untouched. Closing
 * goes through OnFormClosed, which relies on m_IsOKclicked having been set before Close so that
 * the accepted path does not also report false. InitializeComponent places the boxes through
 * InitCriteriaCheckBox, which also adds them to their page's Controls, where the validation loop
 * looks for them.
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
    /// Lets the user choose the duplicate criteria of each item type enabled in the filter page
    /// (one tab per type; the tabs of disabled types are removed). The boxes start with the
    /// MessageClass values; OK writes them back to MessageClass. EventcheckChangeSkipCheckbox is
    /// raised with true after OK and with false when the dialog is closed any other way, so
    /// MainForm can untick "skip duplicate items".
    /// </summary>
    public class RemoveDuplicateOptionForm : Form
    {
        #region Variable Declarations..

        /// <summary>
        /// Container for designer components; Dispose releases it only when it is not null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Handler of EventcheckChangeSkipCheckbox.
        /// </summary>
        /// <param name="val">True when the criteria were accepted with OK.</param>
        public delegate void checkChangeSkipCheckbox(Boolean val);

        /// <summary>
        /// Raised once when the dialog closes: true after OK, false otherwise.
        /// </summary>
        public event checkChangeSkipCheckbox EventcheckChangeSkipCheckbox;

        /// <summary>
        /// True when the dialog was closed with OK.
        /// </summary>
        private bool m_IsOKclicked = false;

        /// <summary>
        /// Fixed explanatory text above the tabs; it plays no part in validation or saving.
        /// </summary>
        private Label label_Info;

        /// <summary>
        /// Holds only the tabs left after the constructor's removals; the OK check walks this
        /// collection, so removed item types are never validated.
        /// </summary>
        private TabControl tabControl_Criteria;

        /// <summary>
        /// Each tab page owns its criterion boxes as child controls. A page removed from the tab
        /// control still exists, so its boxes are still loaded and saved.
        /// </summary>
        private TabPage tabPage_Mail;

        /// <summary>
        /// Each criterion box mirrors the MessageClass flag with the same suffix, read in the
        /// constructor and written back on OK; the Mail tab has ten of them, filling both columns.
        /// </summary>
        private CheckBox checkBox_Mail_To;

        private CheckBox checkBox_Mail_Subject;

        private CheckBox checkBox_Mail_body;

        private CheckBox checkBox_Mail_From;

        private CheckBox checkBox_Mail_CC;

        private CheckBox checkBox_Mail_BCC;

        private CheckBox checkBox_Mail_Attachment;

        private CheckBox checkBox_Mail_InternetMsgId;

        private CheckBox checkBox_Mail_SendDateTime;

        private CheckBox checkBox_Mail_SenderName;

        /// <summary>
        /// The Calendar tab also holds ten boxes, indices 0 to 9, so both of its columns are full.
        /// </summary>
        private TabPage tabPage_Calender;

        private CheckBox checkBox_Calender_Subject;

        private CheckBox checkBox_Calender_StartDate;

        private CheckBox checkBox_Calender_EndDate;

        private CheckBox checkBox_Calender_Location;

        private CheckBox checkBox_Calender_Attachment;

        private CheckBox checkBox_Calender_Categories;

        private CheckBox checkBox_Calender_To;

        private CheckBox checkBox_Calender_CC;

        private CheckBox checkBox_Calender_Bcc;

        private CheckBox checkBox_Calender_SenderName;

        /// <summary>
        /// Contacts use seven criteria, so the second column holds only indices 5 and 6.
        /// </summary>
        private TabPage tabPage_Contact;

        private CheckBox checkBox_Contact_FullName;

        private CheckBox checkBox_Contact_MailAddress;

        private CheckBox checkBox_Contact_MobileNo;

        private CheckBox checkBox_Contact_JobTitles;

        private CheckBox checkBox_Contact_Category;

        private CheckBox checkBox_Contact_Company;

        private CheckBox checkBox_Contact_BirthDay;

        private TabPage tabPage_Task;

        private CheckBox checkBox_Task_Subject;

        private CheckBox checkBox_Task_StartDate;

        private CheckBox checkBox_Task_DueDate;

        private CheckBox checkBox_Task_Body;

        private CheckBox checkBox_Task_Attachment;

        private CheckBox checkBox_Task_Categories;

        private CheckBox checkBox_Task_Companies;

        private CheckBox checkBox_Task_status;

        private TabPage tabPage_Journal;

        private CheckBox checkBox_Journal_Subject;

        private CheckBox checkBox_Journal_Start;

        private CheckBox checkBox_Journal_Body;

        private CheckBox checkBox_Journal_Attachment;

        private CheckBox checkBox_Journal_Categories;

        private CheckBox checkBox_Journal_EntryType;

        private CheckBox checkBox_Journal_Companies;

        /// <summary>
        /// Notes have four criteria, all in the first column because every index is below five.
        /// </summary>
        private TabPage tabPage_Notes;

        private CheckBox checkBox_Notes_Body;

        private CheckBox checkBox_Notes_CreationTime;

        private CheckBox checkBox_Notes_Categories;

        private CheckBox checkBox_Notes_Size;

        /// <summary>
        /// Not a dialog-result button: its Click handler decides whether the form closes, so a
        /// failed check keeps the dialog open.
        /// </summary>
        private Button button_OK;

        /// <summary>
        /// Carries DialogResult.Cancel and is the form's CancelButton, so both it and Escape close
        /// the dialog without setting m_IsOKclicked.
        /// </summary>
        private Button button_Cancel;

        #endregion Variable Declarations..

        #region Constructor

        /// <summary>
        /// Creates the dialog with a tab for each enabled item type.
        /// </summary>
        /// <param name="p_Mail">Mails are filtered.</param>
        /// <param name="p_Calendar">Calendar items are filtered.</param>
        /// <param name="p_Contacts">Contacts are filtered.</param>
        /// <param name="p_Task">Tasks are filtered.</param>
        /// <param name="p_Journal">Journal items are filtered.</param>
        /// <param name="p_Notes">Notes are filtered.</param>
        public RemoveDuplicateOptionForm(bool p_Mail, bool p_Calendar, bool p_Contacts, bool p_Task, bool p_Journal, bool p_Notes)
        {
            // Must run first, because the tab pages and check boxes used below are created there
            // and are null before it.
            InitializeComponent();
            // Each false flag removes that type's tab. If all six are false the tab control is
            // empty, and the OK check passes with nothing to inspect.
            if (!p_Mail)
            {
                tabControl_Criteria.TabPages.Remove(tabPage_Mail);
            }
            if (!p_Calendar)
            {
                tabControl_Criteria.TabPages.Remove(tabPage_Calender);
            }
            if (!p_Contacts)
            {
                tabControl_Criteria.TabPages.Remove(tabPage_Contact);
            }
            if (!p_Task)
            {
                tabControl_Criteria.TabPages.Remove(tabPage_Task);
            }
            if (!p_Journal)
            {
                tabControl_Criteria.TabPages.Remove(tabPage_Journal);
            }
            if (!p_Notes)
            {
                tabControl_Criteria.TabPages.Remove(tabPage_Notes);
            }

            // Boxes are filled for every type, shown or not, so the hidden ones hold the current
            // MessageClass values when OK copies them back.
            checkBox_Mail_To.Checked = MessageClass.Mail_To;
            checkBox_Mail_Subject.Checked = MessageClass.Mail_Subject;
            checkBox_Mail_body.Checked = MessageClass.Mail_body;
            checkBox_Mail_From.Checked = MessageClass.Mail_From;
            checkBox_Mail_CC.Checked = MessageClass.Mail_CC;
            checkBox_Mail_BCC.Checked = MessageClass.Mail_BCC;
            checkBox_Mail_Attachment.Checked = MessageClass.Mail_Attachment;
            checkBox_Mail_InternetMsgId.Checked = MessageClass.Mail_InternetMsgId;
            checkBox_Mail_SendDateTime.Checked = MessageClass.Mail_SendDateTime;
            checkBox_Mail_SenderName.Checked = MessageClass.Mail_SenderName;

            checkBox_Calender_Subject.Checked = MessageClass.Calender_Subject;
            checkBox_Calender_StartDate.Checked = MessageClass.Calender_StartDate;
            checkBox_Calender_EndDate.Checked = MessageClass.Calender_EndDate;
            checkBox_Calender_Location.Checked = MessageClass.Calender_Location;
            checkBox_Calender_Attachment.Checked = MessageClass.Calender_Attachment;
            checkBox_Calender_Categories.Checked = MessageClass.Calender_Categories;
            checkBox_Calender_To.Checked = MessageClass.Calender_To;
            checkBox_Calender_CC.Checked = MessageClass.Calender_CC;
            checkBox_Calender_Bcc.Checked = MessageClass.Calender_Bcc;
            checkBox_Calender_SenderName.Checked = MessageClass.Calender_SenderName;

            checkBox_Contact_FullName.Checked = MessageClass.Contact_FullName;
            checkBox_Contact_MailAddress.Checked = MessageClass.Contact_MailAddress;
            checkBox_Contact_MobileNo.Checked = MessageClass.Contact_MobileNo;
            checkBox_Contact_JobTitles.Checked = MessageClass.Contact_JobTitles;
            checkBox_Contact_Category.Checked = MessageClass.Contact_Category;
            checkBox_Contact_Company.Checked = MessageClass.Contact_Company;
            checkBox_Contact_BirthDay.Checked = MessageClass.Contact_BirthDay;

            checkBox_Task_Subject.Checked = MessageClass.Task_Subject;
            checkBox_Task_StartDate.Checked = MessageClass.Task_StartDate;
            checkBox_Task_DueDate.Checked = MessageClass.Task_DueDate;
            checkBox_Task_Body.Checked = MessageClass.Task_Body;
            checkBox_Task_Attachment.Checked = MessageClass.Task_Attachment;
            checkBox_Task_Categories.Checked = MessageClass.Task_Categories;
            checkBox_Task_Companies.Checked = MessageClass.Task_Companies;
            checkBox_Task_status.Checked = MessageClass.Task_status;

            checkBox_Journal_Subject.Checked = MessageClass.Journal_Subject;
            checkBox_Journal_Start.Checked = MessageClass.Journal_Start;
            checkBox_Journal_Body.Checked = MessageClass.Journal_Body;
            checkBox_Journal_Attachment.Checked = MessageClass.Journal_Attachment;
            checkBox_Journal_Categories.Checked = MessageClass.Journal_Categories;
            checkBox_Journal_EntryType.Checked = MessageClass.Journal_EntryType;
            checkBox_Journal_Companies.Checked = MessageClass.Journal_Companies;

            checkBox_Notes_Body.Checked = MessageClass.Notes_Body;
            checkBox_Notes_CreationTime.Checked = MessageClass.Notes_CreationTime;
            checkBox_Notes_Categories.Checked = MessageClass.Notes_Categories;
            checkBox_Notes_Size.Checked = MessageClass.Notes_Size;
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// Accepts the criteria. Every shown item type needs at least one criterion.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // Walks only the tabs still present, in display order, and stops at the first one with
            // no ticked box.
            foreach (TabPage objTabPage in tabControl_Criteria.TabPages)
            {
                bool bIsChecked = false;
                // A page's controls are the boxes added by InitCriteriaCheckBox; the as-cast skips
                // anything that is not a CheckBox, and break ends the scan at the first ticked
                // one.
                foreach (Control objControl in objTabPage.Controls)
                {
                    CheckBox objCheckBox = objControl as CheckBox;
                    if (objCheckBox != null && objCheckBox.Checked)
                    {
                        bIsChecked = true;
                        break;
                    }
                }
                // Example: with the Notes tab shown and Body, Creation Time, Categories and Size
                // all unticked, bIsChecked stays false, so the Notes tab is brought forward before
                // the alert.
                if (!bIsChecked)
                {
                    tabControl_Criteria.SelectedTab = objTabPage;
                    SysUtil.ShowAlert(MessageClass.strAppName, "Please select at least one criteria.", Choice.OK, IconType.Information);
                    // Returning here skips the write-back and the event, leaving MessageClass and
                    // the dialog as they were.
                    return;
                }
            }

            // Every flag is written, including those of removed tabs. Their boxes still hold the
            // constructor's values, so those settings come back unchanged.
            MessageClass.Mail_To = checkBox_Mail_To.Checked;
            MessageClass.Mail_Subject = checkBox_Mail_Subject.Checked;
            MessageClass.Mail_body = checkBox_Mail_body.Checked;
            MessageClass.Mail_From = checkBox_Mail_From.Checked;
            MessageClass.Mail_CC = checkBox_Mail_CC.Checked;
            MessageClass.Mail_BCC = checkBox_Mail_BCC.Checked;
            MessageClass.Mail_Attachment = checkBox_Mail_Attachment.Checked;
            MessageClass.Mail_InternetMsgId = checkBox_Mail_InternetMsgId.Checked;
            MessageClass.Mail_SendDateTime = checkBox_Mail_SendDateTime.Checked;
            MessageClass.Mail_SenderName = checkBox_Mail_SenderName.Checked;

            MessageClass.Calender_Subject = checkBox_Calender_Subject.Checked;
            MessageClass.Calender_StartDate = checkBox_Calender_StartDate.Checked;
            MessageClass.Calender_EndDate = checkBox_Calender_EndDate.Checked;
            MessageClass.Calender_Location = checkBox_Calender_Location.Checked;
            MessageClass.Calender_Attachment = checkBox_Calender_Attachment.Checked;
            MessageClass.Calender_Categories = checkBox_Calender_Categories.Checked;
            MessageClass.Calender_To = checkBox_Calender_To.Checked;
            MessageClass.Calender_CC = checkBox_Calender_CC.Checked;
            MessageClass.Calender_Bcc = checkBox_Calender_Bcc.Checked;
            MessageClass.Calender_SenderName = checkBox_Calender_SenderName.Checked;

            MessageClass.Contact_FullName = checkBox_Contact_FullName.Checked;
            MessageClass.Contact_MailAddress = checkBox_Contact_MailAddress.Checked;
            MessageClass.Contact_MobileNo = checkBox_Contact_MobileNo.Checked;
            MessageClass.Contact_JobTitles = checkBox_Contact_JobTitles.Checked;
            MessageClass.Contact_Category = checkBox_Contact_Category.Checked;
            MessageClass.Contact_Company = checkBox_Contact_Company.Checked;
            MessageClass.Contact_BirthDay = checkBox_Contact_BirthDay.Checked;

            MessageClass.Task_Subject = checkBox_Task_Subject.Checked;
            MessageClass.Task_StartDate = checkBox_Task_StartDate.Checked;
            MessageClass.Task_DueDate = checkBox_Task_DueDate.Checked;
            MessageClass.Task_Body = checkBox_Task_Body.Checked;
            MessageClass.Task_Attachment = checkBox_Task_Attachment.Checked;
            MessageClass.Task_Categories = checkBox_Task_Categories.Checked;
            MessageClass.Task_Companies = checkBox_Task_Companies.Checked;
            MessageClass.Task_status = checkBox_Task_status.Checked;

            MessageClass.Journal_Subject = checkBox_Journal_Subject.Checked;
            MessageClass.Journal_Start = checkBox_Journal_Start.Checked;
            MessageClass.Journal_Body = checkBox_Journal_Body.Checked;
            MessageClass.Journal_Attachment = checkBox_Journal_Attachment.Checked;
            MessageClass.Journal_Categories = checkBox_Journal_Categories.Checked;
            MessageClass.Journal_EntryType = checkBox_Journal_EntryType.Checked;
            MessageClass.Journal_Companies = checkBox_Journal_Companies.Checked;

            MessageClass.Notes_Body = checkBox_Notes_Body.Checked;
            MessageClass.Notes_CreationTime = checkBox_Notes_CreationTime.Checked;
            MessageClass.Notes_Categories = checkBox_Notes_Categories.Checked;
            MessageClass.Notes_Size = checkBox_Notes_Size.Checked;

            // Set before Close, because Close runs OnFormClosed, which reads this flag to decide
            // whether to report false.
            m_IsOKclicked = true;
            this.DialogResult = DialogResult.OK;
            // The event may have no subscriber, in which case nothing is raised.
            if (EventcheckChangeSkipCheckbox != null)
            {
                // Raised while the form is still open, before Close, with the new MessageClass
                // values already stored.
                EventcheckChangeSkipCheckbox(true);
            }
            this.Close();
        }

        /// <summary>
        /// Closing without OK (Cancel or the close box) unticks "skip duplicate items".
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The base call runs first, so FormClosed subscribers are notified before the event
            // below.
            base.OnFormClosed(e);
            // Reached after Cancel, Escape or the close box. After a successful OK the flag is
            // true and nothing more is raised.
            if (!m_IsOKclicked && EventcheckChangeSkipCheckbox != null)
            {
                EventcheckChangeSkipCheckbox(false);
            }
        }

        #endregion Events

        #region Designer Code..

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call, and only then are managed
            // components released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last and disposes the form's child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places a criterion check box on its tab page, in two columns of five.
        /// </summary>
        private void InitCriteriaCheckBox(TabPage p_objTabPage, CheckBox p_objCheckBox, string p_strName, string p_strText, int p_index)
        {
            // AutoSize lets long captions such as "Internet Message ID" take the width they need.
            p_objCheckBox.AutoSize = true;
            // The column is p_index / 5 and the row is p_index % 5. Index 7 gives x = 20 + 1*190 =
            // 210 and y = 16 + 2*28 = 72, the third row of the second column.
            p_objCheckBox.Location = new Point(20 + (p_index / 5) * 190, 16 + (p_index % 5) * 28);
            p_objCheckBox.Name = p_strName;
            // Tab order follows the index, so Tab moves down the first column, then down the
            // second.
            p_objCheckBox.TabIndex = p_index;
            p_objCheckBox.Text = p_strText;
            // Adding the box to the page is what lets the OK check find it among the page's
            // controls.
            p_objTabPage.Controls.Add(p_objCheckBox);
        }

        /// <summary>
        /// Method used to create and lay out the form's controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Info = new Label();
            this.tabControl_Criteria = new TabControl();
            this.tabPage_Mail = new TabPage();
            this.checkBox_Mail_To = new CheckBox();
            this.checkBox_Mail_Subject = new CheckBox();
            this.checkBox_Mail_body = new CheckBox();
            this.checkBox_Mail_From = new CheckBox();
            this.checkBox_Mail_CC = new CheckBox();
            this.checkBox_Mail_BCC = new CheckBox();
            this.checkBox_Mail_Attachment = new CheckBox();
            this.checkBox_Mail_InternetMsgId = new CheckBox();
            this.checkBox_Mail_SendDateTime = new CheckBox();
            this.checkBox_Mail_SenderName = new CheckBox();
            this.tabPage_Calender = new TabPage();
            this.checkBox_Calender_Subject = new CheckBox();
            this.checkBox_Calender_StartDate = new CheckBox();
            this.checkBox_Calender_EndDate = new CheckBox();
            this.checkBox_Calender_Location = new CheckBox();
            this.checkBox_Calender_Attachment = new CheckBox();
            this.checkBox_Calender_Categories = new CheckBox();
            this.checkBox_Calender_To = new CheckBox();
            this.checkBox_Calender_CC = new CheckBox();
            this.checkBox_Calender_Bcc = new CheckBox();
            this.checkBox_Calender_SenderName = new CheckBox();
            this.tabPage_Contact = new TabPage();
            this.checkBox_Contact_FullName = new CheckBox();
            this.checkBox_Contact_MailAddress = new CheckBox();
            this.checkBox_Contact_MobileNo = new CheckBox();
            this.checkBox_Contact_JobTitles = new CheckBox();
            this.checkBox_Contact_Category = new CheckBox();
            this.checkBox_Contact_Company = new CheckBox();
            this.checkBox_Contact_BirthDay = new CheckBox();
            this.tabPage_Task = new TabPage();
            this.checkBox_Task_Subject = new CheckBox();
            this.checkBox_Task_StartDate = new CheckBox();
            this.checkBox_Task_DueDate = new CheckBox();
            this.checkBox_Task_Body = new CheckBox();
            this.checkBox_Task_Attachment = new CheckBox();
            this.checkBox_Task_Categories = new CheckBox();
            this.checkBox_Task_Companies = new CheckBox();
            this.checkBox_Task_status = new CheckBox();
            this.tabPage_Journal = new TabPage();
            this.checkBox_Journal_Subject = new CheckBox();
            this.checkBox_Journal_Start = new CheckBox();
            this.checkBox_Journal_Body = new CheckBox();
            this.checkBox_Journal_Attachment = new CheckBox();
            this.checkBox_Journal_Categories = new CheckBox();
            this.checkBox_Journal_EntryType = new CheckBox();
            this.checkBox_Journal_Companies = new CheckBox();
            this.tabPage_Notes = new TabPage();
            this.checkBox_Notes_Body = new CheckBox();
            this.checkBox_Notes_CreationTime = new CheckBox();
            this.checkBox_Notes_Categories = new CheckBox();
            this.checkBox_Notes_Size = new CheckBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.tabControl_Criteria.SuspendLayout();
            this.tabPage_Mail.SuspendLayout();
            this.tabPage_Calender.SuspendLayout();
            this.tabPage_Contact.SuspendLayout();
            this.tabPage_Task.SuspendLayout();
            this.tabPage_Journal.SuspendLayout();
            this.tabPage_Notes.SuspendLayout();
            this.SuspendLayout();

            // label_Info
            this.label_Info.Location = new Point(12, 10);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new Size(400, 32);
            this.label_Info.TabIndex = 0;
            this.label_Info.Text = "Items whose checked properties are all equal are treated as duplicates.";

            // tabControl_Criteria
            this.tabControl_Criteria.Controls.Add(this.tabPage_Mail);
            this.tabControl_Criteria.Controls.Add(this.tabPage_Calender);
            this.tabControl_Criteria.Controls.Add(this.tabPage_Contact);
            this.tabControl_Criteria.Controls.Add(this.tabPage_Task);
            this.tabControl_Criteria.Controls.Add(this.tabPage_Journal);
            this.tabControl_Criteria.Controls.Add(this.tabPage_Notes);
            this.tabControl_Criteria.Location = new Point(12, 45);
            this.tabControl_Criteria.Name = "tabControl_Criteria";
            this.tabControl_Criteria.SelectedIndex = 0;
            this.tabControl_Criteria.Size = new Size(400, 190);
            this.tabControl_Criteria.TabIndex = 1;

            // tabPage_Mail
            this.tabPage_Mail.Name = "tabPage_Mail";
            this.tabPage_Mail.TabIndex = 0;
            this.tabPage_Mail.Text = "Mail";
            this.tabPage_Mail.UseVisualStyleBackColor = true;
            this.InitCriteriaCheckBox(this.tabPage_Mail, this.checkBox_Mail_To, "checkBox_Mail_To", "To", 0);
            this.InitCriteriaCheckBox(this.tabPage_Mail, this.checkBox_Mail_Subject, "checkBox_Mail_Subject", "Subject", 1);
            this.InitCriteriaCheckBox(this.tabPage_Mail, this.checkBox_Mail_body, "checkBox_Mail_body", "Body", 2);
            this.InitCriteriaCheckBox(this.tabPage_Mail, this.checkBox_Mail_From, "checkBox_Mail_From", "From", 3);
            this.InitCriteriaCheckBox(this.tabPage_Mail, this.checkBox_Mail_CC, "checkBox_Mail_CC", "Cc", 4);
            this.InitCriteriaCheckBox(this.tabPage_Mail, this.checkBox_Mail_BCC, "checkBox_Mail_BCC", "Bcc", 5);
            this.InitCriteriaCheckBox(this.tabPage_Mail, this.checkBox_Mail_Attachment, "checkBox_Mail_Attachment", "Attachment", 6);
            this.InitCriteriaCheckBox(this.tabPage_Mail, this.checkBox_Mail_InternetMsgId, "checkBox_Mail_InternetMsgId", "Internet Message ID", 7);
            this.InitCriteriaCheckBox(this.tabPage_Mail, this.checkBox_Mail_SendDateTime, "checkBox_Mail_SendDateTime", "Sent Date/Time", 8);
            this.InitCriteriaCheckBox(this.tabPage_Mail, this.checkBox_Mail_SenderName, "checkBox_Mail_SenderName", "Sender Name", 9);

            // tabPage_Calender
            this.tabPage_Calender.Name = "tabPage_Calender";
            this.tabPage_Calender.TabIndex = 1;
            this.tabPage_Calender.Text = "Calendar";
            this.tabPage_Calender.UseVisualStyleBackColor = true;
            this.InitCriteriaCheckBox(this.tabPage_Calender, this.checkBox_Calender_Subject, "checkBox_Calender_Subject", "Subject", 0);
            this.InitCriteriaCheckBox(this.tabPage_Calender, this.checkBox_Calender_StartDate, "checkBox_Calender_StartDate", "Start Date", 1);
            this.InitCriteriaCheckBox(this.tabPage_Calender, this.checkBox_Calender_EndDate, "checkBox_Calender_EndDate", "End Date", 2);
            this.InitCriteriaCheckBox(this.tabPage_Calender, this.checkBox_Calender_Location, "checkBox_Calender_Location", "Location", 3);
            this.InitCriteriaCheckBox(this.tabPage_Calender, this.checkBox_Calender_Attachment, "checkBox_Calender_Attachment", "Attachment", 4);
            this.InitCriteriaCheckBox(this.tabPage_Calender, this.checkBox_Calender_Categories, "checkBox_Calender_Categories", "Categories", 5);
            this.InitCriteriaCheckBox(this.tabPage_Calender, this.checkBox_Calender_To, "checkBox_Calender_To", "To", 6);
            this.InitCriteriaCheckBox(this.tabPage_Calender, this.checkBox_Calender_CC, "checkBox_Calender_CC", "Cc", 7);
            this.InitCriteriaCheckBox(this.tabPage_Calender, this.checkBox_Calender_Bcc, "checkBox_Calender_Bcc", "Bcc", 8);
            this.InitCriteriaCheckBox(this.tabPage_Calender, this.checkBox_Calender_SenderName, "checkBox_Calender_SenderName", "Sender Name", 9);

            // tabPage_Contact
            this.tabPage_Contact.Name = "tabPage_Contact";
            this.tabPage_Contact.TabIndex = 2;
            this.tabPage_Contact.Text = "Contacts";
            this.tabPage_Contact.UseVisualStyleBackColor = true;
            this.InitCriteriaCheckBox(this.tabPage_Contact, this.checkBox_Contact_FullName, "checkBox_Contact_FullName", "Full Name", 0);
            this.InitCriteriaCheckBox(this.tabPage_Contact, this.checkBox_Contact_MailAddress, "checkBox_Contact_MailAddress", "Email Address", 1);
            this.InitCriteriaCheckBox(this.tabPage_Contact, this.checkBox_Contact_MobileNo, "checkBox_Contact_MobileNo", "Mobile Number", 2);
            this.InitCriteriaCheckBox(this.tabPage_Contact, this.checkBox_Contact_JobTitles, "checkBox_Contact_JobTitles", "Job Title", 3);
            this.InitCriteriaCheckBox(this.tabPage_Contact, this.checkBox_Contact_Category, "checkBox_Contact_Category", "Category", 4);
            this.InitCriteriaCheckBox(this.tabPage_Contact, this.checkBox_Contact_Company, "checkBox_Contact_Company", "Company", 5);
            this.InitCriteriaCheckBox(this.tabPage_Contact, this.checkBox_Contact_BirthDay, "checkBox_Contact_BirthDay", "Birthday", 6);

            // tabPage_Task
            this.tabPage_Task.Name = "tabPage_Task";
            this.tabPage_Task.TabIndex = 3;
            this.tabPage_Task.Text = "Tasks";
            this.tabPage_Task.UseVisualStyleBackColor = true;
            this.InitCriteriaCheckBox(this.tabPage_Task, this.checkBox_Task_Subject, "checkBox_Task_Subject", "Subject", 0);
            this.InitCriteriaCheckBox(this.tabPage_Task, this.checkBox_Task_StartDate, "checkBox_Task_StartDate", "Start Date", 1);
            this.InitCriteriaCheckBox(this.tabPage_Task, this.checkBox_Task_DueDate, "checkBox_Task_DueDate", "Due Date", 2);
            this.InitCriteriaCheckBox(this.tabPage_Task, this.checkBox_Task_Body, "checkBox_Task_Body", "Body", 3);
            this.InitCriteriaCheckBox(this.tabPage_Task, this.checkBox_Task_Attachment, "checkBox_Task_Attachment", "Attachment", 4);
            this.InitCriteriaCheckBox(this.tabPage_Task, this.checkBox_Task_Categories, "checkBox_Task_Categories", "Categories", 5);
            this.InitCriteriaCheckBox(this.tabPage_Task, this.checkBox_Task_Companies, "checkBox_Task_Companies", "Companies", 6);
            this.InitCriteriaCheckBox(this.tabPage_Task, this.checkBox_Task_status, "checkBox_Task_status", "Status", 7);

            // tabPage_Journal
            this.tabPage_Journal.Name = "tabPage_Journal";
            this.tabPage_Journal.TabIndex = 4;
            this.tabPage_Journal.Text = "Journal";
            this.tabPage_Journal.UseVisualStyleBackColor = true;
            this.InitCriteriaCheckBox(this.tabPage_Journal, this.checkBox_Journal_Subject, "checkBox_Journal_Subject", "Subject", 0);
            this.InitCriteriaCheckBox(this.tabPage_Journal, this.checkBox_Journal_Start, "checkBox_Journal_Start", "Start", 1);
            this.InitCriteriaCheckBox(this.tabPage_Journal, this.checkBox_Journal_Body, "checkBox_Journal_Body", "Body", 2);
            this.InitCriteriaCheckBox(this.tabPage_Journal, this.checkBox_Journal_Attachment, "checkBox_Journal_Attachment", "Attachment", 3);
            this.InitCriteriaCheckBox(this.tabPage_Journal, this.checkBox_Journal_Categories, "checkBox_Journal_Categories", "Categories", 4);
            this.InitCriteriaCheckBox(this.tabPage_Journal, this.checkBox_Journal_EntryType, "checkBox_Journal_EntryType", "Entry Type", 5);
            this.InitCriteriaCheckBox(this.tabPage_Journal, this.checkBox_Journal_Companies, "checkBox_Journal_Companies", "Companies", 6);

            // tabPage_Notes
            this.tabPage_Notes.Name = "tabPage_Notes";
            this.tabPage_Notes.TabIndex = 5;
            this.tabPage_Notes.Text = "Notes";
            this.tabPage_Notes.UseVisualStyleBackColor = true;
            this.InitCriteriaCheckBox(this.tabPage_Notes, this.checkBox_Notes_Body, "checkBox_Notes_Body", "Body", 0);
            this.InitCriteriaCheckBox(this.tabPage_Notes, this.checkBox_Notes_CreationTime, "checkBox_Notes_CreationTime", "Creation Time", 1);
            this.InitCriteriaCheckBox(this.tabPage_Notes, this.checkBox_Notes_Categories, "checkBox_Notes_Categories", "Categories", 2);
            this.InitCriteriaCheckBox(this.tabPage_Notes, this.checkBox_Notes_Size, "checkBox_Notes_Size", "Size", 3);

            // button_OK
            this.button_OK.Location = new Point(236, 246);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(80, 28);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new EventHandler(this.button_OK_Click);

            // button_Cancel
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new Point(332, 246);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(80, 28);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";

            // RemoveDuplicateOptionForm
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(424, 286);
            this.Controls.Add(this.label_Info);
            this.Controls.Add(this.tabControl_Criteria);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoveDuplicateOptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PrinoVex OST Merge - Duplicate Criteria";
            this.tabPage_Mail.ResumeLayout(false);
            this.tabPage_Mail.PerformLayout();
            this.tabPage_Calender.ResumeLayout(false);
            this.tabPage_Calender.PerformLayout();
            this.tabPage_Contact.ResumeLayout(false);
            this.tabPage_Contact.PerformLayout();
            this.tabPage_Task.ResumeLayout(false);
            this.tabPage_Task.PerformLayout();
            this.tabPage_Journal.ResumeLayout(false);
            this.tabPage_Journal.PerformLayout();
            this.tabPage_Notes.ResumeLayout(false);
            this.tabPage_Notes.PerformLayout();
            this.tabControl_Criteria.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Designer Code..
    }
}
