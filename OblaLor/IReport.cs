/*
 * Declares a contract of three bool-returning methods, each taking ReportDetails: one with column
 * names, one with a record row, one alone.
 */
using System.Collections.Generic;
using CDT.MailExaminerCommon;

namespace OblaLor
{
    #region IReport
    public interface IReport
    {
        bool GenerateReport(ReportDetails p_reportDetails, List<string> p_ColumnNames);
        bool AddDetails(ReportDetails p_reportDetails, List<string> p_record);
        bool SaveReport(ReportDetails p_reportDetails);
    }
    #endregion
}
