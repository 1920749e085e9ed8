namespace RalvoVik
{
    /// <summary>
    /// Details of the merged PST for the main form. Created once by MainForm.LaunchApplication.
    /// </summary>
    public class ExportedPSTDetails
    {
        /// <summary>
        /// The main form these details belong to.
        /// </summary>
        internal MainForm m_objMainForm = null;

        public ExportedPSTDetails(MainForm p_objMainForm)
        {
            m_objMainForm = p_objMainForm;
        }
    }
}
