/*
 * Holds four export settings in public fields that the constructor fills straight from its
 * arguments, so a thread can take them as one object.
 */
namespace RalvoVik.Classes
{
    /// <summary>
    /// Choices of the export dialog, handed to the export thread.
    /// </summary>
    public class ThreadParams
    {
        public string m_strNamingConvention;
        public string m_strDestFoldPath;
        public OperationParam.ExportAs m_ExportAs;
        public int m_ConventionIndx;

        /// <summary>
        /// Values are stored as given: null strings or an out-of-range index pass through
        /// unchanged.
        /// </summary>
        public ThreadParams(string p_strNamingConvention, string p_strDestFoldPath, OperationParam.ExportAs p_ExportAs, int p_ConventionIndx)
        {
            m_strNamingConvention = p_strNamingConvention;
            m_strDestFoldPath = p_strDestFoldPath;
            m_ExportAs = p_ExportAs;
            m_ConventionIndx = p_ConventionIndx;
        }
    }
}
