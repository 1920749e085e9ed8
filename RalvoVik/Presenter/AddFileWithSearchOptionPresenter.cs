namespace RalvoVik.Presenter
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    using RalvoVik.View;

    internal class AddFileWithSearchOptionPresenter
    {
        /// <summary>
        /// Raised once per matching file path. Because the search runs inside a BackgroundWorker's
        /// DoWork, handlers are called on a worker thread rather than the UI thread.
        /// </summary>
        internal delegate void FileFound(string p_strFilePath);

        #region Global Declaration Section
        // Private Members(Control)
        private SearchFilesForm searchFilesForm;            // Reference of SearchFilesForm class.
        #endregion
        // attribute contains Selected Drive that need to be searched.
        #region Attribute Section

        public string m_strDriveToSearch;                    // Attribute well conatins the Selected Drive that needs to be searched.

        /// <summary>
        /// Read by every recursive SearchDrive call. It stays fixed for the whole search because it
        /// is only set in ProcessSearch.
        /// </summary>
        private bool m_SearchInSubFolders;

        #endregion

        #region Event Section
        internal event FileFound eFileFound;
        #endregion

        #region Constructor Section

        internal AddFileWithSearchOptionPresenter(SearchFilesForm searchFilesForm)
        {
            this.searchFilesForm = searchFilesForm;
        }



        #endregion

        #region ProcessSearch(string p_DriveToSearch, bool p_SearchInSubFolders)
        /// <summary>
        /// Function will process to search the Drive selected and open the Background worker.
        /// </summary>
        internal void ProcessSearch(string p_DriveToSearch, bool p_SearchInSubFolders)
        {
            // Both fields must be set before RunWorkerAsync, because DoWork reads them from the
            // worker thread and takes no argument.
            m_SearchInSubFolders = p_SearchInSubFolders;

            m_strDriveToSearch = p_DriveToSearch;

            // Making the Visibility of "Searching for File animation Picture Box" Visible.
            this.searchFilesForm.searchfilepicimg.Visible = true;

            // Initalizing the worker.
            BackgroundWorker l_objSearchWorker = new BackgroundWorker { WorkerReportsProgress = false };

            // Working with (DoWork) Event,which is called when the Background worker is opened.
            l_objSearchWorker.DoWork += F_objSearchWorker_DoWork;
            // When the search is started from the UI thread, this handler runs back on that
            // thread, so it may touch form controls directly.
            l_objSearchWorker.RunWorkerCompleted += F_objSearchWorker_RunWorkerCompleted;

            // Invoking the reference of (DoWork) Event.
            l_objSearchWorker.RunWorkerAsync();
        }

        #endregion

        #region F_objSearchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        /// <summary>
        /// Function will work to inform user that the search process is completed and also
        /// to make the visibility of both pictureBox (Searching for File) and progressbar false.
        /// </summary>
        private void F_objSearchWorker_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after every search, including one that found nothing. The animation is hidden
            // only once the whole drive or all drives are done.
            this.searchFilesForm.CheckForDGVZeroItem();
            this.searchFilesForm.searchfilepicimg.Visible = false;
        }

        #endregion

        #region F_objSearchWorker_DoWork(object sender, DoWorkEventArgs e)

        /// <summary>
        /// Event will search the Drive or All Drives.
        /// </summary>
        private void F_objSearchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // "All Drive" is a fixed literal. Any other non-empty value is treated as a path and
            // searched directly. An empty value searches nothing.
            if (m_strDriveToSearch.Equals("All Drive"))
            {
                SearchAllDrive();
            }
            else if (!string.IsNullOrEmpty(m_strDriveToSearch))
            {
                SearchDrive(m_strDriveToSearch);
            }
        }

        #endregion

        #region AddRow(ref DataTable p_objData, string p_strFilePath)
        /// <summary>
        /// Function will Add/populate the DataRow with the data.
        /// </summary>
        internal void AddRow(ref DataTable p_objData, string p_strFilePath)
        {
            DataRow l_objDataRow = null;

            FileInfo l_objFileInfo = null;

            // Any failure skips the row silently, so the table only ever holds rows that were
            // fully built. Examples are a file that no longer exists or a column the table lacks.
            try
            {
                // Using FileInfo class,to get the File Properties selected from user.
                l_objFileInfo = new FileInfo(p_strFilePath);

                // Initializing the DataRow.
                l_objDataRow = p_objData.NewRow();

                // Assigning the value that ,all the row are not selected.
                l_objDataRow["Select All"] = false;

                // Assigning the FileName to the "File Name" column.
                l_objDataRow["File Name"] = l_objFileInfo.Name;

                // Assigning the File Path to the "File Path" column.
                l_objDataRow["File Path"] = p_strFilePath;

                // Assigning the Size of the Selected File in megabytes to the "File Size" column.
                l_objDataRow["File Size(MB)"] = (l_objFileInfo.Length / 1024 / 1024).ToString();

                // Adding the Row created to the Data Table.
                p_objData.Rows.Add(l_objDataRow);
            }
            catch (Exception)
            {

            }
        }


        #endregion

        #region AddAllDrivesToComboBox(ref ComboBox comboBoxAllDriveLst)

        public void AddAllDrivesToComboBox(ref ComboBox comboBoxAllDriveLst)
        {
            try
            {

                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    comboBoxAllDriveLst.Items.Add(drive.Name);
                }

                // With no drives this line throws. The catch then leaves the combo box empty with
                // nothing selected.
                comboBoxAllDriveLst.SelectedIndex = 0;
            }
            catch (Exception)
            {

            }

        }

        #endregion

        #region SearchAllDrive()

        /// <summary>
        /// Function will Search the File in All Drives.
        /// </summary>
        private void SearchAllDrive()
        {
            try
            {
                // A drive that is not ready throws inside SearchDrive and is caught there, so the
                // remaining drives are still searched.
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {

                    SearchDrive(drive.Name);

                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region SearchDrive(string p_strDriveToSearch)

        /// <summary>
        /// Function will Search the file in the Drives Selected,and subfolders,if 
        /// Search inside subfolders Flag is selected.
        /// </summary>
        private void SearchDrive(string p_strDriveToSearch)
        {
            // Temporary 1-D array to store the name of the Subfolders under every Drive or Folders.
            string[] l_arrstrSubFolder = null;

            // Temporary 1-D array to store the name of all the files under every Folders
            // or Drives.
            string[] l_arrstrFileName = null;

            // Temporary string to store the name of the Folders which is to be checked whether it can
            // be accessed or not.
            string l_strFullPath = p_strDriveToSearch;

            try
            {
                // Getting all the Names of files in the selected Drive or Folder
                // stored in array of strings.
                FileAttributes attr = File.GetAttributes(l_strFullPath);

                // Only an attribute value of exactly System is skipped. A folder marked System
                // together with another flag is still listed.
                if (attr != FileAttributes.System)
                    l_arrstrFileName = Directory.GetFiles(l_strFullPath);

                // Getting all of the subfolders under the Drive selected.
                attr = File.GetAttributes(l_strFullPath);
                if (attr != FileAttributes.System)
                    l_arrstrSubFolder = Directory.GetDirectories(l_strFullPath);

                // Reporting the paths of all the ".ost" files that are present under the folder.
                foreach (string l_strFilePath in l_arrstrFileName)
                {
                    attr = File.GetAttributes(l_strFilePath);
                    // The extension is compared case-insensitively, so ".OST" and ".Ost" also
                    // match.
                    if (attr != FileAttributes.System)
                        if (Path.GetExtension(l_strFilePath).ToLower().Equals(".ost"))
                            if (!string.IsNullOrEmpty(l_strFilePath))
                                if (eFileFound != null)
                                {
                                    eFileFound(l_strFilePath);
                                }
                }

                // Checking whether "Search in SubFolder" Flag is checked or not.
                if ((m_SearchInSubFolders) && (!(p_strDriveToSearch.Equals("All Drive"))) &&
                    (l_arrstrSubFolder != null) && (l_arrstrSubFolder.Length != 0))
                {
                    // using foreach loop to get the (subsubfolders) of all the subfolders
                    // of the folders.
                    foreach (string l_strSubFolder in l_arrstrSubFolder)
                    {
                        // Only folders whose attributes are Directory, with at most the ordinary
                        // ReadOnly, Archive, NotContentIndexed or Compressed flags, are entered.
                        // Hidden, system and reparse-point folders, such as junctions, are never
                        // followed.
                        attr = File.GetAttributes(l_strSubFolder);

                        // Checking whether the Folder/SubFolder/Sub-subfolder is a plain or read-only directory.
                        if ((attr & ~(FileAttributes.ReadOnly | FileAttributes.Archive | FileAttributes.NotContentIndexed | FileAttributes.Compressed)) == FileAttributes.Directory)
                            // Recalling the search function to get the names of the files 
                            // under subsubstree or substree.
                            SearchDrive(l_strSubFolder);
                    }

                }
            }
            catch (UnauthorizedAccessException)
            {
                // Handling the exception when attempts to read a folder or subfolder is 
                // refused.
            }
            catch (DirectoryNotFoundException)
            {
                // Handling the exception when the Folder or subfolder path is Invalid.
            }
            catch (Exception)
            {
                // Handling other exceptions.
            }
        }

        #endregion

        #region SearchDrive()

        /// <summary>
        /// Function will Search the All the Drives Named in All Drive
        /// </summary>
        private void SearchDrive()
        {
            // Does the same work as SearchAllDrive: every drive, each searched independently.
            try
            {
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {

                    SearchDrive(drive.Name);

                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
