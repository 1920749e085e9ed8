/*
 * Turns the export form's current choices into the settings an export reads. The checked format
 * radio button picks the export type, the naming convention combo box's selection is copied as
 * text, and the destination text box becomes the destination folder. PathValidation writes these
 * into fields of the ExportForm it was given, so it must run before anything reads them. Its
 * return value says whether a destination was entered.
 */
namespace RalvoVik.Presenter
{
    using SysFramework.Tools;
    using RalvoVik.Classes;
    using RalvoVik.Model;
    using RalvoVik.View;
    using System;
    using System.Windows.Forms;

    public class ExportFormPresenter
    {
        #region Private Members

        /// <summary>
        /// Shared by every instance; errors are logged with the class and method names joined, for
        /// example "ExportFormPresenter -&gt;PathValidation".
        /// </summary>
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("ExportFormPresenter");

        private string CLASS_NAME = "ExportFormPresenter";
        private ExportForm m_objExportForm = null;
        private MainForm m_objMainForm = null;
        private BatchOSTManager m_objBatchOSTManager = null;
        private ReaderManager m_objReaderManager = new ReaderManager();

        #endregion Private Members


        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportFormPresenter"/> class.
        /// </summary>
        /// <param name="p_objExportForm">The export form.</param>
        /// <param name="p_objMainForm">The main form.</param>
        public ExportFormPresenter(ExportForm p_objExportForm, MainForm p_objMainForm)
        {
            m_objExportForm = p_objExportForm;
            m_objMainForm = p_objMainForm;
        }

        #endregion Constructor

        #region PathValidation
        /// <summary>
        /// Paths the validation.
        /// </summary>
        /// <returns></returns>
        public bool PathValidation(string p_DestPath, bool p_DemoVersion)
        {
            string METHOD_NAME = "PathValidation";
            bool res = false;
            try
            {
                // The format is tested in the order PST, EML, MSG, and PDF is used when none of
                // these three is checked. Within PST, the WithOutlook button chooses between the
                // two PST variants.
                if (m_objExportForm.radioButton_PSTFile.Checked)
                {
                    if (m_objExportForm.radioButton_WithOutlook.Checked)
                    {
                        m_objExportForm.m_objExportAs = OperationParam.ExportAs.PST_WithOutlook;
                    }
                    else
                    {
                        m_objExportForm.m_objExportAs = OperationParam.ExportAs.PST_WithoutOutlook;
                    }
                }
                else if (m_objExportForm.radioButton_EMLFile.Checked)
                {
                    m_objExportForm.m_objExportAs = OperationParam.ExportAs.EML;
                }
                else if (m_objExportForm.radioButton_MSGFile.Checked)
                {
                    m_objExportForm.m_objExportAs = OperationParam.ExportAs.MSG;
                }
                else
                {
                    m_objExportForm.m_objExportAs = OperationParam.ExportAs.PDF;
                }

                // If no item is selected, ToString on null throws; the catch below logs it, and
                // the method returns false without showing an alert.
                m_objExportForm.m_strNamingConvention = m_objExportForm.comboBox_NamingConvention.SelectedItem.ToString();

                // The export type and naming convention are already stored even when this branch
                // returns false. Only empty text is rejected here.
                if (string.IsNullOrEmpty(m_objExportForm.textBox_DestinationPath.Text))
                {
                    SysUtil.ShowAlert(MessageClass.strAppName, "", "Please select destination path to export.", Choice.Ok, IconType.Info);
                }
                else
                {
                    m_objExportForm.m_strDestFoldPath = m_objExportForm.textBox_DestinationPath.Text;
                    res = true;
                }
            }
            catch (Exception exp)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, exp);
            }
            return res;
        }

        #endregion
    }
}
