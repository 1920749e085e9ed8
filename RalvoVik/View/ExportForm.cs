/*
 * Collects the export choices in a modal dialog and hands them back through public fields and
 * controls that the caller reads after it closes. The constructor keeps the main form and the demo
 * flag, which are used only on each Convert click, where a new ExportFormPresenter receives this
 * form, the main form, the typed destination text and the flag. Only when PathValidation returns
 * true does the form record the convention index, set m_BtnConvrt, set DialogResult to OK and
 * close. Otherwise it stays open. Cancel closes through the button's designer-set DialogResult and
 * changes none of those fields.
 */
namespace RalvoVik.View
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using RalvoVik.Classes;
    using RalvoVik.Presenter;

    /// <summary>
    /// The export dialog: output format (PST with or without Outlook, EML, MSG or PDF), file
    /// naming convention and destination folder. Convert lets ExportFormPresenter validate and
    /// fill m_objExportAs, m_strNamingConvention and m_strDestFoldPath; on success m_BtnConvrt
    /// is set and the dialog closes.
    /// </summary>
    public class ExportForm : Form
    {
        #region Variable Declarations..

        private IContainer components = null;

        /// <summary>
        /// Used only to build the ExportFormPresenter on each Convert click.
        /// </summary>
        private MainForm m_objMainForm = null;

        /// <summary>
        /// Passed to PathValidation on every Convert click.
        /// </summary>
        private bool m_IsDemo = false;

        /// <summary>
        /// Destination folder, set by ExportFormPresenter when the path is valid.
        /// </summary>
        public string m_strDestFoldPath = null;

        /// <summary>
        /// True when the dialog was closed with Convert after a successful validation.
        /// </summary>
        public bool m_BtnConvrt = false;

        /// <summary>
        /// Text of the chosen naming convention, set by ExportFormPresenter.
        /// </summary>
        public string m_strNamingConvention = null;

        /// <summary>
        /// Chosen output format, set by ExportFormPresenter.
        /// </summary>
        public OperationParam.ExportAs m_objExportAs = OperationParam.ExportAs.PST_WithoutOutlook;

        /// <summary>
        /// Index of the chosen naming convention (the index WriterManager.SelectNamingConvention
        /// switches on).
        /// </summary>
        public int m_ConventionIndex = 0;

        private GroupBox groupBox_ExportAs;

        public RadioButton radioButton_PSTFile;

        /// <summary>
        /// Holds the two Outlook radio buttons, so disabling the panel greys both when EML, MSG or
        /// PDF is chosen.
        /// </summary>
        private Panel panel_PSTOptions;

        public RadioButton radioButton_WithOutlook;

        public RadioButton radioButton_WithoutOutlook;

        public RadioButton radioButton_EMLFile;

        public RadioButton radioButton_MSGFile;

        public RadioButton radioButton_PDFFile;

        private Label label_NamingConvention;

        /// <summary>
        /// DropDownList keeps the selection on one of the eight listed items, so the index read at
        /// Convert is between 0 and 7.
        /// </summary>
        public ComboBox comboBox_NamingConvention;

        private Label label_DestinationPath;

        public TextBox textBox_DestinationPath;

        private Button button_Browse;

        private Button button_Convert;

        private Button button_Cancel;

        private FolderBrowserDialog folderBrowserDialog_Destination;

        #endregion Variable Declarations..

        #region Constructor

        /// <summary>
        /// Creates the export dialog.
        /// </summary>
        /// <param name="p_objMainForm">The main form, handed on to ExportFormPresenter.</param>
        /// <param name="p_IsDemo">True in the demo version.</param>
        public ExportForm(MainForm p_objMainForm, bool p_IsDemo)
        {
            // The combo box items are added here, so SelectedIndex can only be set after this
            // call.
            InitializeComponent();
            m_objMainForm = p_objMainForm;
            m_IsDemo = p_IsDemo;
            // Index 0 selects "Subject". m_ConventionIndex also starts at 0, so both agree before
            // any Convert.
            comboBox_NamingConvention.SelectedIndex = 0;
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// The Outlook sub-options apply to PST only.
        /// </summary>
        private void radioButton_PSTFile_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both check and uncheck. Picking EML unchecks PST, which
            // disables the panel; picking PST again re-enables it. The designer checks PST before
            // attaching this handler, so it does not run during InitializeComponent.
            panel_PSTOptions.Enabled = radioButton_PSTFile.Checked;
        }

        /// <summary>
        /// Lets the user pick the destination folder.
        /// </summary>
        private void button_Browse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog_Destination.ShowNewFolderButton = true;
            // Only OK overwrites the text box. A cancelled browse keeps whatever path was typed or
            // chosen before.
            if (folderBrowserDialog_Destination.ShowDialog() == DialogResult.OK)
            {
                textBox_DestinationPath.Text = folderBrowserDialog_Destination.SelectedPath;
            }
        }

        /// <summary>
        /// Validates the choices through ExportFormPresenter and closes on success.
        /// </summary>
        private void button_Convert_Click(object sender, EventArgs e)
        {
            ExportFormPresenter objExportFormPresenter = new ExportFormPresenter(this, m_objMainForm);
            // The destination text goes in exactly as typed, since the text box is editable.
            // Nothing is checked before this point.
            if (objExportFormPresenter.PathValidation(textBox_DestinationPath.Text, m_IsDemo))
            {
                m_BtnConvrt = true;
                // Read only on success, so a cancelled dialog leaves m_ConventionIndex at its
                // previous value.
                m_ConventionIndex = comboBox_NamingConvention.SelectedIndex;
                // OK lets the ShowDialog caller tell this apart from Cancel, which returns
                // DialogResult.Cancel through button_Cancel.
                this.DialogResult = DialogResult.OK;
                this.Close();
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
            this.groupBox_ExportAs = new GroupBox();
            this.radioButton_PSTFile = new RadioButton();
            this.panel_PSTOptions = new Panel();
            this.radioButton_WithOutlook = new RadioButton();
            this.radioButton_WithoutOutlook = new RadioButton();
            this.radioButton_EMLFile = new RadioButton();
            this.radioButton_MSGFile = new RadioButton();
            this.radioButton_PDFFile = new RadioButton();
            this.label_NamingConvention = new Label();
            this.comboBox_NamingConvention = new ComboBox();
            this.label_DestinationPath = new Label();
            this.textBox_DestinationPath = new TextBox();
            this.button_Browse = new Button();
            this.button_Convert = new Button();
            this.button_Cancel = new Button();
            this.folderBrowserDialog_Destination = new FolderBrowserDialog();
            this.groupBox_ExportAs.SuspendLayout();
            this.panel_PSTOptions.SuspendLayout();
            this.SuspendLayout();

            // groupBox_ExportAs
            this.groupBox_ExportAs.Controls.Add(this.radioButton_PSTFile);
            this.groupBox_ExportAs.Controls.Add(this.panel_PSTOptions);
            this.groupBox_ExportAs.Controls.Add(this.radioButton_EMLFile);
            this.groupBox_ExportAs.Controls.Add(this.radioButton_MSGFile);
            this.groupBox_ExportAs.Controls.Add(this.radioButton_PDFFile);
            this.groupBox_ExportAs.Location = new Point(12, 12);
            this.groupBox_ExportAs.Name = "groupBox_ExportAs";
            this.groupBox_ExportAs.Size = new Size(420, 170);
            this.groupBox_ExportAs.TabIndex = 0;
            this.groupBox_ExportAs.TabStop = false;
            this.groupBox_ExportAs.Text = "Export As";

            // radioButton_PSTFile
            this.radioButton_PSTFile.AutoSize = true;
            this.radioButton_PSTFile.Checked = true;
            this.radioButton_PSTFile.Location = new Point(16, 24);
            this.radioButton_PSTFile.Name = "radioButton_PSTFile";
            this.radioButton_PSTFile.TabIndex = 0;
            this.radioButton_PSTFile.TabStop = true;
            this.radioButton_PSTFile.Text = "PST File";
            this.radioButton_PSTFile.CheckedChanged += new EventHandler(this.radioButton_PSTFile_CheckedChanged);

            // panel_PSTOptions (its own container, so the Outlook choice does not uncheck PST)
            this.panel_PSTOptions.Controls.Add(this.radioButton_WithoutOutlook);
            this.panel_PSTOptions.Controls.Add(this.radioButton_WithOutlook);
            this.panel_PSTOptions.Location = new Point(36, 48);
            this.panel_PSTOptions.Name = "panel_PSTOptions";
            this.panel_PSTOptions.Size = new Size(370, 26);
            this.panel_PSTOptions.TabIndex = 1;

            // radioButton_WithoutOutlook
            this.radioButton_WithoutOutlook.AutoSize = true;
            this.radioButton_WithoutOutlook.Checked = true;
            this.radioButton_WithoutOutlook.Location = new Point(0, 3);
            this.radioButton_WithoutOutlook.Name = "radioButton_WithoutOutlook";
            this.radioButton_WithoutOutlook.TabIndex = 0;
            this.radioButton_WithoutOutlook.TabStop = true;
            this.radioButton_WithoutOutlook.Text = "Without Outlook";

            // radioButton_WithOutlook
            this.radioButton_WithOutlook.AutoSize = true;
            this.radioButton_WithOutlook.Location = new Point(160, 3);
            this.radioButton_WithOutlook.Name = "radioButton_WithOutlook";
            this.radioButton_WithOutlook.TabIndex = 1;
            this.radioButton_WithOutlook.Text = "With Outlook";

            // radioButton_EMLFile
            this.radioButton_EMLFile.AutoSize = true;
            this.radioButton_EMLFile.Location = new Point(16, 80);
            this.radioButton_EMLFile.Name = "radioButton_EMLFile";
            this.radioButton_EMLFile.TabIndex = 2;
            this.radioButton_EMLFile.Text = "EML Files";

            // radioButton_MSGFile
            this.radioButton_MSGFile.AutoSize = true;
            this.radioButton_MSGFile.Location = new Point(16, 108);
            this.radioButton_MSGFile.Name = "radioButton_MSGFile";
            this.radioButton_MSGFile.TabIndex = 3;
            this.radioButton_MSGFile.Text = "MSG Files";

            // radioButton_PDFFile
            this.radioButton_PDFFile.AutoSize = true;
            this.radioButton_PDFFile.Location = new Point(16, 136);
            this.radioButton_PDFFile.Name = "radioButton_PDFFile";
            this.radioButton_PDFFile.TabIndex = 4;
            this.radioButton_PDFFile.Text = "PDF Files";

            // label_NamingConvention
            this.label_NamingConvention.AutoSize = true;
            this.label_NamingConvention.Location = new Point(12, 197);
            this.label_NamingConvention.Name = "label_NamingConvention";
            this.label_NamingConvention.TabIndex = 1;
            this.label_NamingConvention.Text = "Naming Convention:";

            // comboBox_NamingConvention (order = index switched on by WriterManager.SelectNamingConvention)
            this.comboBox_NamingConvention.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_NamingConvention.FormattingEnabled = true;
            this.comboBox_NamingConvention.Items.AddRange(new object[] {
                "Subject",
                "Subject_DD_MM_YYYY",
                "From_Subject_YYYY_MM_DD",
                "DD_MM_YYYY_From_Subject",
                "YYYY_MM_DD_From_Subject",
                "MM_DD_YYYY_Subject_From",
                "YYYY_MM_DD_Subject",
                "Auto Increment"});
            this.comboBox_NamingConvention.Location = new Point(130, 194);
            this.comboBox_NamingConvention.Name = "comboBox_NamingConvention";
            this.comboBox_NamingConvention.Size = new Size(302, 21);
            this.comboBox_NamingConvention.TabIndex = 2;

            // label_DestinationPath
            this.label_DestinationPath.AutoSize = true;
            this.label_DestinationPath.Location = new Point(12, 232);
            this.label_DestinationPath.Name = "label_DestinationPath";
            this.label_DestinationPath.TabIndex = 3;
            this.label_DestinationPath.Text = "Destination Path:";

            // textBox_DestinationPath
            this.textBox_DestinationPath.Location = new Point(130, 229);
            this.textBox_DestinationPath.Name = "textBox_DestinationPath";
            this.textBox_DestinationPath.Size = new Size(216, 20);
            this.textBox_DestinationPath.TabIndex = 4;

            // button_Browse
            this.button_Browse.Location = new Point(352, 226);
            this.button_Browse.Name = "button_Browse";
            this.button_Browse.Size = new Size(80, 26);
            this.button_Browse.TabIndex = 5;
            this.button_Browse.Text = "Browse";
            this.button_Browse.Click += new EventHandler(this.button_Browse_Click);

            // button_Convert
            this.button_Convert.Location = new Point(266, 270);
            this.button_Convert.Name = "button_Convert";
            this.button_Convert.Size = new Size(80, 28);
            this.button_Convert.TabIndex = 6;
            this.button_Convert.Text = "Convert";
            this.button_Convert.Click += new EventHandler(this.button_Convert_Click);

            // button_Cancel
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new Point(352, 270);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(80, 28);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Text = "Cancel";

            // ExportForm
            this.AcceptButton = this.button_Convert;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(444, 310);
            this.Controls.Add(this.groupBox_ExportAs);
            this.Controls.Add(this.label_NamingConvention);
            this.Controls.Add(this.comboBox_NamingConvention);
            this.Controls.Add(this.label_DestinationPath);
            this.Controls.Add(this.textBox_DestinationPath);
            this.Controls.Add(this.button_Browse);
            this.Controls.Add(this.button_Convert);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Export";
            this.panel_PSTOptions.ResumeLayout(false);
            this.panel_PSTOptions.PerformLayout();
            this.groupBox_ExportAs.ResumeLayout(false);
            this.groupBox_ExportAs.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer Code..
    }
}
