/*
 * Lets the user search a chosen drive for files, tick the ones wanted and hand them back to the
 * caller through EventAddDataTableLstOfFiles. The constructor builds the controls, hooks the
 * presenter's eFileFound event and fills the drive list. It then adds grid columns from a
 * decrypted XML layout, adds matching columns to the grid's cached DataTable and finally fixes the
 * tick column's width. Each found path becomes a row in that cached table, m_dtCacheSource, which
 * every handler here reads and writes by row index. The header checkbox, the cell click handler
 * and the m_bIsAllUncheck flag work together to keep the header tick in step with the row ticks.
 */
namespace RalvoVik.View
{
    using CDT.MailExaminerCommon;
    using SysFramework.Tools;
    using SysDataGridView = SysFramework.Tools.SysDataGridView;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using System.Xml;
    using RalvoVik.Classes;
    using RalvoVik.Presenter;
    /// <summary>
    /// It is a class for Designing SearchFilesForm..
    /// </summary>
    public class SearchFilesForm : Form
    {
        // EventHandler for Datatable with list of files.
        public delegate void AddDataTableLstOfFiles(DataTable dataTable);
        /// <summary>
        /// Raised by Addfilebtn_Click with the whole cached table, unticked rows included, so a
        /// handler must filter rows itself by the "Select All" column.
        /// </summary>
        public event AddDataTableLstOfFiles EventAddDataTableLstOfFiles;
        //Do Searching in Subfolders or Not.
        #region Variable Declarations..

        private bool m_searchInSubFolders = true;

        /// <summary>
        /// Set from the combo's text when the search button is clicked, so it holds either a drive
        /// name, "All Drive" or any text typed into the combo.
        /// </summary>
        private string m_strDriveToSearch;

        private IContainer components = null;

        private TableLayoutPanel tableLayoutPanel1;

        private Panel panel1;

        private Label label1;

        public ComboBox cbbfordrive;

        private bool IsGridEmpty;

        private CheckBox chkboxSearchInsubfdr;

        private Button btnSearchFiles;

        private Panel panel2;

        private Button Addfilebtn;

        private Button cancelbtn;

        public SysDataGridView.SysDataGridView dataGridviewForSearchFiles;

        public PictureBox searchfilepicimg;

        /// <summary>
        /// Created in the constructor with this form; it runs the search, raises eFileFound for
        /// each file and fills rows through AddRow.
        /// </summary>
        private AddFileWithSearchOptionPresenter m_objFileWthSrchPrsnter;

        /// <summary>
        /// Stays null unless the XML layout supplies a "Select All" column, since only
        /// AddCheckBoxColumn creates it. m_bIsAllUncheck pairs with it to stop one header change
        /// from clearing all rows.
        /// </summary>
        private CheckBox m_CheckboxHeader;

        /// <summary>
        /// checkbox IsAllUncheck
        /// </summary>
        private bool m_bIsAllUncheck;
        #endregion Variable Declarations..


        // Delegate to perform invoking...
        private delegate void Del_AddDataRowToGrid(string p_strFilePath);

        /// <summary>
        /// SearchFilesForm constructor
        /// </summary>
        public SearchFilesForm()
        {
            // Any exception here is swallowed, so the form can still open with later steps, such
            // as the drive list or columns, left undone.
            try
            {
                InitializeComponent();

                // Handle Event FileFound of Presenter.
                m_objFileWthSrchPrsnter = new AddFileWithSearchOptionPresenter(this);
                // The presenter may raise this event off the UI thread; the handler marshals
                // itself back before touching the grid.
                m_objFileWthSrchPrsnter.eFileFound += new AddFileWithSearchOptionPresenter.FileFound(
                    M_objFileWthSrchPrsnter_eFileFound);

                // Add All Drives to comboBox.
                this.AddAllDrivesToComboBox(ref cbbfordrive);

                //Initialize Grid View
                this.InitializeGridView();
                // Runs after InitializeGridView, so the grid's XML columns exist first and text
                // columns bind to the table columns of the same name.
                this.InitializeDataTable();

                // Set Grid View Properties.
                this.DataBindingComplete(ref this.dataGridviewForSearchFiles);
            }
            catch (Exception)
            {
            }
        }

