using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CDT.MailExaminerCommon;
using OblaLor;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace OblaLorGenerator
{
    /// <summary>
    /// Writes the export and fail reports. Each ReportDetails object is one report: its columns
    /// and rows are kept until SaveReport writes the whole report to m_reportPath, as CSV or, when
    /// m_format is Pdf, as a PDF table. SaveReport may be called more than once; each call writes
    /// the report again with all the rows added so far.
    /// </summary>
    public class ReportGenerator : IReport
    {
        #region Report Data

        /// <summary>
        /// Columns and rows of one report.
        /// </summary>
        private class ReportData
        {
            public List<string> m_ColumnNames;
            public List<List<string>> m_Rows = new List<List<string>>();

            public ReportData(List<string> p_ColumnNames)
            {
                m_ColumnNames = new List<string>(p_ColumnNames);
            }
        }

        // Rows come from the worker thread and saving from the UI thread, so the reports are
        // reached under a lock.
        private readonly Dictionary<ReportDetails, ReportData> m_Reports = new Dictionary<ReportDetails, ReportData>();
        private readonly object m_objLock = new object();

        #endregion

        #region PDF Layout

        private const string PDF_FONT_NAME = "DejaVu Sans";
        private const double PDF_FONT_SIZE = 8;
        private const double PDF_MARGIN = 36;
        private const double PDF_CELL_PADDING = 3;

        #endregion

        #region IReport

        /// <summary>
        /// Starts the report of p_reportDetails with the given column headings and creates its
        /// folder. Starting a report again drops the rows it had.
        /// </summary>
        public bool GenerateReport(ReportDetails p_reportDetails, List<string> p_ColumnNames)
        {
            try
            {
                lock (m_objLock)
                {
                    m_Reports[p_reportDetails] = new ReportData(p_ColumnNames);
                }
                CreateReportFolder(p_reportDetails.m_reportPath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds one row to a report started by GenerateReport.
        /// </summary>
        public bool AddDetails(ReportDetails p_reportDetails, List<string> p_record)
        {
            try
            {
                lock (m_objLock)
                {
                    ReportData objData;
                    if (!m_Reports.TryGetValue(p_reportDetails, out objData))
                    {
                        return false;
                    }
                    objData.m_Rows.Add(new List<string>(p_record));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the report with all its rows to m_reportPath, replacing the file written by an
        /// earlier call.
        /// </summary>
        public bool SaveReport(ReportDetails p_reportDetails)
        {
            try
            {
                List<string> lstColumns;
                List<List<string>> lstRows;
                lock (m_objLock)
                {
                    ReportData objData;
                    if (!m_Reports.TryGetValue(p_reportDetails, out objData))
                    {
                        return false;
                    }
                    lstColumns = new List<string>(objData.m_ColumnNames);
                    lstRows = new List<List<string>>(objData.m_Rows);
                }

                CreateReportFolder(p_reportDetails.m_reportPath);
                if (p_reportDetails.m_format == m_ReportFormat.Pdf)
                {
                    WritePdf(p_reportDetails, lstColumns, lstRows);
                }
                else
                {
                    WriteCsv(p_reportDetails.m_reportPath, lstColumns, lstRows);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region Files

        private static void CreateReportFolder(string p_strReportPath)
        {
            // Backslash-joined paths ("\\server\share\...") are split by the system's separator under Mono too.
            string strFolder = Path.GetDirectoryName(p_strReportPath.Replace('\\', Path.DirectorySeparatorChar));
            if (!string.IsNullOrEmpty(strFolder) && !Directory.Exists(strFolder))
            {
                Directory.CreateDirectory(strFolder);
            }
        }

        private static void WriteCsv(string p_strPath, List<string> p_Columns, List<List<string>> p_Rows)
        {
            StringBuilder objCsv = new StringBuilder();
            objCsv.Append(ToCsvLine(p_Columns)).Append("\r\n");
            foreach (List<string> lstRow in p_Rows)
            {
                objCsv.Append(ToCsvLine(lstRow)).Append("\r\n");
            }
            // UTF-8 with a byte order mark, so that spreadsheet programs read the names right.
            File.WriteAllText(p_strPath, objCsv.ToString(), new UTF8Encoding(true));
        }

        private static string ToCsvLine(List<string> p_Values)
        {
            List<string> lstFields = new List<string>();
            foreach (string strValue in p_Values)
            {
                string strField = strValue ?? string.Empty;
                if (strField.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                {
                    strField = "\"" + strField.Replace("\"", "\"\"") + "\"";
                }
                lstFields.Add(strField);
            }
            return string.Join(",", lstFields);
        }

        #endregion

        #region PDF

        /// <summary>
        /// Writes the report as a table on landscape A4 pages: a title, the source and
        /// destination, then the headings and rows. The headings are repeated on every page and
        /// long cell text is wrapped inside its column.
        /// </summary>
        private static void WritePdf(ReportDetails p_reportDetails, List<string> p_Columns, List<List<string>> p_Rows)
        {
            PdfDocument objDocument = new PdfDocument();
            XFont objFont = new XFont(PDF_FONT_NAME, PDF_FONT_SIZE, XFontStyle.Regular);
            XFont objBoldFont = new XFont(PDF_FONT_NAME, PDF_FONT_SIZE, XFontStyle.Bold);
            XFont objTitleFont = new XFont(PDF_FONT_NAME, PDF_FONT_SIZE + 4, XFontStyle.Bold);

            PdfPage objPage = AddPage(objDocument);
            XGraphics objGraphics = XGraphics.FromPdfPage(objPage);
            double dblLineHeight = objFont.GetHeight();
            double dblTableWidth = objPage.Width.Point - 2 * PDF_MARGIN;
            double dblBottom = objPage.Height.Point - PDF_MARGIN;
            double[] arrWidths = GetColumnWidths(objGraphics, objFont, objBoldFont, p_Columns, p_Rows, dblTableWidth);

            string strTitle = p_reportDetails.m_ReportType == ReportType.ErrorEventReport ? "Fail Report" : "Export Report";
            double dblY = PDF_MARGIN;
            objGraphics.DrawString(strTitle, objTitleFont, XBrushes.Black, new XRect(PDF_MARGIN, dblY, dblTableWidth, objTitleFont.GetHeight()), XStringFormats.TopLeft);
            dblY += objTitleFont.GetHeight() + dblLineHeight / 2;
            objGraphics.DrawString("Source: " + p_reportDetails.m_Source, objFont, XBrushes.Black, new XRect(PDF_MARGIN, dblY, dblTableWidth, dblLineHeight), XStringFormats.TopLeft);
            dblY += dblLineHeight;
            objGraphics.DrawString("Destination: " + p_reportDetails.m_Destination, objFont, XBrushes.Black, new XRect(PDF_MARGIN, dblY, dblTableWidth, dblLineHeight), XStringFormats.TopLeft);
            dblY += dblLineHeight * 2;

            dblY = DrawRow(objGraphics, objBoldFont, p_Columns, arrWidths, dblY, true);
            foreach (List<string> lstRow in p_Rows)
            {
                List<List<string>> lstCellLines = WrapRow(objGraphics, objFont, lstRow, arrWidths);
                double dblRowHeight = GetRowHeight(lstCellLines, dblLineHeight);
                if (dblY + dblRowHeight > dblBottom)
                {
                    objGraphics.Dispose();
                    objPage = AddPage(objDocument);
                    objGraphics = XGraphics.FromPdfPage(objPage);
                    dblY = DrawRow(objGraphics, objBoldFont, p_Columns, arrWidths, PDF_MARGIN, true);
                }
                dblY = DrawCells(objGraphics, objFont, lstCellLines, arrWidths, dblY, false);
            }
            objGraphics.Dispose();
            objDocument.Save(p_reportDetails.m_reportPath);
        }

        private static PdfPage AddPage(PdfDocument p_objDocument)
        {
            PdfPage objPage = p_objDocument.AddPage();
            objPage.Size = PdfSharpCore.PageSize.A4;
            objPage.Orientation = PdfSharpCore.PageOrientation.Landscape;
            return objPage;
        }

        /// <summary>
        /// Gives each column a share of the table width in proportion to its widest text, counted
        /// at no more than a third of the table and at no less than the longest word of its
        /// heading.
        /// </summary>
        private static double[] GetColumnWidths(XGraphics p_objGraphics, XFont p_objFont, XFont p_objBoldFont, List<string> p_Columns, List<List<string>> p_Rows, double p_dblTableWidth)
        {
            double[] arrWidths = new double[p_Columns.Count];
            double[] arrMinWidths = new double[p_Columns.Count];
            for (int i = 0; i < p_Columns.Count; i++)
            {
                string strHeading = p_Columns[i] ?? string.Empty;
                arrWidths[i] = p_objGraphics.MeasureString(strHeading, p_objBoldFont).Width;
                foreach (string strWord in strHeading.Split(' '))
                {
                    arrMinWidths[i] = Math.Max(arrMinWidths[i], p_objGraphics.MeasureString(strWord, p_objBoldFont).Width);
                }
            }
            foreach (List<string> lstRow in p_Rows)
            {
                for (int i = 0; i < p_Columns.Count && i < lstRow.Count; i++)
                {
                    double dblWidth = p_objGraphics.MeasureString(lstRow[i] ?? string.Empty, p_objFont).Width;
                    arrWidths[i] = Math.Max(arrWidths[i], dblWidth);
                }
            }

            double dblTotal = 0;
            for (int i = 0; i < arrWidths.Length; i++)
            {
                arrWidths[i] = Math.Max(Math.Min(arrWidths[i], p_dblTableWidth / 3), arrMinWidths[i]) + 2 * PDF_CELL_PADDING;
                dblTotal += arrWidths[i];
            }
            for (int i = 0; i < arrWidths.Length; i++)
            {
                arrWidths[i] = dblTotal > 0 ? arrWidths[i] * p_dblTableWidth / dblTotal : p_dblTableWidth / arrWidths.Length;
            }
            return arrWidths;
        }

        private static double DrawRow(XGraphics p_objGraphics, XFont p_objFont, List<string> p_Values, double[] p_Widths, double p_dblY, bool p_IsHeading)
        {
            List<List<string>> lstCellLines = WrapRow(p_objGraphics, p_objFont, p_Values, p_Widths);
            return DrawCells(p_objGraphics, p_objFont, lstCellLines, p_Widths, p_dblY, p_IsHeading);
        }

        /// <summary>
        /// Draws one table row with a box around each cell and returns where the next row starts.
        /// </summary>
        private static double DrawCells(XGraphics p_objGraphics, XFont p_objFont, List<List<string>> p_CellLines, double[] p_Widths, double p_dblY, bool p_IsHeading)
        {
            double dblLineHeight = p_objFont.GetHeight();
            double dblRowHeight = GetRowHeight(p_CellLines, dblLineHeight);
            double dblX = PDF_MARGIN;
            for (int i = 0; i < p_Widths.Length; i++)
            {
                XRect objCell = new XRect(dblX, p_dblY, p_Widths[i], dblRowHeight);
                if (p_IsHeading)
                {
                    p_objGraphics.DrawRectangle(XPens.Black, XBrushes.LightGray, objCell);
                }
                else
                {
                    p_objGraphics.DrawRectangle(XPens.Black, objCell);
                }
                double dblLineY = p_dblY + PDF_CELL_PADDING;
                foreach (string strLine in p_CellLines[i])
                {
                    p_objGraphics.DrawString(strLine, p_objFont, XBrushes.Black, new XRect(dblX + PDF_CELL_PADDING, dblLineY, p_Widths[i] - 2 * PDF_CELL_PADDING, dblLineHeight), XStringFormats.TopLeft);
                    dblLineY += dblLineHeight;
                }
                dblX += p_Widths[i];
            }
            return p_dblY + dblRowHeight;
        }

        private static double GetRowHeight(List<List<string>> p_CellLines, double p_dblLineHeight)
        {
            int iLines = 1;
            foreach (List<string> lstLines in p_CellLines)
            {
                iLines = Math.Max(iLines, lstLines.Count);
            }
            return iLines * p_dblLineHeight + 2 * PDF_CELL_PADDING;
        }

        private static List<List<string>> WrapRow(XGraphics p_objGraphics, XFont p_objFont, List<string> p_Values, double[] p_Widths)
        {
            List<List<string>> lstCellLines = new List<List<string>>();
            for (int i = 0; i < p_Widths.Length; i++)
            {
                string strValue = i < p_Values.Count ? p_Values[i] : string.Empty;
                lstCellLines.Add(WrapText(p_objGraphics, p_objFont, strValue ?? string.Empty, p_Widths[i] - 2 * PDF_CELL_PADDING));
            }
            return lstCellLines;
        }

        /// <summary>
        /// Breaks text into lines that fit the width: at spaces and path separators where it can,
        /// inside a word where a word alone is too long.
        /// </summary>
        private static List<string> WrapText(XGraphics p_objGraphics, XFont p_objFont, string p_strText, double p_dblWidth)
        {
            List<string> lstLines = new List<string>();
            foreach (string strParagraph in p_strText.Replace("\r\n", "\n").Split('\n'))
            {
                string strRest = strParagraph;
                while (p_objGraphics.MeasureString(strRest, p_objFont).Width > p_dblWidth)
                {
                    int iFit = 1;
                    while (iFit < strRest.Length && p_objGraphics.MeasureString(strRest.Substring(0, iFit + 1), p_objFont).Width <= p_dblWidth)
                    {
                        iFit++;
                    }
                    int iBreak = strRest.LastIndexOfAny(new char[] { ' ', '\\', '/' }, iFit - 1);
                    if (iBreak > 0)
                    {
                        iFit = iBreak + 1;
                    }
                    lstLines.Add(strRest.Substring(0, iFit).TrimEnd(' '));
                    strRest = strRest.Substring(iFit).TrimStart(' ');
                }
                lstLines.Add(strRest);
            }
            return lstLines;
        }

        #endregion
    }
}
