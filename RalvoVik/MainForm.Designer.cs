namespace RalvoVik
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out the controls of the main window: the menu, the header and the
        /// wizard tabs (Add, Merge, Filter, Merge/Join). The control fields, components and
        /// Dispose are declared in MainForm.cs and MainForm.WizardOptions.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.openFolderBrowser = new FolderBrowserDialog();
            this.miniToolStrip = new MenuStrip();
            this.mnuFile = new MenuStrip();
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.ToolStripMenuItem_AddFile = new ToolStripMenuItem();
            this.ToolStripMenuItem_AddFolder = new ToolStripMenuItem();
            this.ToolStripMenuItem_Exit = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.mnuOptions = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.addFileToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new ToolStripMenuItem();
            this.supportToolStripMenuItem = new ToolStripMenuItem();
            this.buyToolStripMenuItem = new ToolStripMenuItem();
            this.ToolStripMenuItem_AboutUs = new ToolStripMenuItem();
            this.prerequisiteToolStripMenuItem = new ToolStripMenuItem();
            this.panel1 = new Panel();
            this.panel_ImageView = new Panel();
            this.tabMergeOST = new TabControl();
            this.tpAdd = new TabPage();
            this.panel_Menu = new Panel();
            this.button_AddFile = new Button();
            this.button_AddFolder = new Button();
            this.btnSearchFileInDrive = new Button();
            this.button_Remove = new Button();
            this.button_RemoveAll = new Button();
            this.panel_GridView = new Panel();
            this.dataGridView_Display = new DataGridView();
            this.Column_Icon = new DataGridViewImageColumn();
            this.Column_FilePath = new DataGridViewTextBoxColumn();
            this.Column_Size = new DataGridViewTextBoxColumn();
            this.OptionGroupBox = new GroupBox();
            this.radioButtonMerge = new RadioButton();
            this.lbl_Merge = new Label();
            this.radioButtonJoin = new RadioButton();
            this.lbl_Join = new Label();
            this.radioButtonMergecontact = new RadioButton();
            this.lbl_MergeContact = new Label();
            this.groupBoxAdvanceOption = new GroupBox();
            this.label2 = new Label();
            this.chkBox_ReportFormat = new CheckBox();
            this.chkBox_RemoveDuplicates = new CheckBox();
            this.chkBox_ExcludeDelItems = new CheckBox();
            this.chkBox_Splitsize = new CheckBox();
            this.lbl_PSTsize = new Label();
            this.DomainUpDown_Size = new NumericUpDown();
            this.lbl_SplitSize = new Label();
            this.comboBox_SplitSize = new ComboBox();
            this.lblSavePst = new Label();
            this.txtSavePst = new TextBox();
            this.btn_Browse = new Button();
            this.btn_MergePST = new Button();
            this.tableLayoutPanel_MainForm = new TableLayoutPanel();
            this.btnCancel = new Button();
            this.btnNext = new Button();
            this.tpMerge = new TabPage();
            this.panel4 = new Panel();
            this.rdoMergeAllFolders = new RadioButton();
            this.rdoMergeSelectedFolders = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.tveFolderList = new TreeView();
            this.imlTreeIconss = new ImageList(this.components);
            this.imlTreeIcons = new ImageList(this.components);
            this.pictureBox1 = new PictureBox();
            this.lblScanStatus = new Label();
            this.panel7 = new Panel();
            this.label4 = new Label();
            this.rdobtnMergePst = new RadioButton();
            this.txtdestMergeNew = new TextBox();
            this.btnDestNewPSTPath = new Button();
            this.rdobtnMergeExistingPst = new RadioButton();
            this.txbDestExistingpst = new TextBox();
            this.btnChangeExistingFile = new Button();
            this.rdobtnMergeOF = new RadioButton();
            this.lblMsOutlookProf = new Label();
            this.combOutlookProfile = new ComboBox();
            this.lblWithDefltOutlookProf = new Label();
            this.chkboxUseOutlookMode = new CheckBox();
            this.label3 = new Label();
            this.linkLblMSOutlook = new LinkLabel();
            this.label5 = new Label();
            this.linkLabel1 = new LinkLabel();
            this.panel3 = new Panel();
            this.dataGridView_DisplayExport = new DataGridView();
            this.Column_OSTName = new DataGridViewTextBoxColumn();
            this.Column_ItemCount = new DataGridViewTextBoxColumn();
            this.Column_DuplicateItem = new DataGridViewTextBoxColumn();
            this.Column_Status = new DataGridViewTextBoxColumn();
            this.grpBox_ExportReport = new GroupBox();
            this.lbl_MergedPSTPath = new Label();
            this.lnklbl_MergedPSTPathvalue = new LinkLabel();
            this.lbl_ReportPath = new Label();
            this.lnklbl_ReportPathvalue = new LinkLabel();
            this.panel_ProgressBar = new Panel();
            this.label1 = new Label();
            this.progressBar_ExportReport = new ProgressBar();
            this.label_CurntPer = new Label();
            this.btn_stopMerge = new Button();
            this.panel2 = new Panel();
            this.btnBack = new Button();
            this.btnselectNext = new Button();
            this.tbFilter = new TabPage();
            this.groupBox1 = new GroupBox();
            this.chbMailFilter = new CheckBox();
            this.ckbCalFilter = new CheckBox();
            this.chbContactsFilter = new CheckBox();
            this.chbTaskFilter = new CheckBox();
            this.chbJournalFilter = new CheckBox();
            this.chbNotesFilter = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.panel6 = new Panel();
            this.sysDataGridView1 = new SysFramework.Tools.SysDataGridView.SysDataGridView();
            this.StartDate = new DataGridViewTextBoxColumn();
            this.EndDate = new DataGridViewTextBoxColumn();
            this.btnAddDateRange = new Button();
            this.btnRemoveDateRange = new Button();
            this.groupBox3 = new GroupBox();
            this.sysChbSkipDuplicateItems = new SysFramework.Tools.SysCheckBox.SysCheckBox();
            this.sysbtnSpecifyCriteria = new SysFramework.Tools.SysButton.SysButton();
            this.sysChbExcludeDeleted = new SysFramework.Tools.SysCheckBox.SysCheckBox();
            this.sysChbExcludeJunkFolder = new SysFramework.Tools.SysCheckBox.SysCheckBox();
            this.sysSplitPSTChkb = new SysFramework.Tools.SysCheckBox.SysCheckBox();
            this.numericUpDown1 = new NumericUpDown();
            this.cmbSelectMbGb = new ComboBox();
            this.panel5 = new Panel();
            this.button4 = new Button();
            this.btnNextafterFilter = new Button();
            this.tbMergeJoin = new TabPage();
            this.panel8 = new Panel();
            this.lblProgressbar = new Label();
            this.progressBarMergeJoin = new ProgressBar();
            this.panel9 = new Panel();
            this.dataGridView_ExportDisplayReport = new DataGridView();
            this.Column_PST_file_name = new DataGridViewTextBoxColumn();
            this.Column_Item_count = new DataGridViewTextBoxColumn();
            this.Column_duplicate_items = new DataGridViewTextBoxColumn();
            this.Column_Statuss = new DataGridViewTextBoxColumn();
            this.groupboxMergedPSTInfo = new GroupBox();
            this.ExportdestinationPath = new Label();
            this.exportDestLinklbl = new LinkLabel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnstop = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabMergeOST.SuspendLayout();
            this.tpAdd.SuspendLayout();
            this.panel_Menu.SuspendLayout();
            this.panel_GridView.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView_Display)).BeginInit();
            this.OptionGroupBox.SuspendLayout();
            this.groupBoxAdvanceOption.SuspendLayout();
            ((ISupportInitialize)(this.DomainUpDown_Size)).BeginInit();
            this.tableLayoutPanel_MainForm.SuspendLayout();
            this.tpMerge.SuspendLayout();
            this.panel4.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView_DisplayExport)).BeginInit();
            this.grpBox_ExportReport.SuspendLayout();
            this.panel_ProgressBar.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tbFilter.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel6.SuspendLayout();
            ((ISupportInitialize)(this.sysDataGridView1)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.panel5.SuspendLayout();
            this.tbMergeJoin.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView_ExportDisplayReport)).BeginInit();
            this.groupboxMergedPSTInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            // openFolderBrowser
            this.openFolderBrowser.Description = "Select a folder";

            // miniToolStrip (not used, kept hidden)
            this.miniToolStrip.Location = new Point(0, 0);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new Size(900, 24);
            this.miniToolStrip.TabIndex = 3;
            this.miniToolStrip.Visible = false;

            // mnuFile (not used, kept hidden)
            this.mnuFile.Location = new Point(0, 0);
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new Size(900, 24);
            this.mnuFile.TabIndex = 4;
            this.mnuFile.Visible = false;

            // menuStrip1
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.mnuOptions,
                this.helpToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(900, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";

            // fileToolStripMenuItem
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.ToolStripMenuItem_AddFile,
                this.ToolStripMenuItem_AddFolder,
                this.ToolStripMenuItem_Exit,
                this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";

            // ToolStripMenuItem_AddFile
            this.ToolStripMenuItem_AddFile.Image = global::RalvoVik.Properties.Resources.Open;
            this.ToolStripMenuItem_AddFile.Name = "ToolStripMenuItem_AddFile";
            this.ToolStripMenuItem_AddFile.Size = new Size(180, 22);
            this.ToolStripMenuItem_AddFile.Text = "Add File";
            this.ToolStripMenuItem_AddFile.Click += new EventHandler(this.ToolStripMenuItem_AddFile_Click);

            // ToolStripMenuItem_AddFolder
            this.ToolStripMenuItem_AddFolder.Image = global::RalvoVik.Properties.Resources.export_folder;
            this.ToolStripMenuItem_AddFolder.Name = "ToolStripMenuItem_AddFolder";
            this.ToolStripMenuItem_AddFolder.Size = new Size(180, 22);
            this.ToolStripMenuItem_AddFolder.Text = "Add Folder";
            this.ToolStripMenuItem_AddFolder.Click += new EventHandler(this.ToolStripMenuItem_AddFolder_Click);

            // ToolStripMenuItem_Exit
            this.ToolStripMenuItem_Exit.Image = global::RalvoVik.Properties.Resources.m_exit;
            this.ToolStripMenuItem_Exit.Name = "ToolStripMenuItem_Exit";
            this.ToolStripMenuItem_Exit.Size = new Size(180, 22);
            this.ToolStripMenuItem_Exit.Text = "Exit";
            this.ToolStripMenuItem_Exit.Click += new EventHandler(this.ToolStripMenuItem_Exit_Click);

            // exitToolStripMenuItem (duplicate of Exit without a handler, kept hidden)
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new Size(180, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Visible = false;

            // mnuOptions
            this.mnuOptions.DropDownItems.AddRange(new ToolStripItem[] {
                this.toolStripMenuItem1,
                this.addFileToolStripMenuItem});
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Size = new Size(61, 20);
            this.mnuOptions.Text = "&Options";

            // toolStripMenuItem1 (Display Name)
            this.toolStripMenuItem1.Image = global::RalvoVik.Properties.Resources.display_name;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(180, 22);
            this.toolStripMenuItem1.Text = "Display Name";
            this.toolStripMenuItem1.Click += new EventHandler(this.toolstrip_displayname_Click);

            // addFileToolStripMenuItem (Export)
            this.addFileToolStripMenuItem.Image = global::RalvoVik.Properties.Resources.file_convert;
            this.addFileToolStripMenuItem.Name = "addFileToolStripMenuItem";
            this.addFileToolStripMenuItem.Size = new Size(180, 22);
            this.addFileToolStripMenuItem.Text = "Export";
            this.addFileToolStripMenuItem.Click += new EventHandler(this.button_Next_Click);

            // helpToolStripMenuItem
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.helpToolStripMenuItem1,
                this.supportToolStripMenuItem,
                this.buyToolStripMenuItem,
                this.ToolStripMenuItem_AboutUs,
                this.prerequisiteToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";

            // helpToolStripMenuItem1
            this.helpToolStripMenuItem1.Image = global::RalvoVik.Properties.Resources.helpp;
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new Size(180, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new EventHandler(this.helpToolStripMenuItem1_Click);

            // supportToolStripMenuItem
            this.supportToolStripMenuItem.Image = global::RalvoVik.Properties.Resources.support___Copy1;
            this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
            this.supportToolStripMenuItem.Size = new Size(180, 22);
            this.supportToolStripMenuItem.Text = "Support";
            this.supportToolStripMenuItem.Click += new EventHandler(this.supportToolStripMenuItem_Click);

            // buyToolStripMenuItem (enabled by LaunchApplication in the demo only)
            this.buyToolStripMenuItem.Image = global::RalvoVik.Properties.Resources.buy;
            this.buyToolStripMenuItem.Name = "buyToolStripMenuItem";
            this.buyToolStripMenuItem.Size = new Size(180, 22);
            this.buyToolStripMenuItem.Text = "Buy";
            this.buyToolStripMenuItem.Click += new EventHandler(this.buyToolStripMenuItem_Click);

            // ToolStripMenuItem_AboutUs
            this.ToolStripMenuItem_AboutUs.Image = global::RalvoVik.Properties.Resources.About;
            this.ToolStripMenuItem_AboutUs.Name = "ToolStripMenuItem_AboutUs";
            this.ToolStripMenuItem_AboutUs.Size = new Size(180, 22);
            this.ToolStripMenuItem_AboutUs.Text = "About";
            this.ToolStripMenuItem_AboutUs.Click += new EventHandler(this.ToolStripMenuItem_AboutUs_Click);

            // prerequisiteToolStripMenuItem
            this.prerequisiteToolStripMenuItem.Image = global::RalvoVik.Properties.Resources.alert32;
            this.prerequisiteToolStripMenuItem.Name = "prerequisiteToolStripMenuItem";
            this.prerequisiteToolStripMenuItem.Size = new Size(180, 22);
            this.prerequisiteToolStripMenuItem.Text = "Check Prerequisite";
            this.prerequisiteToolStripMenuItem.Click += new EventHandler(this.prerequisiteToolStripMenuItem_Click_1);

            // panel1 (header)
            this.panel1.Controls.Add(this.panel_ImageView);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(900, 56);
            this.panel1.TabIndex = 1;

            // panel_ImageView
            this.panel_ImageView.BackgroundImage = global::RalvoVik.Properties.Resources.header_ost_merge;
            this.panel_ImageView.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel_ImageView.Dock = DockStyle.Fill;
            this.panel_ImageView.Location = new Point(0, 0);
            this.panel_ImageView.Name = "panel_ImageView";
            this.panel_ImageView.Size = new Size(900, 56);
            this.panel_ImageView.TabIndex = 0;

            // tabMergeOST
            this.tabMergeOST.Controls.Add(this.tpAdd);
            this.tabMergeOST.Controls.Add(this.tpMerge);
            this.tabMergeOST.Controls.Add(this.tbFilter);
            this.tabMergeOST.Controls.Add(this.tbMergeJoin);
            this.tabMergeOST.Dock = DockStyle.Fill;
            this.tabMergeOST.Location = new Point(0, 80);
            this.tabMergeOST.Name = "tabMergeOST";
            this.tabMergeOST.SelectedIndex = 0;
            this.tabMergeOST.Size = new Size(900, 540);
            this.tabMergeOST.TabIndex = 2;
            this.tabMergeOST.Selecting += new TabControlCancelEventHandler(this.tabControl1_Selecting);

            #region tpAdd

            // tpAdd
            this.tpAdd.Controls.Add(this.panel_Menu);
            this.tpAdd.Controls.Add(this.panel_GridView);
            this.tpAdd.Controls.Add(this.OptionGroupBox);
            this.tpAdd.Controls.Add(this.groupBoxAdvanceOption);
            this.tpAdd.Controls.Add(this.tableLayoutPanel_MainForm);
            this.tpAdd.Location = new Point(4, 22);
            this.tpAdd.Name = "tpAdd";
            this.tpAdd.Padding = new Padding(3);
            this.tpAdd.Size = new Size(892, 514);
            this.tpAdd.TabIndex = 0;
            this.tpAdd.Text = "Add Files";
            this.tpAdd.UseVisualStyleBackColor = true;

            // panel_Menu
            this.panel_Menu.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel_Menu.Controls.Add(this.button_AddFile);
            this.panel_Menu.Controls.Add(this.button_AddFolder);
            this.panel_Menu.Controls.Add(this.btnSearchFileInDrive);
            this.panel_Menu.Controls.Add(this.button_Remove);
            this.panel_Menu.Controls.Add(this.button_RemoveAll);
            this.panel_Menu.Location = new Point(6, 6);
            this.panel_Menu.Name = "panel_Menu";
            this.panel_Menu.Size = new Size(880, 34);
            this.panel_Menu.TabIndex = 0;

            // button_AddFile
            this.button_AddFile.Location = new Point(0, 4);
            this.button_AddFile.Name = "button_AddFile";
            this.button_AddFile.Size = new Size(100, 26);
            this.button_AddFile.TabIndex = 0;
            this.button_AddFile.Text = "Add File";
            this.button_AddFile.UseVisualStyleBackColor = true;
            this.button_AddFile.Click += new EventHandler(this.button_AddFile_Click);

            // button_AddFolder
            this.button_AddFolder.Location = new Point(106, 4);
            this.button_AddFolder.Name = "button_AddFolder";
            this.button_AddFolder.Size = new Size(100, 26);
            this.button_AddFolder.TabIndex = 1;
            this.button_AddFolder.Text = "Add Folder";
            this.button_AddFolder.UseVisualStyleBackColor = true;
            this.button_AddFolder.Click += new EventHandler(this.button_AddFolder_Click);

            // btnSearchFileInDrive
            this.btnSearchFileInDrive.Location = new Point(212, 4);
            this.btnSearchFileInDrive.Name = "btnSearchFileInDrive";
            this.btnSearchFileInDrive.Size = new Size(130, 26);
            this.btnSearchFileInDrive.TabIndex = 2;
            this.btnSearchFileInDrive.Text = "Search OST Files";
            this.btnSearchFileInDrive.UseVisualStyleBackColor = true;
            this.btnSearchFileInDrive.Click += new EventHandler(this.btnSearchFileInDrive_Click);

            // button_Remove
            this.button_Remove.Enabled = false;
            this.button_Remove.Location = new Point(348, 4);
            this.button_Remove.Name = "button_Remove";
            this.button_Remove.Size = new Size(100, 26);
            this.button_Remove.TabIndex = 3;
            this.button_Remove.Text = "Remove";
            this.toolTip1.SetToolTip(this.button_Remove, "Remove the selected files (Alt+M)");
            this.button_Remove.UseVisualStyleBackColor = true;
            this.button_Remove.Click += new EventHandler(this.button_Remove_Click);

            // button_RemoveAll
            this.button_RemoveAll.Enabled = false;
            this.button_RemoveAll.Location = new Point(454, 4);
            this.button_RemoveAll.Name = "button_RemoveAll";
            this.button_RemoveAll.Size = new Size(100, 26);
            this.button_RemoveAll.TabIndex = 4;
            this.button_RemoveAll.Text = "Remove All";
            this.toolTip1.SetToolTip(this.button_RemoveAll, "Remove all files (Alt+L)");
            this.button_RemoveAll.UseVisualStyleBackColor = true;
            this.button_RemoveAll.Click += new EventHandler(this.button_RemoveAll_Click);

            // panel_GridView
            this.panel_GridView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel_GridView.Controls.Add(this.dataGridView_Display);
            this.panel_GridView.Location = new Point(6, 44);
            this.panel_GridView.Name = "panel_GridView";
            this.panel_GridView.Size = new Size(880, 180);
            this.panel_GridView.TabIndex = 1;

            // dataGridView_Display (column 1 holds the full path; rows are added as image, path, KB)
            this.dataGridView_Display.AllowUserToAddRows = false;
            this.dataGridView_Display.AllowUserToDeleteRows = false;
            this.dataGridView_Display.AllowUserToResizeRows = false;
            this.dataGridView_Display.BackgroundColor = SystemColors.Window;
            this.dataGridView_Display.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Display.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_Icon,
                this.Column_FilePath,
                this.Column_Size});
            this.dataGridView_Display.Dock = DockStyle.Fill;
            this.dataGridView_Display.Location = new Point(0, 0);
            this.dataGridView_Display.MultiSelect = true;
            this.dataGridView_Display.Name = "dataGridView_Display";
            this.dataGridView_Display.ReadOnly = true;
            this.dataGridView_Display.RowHeadersVisible = false;
            this.dataGridView_Display.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Display.Size = new Size(880, 180);
            this.dataGridView_Display.TabIndex = 0;
            this.dataGridView_Display.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView_Display_CellContentClick);

            // Column_Icon
            this.Column_Icon.HeaderText = "";
            this.Column_Icon.Name = "Column_Icon";
            this.Column_Icon.ReadOnly = true;
            this.Column_Icon.Width = 30;

            // Column_FilePath
            this.Column_FilePath.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column_FilePath.HeaderText = "File Path";
            this.Column_FilePath.Name = "Column_FilePath";
            this.Column_FilePath.ReadOnly = true;

            // Column_Size
            this.Column_Size.HeaderText = "Size (KB)";
            this.Column_Size.Name = "Column_Size";
            this.Column_Size.ReadOnly = true;
            this.Column_Size.Width = 120;

            // OptionGroupBox (the three mode radios share this container)
            this.OptionGroupBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.OptionGroupBox.Controls.Add(this.radioButtonMerge);
            this.OptionGroupBox.Controls.Add(this.lbl_Merge);
            this.OptionGroupBox.Controls.Add(this.radioButtonJoin);
            this.OptionGroupBox.Controls.Add(this.lbl_Join);
            this.OptionGroupBox.Controls.Add(this.radioButtonMergecontact);
            this.OptionGroupBox.Controls.Add(this.lbl_MergeContact);
            this.OptionGroupBox.Location = new Point(6, 230);
            this.OptionGroupBox.Name = "OptionGroupBox";
            this.OptionGroupBox.Size = new Size(330, 170);
            this.OptionGroupBox.TabIndex = 2;
            this.OptionGroupBox.TabStop = false;
            this.OptionGroupBox.Text = "Select Option";

            // radioButtonMerge
            this.radioButtonMerge.AutoSize = true;
            this.radioButtonMerge.Checked = true;
            this.radioButtonMerge.Location = new Point(12, 24);
            this.radioButtonMerge.Name = "radioButtonMerge";
            this.radioButtonMerge.Size = new Size(55, 17);
            this.radioButtonMerge.TabIndex = 0;
            this.radioButtonMerge.TabStop = true;
            this.radioButtonMerge.Text = "Merge";
            this.radioButtonMerge.UseVisualStyleBackColor = true;
            this.radioButtonMerge.CheckedChanged += new EventHandler(this.radioButtonMerge_CheckedChanged);

            // lbl_Merge
            this.lbl_Merge.Location = new Point(30, 46);
            this.lbl_Merge.Name = "lbl_Merge";
            this.lbl_Merge.Size = new Size(290, 16);
            this.lbl_Merge.TabIndex = 1;
            this.lbl_Merge.Text = "Merge same-name folders of all files into one PST.";

            // radioButtonJoin
            this.radioButtonJoin.AutoSize = true;
            this.radioButtonJoin.Location = new Point(12, 70);
            this.radioButtonJoin.Name = "radioButtonJoin";
            this.radioButtonJoin.Size = new Size(44, 17);
            this.radioButtonJoin.TabIndex = 2;
            this.radioButtonJoin.Text = "Join";
            this.radioButtonJoin.UseVisualStyleBackColor = true;
            this.radioButtonJoin.CheckedChanged += new EventHandler(this.radioButtonJoin_CheckedChanged);

            // lbl_Join
            this.lbl_Join.Location = new Point(30, 92);
            this.lbl_Join.Name = "lbl_Join";
            this.lbl_Join.Size = new Size(290, 16);
            this.lbl_Join.TabIndex = 3;
            this.lbl_Join.Text = "Join all files into one PST file, each in its own folder.";
            this.lbl_Join.Click += new EventHandler(this.lbl_Join_Click);

            // radioButtonMergecontact
            this.radioButtonMergecontact.AutoSize = true;
            this.radioButtonMergecontact.Location = new Point(12, 116);
            this.radioButtonMergecontact.Name = "radioButtonMergecontact";
            this.radioButtonMergecontact.Size = new Size(97, 17);
            this.radioButtonMergecontact.TabIndex = 4;
            this.radioButtonMergecontact.Text = "Merge Contacts";
            this.radioButtonMergecontact.UseVisualStyleBackColor = true;
            this.radioButtonMergecontact.CheckedChanged += new EventHandler(this.radioButtonMergecontact_CheckedChanged);

            // lbl_MergeContact
            this.lbl_MergeContact.Location = new Point(30, 138);
            this.lbl_MergeContact.Name = "lbl_MergeContact";
            this.lbl_MergeContact.Size = new Size(290, 16);
            this.lbl_MergeContact.TabIndex = 5;
            this.lbl_MergeContact.Text = "Merge the contacts of all files.";

            // groupBoxAdvanceOption (the one-page Merge/Join)
            this.groupBoxAdvanceOption.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBoxAdvanceOption.Controls.Add(this.label2);
            this.groupBoxAdvanceOption.Controls.Add(this.chkBox_ReportFormat);
            this.groupBoxAdvanceOption.Controls.Add(this.chkBox_RemoveDuplicates);
            this.groupBoxAdvanceOption.Controls.Add(this.chkBox_ExcludeDelItems);
            this.groupBoxAdvanceOption.Controls.Add(this.chkBox_Splitsize);
            this.groupBoxAdvanceOption.Controls.Add(this.lbl_PSTsize);
            this.groupBoxAdvanceOption.Controls.Add(this.DomainUpDown_Size);
            this.groupBoxAdvanceOption.Controls.Add(this.lbl_SplitSize);
            this.groupBoxAdvanceOption.Controls.Add(this.comboBox_SplitSize);
            this.groupBoxAdvanceOption.Controls.Add(this.lblSavePst);
            this.groupBoxAdvanceOption.Controls.Add(this.txtSavePst);
            this.groupBoxAdvanceOption.Controls.Add(this.btn_Browse);
            this.groupBoxAdvanceOption.Controls.Add(this.btn_MergePST);
            this.groupBoxAdvanceOption.Location = new Point(342, 230);
            this.groupBoxAdvanceOption.Name = "groupBoxAdvanceOption";
            this.groupBoxAdvanceOption.Size = new Size(544, 170);
            this.groupBoxAdvanceOption.TabIndex = 3;
            this.groupBoxAdvanceOption.TabStop = false;
            this.groupBoxAdvanceOption.Text = "Advance Options";
            this.groupBoxAdvanceOption.Enter += new EventHandler(this.groupBoxAdvanceOption_Enter);

            // label2
            this.label2.Location = new Point(12, 22);
            this.label2.Name = "label2";
            this.label2.Size = new Size(520, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Merge or join the listed files directly from this page.";

            // chkBox_ReportFormat
            this.chkBox_ReportFormat.AutoSize = true;
            this.chkBox_ReportFormat.Location = new Point(12, 44);
            this.chkBox_ReportFormat.Name = "chkBox_ReportFormat";
            this.chkBox_ReportFormat.Size = new Size(150, 17);
            this.chkBox_ReportFormat.TabIndex = 1;
            this.chkBox_ReportFormat.Text = "Save report in PDF format";
            this.chkBox_ReportFormat.UseVisualStyleBackColor = true;

            // chkBox_RemoveDuplicates
            this.chkBox_RemoveDuplicates.AutoSize = true;
            this.chkBox_RemoveDuplicates.Location = new Point(200, 44);
            this.chkBox_RemoveDuplicates.Name = "chkBox_RemoveDuplicates";
            this.chkBox_RemoveDuplicates.Size = new Size(140, 17);
            this.chkBox_RemoveDuplicates.TabIndex = 2;
            this.chkBox_RemoveDuplicates.Text = "Remove duplicate items";
            this.chkBox_RemoveDuplicates.UseVisualStyleBackColor = true;
            this.chkBox_RemoveDuplicates.CheckedChanged += new EventHandler(this.chkBox_RemoveDuplicates_CheckedChanged);

            // chkBox_ExcludeDelItems
            this.chkBox_ExcludeDelItems.AutoSize = true;
            this.chkBox_ExcludeDelItems.Location = new Point(380, 44);
            this.chkBox_ExcludeDelItems.Name = "chkBox_ExcludeDelItems";
            this.chkBox_ExcludeDelItems.Size = new Size(130, 17);
            this.chkBox_ExcludeDelItems.TabIndex = 3;
            this.chkBox_ExcludeDelItems.Text = "Exclude deleted items";
            this.chkBox_ExcludeDelItems.UseVisualStyleBackColor = true;

            // chkBox_Splitsize
            this.chkBox_Splitsize.AutoSize = true;
            this.chkBox_Splitsize.Location = new Point(12, 74);
            this.chkBox_Splitsize.Name = "chkBox_Splitsize";
            this.chkBox_Splitsize.Size = new Size(70, 17);
            this.chkBox_Splitsize.TabIndex = 4;
            this.chkBox_Splitsize.Text = "Split PST";
            this.chkBox_Splitsize.UseVisualStyleBackColor = true;
            this.chkBox_Splitsize.CheckedChanged += new EventHandler(this.chkBox_Splitsize_CheckedChanged);

            // lbl_PSTsize
            this.lbl_PSTsize.AutoSize = true;
            this.lbl_PSTsize.Location = new Point(110, 76);
            this.lbl_PSTsize.Name = "lbl_PSTsize";
            this.lbl_PSTsize.Size = new Size(30, 13);
            this.lbl_PSTsize.TabIndex = 5;
            this.lbl_PSTsize.Text = "Size:";

            // DomainUpDown_Size (range set by the unit combo: MB 50..Max*1024, GB 1..Max)
            this.DomainUpDown_Size.Enabled = false;
            this.DomainUpDown_Size.Location = new Point(150, 73);
            this.DomainUpDown_Size.Maximum = new decimal(new int[] { 51200, 0, 0, 0 });
            this.DomainUpDown_Size.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.DomainUpDown_Size.Name = "DomainUpDown_Size";
            this.DomainUpDown_Size.Size = new Size(80, 20);
            this.DomainUpDown_Size.TabIndex = 6;
            this.DomainUpDown_Size.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.DomainUpDown_Size.Validated += new EventHandler(this.domainUpDown_Size_Validated);

            // lbl_SplitSize
            this.lbl_SplitSize.AutoSize = true;
            this.lbl_SplitSize.Location = new Point(240, 76);
            this.lbl_SplitSize.Name = "lbl_SplitSize";
            this.lbl_SplitSize.Size = new Size(29, 13);
            this.lbl_SplitSize.TabIndex = 7;
            this.lbl_SplitSize.Text = "Unit:";

            // comboBox_SplitSize (an item must be selected: the code reads SelectedItem)
            this.comboBox_SplitSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_SplitSize.Enabled = false;
            this.comboBox_SplitSize.FormattingEnabled = true;
            this.comboBox_SplitSize.Items.AddRange(new object[] {
                "MB",
                "GB"});
            this.comboBox_SplitSize.Location = new Point(280, 73);
            this.comboBox_SplitSize.Name = "comboBox_SplitSize";
            this.comboBox_SplitSize.Size = new Size(60, 21);
            this.comboBox_SplitSize.TabIndex = 8;
            this.comboBox_SplitSize.SelectedIndex = 0;
            this.comboBox_SplitSize.SelectedValueChanged += new EventHandler(this.comboBox_SplitSize_SelectedValueChanged);
            this.comboBox_SplitSize.SelectedIndexChanged += new EventHandler(this.comboBox_SplitSize_SelectedIndexChanged);

            // lblSavePst
            this.lblSavePst.AutoSize = true;
            this.lblSavePst.Location = new Point(12, 108);
            this.lblSavePst.Name = "lblSavePst";
            this.lblSavePst.Size = new Size(70, 13);
            this.lblSavePst.TabIndex = 9;
            this.lblSavePst.Text = "Save PST in:";

            // txtSavePst
            this.txtSavePst.Location = new Point(100, 105);
            this.txtSavePst.Name = "txtSavePst";
            this.txtSavePst.Size = new Size(320, 20);
            this.txtSavePst.TabIndex = 10;

            // btn_Browse
            this.btn_Browse.Enabled = false;
            this.btn_Browse.Location = new Point(430, 103);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new Size(100, 24);
            this.btn_Browse.TabIndex = 11;
            this.btn_Browse.Text = "Browse...";
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new EventHandler(this.btn_Browse_Click);

            // btn_MergePST
            this.btn_MergePST.Enabled = false;
            this.btn_MergePST.Location = new Point(430, 134);
            this.btn_MergePST.Name = "btn_MergePST";
            this.btn_MergePST.Size = new Size(100, 26);
            this.btn_MergePST.TabIndex = 12;
            this.btn_MergePST.Text = "Merge Now";
            this.btn_MergePST.UseVisualStyleBackColor = true;
            this.btn_MergePST.Click += new EventHandler(this.btn_MergePST_Click);

            // tableLayoutPanel_MainForm (bottom bar of the Add tab)
            this.tableLayoutPanel_MainForm.ColumnCount = 3;
            this.tableLayoutPanel_MainForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_MainForm.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel_MainForm.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel_MainForm.Controls.Add(this.btnCancel, 1, 0);
            this.tableLayoutPanel_MainForm.Controls.Add(this.btnNext, 2, 0);
            this.tableLayoutPanel_MainForm.Dock = DockStyle.Bottom;
            this.tableLayoutPanel_MainForm.Location = new Point(3, 471);
            this.tableLayoutPanel_MainForm.Name = "tableLayoutPanel_MainForm";
            this.tableLayoutPanel_MainForm.RowCount = 1;
            this.tableLayoutPanel_MainForm.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_MainForm.Size = new Size(886, 40);
            this.tableLayoutPanel_MainForm.TabIndex = 4;

            // btnCancel
            this.btnCancel.Anchor = AnchorStyles.Right;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 28);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            // btnNext
            this.btnNext.Anchor = AnchorStyles.Right;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(100, 28);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);

            #endregion tpAdd

            #region tpMerge

            // tpMerge
            this.tpMerge.Controls.Add(this.panel4);
            this.tpMerge.Controls.Add(this.tveFolderList);
            this.tpMerge.Controls.Add(this.pictureBox1);
            this.tpMerge.Controls.Add(this.panel7);
            this.tpMerge.Controls.Add(this.chkboxUseOutlookMode);
            this.tpMerge.Controls.Add(this.label3);
            this.tpMerge.Controls.Add(this.linkLblMSOutlook);
            this.tpMerge.Controls.Add(this.label5);
            this.tpMerge.Controls.Add(this.linkLabel1);
            this.tpMerge.Controls.Add(this.panel3);
            this.tpMerge.Controls.Add(this.panel2);
            this.tpMerge.Location = new Point(4, 22);
            this.tpMerge.Name = "tpMerge";
            this.tpMerge.Padding = new Padding(3);
            this.tpMerge.Size = new Size(892, 514);
            this.tpMerge.TabIndex = 1;
            this.tpMerge.Text = "Select Folders";
            this.tpMerge.UseVisualStyleBackColor = true;

            // panel4 (which folders; the texts must contain "Merge" or "Join")
            this.panel4.Controls.Add(this.rdoMergeAllFolders);
            this.panel4.Controls.Add(this.rdoMergeSelectedFolders);
            this.panel4.Controls.Add(this.radioButton3);
            this.panel4.Location = new Point(6, 6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(430, 28);
            this.panel4.TabIndex = 0;

            // rdoMergeAllFolders
            this.rdoMergeAllFolders.AutoSize = true;
            this.rdoMergeAllFolders.Checked = true;
            this.rdoMergeAllFolders.Location = new Point(3, 5);
            this.rdoMergeAllFolders.Name = "rdoMergeAllFolders";
            this.rdoMergeAllFolders.Size = new Size(106, 17);
            this.rdoMergeAllFolders.TabIndex = 0;
            this.rdoMergeAllFolders.TabStop = true;
            this.rdoMergeAllFolders.Text = "Merge all folders";
            this.rdoMergeAllFolders.UseVisualStyleBackColor = true;
            this.rdoMergeAllFolders.CheckedChanged += new EventHandler(this.rdoMergeAllFolders_CheckedChanged);

            // rdoMergeSelectedFolders
            this.rdoMergeSelectedFolders.AutoSize = true;
            this.rdoMergeSelectedFolders.Location = new Point(200, 5);
            this.rdoMergeSelectedFolders.Name = "rdoMergeSelectedFolders";
            this.rdoMergeSelectedFolders.Size = new Size(136, 17);
            this.rdoMergeSelectedFolders.TabIndex = 1;
            this.rdoMergeSelectedFolders.Text = "Merge selected folders";
            this.rdoMergeSelectedFolders.UseVisualStyleBackColor = true;
            this.rdoMergeSelectedFolders.CheckedChanged += new EventHandler(this.rdoMergeSelectedFolders_CheckedChanged);

            // radioButton3 (not used, kept hidden)
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new Point(380, 5);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(40, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Text = "radioButton3";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Visible = false;

            // tveFolderList (check boxes; image indices 2..14 and key 0 come from imlTreeIconss)
            this.tveFolderList.CheckBoxes = true;
            this.tveFolderList.Enabled = false;
            this.tveFolderList.HideSelection = false;
            this.tveFolderList.ImageIndex = 0;
            this.tveFolderList.ImageList = this.imlTreeIconss;
            this.tveFolderList.Location = new Point(6, 38);
            this.tveFolderList.Name = "tveFolderList";
            this.tveFolderList.SelectedImageIndex = 0;
            this.tveFolderList.Size = new Size(430, 236);
            this.tveFolderList.TabIndex = 1;
            this.tveFolderList.AfterCheck += new TreeViewEventHandler(this.tveFolderList_AfterCheck);
            this.tveFolderList.AfterSelect += new TreeViewEventHandler(this.tveFolderList_AfterSelect);
            this.tveFolderList.BeforeCheck += new TreeViewCancelEventHandler(this.tveFolderList_BeforeCheck);

            // imlTreeIconss (every image is added with a key: the scan uses Keys[0])
            this.imlTreeIconss.ColorDepth = ColorDepth.Depth32Bit;
            this.imlTreeIconss.ImageSize = new Size(16, 16);
            this.imlTreeIconss.TransparentColor = Color.Transparent;
            this.imlTreeIconss.Images.Add("Folder", global::RalvoVik.Properties.Resources.export_folder);
            this.imlTreeIconss.Images.Add("Mailbox", global::RalvoVik.Properties.Resources.Outlook_16);
            this.imlTreeIconss.Images.Add("Calendar", global::RalvoVik.Properties.Resources.Calendars);
            this.imlTreeIconss.Images.Add("SentDrafts", global::RalvoVik.Properties.Resources.SentItems);
            this.imlTreeIconss.Images.Add("JunkEmail", global::RalvoVik.Properties.Resources.Inbox);
            this.imlTreeIconss.Images.Add("SentItems", global::RalvoVik.Properties.Resources.SentItems);
            this.imlTreeIconss.Images.Add("Task", global::RalvoVik.Properties.Resources.Tasks);
            this.imlTreeIconss.Images.Add("Inbox", global::RalvoVik.Properties.Resources.Inbox);
            this.imlTreeIconss.Images.Add("Notes", global::RalvoVik.Properties.Resources.export_folder);
            this.imlTreeIconss.Images.Add("Drafts", global::RalvoVik.Properties.Resources.Drafts);
            this.imlTreeIconss.Images.Add("Contacts", global::RalvoVik.Properties.Resources.contact);
            this.imlTreeIconss.Images.Add("DeletedItems", global::RalvoVik.Properties.Resources.DeletedItems);
            this.imlTreeIconss.Images.Add("Outbox", global::RalvoVik.Properties.Resources.Outbox);
            this.imlTreeIconss.Images.Add("MergedRoot", global::RalvoVik.Properties.Resources.Outlook_16);
            this.imlTreeIconss.Images.Add("OtherFolder", global::RalvoVik.Properties.Resources.export_folder);

            // imlTreeIcons (not used by the code)
            this.imlTreeIcons.ColorDepth = ColorDepth.Depth32Bit;
            this.imlTreeIcons.ImageSize = new Size(16, 16);
            this.imlTreeIcons.TransparentColor = Color.Transparent;

            // pictureBox1 (shown while the OST files are scanned)
            this.pictureBox1.Controls.Add(this.lblScanStatus);
            this.pictureBox1.Image = global::RalvoVik.Properties.Resources.file_convert;
            this.pictureBox1.Location = new Point(6, 278);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(430, 24);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Normal;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;

            // lblScanStatus
            this.lblScanStatus.AutoSize = true;
            this.lblScanStatus.BackColor = Color.Transparent;
            this.lblScanStatus.Location = new Point(24, 5);
            this.lblScanStatus.Name = "lblScanStatus";
            this.lblScanStatus.Size = new Size(190, 13);
            this.lblScanStatus.TabIndex = 0;
            this.lblScanStatus.Text = "Scanning the OST files, please wait...";

            // panel7 (destination; the radio texts must contain "Merge" or "Join")
            this.panel7.BorderStyle = BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.label4);
            this.panel7.Controls.Add(this.rdobtnMergePst);
            this.panel7.Controls.Add(this.txtdestMergeNew);
            this.panel7.Controls.Add(this.btnDestNewPSTPath);
            this.panel7.Controls.Add(this.rdobtnMergeExistingPst);
            this.panel7.Controls.Add(this.txbDestExistingpst);
            this.panel7.Controls.Add(this.btnChangeExistingFile);
            this.panel7.Controls.Add(this.rdobtnMergeOF);
            this.panel7.Controls.Add(this.lblMsOutlookProf);
            this.panel7.Controls.Add(this.combOutlookProfile);
            this.panel7.Controls.Add(this.lblWithDefltOutlookProf);
            this.panel7.Location = new Point(446, 6);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(440, 196);
            this.panel7.TabIndex = 3;

            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 6);
            this.label4.Name = "label4";
            this.label4.Size = new Size(100, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Save the result in:";

            // rdobtnMergePst
            this.rdobtnMergePst.AutoSize = true;
            this.rdobtnMergePst.Checked = true;
            this.rdobtnMergePst.Location = new Point(8, 28);
            this.rdobtnMergePst.Name = "rdobtnMergePst";
            this.rdobtnMergePst.Size = new Size(140, 17);
            this.rdobtnMergePst.TabIndex = 1;
            this.rdobtnMergePst.TabStop = true;
            this.rdobtnMergePst.Text = "Merge in a new PST file";
            this.rdobtnMergePst.UseVisualStyleBackColor = true;
            this.rdobtnMergePst.CheckedChanged += new EventHandler(this.rdobtnMergePst_CheckedChanged);

            // txtdestMergeNew
            this.txtdestMergeNew.Location = new Point(26, 52);
            this.txtdestMergeNew.Name = "txtdestMergeNew";
            this.txtdestMergeNew.ReadOnly = true;
            this.txtdestMergeNew.Size = new Size(300, 20);
            this.txtdestMergeNew.TabIndex = 2;

            // btnDestNewPSTPath
            this.btnDestNewPSTPath.Location = new Point(332, 50);
            this.btnDestNewPSTPath.Name = "btnDestNewPSTPath";
            this.btnDestNewPSTPath.Size = new Size(96, 24);
            this.btnDestNewPSTPath.TabIndex = 3;
            this.btnDestNewPSTPath.Text = "Browse...";
            this.btnDestNewPSTPath.UseVisualStyleBackColor = true;
            this.btnDestNewPSTPath.Click += new EventHandler(this.btnDestNewPSTPath_Click);

            // rdobtnMergeExistingPst
            this.rdobtnMergeExistingPst.AutoSize = true;
            this.rdobtnMergeExistingPst.Location = new Point(8, 82);
            this.rdobtnMergeExistingPst.Name = "rdobtnMergeExistingPst";
            this.rdobtnMergeExistingPst.Size = new Size(160, 17);
            this.rdobtnMergeExistingPst.TabIndex = 4;
            this.rdobtnMergeExistingPst.Text = "Merge in an existing PST file";
            this.rdobtnMergeExistingPst.UseVisualStyleBackColor = true;
            this.rdobtnMergeExistingPst.CheckedChanged += new EventHandler(this.rdobtnMergeExistingPst_CheckedChanged);

            // txbDestExistingpst
            this.txbDestExistingpst.Location = new Point(26, 106);
            this.txbDestExistingpst.Name = "txbDestExistingpst";
            this.txbDestExistingpst.ReadOnly = true;
            this.txbDestExistingpst.Size = new Size(300, 20);
            this.txbDestExistingpst.TabIndex = 5;
            this.txbDestExistingpst.Visible = false;

            // btnChangeExistingFile
            this.btnChangeExistingFile.Location = new Point(332, 104);
            this.btnChangeExistingFile.Name = "btnChangeExistingFile";
            this.btnChangeExistingFile.Size = new Size(96, 24);
            this.btnChangeExistingFile.TabIndex = 6;
            this.btnChangeExistingFile.Text = "Browse...";
            this.btnChangeExistingFile.UseVisualStyleBackColor = true;
            this.btnChangeExistingFile.Visible = false;
            this.btnChangeExistingFile.Click += new EventHandler(this.btnChangeExistingFile_Click);

            // rdobtnMergeOF
            this.rdobtnMergeOF.AutoSize = true;
            this.rdobtnMergeOF.Location = new Point(8, 136);
            this.rdobtnMergeOF.Name = "rdobtnMergeOF";
            this.rdobtnMergeOF.Size = new Size(155, 17);
            this.rdobtnMergeOF.TabIndex = 7;
            this.rdobtnMergeOF.Text = "Merge in an Outlook profile";
            this.rdobtnMergeOF.UseVisualStyleBackColor = true;
            this.rdobtnMergeOF.CheckedChanged += new EventHandler(this.rdobtnMergeOF_CheckedChanged);

            // lblMsOutlookProf
            this.lblMsOutlookProf.AutoSize = true;
            this.lblMsOutlookProf.Location = new Point(200, 138);
            this.lblMsOutlookProf.Name = "lblMsOutlookProf";
            this.lblMsOutlookProf.Size = new Size(170, 13);
            this.lblMsOutlookProf.TabIndex = 8;
            this.lblMsOutlookProf.Text = "(MS Outlook must be configured)";

            // combOutlookProfile
            this.combOutlookProfile.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combOutlookProfile.FormattingEnabled = true;
            this.combOutlookProfile.Location = new Point(26, 160);
            this.combOutlookProfile.Name = "combOutlookProfile";
            this.combOutlookProfile.Size = new Size(300, 21);
            this.combOutlookProfile.TabIndex = 9;
            this.combOutlookProfile.Visible = false;

            // lblWithDefltOutlookProf
            this.lblWithDefltOutlookProf.AutoSize = true;
            this.lblWithDefltOutlookProf.Location = new Point(332, 163);
            this.lblWithDefltOutlookProf.Name = "lblWithDefltOutlookProf";
            this.lblWithDefltOutlookProf.Size = new Size(80, 13);
            this.lblWithDefltOutlookProf.TabIndex = 10;
            this.lblWithDefltOutlookProf.Text = "Outlook profile";
            this.lblWithDefltOutlookProf.Visible = false;

            // chkboxUseOutlookMode (checked as the "new PST" destination leaves it)
            this.chkboxUseOutlookMode.AutoSize = true;
            this.chkboxUseOutlookMode.Checked = true;
            this.chkboxUseOutlookMode.CheckState = CheckState.Checked;
            this.chkboxUseOutlookMode.Location = new Point(446, 208);
            this.chkboxUseOutlookMode.Name = "chkboxUseOutlookMode";
            this.chkboxUseOutlookMode.Size = new Size(200, 17);
            this.chkboxUseOutlookMode.TabIndex = 4;
            this.chkboxUseOutlookMode.Text = "Use MS Outlook to write the PST file";
            this.chkboxUseOutlookMode.UseVisualStyleBackColor = true;
            this.chkboxUseOutlookMode.CheckedChanged += new EventHandler(this.chkboxUseOutlookMode_CheckedChanged);

            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(464, 230);
            this.label3.Name = "label3";
            this.label3.Size = new Size(310, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "MS Outlook must be installed and configured on this computer.";

            // linkLblMSOutlook
            this.linkLblMSOutlook.AutoSize = true;
            this.linkLblMSOutlook.Location = new Point(464, 248);
            this.linkLblMSOutlook.Name = "linkLblMSOutlook";
            this.linkLblMSOutlook.Size = new Size(200, 13);
            this.linkLblMSOutlook.TabIndex = 6;
            this.linkLblMSOutlook.TabStop = true;
            this.linkLblMSOutlook.Text = "Outlook not installed or not configured?";
            this.linkLblMSOutlook.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLblMSOutlook_LinkClicked);

            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new Point(464, 268);
            this.label5.Name = "label5";
            this.label5.Size = new Size(260, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "The PST size limit depends on the Outlook version.";

            // linkLabel1
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new Point(464, 286);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(180, 13);
            this.linkLabel1.TabIndex = 8;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "How to increase the PST size limit";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);

            // panel3 (results of the one-page Merge/Join)
            this.panel3.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel3.Controls.Add(this.dataGridView_DisplayExport);
            this.panel3.Controls.Add(this.grpBox_ExportReport);
            this.panel3.Controls.Add(this.panel_ProgressBar);
            this.panel3.Location = new Point(6, 306);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(880, 146);
            this.panel3.TabIndex = 9;

            // dataGridView_DisplayExport
            this.dataGridView_DisplayExport.AllowUserToAddRows = false;
            this.dataGridView_DisplayExport.AllowUserToDeleteRows = false;
            this.dataGridView_DisplayExport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_DisplayExport.BackgroundColor = SystemColors.Window;
            this.dataGridView_DisplayExport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_DisplayExport.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_OSTName,
                this.Column_ItemCount,
                this.Column_DuplicateItem,
                this.Column_Status});
            this.dataGridView_DisplayExport.Location = new Point(0, 0);
            this.dataGridView_DisplayExport.Name = "dataGridView_DisplayExport";
            this.dataGridView_DisplayExport.ReadOnly = true;
            this.dataGridView_DisplayExport.RowHeadersVisible = false;
            this.dataGridView_DisplayExport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_DisplayExport.Size = new Size(580, 110);
            this.dataGridView_DisplayExport.TabIndex = 0;
            this.dataGridView_DisplayExport.Visible = false;

            // Column_OSTName
            this.Column_OSTName.FillWeight = 160F;
            this.Column_OSTName.HeaderText = "OST Name";
            this.Column_OSTName.Name = "Column_OSTName";
            this.Column_OSTName.ReadOnly = true;

            // Column_ItemCount
            this.Column_ItemCount.HeaderText = "Item Count";
            this.Column_ItemCount.Name = "Column_ItemCount";
            this.Column_ItemCount.ReadOnly = true;

            // Column_DuplicateItem
            this.Column_DuplicateItem.HeaderText = "Duplicate Items";
            this.Column_DuplicateItem.Name = "Column_DuplicateItem";
            this.Column_DuplicateItem.ReadOnly = true;

            // Column_Status
            this.Column_Status.HeaderText = "Status";
            this.Column_Status.Name = "Column_Status";
            this.Column_Status.ReadOnly = true;

            // grpBox_ExportReport
            this.grpBox_ExportReport.Controls.Add(this.lbl_MergedPSTPath);
            this.grpBox_ExportReport.Controls.Add(this.lnklbl_MergedPSTPathvalue);
            this.grpBox_ExportReport.Controls.Add(this.lbl_ReportPath);
            this.grpBox_ExportReport.Controls.Add(this.lnklbl_ReportPathvalue);
            this.grpBox_ExportReport.Location = new Point(586, 0);
            this.grpBox_ExportReport.Name = "grpBox_ExportReport";
            this.grpBox_ExportReport.Size = new Size(294, 110);
            this.grpBox_ExportReport.TabIndex = 1;
            this.grpBox_ExportReport.TabStop = false;
            this.grpBox_ExportReport.Text = "Result";
            this.grpBox_ExportReport.Visible = false;

            // lbl_MergedPSTPath
            this.lbl_MergedPSTPath.AutoSize = true;
            this.lbl_MergedPSTPath.Location = new Point(8, 20);
            this.lbl_MergedPSTPath.Name = "lbl_MergedPSTPath";
            this.lbl_MergedPSTPath.Size = new Size(70, 13);
            this.lbl_MergedPSTPath.TabIndex = 0;
            this.lbl_MergedPSTPath.Text = "Merged PST:";
            this.lbl_MergedPSTPath.Visible = false;

            // lnklbl_MergedPSTPathvalue
            this.lnklbl_MergedPSTPathvalue.AutoEllipsis = true;
            this.lnklbl_MergedPSTPathvalue.Location = new Point(8, 38);
            this.lnklbl_MergedPSTPathvalue.Name = "lnklbl_MergedPSTPathvalue";
            this.lnklbl_MergedPSTPathvalue.Size = new Size(278, 16);
            this.lnklbl_MergedPSTPathvalue.TabIndex = 1;
            this.lnklbl_MergedPSTPathvalue.Visible = false;
            this.lnklbl_MergedPSTPathvalue.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnklbl_MergedPSTPathvalue_LinkClicked);

            // lbl_ReportPath
            this.lbl_ReportPath.AutoSize = true;
            this.lbl_ReportPath.Location = new Point(8, 60);
            this.lbl_ReportPath.Name = "lbl_ReportPath";
            this.lbl_ReportPath.Size = new Size(42, 13);
            this.lbl_ReportPath.TabIndex = 2;
            this.lbl_ReportPath.Text = "Report:";
            this.lbl_ReportPath.Visible = false;

            // lnklbl_ReportPathvalue
            this.lnklbl_ReportPathvalue.AutoEllipsis = true;
            this.lnklbl_ReportPathvalue.Location = new Point(8, 78);
            this.lnklbl_ReportPathvalue.Name = "lnklbl_ReportPathvalue";
            this.lnklbl_ReportPathvalue.Size = new Size(278, 16);
            this.lnklbl_ReportPathvalue.TabIndex = 3;
            this.lnklbl_ReportPathvalue.Visible = false;
            this.lnklbl_ReportPathvalue.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnklbl_ReportPathvalue_LinkClicked);

            // panel_ProgressBar
            this.panel_ProgressBar.Controls.Add(this.label1);
            this.panel_ProgressBar.Controls.Add(this.progressBar_ExportReport);
            this.panel_ProgressBar.Controls.Add(this.label_CurntPer);
            this.panel_ProgressBar.Controls.Add(this.btn_stopMerge);
            this.panel_ProgressBar.Location = new Point(0, 114);
            this.panel_ProgressBar.Name = "panel_ProgressBar";
            this.panel_ProgressBar.Size = new Size(880, 30);
            this.panel_ProgressBar.TabIndex = 2;

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(85, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Merge progress:";

            // progressBar_ExportReport
            this.progressBar_ExportReport.Location = new Point(110, 4);
            this.progressBar_ExportReport.Maximum = 100;
            this.progressBar_ExportReport.Minimum = 0;
            this.progressBar_ExportReport.Name = "progressBar_ExportReport";
            this.progressBar_ExportReport.Size = new Size(545, 22);
            this.progressBar_ExportReport.TabIndex = 1;

            // label_CurntPer
            this.label_CurntPer.AutoSize = true;
            this.label_CurntPer.Location = new Point(662, 8);
            this.label_CurntPer.Name = "label_CurntPer";
            this.label_CurntPer.Size = new Size(0, 13);
            this.label_CurntPer.TabIndex = 2;

            // btn_stopMerge
            this.btn_stopMerge.Location = new Point(780, 2);
            this.btn_stopMerge.Name = "btn_stopMerge";
            this.btn_stopMerge.Size = new Size(100, 26);
            this.btn_stopMerge.TabIndex = 3;
            this.btn_stopMerge.Text = "Stop";
            this.btn_stopMerge.UseVisualStyleBackColor = true;
            this.btn_stopMerge.Click += new EventHandler(this.btn_stopMerge_Click);

            // panel2 (bottom bar of the Merge tab)
            this.panel2.Controls.Add(this.btnBack);
            this.panel2.Controls.Add(this.btnselectNext);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(3, 471);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(886, 40);
            this.panel2.TabIndex = 10;

            // btnBack
            this.btnBack.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnBack.Location = new Point(670, 6);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(100, 28);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);

            // btnselectNext
            this.btnselectNext.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnselectNext.Location = new Point(780, 6);
            this.btnselectNext.Name = "btnselectNext";
            this.btnselectNext.Size = new Size(100, 28);
            this.btnselectNext.TabIndex = 1;
            this.btnselectNext.Text = "Next >";
            this.btnselectNext.UseVisualStyleBackColor = true;
            this.btnselectNext.Click += new EventHandler(this.btnselectNext_Click);

            #endregion tpMerge

            #region tbFilter

            // tbFilter
            this.tbFilter.Controls.Add(this.groupBox1);
            this.tbFilter.Controls.Add(this.groupBox2);
            this.tbFilter.Controls.Add(this.groupBox3);
            this.tbFilter.Controls.Add(this.panel5);
            this.tbFilter.Location = new Point(4, 22);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Padding = new Padding(3);
            this.tbFilter.Size = new Size(892, 514);
            this.tbFilter.TabIndex = 2;
            this.tbFilter.Text = "Filters";
            this.tbFilter.UseVisualStyleBackColor = true;

            // groupBox1 (item types)
            this.groupBox1.Controls.Add(this.chbMailFilter);
            this.groupBox1.Controls.Add(this.ckbCalFilter);
            this.groupBox1.Controls.Add(this.chbContactsFilter);
            this.groupBox1.Controls.Add(this.chbTaskFilter);
            this.groupBox1.Controls.Add(this.chbJournalFilter);
            this.groupBox1.Controls.Add(this.chbNotesFilter);
            this.groupBox1.Location = new Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(300, 110);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Item types";

            // chbMailFilter
            this.chbMailFilter.AutoSize = true;
            this.chbMailFilter.Checked = true;
            this.chbMailFilter.CheckState = CheckState.Checked;
            this.chbMailFilter.Location = new Point(16, 24);
            this.chbMailFilter.Name = "chbMailFilter";
            this.chbMailFilter.Size = new Size(50, 17);
            this.chbMailFilter.TabIndex = 0;
            this.chbMailFilter.Text = "Mails";
            this.chbMailFilter.UseVisualStyleBackColor = true;

            // ckbCalFilter
            this.ckbCalFilter.AutoSize = true;
            this.ckbCalFilter.Checked = true;
            this.ckbCalFilter.CheckState = CheckState.Checked;
            this.ckbCalFilter.Location = new Point(16, 50);
            this.ckbCalFilter.Name = "ckbCalFilter";
            this.ckbCalFilter.Size = new Size(72, 17);
            this.ckbCalFilter.TabIndex = 1;
            this.ckbCalFilter.Text = "Calendars";
            this.ckbCalFilter.UseVisualStyleBackColor = true;

            // chbContactsFilter
            this.chbContactsFilter.AutoSize = true;
            this.chbContactsFilter.Checked = true;
            this.chbContactsFilter.CheckState = CheckState.Checked;
            this.chbContactsFilter.Location = new Point(16, 76);
            this.chbContactsFilter.Name = "chbContactsFilter";
            this.chbContactsFilter.Size = new Size(68, 17);
            this.chbContactsFilter.TabIndex = 2;
            this.chbContactsFilter.Text = "Contacts";
            this.chbContactsFilter.UseVisualStyleBackColor = true;

            // chbTaskFilter
            this.chbTaskFilter.AutoSize = true;
            this.chbTaskFilter.Checked = true;
            this.chbTaskFilter.CheckState = CheckState.Checked;
            this.chbTaskFilter.Location = new Point(150, 24);
            this.chbTaskFilter.Name = "chbTaskFilter";
            this.chbTaskFilter.Size = new Size(55, 17);
            this.chbTaskFilter.TabIndex = 3;
            this.chbTaskFilter.Text = "Tasks";
            this.chbTaskFilter.UseVisualStyleBackColor = true;

            // chbJournalFilter
            this.chbJournalFilter.AutoSize = true;
            this.chbJournalFilter.Checked = true;
            this.chbJournalFilter.CheckState = CheckState.Checked;
            this.chbJournalFilter.Location = new Point(150, 50);
            this.chbJournalFilter.Name = "chbJournalFilter";
            this.chbJournalFilter.Size = new Size(65, 17);
            this.chbJournalFilter.TabIndex = 4;
            this.chbJournalFilter.Text = "Journals";
            this.chbJournalFilter.UseVisualStyleBackColor = true;

            // chbNotesFilter
            this.chbNotesFilter.AutoSize = true;
            this.chbNotesFilter.Checked = true;
            this.chbNotesFilter.CheckState = CheckState.Checked;
            this.chbNotesFilter.Location = new Point(150, 76);
            this.chbNotesFilter.Name = "chbNotesFilter";
            this.chbNotesFilter.Size = new Size(54, 17);
            this.chbNotesFilter.TabIndex = 5;
            this.chbNotesFilter.Text = "Notes";
            this.chbNotesFilter.UseVisualStyleBackColor = true;

            // groupBox2 (date ranges)
            this.groupBox2.Controls.Add(this.panel6);
            this.groupBox2.Controls.Add(this.btnAddDateRange);
            this.groupBox2.Controls.Add(this.btnRemoveDateRange);
            this.groupBox2.Location = new Point(312, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(574, 200);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Date range (mails)";

            // panel6
            this.panel6.Controls.Add(this.sysDataGridView1);
            this.panel6.Location = new Point(12, 22);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(430, 166);
            this.panel6.TabIndex = 0;

            // sysDataGridView1 (start, end; rows added in code, so no virtual mode)
            this.sysDataGridView1.AllowUserToAddRows = false;
            this.sysDataGridView1.AllowUserToDeleteRows = false;
            this.sysDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.sysDataGridView1.BackgroundColor = SystemColors.Window;
            this.sysDataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sysDataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.StartDate,
                this.EndDate});
            this.sysDataGridView1.Dock = DockStyle.Fill;
            this.sysDataGridView1.Location = new Point(0, 0);
            this.sysDataGridView1.Name = "sysDataGridView1";
            this.sysDataGridView1.ReadOnly = true;
            this.sysDataGridView1.RowHeadersVisible = false;
            this.sysDataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.sysDataGridView1.Size = new Size(430, 166);
            this.sysDataGridView1.TabIndex = 0;
            this.sysDataGridView1.VirtualMode = false;

            // StartDate
            this.StartDate.HeaderText = "Start Date";
            this.StartDate.Name = "StartDate";
            this.StartDate.ReadOnly = true;

            // EndDate
            this.EndDate.HeaderText = "End Date";
            this.EndDate.Name = "EndDate";
            this.EndDate.ReadOnly = true;

            // btnAddDateRange
            this.btnAddDateRange.Location = new Point(456, 22);
            this.btnAddDateRange.Name = "btnAddDateRange";
            this.btnAddDateRange.Size = new Size(106, 26);
            this.btnAddDateRange.TabIndex = 1;
            this.btnAddDateRange.Text = "Add Range";
            this.btnAddDateRange.UseVisualStyleBackColor = true;
            this.btnAddDateRange.Click += new EventHandler(this.btnAddDateRange_Click);

            // btnRemoveDateRange
            this.btnRemoveDateRange.Location = new Point(456, 54);
            this.btnRemoveDateRange.Name = "btnRemoveDateRange";
            this.btnRemoveDateRange.Size = new Size(106, 26);
            this.btnRemoveDateRange.TabIndex = 2;
            this.btnRemoveDateRange.Text = "Remove Range";
            this.btnRemoveDateRange.UseVisualStyleBackColor = true;
            this.btnRemoveDateRange.Click += new EventHandler(this.btnRemoveDateRange_Click);

            // groupBox3 (duplicates, exclusions, split)
            this.groupBox3.Controls.Add(this.sysChbSkipDuplicateItems);
            this.groupBox3.Controls.Add(this.sysbtnSpecifyCriteria);
            this.groupBox3.Controls.Add(this.sysChbExcludeDeleted);
            this.groupBox3.Controls.Add(this.sysChbExcludeJunkFolder);
            this.groupBox3.Controls.Add(this.sysSplitPSTChkb);
            this.groupBox3.Controls.Add(this.numericUpDown1);
            this.groupBox3.Controls.Add(this.cmbSelectMbGb);
            this.groupBox3.Location = new Point(6, 212);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(880, 120);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Options";

            // sysChbSkipDuplicateItems
            this.sysChbSkipDuplicateItems.AutoSize = true;
            this.sysChbSkipDuplicateItems.Location = new Point(16, 26);
            this.sysChbSkipDuplicateItems.Name = "sysChbSkipDuplicateItems";
            this.sysChbSkipDuplicateItems.Size = new Size(125, 17);
            this.sysChbSkipDuplicateItems.TabIndex = 0;
            this.sysChbSkipDuplicateItems.Text = "Skip duplicate items";
            this.sysChbSkipDuplicateItems.UseVisualStyleBackColor = true;
            this.sysChbSkipDuplicateItems.CheckedChanged += new EventHandler(this.sysChbSkipDuplicateItems_CheckedChanged);

            // sysbtnSpecifyCriteria
            this.sysbtnSpecifyCriteria.Enabled = false;
            this.sysbtnSpecifyCriteria.Location = new Point(200, 21);
            this.sysbtnSpecifyCriteria.Name = "sysbtnSpecifyCriteria";
            this.sysbtnSpecifyCriteria.Size = new Size(130, 26);
            this.sysbtnSpecifyCriteria.TabIndex = 1;
            this.sysbtnSpecifyCriteria.Text = "Specify Criteria";
            this.sysbtnSpecifyCriteria.UseVisualStyleBackColor = true;
            this.sysbtnSpecifyCriteria.Click += new EventHandler(this.sysButton1_Click);

            // sysChbExcludeDeleted
            this.sysChbExcludeDeleted.AutoSize = true;
            this.sysChbExcludeDeleted.Location = new Point(16, 56);
            this.sysChbExcludeDeleted.Name = "sysChbExcludeDeleted";
            this.sysChbExcludeDeleted.Size = new Size(180, 17);
            this.sysChbExcludeDeleted.TabIndex = 2;
            this.sysChbExcludeDeleted.Text = "Exclude the Deleted Items folder";
            this.sysChbExcludeDeleted.UseVisualStyleBackColor = true;
            this.sysChbExcludeDeleted.CheckedChanged += new EventHandler(this.sysChbExcludeDeleted_CheckedChanged);

            // sysChbExcludeJunkFolder
            this.sysChbExcludeJunkFolder.AutoSize = true;
            this.sysChbExcludeJunkFolder.Location = new Point(16, 84);
            this.sysChbExcludeJunkFolder.Name = "sysChbExcludeJunkFolder";
            this.sysChbExcludeJunkFolder.Size = new Size(175, 17);
            this.sysChbExcludeJunkFolder.TabIndex = 3;
            this.sysChbExcludeJunkFolder.Text = "Exclude the Junk E-mail folder";
            this.sysChbExcludeJunkFolder.UseVisualStyleBackColor = true;
            this.sysChbExcludeJunkFolder.CheckedChanged += new EventHandler(this.sysChbExcludeJunkFolder_CheckedChanged);

            // sysSplitPSTChkb
            this.sysSplitPSTChkb.AutoSize = true;
            this.sysSplitPSTChkb.Location = new Point(440, 26);
            this.sysSplitPSTChkb.Name = "sysSplitPSTChkb";
            this.sysSplitPSTChkb.Size = new Size(140, 17);
            this.sysSplitPSTChkb.TabIndex = 4;
            this.sysSplitPSTChkb.Text = "Split the resulting PST";
            this.sysSplitPSTChkb.UseVisualStyleBackColor = true;
            this.sysSplitPSTChkb.CheckedChanged += new EventHandler(this.sysSplitPSTChkb_CheckedChanged);

            // numericUpDown1 (range set by cmbSelectMbGb, which MainForm_Load selects)
            this.numericUpDown1.Enabled = false;
            this.numericUpDown1.Location = new Point(458, 54);
            this.numericUpDown1.Maximum = new decimal(new int[] { 51200, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(80, 20);
            this.numericUpDown1.TabIndex = 5;
            this.numericUpDown1.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown1.Validated += new EventHandler(this.NumericUpDown1_Validated);

            // cmbSelectMbGb
            this.cmbSelectMbGb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSelectMbGb.Enabled = false;
            this.cmbSelectMbGb.FormattingEnabled = true;
            this.cmbSelectMbGb.Items.AddRange(new object[] {
                "MB",
                "GB"});
            this.cmbSelectMbGb.Location = new Point(548, 53);
            this.cmbSelectMbGb.Name = "cmbSelectMbGb";
            this.cmbSelectMbGb.Size = new Size(60, 21);
            this.cmbSelectMbGb.TabIndex = 6;
            this.cmbSelectMbGb.SelectedValueChanged += new EventHandler(this.CmbSelectMbGb_SelectedValueChanged);
            this.cmbSelectMbGb.SelectedIndexChanged += new EventHandler(this.cmbSelectMbGb_SelectedIndexChanged);

            // panel5 (bottom bar of the Filter tab)
            this.panel5.Controls.Add(this.button4);
            this.panel5.Controls.Add(this.btnNextafterFilter);
            this.panel5.Dock = DockStyle.Bottom;
            this.panel5.Location = new Point(3, 471);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(886, 40);
            this.panel5.TabIndex = 3;

            // button4 (Back)
            this.button4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button4.Location = new Point(670, 6);
            this.button4.Name = "button4";
            this.button4.Size = new Size(100, 28);
            this.button4.TabIndex = 0;
            this.button4.Text = "< Back";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);

            // btnNextafterFilter
            this.btnNextafterFilter.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnNextafterFilter.Location = new Point(780, 6);
            this.btnNextafterFilter.Name = "btnNextafterFilter";
            this.btnNextafterFilter.Size = new Size(100, 28);
            this.btnNextafterFilter.TabIndex = 1;
            this.btnNextafterFilter.Text = "Start";
            this.btnNextafterFilter.UseVisualStyleBackColor = true;
            this.btnNextafterFilter.Click += new EventHandler(this.btnNextafterFilter_Click);

            #endregion tbFilter

            #region tbMergeJoin

            // tbMergeJoin
            this.tbMergeJoin.Controls.Add(this.panel8);
            this.tbMergeJoin.Controls.Add(this.panel9);
            this.tbMergeJoin.Controls.Add(this.groupboxMergedPSTInfo);
            this.tbMergeJoin.Controls.Add(this.tableLayoutPanel1);
            this.tbMergeJoin.Location = new Point(4, 22);
            this.tbMergeJoin.Name = "tbMergeJoin";
            this.tbMergeJoin.Padding = new Padding(3);
            this.tbMergeJoin.Size = new Size(892, 514);
            this.tbMergeJoin.TabIndex = 3;
            this.tbMergeJoin.Text = "Merge / Join";
            this.tbMergeJoin.UseVisualStyleBackColor = true;

            // panel8
            this.panel8.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel8.Controls.Add(this.lblProgressbar);
            this.panel8.Controls.Add(this.progressBarMergeJoin);
            this.panel8.Location = new Point(6, 6);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(880, 56);
            this.panel8.TabIndex = 0;

            // lblProgressbar
            this.lblProgressbar.AutoSize = true;
            this.lblProgressbar.Location = new Point(0, 6);
            this.lblProgressbar.Name = "lblProgressbar";
            this.lblProgressbar.Size = new Size(130, 13);
            this.lblProgressbar.TabIndex = 0;
            this.lblProgressbar.Text = "Processing, please wait...";

            // progressBarMergeJoin
            this.progressBarMergeJoin.Location = new Point(0, 28);
            this.progressBarMergeJoin.Maximum = 100;
            this.progressBarMergeJoin.Minimum = 0;
            this.progressBarMergeJoin.Name = "progressBarMergeJoin";
            this.progressBarMergeJoin.Size = new Size(880, 22);
            this.progressBarMergeJoin.TabIndex = 1;

            // panel9
            this.panel9.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel9.Controls.Add(this.dataGridView_ExportDisplayReport);
            this.panel9.Location = new Point(6, 68);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(880, 300);
            this.panel9.TabIndex = 1;

            // dataGridView_ExportDisplayReport (BatchOSTManager reads the columns by name)
            this.dataGridView_ExportDisplayReport.AllowUserToAddRows = false;
            this.dataGridView_ExportDisplayReport.AllowUserToDeleteRows = false;
            this.dataGridView_ExportDisplayReport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_ExportDisplayReport.BackgroundColor = SystemColors.Window;
            this.dataGridView_ExportDisplayReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ExportDisplayReport.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_PST_file_name,
                this.Column_Item_count,
                this.Column_duplicate_items,
                this.Column_Statuss});
            this.dataGridView_ExportDisplayReport.Dock = DockStyle.Fill;
            this.dataGridView_ExportDisplayReport.Location = new Point(0, 0);
            this.dataGridView_ExportDisplayReport.Name = "dataGridView_ExportDisplayReport";
            this.dataGridView_ExportDisplayReport.ReadOnly = true;
            this.dataGridView_ExportDisplayReport.RowHeadersVisible = false;
            this.dataGridView_ExportDisplayReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_ExportDisplayReport.Size = new Size(880, 300);
            this.dataGridView_ExportDisplayReport.TabIndex = 0;

            // Column_PST_file_name
            this.Column_PST_file_name.FillWeight = 200F;
            this.Column_PST_file_name.HeaderText = "OST File Name";
            this.Column_PST_file_name.Name = "Column_PST_file_name";
            this.Column_PST_file_name.ReadOnly = true;

            // Column_Item_count
            this.Column_Item_count.HeaderText = "Item Count";
            this.Column_Item_count.Name = "Column_Item_count";
            this.Column_Item_count.ReadOnly = true;

            // Column_duplicate_items
            this.Column_duplicate_items.HeaderText = "Duplicate Items";
            this.Column_duplicate_items.Name = "Column_duplicate_items";
            this.Column_duplicate_items.ReadOnly = true;

            // Column_Statuss
            this.Column_Statuss.HeaderText = "Status";
            this.Column_Statuss.Name = "Column_Statuss";
            this.Column_Statuss.ReadOnly = true;

            // groupboxMergedPSTInfo
            this.groupboxMergedPSTInfo.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupboxMergedPSTInfo.Controls.Add(this.ExportdestinationPath);
            this.groupboxMergedPSTInfo.Controls.Add(this.exportDestLinklbl);
            this.groupboxMergedPSTInfo.Location = new Point(6, 374);
            this.groupboxMergedPSTInfo.Name = "groupboxMergedPSTInfo";
            this.groupboxMergedPSTInfo.Size = new Size(880, 56);
            this.groupboxMergedPSTInfo.TabIndex = 2;
            this.groupboxMergedPSTInfo.TabStop = false;
            this.groupboxMergedPSTInfo.Text = "Destination";

            // ExportdestinationPath
            this.ExportdestinationPath.AutoSize = true;
            this.ExportdestinationPath.Location = new Point(12, 26);
            this.ExportdestinationPath.Name = "ExportdestinationPath";
            this.ExportdestinationPath.Size = new Size(55, 13);
            this.ExportdestinationPath.TabIndex = 0;
            this.ExportdestinationPath.Text = "Saved in:";

            // exportDestLinklbl
            this.exportDestLinklbl.AutoEllipsis = true;
            this.exportDestLinklbl.Location = new Point(90, 26);
            this.exportDestLinklbl.Name = "exportDestLinklbl";
            this.exportDestLinklbl.Size = new Size(780, 16);
            this.exportDestLinklbl.TabIndex = 1;
            this.exportDestLinklbl.LinkClicked += new LinkLabelLinkClickedEventHandler(this.exportDestLinklbl_LinkClicked);

            // tableLayoutPanel1 (bottom bar of the Merge/Join tab)
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.Controls.Add(this.btnstop, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new Point(3, 471);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(886, 40);
            this.tableLayoutPanel1.TabIndex = 3;
            this.tableLayoutPanel1.Paint += new PaintEventHandler(this.tableLayoutPanel1_Paint);

            // btnstop
            this.btnstop.Anchor = AnchorStyles.Right;
            this.btnstop.Name = "btnstop";
            this.btnstop.Size = new Size(100, 28);
            this.btnstop.TabIndex = 0;
            this.btnstop.Text = "Stop";
            this.btnstop.UseVisualStyleBackColor = true;
            this.btnstop.Click += new EventHandler(this.btnstop_Click);

            #endregion tbMergeJoin

            // MainForm
            this.ClientSize = new Size(900, 620);
            this.Controls.Add(this.tabMergeOST);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.miniToolStrip);
            this.Controls.Add(this.mnuFile);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PrinoVex OST Merge";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabMergeOST.ResumeLayout(false);
            this.tpAdd.ResumeLayout(false);
            this.panel_Menu.ResumeLayout(false);
            this.panel_GridView.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView_Display)).EndInit();
            this.OptionGroupBox.ResumeLayout(false);
            this.OptionGroupBox.PerformLayout();
            this.groupBoxAdvanceOption.ResumeLayout(false);
            this.groupBoxAdvanceOption.PerformLayout();
            ((ISupportInitialize)(this.DomainUpDown_Size)).EndInit();
            this.tableLayoutPanel_MainForm.ResumeLayout(false);
            this.tpMerge.ResumeLayout(false);
            this.tpMerge.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView_DisplayExport)).EndInit();
            this.grpBox_ExportReport.ResumeLayout(false);
            this.grpBox_ExportReport.PerformLayout();
            this.panel_ProgressBar.ResumeLayout(false);
            this.panel_ProgressBar.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tbFilter.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((ISupportInitialize)(this.sysDataGridView1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.panel5.ResumeLayout(false);
            this.tbMergeJoin.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView_ExportDisplayReport)).EndInit();
            this.groupboxMergedPSTInfo.ResumeLayout(false);
            this.groupboxMergedPSTInfo.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
