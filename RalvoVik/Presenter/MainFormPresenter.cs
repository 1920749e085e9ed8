/*
 * Fills the main form's grid with .ost file paths and passes export, stop and Outlook checks to a
 * BatchOSTManager. Paths come from one file, a recursive folder scan or a list file with one path
 * per line. Before adding, each source compares column 1 of the existing rows so that a listed
 * path is not added twice. New rows get an icon, the path and the size in KB. The view and manager
 * are set only by the two-argument constructor, and failures in the add, export and Outlook-check
 * methods are mostly logged rather than thrown.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using RalvoVik.Model;
using RalvoVik.View;
using RalvoVik.Properties;

#endregion

namespace RalvoVik.Presenter
{
    /// <summary>
    /// represents the main presenter for the application
    /// </summary>
    public class MainFormPresenter
    {
        #region Variables

        /// <summary>
        /// Shared by every instance and created once by the static constructor under the logger
        /// name MainForm.
        /// </summary>
        public static log4net.ILog m_objLogFile;
        String CLASS_NAME;
        internal BatchOSTManager m_objBatchOSTManager;
        MainForm m_objMainFormView;
        internal ExportedPSTDetails m_objExportedPSTDetails;

        #endregion
        #region Variable in to process the data
        string m_ExportType;
        string m_NamingConvntn;
        string m_DestPath;
        int m_ConventionIndex;
        bool m_IsDemoVersion;

        #endregion Variable in to process the data

        /// <summary>
        /// Set to true when AddFile or AddFolder meets a path already in the grid; nothing in this
        /// class sets it back to false, so it stays true after the first duplicate.
        /// </summary>
        public bool fileAlreadyAdded = false;
        #region Constructors

        static MainFormPresenter()
        {
            m_objLogFile = log4net.LogManager.GetLogger("MainForm");
        }

        /// <summary>
        /// Only this constructor stores the view and creates the BatchOSTManager, handing it the
        /// same view and demo flag; the other two constructors leave both null.
        /// </summary>
        public MainFormPresenter(MainForm p_objMainForm, bool p_IsDemoVersion)
        {
            CLASS_NAME = "MainFormPresenter";
            m_objMainFormView = p_objMainForm;
            m_IsDemoVersion = p_IsDemoVersion;
            m_objBatchOSTManager = new BatchOSTManager(m_objMainFormView,m_IsDemoVersion);
        }

        public MainFormPresenter(AddFileForm p_objAddFile)
        {
            this.CLASS_NAME = "MainFormPresenter";
        }

        public MainFormPresenter()
        {
            CLASS_NAME = "MainFormPresenter";
        }

        #endregion


        /// <summary>
        /// responsible to add single file to the datagridview
        /// </summary>
        /// <param name="p_strFilePath"></param>
        public void AddFile(string p_strFilePath)
        {
            String strFunctionName = "AddFile";
            try
            {
                // A null or empty path is ignored without logging.
                if (!(string.IsNullOrEmpty(p_strFilePath)))
                {
                    int iCount = 0;

                    FileInfo ofileInfo = new FileInfo(p_strFilePath);
                    // Length throws when the file does not exist; the outer catch logs it and no
                    // row is added.
                    long iFileSize = ofileInfo.Length;
                    if (m_objMainFormView.dataGridView_Display.RowCount > 0)
                    {
                        foreach (DataGridViewRow orow in m_objMainFormView.dataGridView_Display.Rows)
                        {
                            try
                            {
                                // Column 1 holds the path, compared by exact, case-sensitive
                                // string match, so the same file spelled differently counts as
                                // new; a row whose cell is null throws here and is skipped
                                // silently.
                                if (orow.Cells[1].Value.ToString() == p_strFilePath)
                                {
                                    iCount = iCount + 1;
                                    // One match is enough to mark a duplicate, so the scan stops
                                    // at the first.
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {

                            }

                        }
                        if (iCount == 0)
                        {
                            // Size is whole kilobytes by integer division, e.g. 1,536 bytes gives
                            // 1 and 900 bytes gives 0.
                            m_objMainFormView.dataGridView_Display.Rows.Add(Resources.Outlook_16, p_strFilePath, iFileSize / 1024);
                        }
                        else
                        {
                            fileAlreadyAdded = true;
                        }
                    }
                    else
                    {
                        m_objMainFormView.dataGridView_Display.Rows.Add(Resources.Outlook_16, p_strFilePath, iFileSize / 1024);
                    }
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, e);
            }
        }


        /// <summary>
        /// responsible to add the files to the data grid view
        /// </summary>
        /// <param name="p_strFolderPath">strFolderpath</param>
        public void AddFolder(string p_strFolderPath)
        {
            String strFunctionName = "AddFolder";
            try
            {
                // IterateFolder builds the complete list before any row is added, so folders that
                // fail to read simply contribute no files.
                foreach (FileInfo ofileInfo in this.IterateFolder(p_strFolderPath))
                {
                    int iCount = 0;

                    long iFileSize = ofileInfo.Length;

                    if (m_objMainFormView.dataGridView_Display.RowCount > 0)
                    {
                        foreach (DataGridViewRow orow in m_objMainFormView.dataGridView_Display.Rows)
                        {
                            try
                            {
                                // Unlike AddFile, the scan does not stop at a match and a bad cell
                                // is logged, but any match still means the file is skipped.
                                if (orow.Cells[1].Value.ToString() == ofileInfo.FullName)
                                {
                                    iCount = iCount + 1;
                                }
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
                            }
                        }
                        if (iCount == 0)
                        {
                            m_objMainFormView.dataGridView_Display.Rows.Add(Resources.Outlook_16, ofileInfo.FullName, iFileSize / 1024);
                        }
                        else
                        {
                            fileAlreadyAdded = true;
                        }
                    }
                    else
                    {
                        m_objMainFormView.dataGridView_Display.Rows.Add(Resources.Outlook_16, ofileInfo.FullName, iFileSize / 1024);
                    }
                }
            }
            catch (Exception exFolderAdd)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, exFolderAdd);
            }
        }

        /// <summary>
        /// it iterates the folder for retrieving the files with .ost exension
        /// </summary>
        /// <param name="p_FolderPath">p_FolderPath</param>
        /// <returns></returns>
        private List<FileInfo> IterateFolder(string p_FolderPath)
        {
            List<FileInfo> listFile = new List<FileInfo>();
            DirectoryInfo oDirectoryInfo = null;
            try
            {
                // A failed listing of this folder's own files is swallowed so that its subfolders
                // are still tried.
                try
                {
                    oDirectoryInfo = new DirectoryInfo(p_FolderPath);
                    // With a three-letter extension pattern, GetFiles also returns files whose
                    // extension only starts with .ost.
                    FileInfo[] files = oDirectoryInfo.GetFiles("*.ost");
                    listFile.AddRange(files);
                }
                catch (Exception e)
                {
                }

                // Depth-first: a folder's files come before those of its subfolders; if the
                // DirectoryInfo constructor threw, oDirectoryInfo is null here and the outer catch
                // logs the resulting exception.
                foreach (DirectoryInfo subdir in oDirectoryInfo.GetDirectories())
                {
                    // A subfolder that fails is caught inside its own call, which returns what it
                    // gathered, so this loop goes on with the next subfolder.
                    listFile.AddRange(IterateFolder(subdir.FullName));
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RecieverClass - IterateFolder() : " + ex.Message);
            }
            finally
            {
                if (oDirectoryInfo != null)
                {
                    oDirectoryInfo = null;
                }
            }
            return listFile;
        }


        /// <summary>
        /// responsible to add the csv file to the data grid view
        /// </summary>
        /// <param name="f_FilePath">f_FilePath</param>
        public void AddCSVFile(string f_FilePath)
        {
            String strFunctionName = "AddCSVFile";
            // The reader is opened and the first line read before the try, so a missing or
            // unreadable list file throws to the caller instead of being logged; once inside, the
            // finally closes the reader.
            StreamReader f_CSVreader = new StreamReader(f_FilePath);
            string f_CSVLine = f_CSVreader.ReadLine();
            try
            {
                while (f_CSVLine != null)
                {
                    // Each line is taken whole as a path: blank lines, directories and paths that
                    // do not exist are skipped, and a relative line resolves against the current
                    // directory through FullName.
                    if (File.Exists(f_CSVLine))
                    {
                        int iCount = 0;
                        FileInfo ofileInfo = new FileInfo(f_CSVLine);
                        long iFileSize = ofileInfo.Length;
                        if (m_objMainFormView.dataGridView_Display.RowCount > 0)
                        {
                            foreach (DataGridViewRow orow in m_objMainFormView.dataGridView_Display.Rows)
                            {
                                try
                                {
                                    // Rows added from a list keep the full path in cell 1, as
                                    // AddFile and AddFolder do, so all sources are compared alike.
                                    if (orow.Cells[1].Value.ToString() == ofileInfo.FullName)
                                    {
                                        iCount = iCount + 1;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);

                                }
                            }
                            // A duplicate is skipped here without setting fileAlreadyAdded.
                            if (iCount == 0)
                            {
                                // List rows hold the same columns as the single-file and folder
                                // rows: icon, full path and size in KB.
                                m_objMainFormView.dataGridView_Display.Rows.Add(Resources.Outlook_16, ofileInfo.FullName, iFileSize / 1024);
                            }
                        }
                        else
                        {
                            m_objMainFormView.dataGridView_Display.Rows.Add(Resources.Outlook_16, ofileInfo.FullName, iFileSize / 1024);
                        }
                    }
                    f_CSVLine = f_CSVreader.ReadLine();
                }



            }
            catch (Exception ex)
            {
                // A failure stops reading at that line; rows already added stay in the grid.
                m_objLogFile.Error("ReadCSVFile :" + ex.Message);
            }
            finally
            {
                f_CSVreader.Close();
            }

        }


        /// <summary>
        /// responsible to start the export of the file
        /// </summary>
        /// <param name="p_ExportType">p_ExportType</param>
        /// <param name="p_NamingConvntn">p_NamingConvntn</param>
        public void StartExport(string p_ExportType, string p_NamingConvntn,string p_DestPath,int p_ConventionIndex)
        {
            // The request is stored before the export call, so these fields keep the latest
            // settings even when Export throws. Any exception from Export is logged.
            m_ExportType = p_ExportType;
            m_NamingConvntn = p_NamingConvntn;
            m_DestPath = p_DestPath;
            m_ConventionIndex = p_ConventionIndex;
            try
            {
                m_objBatchOSTManager.Export(p_ExportType, p_NamingConvntn, p_DestPath, m_ConventionIndex);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->StartExport", ex);
            }


        }


        /// <summary>
        /// responsible to stop the process when the form is closed
        /// </summary>
        public void Mpresenter_StopProcess()
        {
            // No try here, so a null manager or a failing StopProcess throws to the caller, unlike
            // the other manager calls.
            m_objBatchOSTManager.StopProcess();
        }

        /// <summary>
        /// check the outlook details
        /// </summary>
        public void CheckOutlookDetails()
        {
            try
            {
                // Errors from the manager's Outlook check are logged and not passed to the caller.
                m_objBatchOSTManager.CheckOutlook();

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->CheckOutlookDetails", ex);
            }
        }


    }

}
