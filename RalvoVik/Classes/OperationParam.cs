namespace RalvoVik.Classes
{
    /// <summary>
    /// Parameters of the export operation.
    /// </summary>
    public class OperationParam
    {
        /// <summary>
        /// Output formats of the export. The names are used as the writer names, so they must not
        /// change.
        /// </summary>
        public enum ExportAs
        {
            PST_WithOutlook,
            PST_WithoutOutlook,
            EML,
            MSG,
            PDF
        }
    }
}