        #region Implementation of Events.

        /// <summary>
        /// Method used to get Found files.
        /// </summary>
        /// <param name="p_strFilePath">file Path.</param>
        private void M_objFileWthSrchPrsnter_eFileFound(string p_strFilePath)
        {
            try
            {
                // When called from another thread, Invoke re-runs this same method on the UI
                // thread and blocks the caller until the row has been added.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Del_AddDataRowToGrid(M_objFileWthSrchPrsnter_eFileFound), new object[] { p_strFilePath });
                }
                else
                {
                    // The cached table is passed by ref to AddRow, which adds the row for this
                    // path to it; the grid is then refreshed once per file found.
                    DataTable dataTable = this.dataGridviewForSearchFiles.m_dtCacheSource;
                    m_objFileWthSrchPrsnter.AddRow(ref dataTable, p_strFilePath);
                    this.UpdateGrid();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion Implementation of Events ends.

        #region DataGridview Implementation

        /// <summary>
        /// Method used to InitializeDataTable.
        /// </summary>
        private void InitializeDataTable()
        {
            try
            {
                // Columns are added only if missing, so running this again on an existing table
                // does not throw on duplicate names.
                if (this.dataGridviewForSearchFiles.m_dtCacheSource == null)
                {
                    this.dataGridviewForSearchFiles.m_dtCacheSource = new DataTable();
                }

                // "Select All" must be added first. Addfilebtn_Click reads it as row[0], and the
                // header checkbox is placed over column 0.
                if (!this.dataGridviewForSearchFiles.m_dtCacheSource.Columns.Contains("Select All"))
                {
                    this.dataGridviewForSearchFiles.m_dtCacheSource.Columns.Add("Select All", typeof(bool));
                }

                if (!this.dataGridviewForSearchFiles.m_dtCacheSource.Columns.Contains("File Name"))
                {
                    this.dataGridviewForSearchFiles.m_dtCacheSource.Columns.Add("File Name", typeof(string));
                }

                if (!this.dataGridviewForSearchFiles.m_dtCacheSource.Columns.Contains("File Path"))
                {
                    this.dataGridviewForSearchFiles.m_dtCacheSource.Columns.Add("File Path", typeof(string));
                }

                if (!this.dataGridviewForSearchFiles.m_dtCacheSource.Columns.Contains("File Size(MB)"))
                {
                    // The size column is typed as string, so AddRow must supply already formatted
                    // text rather than a number.
                    this.dataGridviewForSearchFiles.m_dtCacheSource.Columns.Add("File Size(MB)", typeof(string));
                }

                this.UpdateGrid();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Method used to SysDataGridView On ... DataBindingComplete.
        /// </summary>
        /// <param name="p_dataGrid">SysDataGridView Refrence.</param>
        private void DataBindingComplete(ref SysDataGridView.SysDataGridView p_dataGrid)
        {
            try
            {
                // Select All column width.
                foreach (DataGridViewColumn column in p_dataGrid.Columns)
                {
                    // Matching is by column Name, which comes from the XML attribute, and is
                    // case-sensitive.
                    if("Select All" == column.Name)
                    {
                        // Because this runs last in the constructor, 25 replaces both the 20 set
                        // in AddCheckBoxColumn and the 40 set in ReadXML.
                        column.Width = 25;
                    }
                }

                p_dataGrid.Refresh();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Method used to Update dataGrid.
        /// </summary>
        internal void UpdateGrid()
        {
            try
            {
                this.dataGridviewForSearchFiles.UpdateSysGridView();
                this.dataGridviewForSearchFiles.Refresh();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Method used to load table layout format from file maintain by tool.
        /// </summary>
        private void InitializeGridView()
        {
            XmlDocument objDocument = null;
            XmlNodeList objNodeList = null;
            string strXmlColumnNm = null;
            
            try
            {
                // With no path or no file, no layout columns are added and the grid gets no
                // columns from the XML.
                if (!String.IsNullOrEmpty(UserInput.SearchGridXmlFilePath))
                {
                    if (File.Exists(UserInput.SearchGridXmlFilePath))
                    {
                        //Decrypt File
                        var objFileProteection = new FileProtection();
                        var strDecryptStr = objFileProteection.DecryptXMLFile(UserInput.SearchGridXmlFilePath);
                        // The three ref locals only receive values from ReadXML; nothing here
                        // reads them afterwards.
                        ReadXML(ref objDocument, ref objNodeList, ref strXmlColumnNm, strDecryptStr);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Method used to read xml file.
        /// </summary>
        /// <param name="p_Document">xml document</param>
        /// <param name="p_objNodeList">xml node list.</param>
        /// <param name="p_strColName">xml column name.</param>
        /// <param name="p_strDecryptedXmlStr">xml path.</param>
        private void ReadXML(ref XmlDocument p_Document, ref XmlNodeList p_objNodeList, ref string p_strColName, string p_strDecryptedXmlStr)
        {
            try
            {
                // A null or empty string skips the layout entirely.
                if (!String.IsNullOrEmpty(p_strDecryptedXmlStr))
                {
                    p_Document = new XmlDocument();
                    // A null resolver keeps LoadXml from fetching external DTDs or entities named
                    // in the decrypted text.
                    p_Document.XmlResolver = null;
                    p_Document.LoadXml(p_strDecryptedXmlStr);
                    // Each element with this tag becomes one grid column, in document order.
                    p_objNodeList = p_Document.GetElementsByTagName(UserInput.SearchXMLTagName);
                    if (p_objNodeList != null && p_objNodeList.Count > 0)
                    {
                        foreach (XmlNode childNode in p_objNodeList)
                        {
                            if (childNode != null)
                            {
                                // If an element lacks the name attribute, the
                                // NullReferenceException is caught outside the loop, so that
                                // element and all after it add no columns.
                                p_strColName = childNode.Attributes[UserInput.SearchGridAttributes.Name].Value;
                                if (p_strColName.Equals("Select All"))
                                {
                                    // A column named exactly "Select All" becomes the checkbox
                                    // column; any other name becomes a bound text column.
                                    this.AddCheckBoxColumn(p_strColName, true);
                                }
                                else
                                {
                                    this.AddTextBoxColumn(p_strColName, true);
                                }
                            }
                        }
                        // Throws when no "Select All" column was added; the catch absorbs it, and
                        // since this is the last step nothing else is skipped.
                        this.dataGridviewForSearchFiles.Columns["Select All"].Width = 40;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Method used to add CheckBoxColumn.
        /// </summary>
        /// <param name="p_strColumnName">column name.</param>
        /// <param name="p_bVisible">column visibility.</param>
        private void AddCheckBoxColumn(string p_strColumnName, bool p_bVisible)
        {
            try
            {
                // Unlike text columns, this column gets no DataPropertyName; its tick state is
                // written into the cached table by the click handlers.
                DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();
                checkBoxColumn.ValueType = typeof(bool);
                checkBoxColumn.Name = p_strColumnName;
                checkBoxColumn.Visible = p_bVisible;
                checkBoxColumn.Width = 20;
                // The header text is left empty because the header checkbox is drawn over this
                // cell.
                checkBoxColumn.HeaderText = string.Empty;
                checkBoxColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dataGridviewForSearchFiles.Columns.Add(checkBoxColumn);
                // Each call adds another header checkbox and replaces the reference in
                // m_CheckboxHeader.
                this.AddCheckBoxInHeader();

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Method used to add CheckBox in header.
        /// </summary>
        private void AddCheckBoxInHeader()
        {
            try
            {
                //Checkbox place for in column.
                Rectangle headerRectangle;
                // Row index -1 asks for the header cell of column 0, but X and Y are then
                // overwritten, so the box always sits at (8, 3) inside the grid.
                headerRectangle = this.dataGridviewForSearchFiles.GetCellDisplayRectangle(0, -1, true);
                headerRectangle.Y = 3;
                headerRectangle.X = 8;
                m_CheckboxHeader = new CheckBox();
                m_CheckboxHeader.Name = "checkboxHeader";
                m_CheckboxHeader.Size = new Size(14, 14);
                m_CheckboxHeader.Location = headerRectangle.Location;

                // Handle Event... CheckedChanged...
                m_CheckboxHeader.CheckedChanged += new EventHandler(M_CheckboxHeader_CheckedChanged);
                this.dataGridviewForSearchFiles.Controls.Add(m_CheckboxHeader);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Method used to handle CheckedChanged event.
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs.</param>
        private void M_CheckboxHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // On a normal header change, the header's state is copied into "Select All" of
                // every cached row, matching grid row index to table row index.
                if (!m_bIsAllUncheck)
                {
                    foreach (DataGridViewRow dataRow in this.dataGridviewForSearchFiles.Rows)
                    {
                        if (m_CheckboxHeader.Checked)
                        {
                            this.dataGridviewForSearchFiles.m_dtCacheSource.Rows[dataRow.Index]["Select All"] = true;
                        }
                        else
                        {
                            this.dataGridviewForSearchFiles.m_dtCacheSource.Rows[dataRow.Index]["Select All"] = false;
                        }
                    }
                }
                else
                {
                    // Flag path: CellClick already unticked the header, so setting false again
                    // raises no event; clearing the flag restores normal behaviour.
                    m_CheckboxHeader.Checked = false;
                    m_bIsAllUncheck = false;
                }
                // With no rows the header cannot stay ticked; if it was ticked this raises the
                // handler again, which loops over zero rows.
                if (this.dataGridviewForSearchFiles.Rows.Count == 0)
                {
                    m_CheckboxHeader.Checked = false;
                }
                this.dataGridviewForSearchFiles.Refresh();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Method used to add TextBoxColumn.
        /// </summary>
        /// <param name="p_strColumnName">column name.</param>
        /// <param name="p_blVisible">column visibility.</param>
        private void AddTextBoxColumn(string p_strColumnName, bool p_blVisible)
        {
            try
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = p_strColumnName;
                column.Visible = p_blVisible;

                // DataPropertyName ties this column to the table column of the same name, e.g.
                // "File Path".
                column.DataPropertyName = p_strColumnName;


                // Customize appereance of header, if you like.
                column.HeaderText = p_strColumnName;
                column.Name = p_strColumnName;
                this.dataGridviewForSearchFiles.Columns.Add(column);
                
            }
            catch (Exception)
            {
            }
        }
        #endregion DataGridview Implementation ends.

        #region Utility Methods.
        /// <summary>
        /// Add All Available Machine drives in combobox.
        /// </summary>
        /// <param name="comboBoxAllDriveLst">ComboBox refrence.</param>
        public void AddAllDrivesToComboBox(ref ComboBox comboBoxAllDriveLst)
        {
            try
            {
                // Names come back as root paths, for example "C:\", and are added in the order the
                // system reports them.
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    comboBoxAllDriveLst.Items.Add(drive.Name);
                }
                // "All Drive" goes last and index 0 is selected, so the first drive is the
                // default; with no drives, "All Drive" becomes index 0.
                comboBoxAllDriveLst.Items.Add("All Drive");
                comboBoxAllDriveLst.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }
        #endregion Utility Methods Ends.

        #region UI Events..

        /// <summary>
        /// Method used to proceed search in sub folders case.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArg</param>
        private void chkboxSearchInsubfdr_CheckedChanged(object sender, EventArgs e)
        {
            if (chkboxSearchInsubfdr.Checked)
            {
                this.m_searchInSubFolders = true;               
            }
            else
            {
                this.m_searchInSubFolders = false;
            }
        }

        /// <summary>
        /// Method used to proceed file search.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArg</param>
        private void btnSearchFiles_Click(object sender, EventArgs e)
        {
            this.m_strDriveToSearch = this.cbbfordrive.Text;
            // Add is enabled on any click, even when no search is started.
            Addfilebtn.Enabled = true;
            // With results present the user must confirm; answering No keeps the old rows and
            // starts no search.
            if (dataGridviewForSearchFiles.RowCount > 0)
            {
                DialogResult res = SysUtil.ShowAlert("PrinoVex OST Merge", "This action will remove the previous search result. Would you like to continue?", Choice.YesNo, IconType.Confuse);
                if (DialogResult.Yes == res)
                {
                    this.dataGridviewForSearchFiles.ClearSysGridView();
                    // This branch searches without the empty-text check used in the else branch.
                    this.m_objFileWthSrchPrsnter.ProcessSearch(this.m_strDriveToSearch, this.m_searchInSubFolders);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(this.m_strDriveToSearch))
                { 
                    this.m_objFileWthSrchPrsnter.ProcessSearch(this.m_strDriveToSearch, this.m_searchInSubFolders);
                }
            }
        }

        /// <summary>
        /// Method used to cancelSearchfile and closing window.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArg</param>
        void cancelbtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Method used to check for dataGridView Zero Item.
        /// </summary>
        internal void CheckForDGVZeroItem()
        {
            try
            {
                this.UpdateGrid();
                // Only sets IsGridEmpty to true; nothing here sets it back to false.
                if (this.dataGridviewForSearchFiles.RowCount == 0)
                {
                    IsGridEmpty = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Method used to do changes in grid view cells.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArg</param>
        private void dataGridviewForSearchFiles_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks have RowIndex -1 and skip the copy, but still run the header check
                // below.
                if (e.RowIndex >= 0)
                {
                    // The clicked cell's value is cast to bool; a click on a text column throws,
                    // is caught, and skips the header check.
                    if ((bool)(this.dataGridviewForSearchFiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                    {
                        this.dataGridviewForSearchFiles.m_dtCacheSource.Rows[e.RowIndex]["Select All"] = true;
                    }
                    else
                    {
                        this.dataGridviewForSearchFiles.m_dtCacheSource.Rows[e.RowIndex]["Select All"] = false;
                    }
                }
            
                // Counts rows from the top until the first ticked one, e.g. with 3 rows and row 2
                // ticked the count stops at 1; it equals the row count only when none are ticked.
                var uncheckedRowCount = 0;
                foreach (DataGridViewRow dataRow in this.dataGridviewForSearchFiles.Rows)
                {
                    if ((bool)this.dataGridviewForSearchFiles.m_dtCacheSource.Rows[dataRow.Index]["Select All"])
                    {
                        break;
                    }
                    else
                    {
                        uncheckedRowCount++;
                    }
                }
                // With zero rows the count and row count are both 0, so a ticked header is also
                // cleared here.
                if (uncheckedRowCount == this.dataGridviewForSearchFiles.Rows.Count && m_CheckboxHeader.Checked)
                {
                    // Setting a ticked header to false raises CheckedChanged. The flag makes that
                    // handler leave the rows as they are.
                    m_bIsAllUncheck = true;
                    m_CheckboxHeader.Checked = false;
                }
            }
            catch (Exception)
            {
            }
            // Outside the try, so the grid is refreshed even when the cast above failed.
            this.UpdateGrid();
        }

        /// <summary>
        /// Method used to Add file btn_click. 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArg</param>
        private void Addfilebtn_Click(object sender, EventArgs e)
        {
            try
            {
                var selectedCount = 0;
                if (this.dataGridviewForSearchFiles.m_dtCacheSource.Rows.Count > 0)
                {
                    foreach (DataRow row in this.dataGridviewForSearchFiles.m_dtCacheSource.Rows)
                    {
                        // Equals(true) is false for DBNull, so rows never ticked count as
                        // unselected.
                        if (row[0].Equals(true))
                        {
                            selectedCount++;
                        }
                    }
                }
                if (selectedCount < 1)
                {
                    SysUtil.ShowAlert("PrinoVex OST Merge", "Please Select at least one file for proceed..");
                    return;
                }

                if (this.EventAddDataTableLstOfFiles != null)
                { 
                    // The whole cached table is passed, not just ticked rows.
                    this.EventAddDataTableLstOfFiles(this.dataGridviewForSearchFiles.m_dtCacheSource);
                }

                // Always true here, as the method returned earlier when nothing was ticked, so the
                // form closes after raising the event.
                if (selectedCount >= 1)
                {
                    this.Close();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion UI Events..

        #region Designer Code..

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; base.Dispose handles the child
            // controls.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchFilesForm));
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.searchfilepicimg = new PictureBox();
            this.btnSearchFiles = new Button();
            this.chkboxSearchInsubfdr = new CheckBox();
            this.cbbfordrive = new ComboBox();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.Addfilebtn = new Button();
            this.cancelbtn = new Button();
            this.dataGridviewForSearchFiles = new SysDataGridView.SysDataGridView();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.searchfilepicimg)).BeginInit();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.dataGridviewForSearchFiles)).BeginInit();
            this.SuspendLayout();

            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dataGridviewForSearchFiles, 0, 1);
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 22.28261F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 77.71739F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(605, 399);
            this.tableLayoutPanel1.TabIndex = 0;

            // panel1
            this.panel1.Controls.Add(this.searchfilepicimg);
            this.panel1.Controls.Add(this.btnSearchFiles);
            this.panel1.Controls.Add(this.chkboxSearchInsubfdr);
            this.panel1.Controls.Add(this.cbbfordrive);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(599, 61);
            this.panel1.TabIndex = 0;

            // searchfilepicimg
            this.searchfilepicimg.Anchor = AnchorStyles.None;
            this.searchfilepicimg.BackgroundImageLayout = ImageLayout.None;
            this.searchfilepicimg.Image = ((Image)(resources.GetObject("searchfilepicimg.Image")));
            this.searchfilepicimg.Location = new Point(381, 4);
            this.searchfilepicimg.Name = "searchfilepicimg";
            this.searchfilepicimg.Size = new Size(68, 52);
            this.searchfilepicimg.SizeMode = PictureBoxSizeMode.StretchImage;
            this.searchfilepicimg.TabIndex = 19;
            this.searchfilepicimg.TabStop = false;
            this.searchfilepicimg.Visible = false;

            // btnSearchFiles
            this.btnSearchFiles.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchFiles.ForeColor = Color.MidnightBlue;
            this.btnSearchFiles.Location = new Point(474, 17);
            this.btnSearchFiles.Name = "btnSearchFiles";
            this.btnSearchFiles.Size = new Size(116, 32);
            this.btnSearchFiles.TabIndex = 3;
            this.btnSearchFiles.Text = "Search File(s)";
            this.btnSearchFiles.UseVisualStyleBackColor = true;
            this.btnSearchFiles.Click += new EventHandler(this.btnSearchFiles_Click);

            // chkboxSearchInsubfdr
            this.chkboxSearchInsubfdr.AutoSize = true;
            this.chkboxSearchInsubfdr.Checked = true;
            this.chkboxSearchInsubfdr.CheckState = CheckState.Checked;
            this.chkboxSearchInsubfdr.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkboxSearchInsubfdr.Location = new Point(228, 25);
            this.chkboxSearchInsubfdr.Name = "chkboxSearchInsubfdr";
            this.chkboxSearchInsubfdr.Size = new Size(145, 17);
            this.chkboxSearchInsubfdr.TabIndex = 2;
            this.chkboxSearchInsubfdr.Text = "Search in Subfolders";
            this.chkboxSearchInsubfdr.UseVisualStyleBackColor = true;
            this.chkboxSearchInsubfdr.CheckedChanged += new EventHandler(this.chkboxSearchInsubfdr_CheckedChanged);

            // cbbfordrive
            this.cbbfordrive.BackColor = Color.White;
            this.cbbfordrive.FormattingEnabled = true;
            this.cbbfordrive.Location = new Point(121, 23);
            this.cbbfordrive.Name = "cbbfordrive";
            this.cbbfordrive.Size = new Size(66, 21);
            this.cbbfordrive.TabIndex = 1;

            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(10, 26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(99, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Search Files in :";

            // panel2
            this.panel2.Controls.Add(this.Addfilebtn);
            this.panel2.Controls.Add(this.cancelbtn);
            this.panel2.Location = new Point(3, 306);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(599, 57);
            this.panel2.TabIndex = 1;

            // Addfilebtn
            this.Addfilebtn.Enabled = false;
            this.Addfilebtn.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Addfilebtn.ForeColor = Color.MidnightBlue;
            this.Addfilebtn.Location = new Point(413, 13);
            this.Addfilebtn.Name = "Addfilebtn";
            this.Addfilebtn.Size = new Size(75, 23);
            this.Addfilebtn.TabIndex = 1;
            this.Addfilebtn.Text = "Add";
            this.Addfilebtn.UseVisualStyleBackColor = true;
            this.Addfilebtn.Click += new EventHandler(this.Addfilebtn_Click);

            // cancelbtn
            this.cancelbtn.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cancelbtn.ForeColor = Color.MidnightBlue;
            this.cancelbtn.Location = new Point(512, 13);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new Size(75, 23);
            this.cancelbtn.TabIndex = 0;
            this.cancelbtn.Text = "Cancel";
            this.cancelbtn.UseVisualStyleBackColor = true;
            this.cancelbtn.Click += new EventHandler(this.cancelbtn_Click);

            // dataGridviewForSearchFiles
            this.dataGridviewForSearchFiles.AllowSort = true;
            this.dataGridviewForSearchFiles.AllowToolTipText = true;
            this.dataGridviewForSearchFiles.AllowUserToAddRows = false;
            this.dataGridviewForSearchFiles.AllowUserToDeleteRows = false;
            this.dataGridviewForSearchFiles.AllowUserToResizeRows = false;
            this.dataGridviewForSearchFiles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridviewForSearchFiles.BackgroundColor = Color.White;
            this.dataGridviewForSearchFiles.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = Color.AliceBlue;
            columnHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridviewForSearchFiles.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dataGridviewForSearchFiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridviewForSearchFiles.Dock = DockStyle.Fill;
            this.dataGridviewForSearchFiles.EnableHeadersVisualStyles = false;
            this.dataGridviewForSearchFiles.GridColor = Color.FromArgb(190, 218, 255);
            this.dataGridviewForSearchFiles.Location = new Point(3, 70);
            this.dataGridviewForSearchFiles.Name = "dataGridviewForSearchFiles";
            this.dataGridviewForSearchFiles.PagingSize = 0;
            this.dataGridviewForSearchFiles.ReadOnly = true;
            this.dataGridviewForSearchFiles.RowHeadersVisible = false;
            this.dataGridviewForSearchFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridviewForSearchFiles.Size = new Size(599, 230);
            this.dataGridviewForSearchFiles.TabIndex = 2;
            this.dataGridviewForSearchFiles.VirtualMode = true;
            this.dataGridviewForSearchFiles.CellClick += new DataGridViewCellEventHandler(this.dataGridviewForSearchFiles_CellClick);

            // SearchFilesForm
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(605, 362);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchFilesForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PrinoVex OST Merge";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.searchfilepicimg)).EndInit();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridviewForSearchFiles)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Designer Code..
    }
}
