/*
 * Main window of an OST merge tool. The constructor checks a license type and activation code,
 * then either shows a splash screen and builds the controls and presenters, or closes the form.
 * Menu and button handlers collect OST files into dataGridView_Display through MainFormPresenter,
 * which reports duplicates through its fileAlreadyAdded flag; the form shows that warning once and
 * then resets the flag. Export settings come from a modal ExportForm and travel in a ThreadParams
 * object to a worker thread that calls the presenter's StartExport. checkRequisition builds a
 * prerequisite check whose library folder GetRedemptionDllPath picks from the process and Outlook
 * bitness.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using CDT;
using CDT.MailExaminerCommon;
using log4net;
using SysFramework.Tools;
using RalvoVik.Classes;
using RalvoVik.Presenter;
using RalvoVik.View;

namespace RalvoVik
{
    public partial class MainForm : Form
    {
        #region Variable Declaration
        /// <summary>
        /// Static log4net logger named "MainForm", shared by all instances. It is written from the
        /// UI thread and from the export thread that Convert runs on.
        /// </summary>
        public static  ILog m_objLogFile = LogManager.GetLogger("MainForm");
        /// <summary>
        /// Prefix placed before the method name in most log entries, giving text such as "MainForm
        /// -&gt;button_AddFile_Click".
        /// </summary>
        string CLASS_NAME = "MainForm";
        /// <summary>
        /// Set only in the constructor from the license type. It sets the window title suffix and
        /// whether the buy menu is enabled, and it is passed to MainFormPresenter and ExportForm.
        /// </summary>
        bool m_IsDemoVersion = false;
        private bool m_folderprocess;
        /// <summary>
        /// Created near the end of LaunchApplication. The handlers below call it without a null
        /// check, so they rely on the launch having reached that point.
        /// </summary>
        internal MainFormPresenter m_objMainFormPresenter = null;
        /// <summary>
        /// Built with this form just before the presenter in LaunchApplication.
        /// </summary>
        public ExportedPSTDetails m_objExportedPSTDetails = null;
        public Dictionary<string, FileStream> f_objdictionary = new Dictionary<string, FileStream>();
        public static string m_strfoldrPath;
        private string m_strNwFolderpath;
        public string m_filepath;
        public string m_DestinationPath;
        public string m_destinationDirPath;
        public string m_ReportDestPath;
        MD5_Properties m_MD5_PropertiesObj = null;
        /// <summary>
        /// Passed by ref to MD5_Properties at the end of the constructor.
        /// </summary>
        internal ContactFields objContactFields = new ContactFields();
        public static StreamWriter m_strmwrFile;
        public bool m_bProcessFlag = false;
        public bool m_bProcessFlagStart = false;
        public bool m_filterType;
        public bool m_removeDuplicateFlag = false;
        public bool m_newpstcreate = false;
        public bool m_ExcludeJunksFolder = false;
        public string m_OutlookProfName;
        public bool withoutlook = false;
        public bool m_flagSelectedFolder = false;
        public bool m_ExcludeDeletedItems = false;
        public bool m_bInitialProcessFlag = false;
        public string m_strnwPSTUsername;
        public bool m_MergeInOutlookProfile;
        public ArrayList m_FolderList = new ArrayList();
        /// <summary>
        /// Gets two DateTime columns, startdate and enddate, at the top of the constructor before
        /// any license check, so the schema exists even when the form closes straight away.
        /// </summary>
        public DataTable dataTable = new DataTable();
        public List<DateTime> startDatelist = new List<DateTime>();
        public List<DateTime> endDateList = new List<DateTime>();
        public CheckItemType checkItemType;
        public bool processCompleted = false;
        public RemoveDuplicateOptionForm removeDuplicateform;
        public string mergejoinoption = "Merge";
        private DateRange dateRange;
        #endregion

        #region Controls
        private IContainer components;
        private FolderBrowserDialog openFolderBrowser;
        private MenuStrip miniToolStrip;
        private TabControl tabMergeOST;
        private TabPage tpAdd;
        private Panel panel2;
        public Button btnCancel;
        public Button btn_MergePST;
        private Panel panel_GridView;
        private Panel panel_Menu;
        public Button button_RemoveAll;
        public Button button_Remove;
        public Button button_AddFolder;
        public Button button_AddFile;
        public DataGridView dataGridView_Display;
        private TabPage tpMerge;
        private Panel panel_ImageView;
        private Panel panel1;
        private MenuStrip menuStrip1;
        private MenuStrip mnuFile;
        private ToolStripMenuItem fileToolStripMenuItem;
        public ToolStripMenuItem ToolStripMenuItem_AddFile;
        private ToolStripMenuItem ToolStripMenuItem_Exit;
        private ToolStripMenuItem ToolStripMenuItem_AboutUs;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripMenuItem buyToolStripMenuItem;
        private ToolStripMenuItem supportToolStripMenuItem;
        private TableLayoutPanel tableLayoutPanel_MainForm;
        public DataGridView dataGridView_DisplayExport;
        private DataGridViewTextBoxColumn Column_OSTName;
        private DataGridViewTextBoxColumn Column_ItemCount;
        private DataGridViewTextBoxColumn Column_DuplicateItem;
        private DataGridViewTextBoxColumn Column_Status;
        public GroupBox grpBox_ExportReport;
        public LinkLabel lnklbl_MergedPSTPathvalue;
        public Label lbl_MergedPSTPath;
        private Panel panel3;
        public Button btn_stopMerge;
        private Panel panel_ProgressBar;
        public Label label_CurntPer;
        private Label label1;
        public ProgressBar progressBar_ExportReport;
        public TreeView tveFolderList;
        public ImageList imlTreeIcons;
        private ToolTip toolTip1;
        public ToolStripMenuItem mnuOptions;
        private ToolStripMenuItem ToolStripMenuItem_AddFolder;
        private DataGridViewImageColumn Column_Icon;
        private DataGridViewTextBoxColumn Column_FilePath;
        private DataGridViewTextBoxColumn Column_Size;
        public LinkLabel lnklbl_ReportPathvalue;
        public Label lbl_ReportPath;
        public ToolStripMenuItem addFileToolStripMenuItem;
        public ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem prerequisiteToolStripMenuItem;
        public ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private TabPage tbFilter;
        private TabPage tbMergeJoin;
        public Button btnNext;
        private GroupBox OptionGroupBox;
        private Label lbl_Merge;
        private Label lbl_Join;
        public RadioButton radioButtonMerge;
        public RadioButton radioButtonJoin;
        private GroupBox groupBoxAdvanceOption;
        private Label label2;
        public CheckBox chkBox_ReportFormat;
        private Label lbl_PSTsize;
        public NumericUpDown DomainUpDown_Size;
        public CheckBox chkBox_ExcludeDelItems;
        public CheckBox chkBox_RemoveDuplicates;
        private ComboBox comboBox_SplitSize;
        private Label lbl_SplitSize;
        public CheckBox chkBox_Splitsize;
        public Button btn_Browse;
        public Label lblSavePst;
        public TextBox txtSavePst;
        private Label lbl_MergeContact;
        public RadioButton radioButtonMergecontact;
        public Button btnBack;
        public Button btnselectNext;
        private RadioButton radioButton3;
        private RadioButton rdobtnMergePst;
        private RadioButton rdobtnMergeExistingPst;
        private RadioButton rdobtnMergeOF;
        private Panel panel4;
        private RadioButton rdoMergeSelectedFolders;
        private RadioButton rdoMergeAllFolders;
        private Button btnChangeExistingFile;
        private Button btnDestNewPSTPath;
        private ComboBox combOutlookProfile;
        private TextBox txbDestExistingpst;
        private TextBox txtdestMergeNew;
        private Label lblMsOutlookProf;
        private Label label4;
        private CheckBox chbNotesFilter;
        private CheckBox chbJournalFilter;
        private CheckBox chbContactsFilter;
        private CheckBox chbTaskFilter;
        private CheckBox ckbCalFilter;
        private CheckBox chbMailFilter;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Panel panel5;
        private Button btnNextafterFilter;
        private Button button4;
        private Button btnRemoveDateRange;
        private Button btnAddDateRange;
        private Panel panel6;
        private SysFramework.Tools.SysDataGridView.SysDataGridView sysDataGridView1;
        private DataGridViewTextBoxColumn StartDate;
        private DataGridViewTextBoxColumn EndDate;
        private SysFramework.Tools.SysCheckBox.SysCheckBox sysChbSkipDuplicateItems;
        private SysFramework.Tools.SysButton.SysButton sysbtnSpecifyCriteria;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnstop;
        private Panel panel8;
        private Label lblProgressbar;
        public ProgressBar progressBarMergeJoin;
        public ImageList imlTreeIconss;
        private Label lblScanStatus;
        private PictureBox pictureBox1;
        private Panel panel9;
        public DataGridView dataGridView_ExportDisplayReport;
        private Label ExportdestinationPath;
        private LinkLabel exportDestLinklbl;
        private GroupBox groupboxMergedPSTInfo;
        public Button btnSearchFileInDrive;
        private CheckBox chkboxUseOutlookMode;
        private GroupBox groupBox3;
        private SysFramework.Tools.SysCheckBox.SysCheckBox sysChbExcludeJunkFolder;
        private SysFramework.Tools.SysCheckBox.SysCheckBox sysChbExcludeDeleted;
        private ComboBox cmbSelectMbGb;
        private NumericUpDown numericUpDown1;
        private SysFramework.Tools.SysCheckBox.SysCheckBox sysSplitPSTChkb;
        private Label lblWithDefltOutlookProf;
        private Panel panel7;
        private Label label3;
        private LinkLabel linkLabel1;
        private LinkLabel linkLblMSOutlook;
        private DataGridViewTextBoxColumn Column_PST_file_name;
        private DataGridViewTextBoxColumn Column_Item_count;
        private DataGridViewTextBoxColumn Column_duplicate_items;
        private DataGridViewTextBoxColumn Column_Statuss;
        private Label label5;
        #endregion

        #region MainForm Constructor
        /// <summary>
        /// Chooses the start-up path from the license type, matched without regard to case through
        /// ToUpper, and the activation code. DEMO accepts 100 or 101. FULL accepts 101 with an
        /// activation message or 100 without one. Every other combination closes the form.
        /// InitializeComponent runs only inside LaunchApplication, so on the closing paths the
        /// designer controls are never created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainForm(string p_LicType, string p_actCode)
        {
            // Any exception, such as a null p_LicType reaching ToUpper, is caught and discarded,
            // leaving the form in whatever state it had reached.
            try
            {
                //Create the schemawithdates.
                dataTable.Columns.Add("startdate", typeof(System.DateTime));
                dataTable.Columns.Add("enddate", typeof(System.DateTime));

                // For example, "demo" with code "101" sets the demo flag, shows the splash and
                // launches, while "demo" with "102" closes the form.
                if (p_LicType.ToUpper() == "DEMO")
                {
                    m_IsDemoVersion = true;
                    if (p_actCode == "100" || p_actCode == "101")
                    {
                        // The splash comes first and blocks for five seconds; only after that are
                        // the controls and presenters built.
                        DisplaySplashScreen();
                        this.LaunchApplication();
                    }
                    else
                    {
                        this.Close();
                        return;
                    }
                }
                else if (p_LicType.ToUpper() == "FULL")
                {
                    m_IsDemoVersion = false;
                    if (p_actCode == "101")
                    {
                        // Only code 101 on a full license shows the activation message before
                        // launching.
                        SysUtil.ShowAlert("PrinoVex OST Merge", "License activated successfully.");
                        DisplaySplashScreen();
                        this.LaunchApplication();

                    }
                    else if (p_actCode == "100")
                    {
                        DisplaySplashScreen();
                        this.LaunchApplication();

                    }
                    else
                    {
                        this.Close();
                        return;
                    }
                }
                else
                {
                    // A license type other than DEMO or FULL shows an error alert and closes the
                    // form.
                    SysUtil.ShowAlert("PrinoVex OST Merge", "Error occurs while license validation.", Choice.OK, IconType.Error);
                    this.Close();
                    return;
                }

                // Reached only after a successful launch. It shares objContactFields by reference, so
                // changes MD5_Properties makes to the fields are seen through this form.
                this.m_MD5_PropertiesObj = new RalvoVik.View.MD5_Properties(ref this.objContactFields);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the splash form, loads the log4net configuration, then blocks for five seconds
        /// before closing the splash.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DisplaySplashScreen()
        {
            try
            {
                Splash_Screen objSplash_Screen = new Splash_Screen();
                // Loads the log4net configuration before the logger is used.
                log4net.Config.XmlConfigurator.Configure();
                objSplash_Screen.Show();
                // Pending window messages are handled once, so the splash is painted before the
                // calling thread is blocked for five seconds; because
                // this runs inside the constructor, the main window cannot appear until the splash
                // has closed.
                Application.DoEvents();
                Thread.Sleep(5000);
                objSplash_Screen.Close();
            }
            catch (Exception ex)
            {
                // A failure is logged as two entries, message first and then stack trace, and
                // start-up continues without the splash.
                m_objLogFile.Error("MainForm->DisplaySplashScreen(): " + ex.Message);
                m_objLogFile.Error("MainForm->DisplaySplashScreen(): " + ex.StackTrace);
            }

        }

        /// <summary>
        /// Prepares per-user storage, resources and controls, runs the first-run prerequisite
        /// check, then creates ExportedPSTDetails and MainFormPresenter, both given this form.
        /// InitializeComponent must come before the buy menu is touched, and the presenters are
        /// built only once the controls exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LaunchApplication()
        {
            try
            {
                // Builds a folder path under the user's roaming application data. CreateDirectory
                // also creates any missing parent folders.
                string CheckPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\BRASATRO\\PSTMerge\\";
                if (!Directory.Exists(CheckPath))
                {
                    Directory.CreateDirectory(CheckPath);
                }
                // Binds resource lookup to the executing assembly under the base name
                // "RalvoVik.RalvoVik" before any resource string such as APP_NAME is read.
                ResourceFile.ResourceStrManager = new ClassResourceManager("RalvoVik.RalvoVik", System.Reflection.Assembly.GetExecutingAssembly());
                string strAppName = ResourceFile.APP_NAME;


                InitializeComponent();

                // Reads IsFirstRun from the loaded configuration. If the key is missing, or the
                // flag cannot be saved, the error is logged and the start goes on, so the
                // presenters created after this are still built.
                try
                {
                    // The value is compared without regard to case, so "True" or "TRUE" both start
                    // the prerequisite check. Writing "false" to the executable's configuration
                    // file stops the check on later starts.
                    if (ConfigurationManager.AppSettings["IsFirstRun"].ToUpper() == "TRUE")
                    {
                        this.CallPrerequisite();
                        Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        config.AppSettings.Settings["IsFirstRun"].Value = "false";
                        config.Save();
                    }
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error(CLASS_NAME + " ->LaunchApplication", ex);
                }

                log4net.Config.XmlConfigurator.Configure();

                // The buy menu can be used only in demo mode.
                if (m_IsDemoVersion)
                    buyToolStripMenuItem.Enabled = true;
                else
                    buyToolStripMenuItem.Enabled = false;

                m_objExportedPSTDetails = new ExportedPSTDetails(this);
                m_objMainFormPresenter = new MainFormPresenter(this, m_IsDemoVersion);
            }
            catch (Exception ex)
            {
                // A failure up to this point is logged, and the constructor still goes on to
                // create MD5_Properties. If the failure came before the presenter was built,
                // m_objMainFormPresenter stays null.
                m_objLogFile.Error(CLASS_NAME + " ->LaunchApplication", ex);
            }
        }

        /// <summary>
        /// Following method is createted to show prerequesties window on first install from config
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CallPrerequisite()
        {
            try
            {
                // Reads IsFirstRun again through the older ConfigurationSettings API. When it is
                // true, checkRequisition runs with checkOnce false. Any exception here is
                // swallowed.
                if (ConfigurationSettings.AppSettings["IsFirstRun"].ToUpper() == "TRUE")
                {
                    this.checkRequisition(false);
                    ConfigurationSettings.AppSettings["IsFirstRun"] = "false";
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region AddItems
        /// <summary>
        /// Lets the user pick several .ost files and hands each full path to
        /// MainFormPresenter.AddFile. Duplicates come back through the presenter's fileAlreadyAdded
        /// flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button_AddFile_Click(object sender, EventArgs e)
        {
            string szMethodName = "button_AddFile_Click";

            try
            {
                OpenFileDialog OFD = new OpenFileDialog();
                OFD.Filter = "OST Files (*.ost)|*.OST";
                OFD.Multiselect = true;
                if (OFD.ShowDialog() == DialogResult.OK)
                {

                    foreach (string file in OFD.FileNames)
                    {
                        // FileInfo.FullName turns each returned path into an absolute path before
                        // it reaches the presenter.
                        string filename = new FileInfo(file).FullName;
                        m_objMainFormPresenter.AddFile(filename);
                    }
                }

                // Checked even when the dialog was cancelled, so the buttons also turn on if
                // earlier rows remain in the grid.
                if (dataGridView_Display.RowCount > 0)
                {
                    btn_Browse.Enabled = true;
                    button_Remove.Enabled = true;
                    button_RemoveAll.Enabled = true;
                    btn_MergePST.Enabled = true;
                }

                // One warning covers every duplicate in this batch. Resetting the flag keeps the
                // next add from repeating the warning.
                if (m_objMainFormPresenter.fileAlreadyAdded == true)
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "Files are already exist in the list. Duplicate files will be skipped.", Choice.OK, IconType.Warning);
                    m_objMainFormPresenter.fileAlreadyAdded = false;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + szMethodName, ex);

            }
        }
        /// <summary>
        /// Uses a new local dialog, which hides the openFolderBrowser field of the same name, and
        /// hands the chosen folder to MainFormPresenter.AddFolder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button_AddFolder_Click(object sender, EventArgs e)
        {
            string szMethodName = "button_AddFolder_Click";
            FolderBrowserDialog openFolderBrowser = null;
            try
            {
                openFolderBrowser = new FolderBrowserDialog();
                openFolderBrowser.ShowNewFolderButton = false;
                // The dialog result is not checked. A fresh dialog starts with an empty
                // SelectedPath, so a cancel leaves it empty and the test below skips the add.
                openFolderBrowser.ShowDialog();
                if (!string.IsNullOrEmpty(openFolderBrowser.SelectedPath))
                {
                    m_objMainFormPresenter.AddFolder(openFolderBrowser.SelectedPath);
                }
                if (dataGridView_Display.RowCount > 0)
                {
                    btn_Browse.Enabled = true;
                    button_Remove.Enabled = true;
                    button_RemoveAll.Enabled = true;
                    btn_MergePST.Enabled = true;
                }

                // Same duplicate handling as for files, worded for a folder that can bring in
                // several files.
                if (m_objMainFormPresenter.fileAlreadyAdded == true)
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "Few added files are already exist in the list. Duplicate files will be skipped.", Choice.OK, IconType.Warning);
                    m_objMainFormPresenter.fileAlreadyAdded = false;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + szMethodName, ex);
            }
        }
        /// <summary>
        /// Removes the selected rows from the grid by index, without going through the presenter.
        /// Once the grid is empty, the remove, remove-all and merge buttons are disabled;
        /// btn_Browse keeps its state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button_Remove_Click(object sender, EventArgs e)
        {
            string szMethodName = "button_Remove_Click";
            try
            {
                // The inner and outer handlers log the same way. An exception partway through
                // leaves the rows already removed gone and the buttons unchanged.
                try
                {
                    foreach (DataGridViewRow row in dataGridView_Display.SelectedRows)
                    {
                        dataGridView_Display.Rows.RemoveAt(row.Index);
                    }

                    if (dataGridView_Display.RowCount == 0)
                    {
                        button_Remove.Enabled = false;
                        button_RemoveAll.Enabled = false;
                        btn_MergePST.Enabled = false;
                    }

                }
                catch (Exception ex)
                {
                    m_objLogFile.Error(CLASS_NAME + " ->" + szMethodName, ex);
                }
            }
            catch (Exception e1)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + szMethodName, e1);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button_RemoveAll_Click(object sender, EventArgs e)
        {
            string szMethodName = "button_RemoveAll_Click";

            // Confirmation comes before anything else; answering No returns with the list
            // untouched.
            if (SysUtil.ShowAlert("PrinoVex OST Merge", "Are you sure that you want to remove all files ?", Choice.YesNo, IconType.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            try
            {
                dataGridView_Display.Rows.Clear();
                // Resets the duplicate flag along with the grid, so no stale warning appears on
                // the next add.
                m_objMainFormPresenter.fileAlreadyAdded = false;
                button_Remove.Enabled = false;
                button_RemoveAll.Enabled = false;
                btn_MergePST.Enabled = false;
            }
            catch (Exception e1)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + szMethodName, e1);
            }
        }
        #endregion

        #region Convert
        /// <summary>
        /// This Event Handler activates the new window also start the exporting process
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button_Next_Click(object sender, EventArgs e)
        {
            string szMethodName = "button_Next_Click";

            try
            {
                // The form passes itself and the demo flag to ExportForm, and stores itself in
                // MessageClass.m_TempObjMainForm before the modal dialog opens.
                ExportForm objExportForm = new ExportForm(this, m_IsDemoVersion);
                MessageClass.m_TempObjMainForm = this;

                objExportForm.ShowDialog();

                // Only when the dialog reports its convert choice are its settings packed into
                // ThreadParams and handed to a new thread running Convert, so the export does not
                // block the UI thread. A Thread is a foreground thread by default.
                if (objExportForm.m_BtnConvrt == true)
                {
                    ThreadParams objParams = new ThreadParams(objExportForm.m_strNamingConvention, objExportForm.m_strDestFoldPath, objExportForm.m_objExportAs, objExportForm.m_ConventionIndex);
                    Thread objExport = new Thread(Convert);
                    objExport.Start(objParams);

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + szMethodName, ex);
            }
        }

        /// <summary>
        /// It will perform the process of conversion of data
        /// </summary>
        /// <param name="p_objParams"> </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Convert(object p_objParams)
        {
            string szMethodName = "Convert";

            try
            {
                // Passing anything other than a ThreadParams makes this cast throw
                // InvalidCastException, which the catch below logs.
                ThreadParams objParams = (ThreadParams)p_objParams;
                string strExportAs = objParams.m_ExportAs.ToString();
                string strNamingConvention = objParams.m_strNamingConvention;
                string strDestFoldPath = objParams.m_strDestFoldPath;
                int intConventionIndx = objParams.m_ConventionIndx;

                m_objMainFormPresenter.StartExport(strExportAs, strNamingConvention, strDestFoldPath, intConventionIndx);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + szMethodName, ex);

            }
        }
        #endregion

        #region App Events
        /// <summary>
        /// Same flow as button_AddFile_Click, except that btn_Browse is not enabled here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItem_AddFile_Click(object sender, EventArgs e)
        {
            string szMethodName = "ToolStripMenuItem_AddFile_Click";
            try
            {
                OpenFileDialog OFD = new OpenFileDialog();
                OFD.Filter = "OST Files (*.ost)|*.OST";
                OFD.Multiselect = true;
                if (OFD.ShowDialog() == DialogResult.OK)
                {

                    foreach (string file in OFD.FileNames)
                    {
                        string filename = new FileInfo(file).FullName;
                        m_objMainFormPresenter.AddFile(filename);
                    }
                }
                if (dataGridView_Display.RowCount > 0)
                {
                    button_Remove.Enabled = true;
                    button_RemoveAll.Enabled = true;
                    btn_MergePST.Enabled = true;
                }
                if (m_objMainFormPresenter.fileAlreadyAdded == true)
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "Files are already exist in the list. Duplicate files will be skipped.", Choice.OK, IconType.Warning);
                    m_objMainFormPresenter.fileAlreadyAdded = false;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + szMethodName, ex);
            }
        }

        /// <summary>
        /// Sets the window title by license mode, asks the presenter to check the Outlook details,
        /// and selects the first size unit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_Load(object sender, EventArgs e)
        {
            string szMethodName = "MainForm_Load";
            radioButtonJoin.Checked = false;
            button_Remove.Enabled = false;
            // The start time is logged at Error level, so it passes all but the strictest logging
            // thresholds.
            m_objLogFile.Error("************************  STRAT TIME : " + DateTime.Now.TimeOfDay + "  ************************");
            try
            {
                if (m_IsDemoVersion)
                {
                    this.Text = MessageClass.strAppTitle + " v4.0 - Demo Version";
                }
                else
                {
                    this.Text = MessageClass.strAppTitle + " v4.0 - Full Version";
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + szMethodName, ex);
            }
            /*Check version of Outlook*/
            m_objMainFormPresenter.CheckOutlookDetails();

            // The CheckOutlookDetails call above sits outside the try block, so an exception from
            // it skips this line. Index 0 requires the combo box to hold at least one item.
            cmbSelectMbGb.SelectedIndex = 0;
        }

        /// <summary>
        /// Asks for confirmation, and No cancels the close. An exception in the prompt or the
        /// process scan is swallowed, and the close goes ahead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                if (SysUtil.ShowAlert("PrinoVex OST Merge", "Are you sure that you want to close the application ?", Choice.YesNo, IconType.Question) == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    // On confirmed close, this kills the current process when its name starts with
                    // this assembly's name. Other instances of the tool and other programs whose
                    // name shares that prefix are left running.
                    string processName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
                    foreach (System.Diagnostics.Process item in System.Diagnostics.Process.GetProcesses())
                        if (item.Id == System.Diagnostics.Process.GetCurrentProcess().Id && item.ProcessName.StartsWith(processName))
                            item.Kill();

                }
            }
            catch (Exception)
            {


            }



        }
        /// <summary>
        /// Shows the about box with the application title and version. A failure logs the message
        /// and the stack trace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItem_AboutUs_Click(object sender, EventArgs e)
        {
            try
            {
                SysUtil.ShowAboutUs("PrinoVex OST Merge", MessageClass.strAppVersion, "http://www.product-site.example/ost/merge/", 2020);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MainForm class : aboutUsToolStripMenuItem_Click() : " + ex.Message);

                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Opens the HelpLink setting through the shell. If that throws, it retries by starting
        /// IExplore.exe with the link as its argument; a second failure is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(ConfigurationManager.AppSettings["HelpLink"]);
            }
            catch (Exception)
            {
                try
                {
                    System.Diagnostics.Process.Start("IExplore.exe", ConfigurationManager.AppSettings["HelpLink"]);

                }
                catch (Exception)
                {


                }

            }
        }

        /// <summary>
        /// Acts only in demo mode. It reads "Buy Link" from the executable's own configuration file
        /// and opens it, falling back to IExplore.exe as the help item does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KeyValueConfigurationCollection objAppSettings = null;
            try
            {
                if (m_IsDemoVersion)
                {
                    Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                    config.GetSection("appSettings");
                    objAppSettings = config.AppSettings.Settings;

                    System.Diagnostics.Process.Start(objAppSettings["Buy Link"].Value);
                }
            }
            catch (Exception)
            {
                try
                {
                    // If the failure happened before objAppSettings was set, this line throws on
                    // null, and the inner catch swallows it.
                    System.Diagnostics.Process.Start("IExplore.exe", objAppSettings["Buy Link"].Value);
                }
                catch (Exception)
                {

                }
            }
        }
        /// <summary>
        /// Prerequisite Check
        /// </summary>
        /// <param name=”checkOnce”></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkRequisition(bool checkOnce)
        {
            try
            {

                SysFramework.Tools.Requisite rqOST = new SysFramework.Tools.Requisite();
                rqOST.Outlook = true;
                rqOST.OutlookConfigured = true;
                rqOST.Redemption = true;
                rqOST.CompanyName = "PrinoVex";
                rqOST.ProductName = "OST Merge";
                string redDllPath = GetRedemptionDllPath();
                // GetRedemptionDllPath returns an empty string only after it has logged an
                // exception, so COMLibPath is left unset in that case.
                if (!string.IsNullOrEmpty(redDllPath))
                {
                    rqOST.COMLibPath = redDllPath;
                }
                SysUtil.CheckPrerequisite(rqOST, checkOnce);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MainForm Class ->checkRequisition() :: " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Chooses the Program Files root by bitness. A 64-bit process (IntPtr.Size 8) with x86
        /// Outlook uses the " (x86)" variant; every other case uses the folder the process reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetRedemptionDllPath()
        {
            string strPath = "";
            string strOlkBit = "";
            try
            {
                //For the x64 bit machines
                string strProfPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
                // Example: in a 64-bit process where GetOutlookBitFormat returns "x86",
                // "C:\Program Files" becomes "C:\Program Files (x86)". A 32-bit process keeps its
                // own ProgramFiles path, which Windows already maps to the x86 folder on 64-bit
                // systems.
                if (IntPtr.Size == 8)
                {
                    strOlkBit = GetOutlookBitFormat();
                    if (strOlkBit == "x86")
                    {
                        strPath = strProfPath + " (" + strOlkBit + ")";
                    }
                    else
                    {
                        strPath = strProfPath;
                    }
                }
                else
                {
                    strPath = strProfPath;
                }
                // The common subfolder is appended after the bit check. For example, the result
                // can be "C:\Program Files (x86)\Common Files\BRASATRO\PrinoVex OST Merge".
                strPath += "\\Common Files\\BRASATRO\\PrinoVex OST Merge";
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" PstMergeFrmClass - GetRedemptionDllPath() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            // An empty string means an exception was logged before any path was built.
            return strPath;
        }
        #endregion

    }
}
