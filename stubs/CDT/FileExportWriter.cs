// Part of the stand-in for the maker's writer libraries (CDT.Writer): the IWriter of the Export
// dialog, whose CreateWriterParams path is the destination folder. An item handed with a
// destination file (CreateParams.DestinationFolderPath and DestinationFileNameWithoutExtension)
// is written at once as that file: a PDF when pdfPageDetails is set (through the PdfSharpCore
// package), else an MSG (through the MsgKit package). An item without one (the PST export) goes
// into the store "<destination>\<mailbox>.pst" of its source, numbered "(n)" when that exists,
// through XmlStoreWriter.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using CDT.MessagingHelper;
using CDT.SysMessagingItems;
using CDT.Writer.SysWriterCommon;
using MimeKit;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace CDT.Writer
{
    internal class FileExportWriter : IWriter
    {
        private const string PDF_FONT_NAME = "DejaVu Sans";

        private readonly CreateWriterParams m_objParams;
        private XmlStoreWriter m_objStore;

        public bool DiskFullContinue { get; set; }

        public event ExportDriveFull OnExportDriveFull;
        public event ExportFailure OnExportFailure;
        public event ExportSuccess OnExportSuccess;
        public event ExportFileNameChanged onExportFileNameChanged;

        public FileExportWriter(CreateWriterParams p_objParams)
        {
            m_objParams = p_objParams;
        }

        public bool AddFolder(Folder p_objFolder)
        {
            return p_objFolder != null && Store(p_objFolder).AddFolder(p_objFolder);
        }

        /// <summary>
        /// Writes the item as its destination file, or into the source's store, and raises
        /// OnExportSuccess or OnExportFailure.
        /// </summary>
        public bool AddItem(Folder p_objFolder, CreateParams p_objCreateParams)
        {
            if (p_objCreateParams != null && p_objCreateParams.DestinationFolderPath == null && p_objFolder != null)
            {
                return Store(p_objFolder).AddItem(p_objFolder, p_objCreateParams);
            }
            Mail mail = p_objCreateParams == null ? null : p_objCreateParams.objGenericMsgItem as Mail;
            ItemInfo info = new ItemInfo();
            info.Type = ItemType.MAIL;
            info.FolderPath = mail == null ? null : mail.FolderPath;
            info.Subject = mail == null ? null : mail.Subject;
            try
            {
                if (mail == null || string.IsNullOrEmpty(p_objCreateParams.DestinationFileNameWithoutExtension))
                {
                    throw new ArgumentException("The export writer writes mails to a named file.");
                }
                Directory.CreateDirectory(p_objCreateParams.DestinationFolderPath);
                string strPath = Path.Combine(p_objCreateParams.DestinationFolderPath, p_objCreateParams.DestinationFileNameWithoutExtension);
                if (p_objCreateParams.pdfPageDetails != null)
                {
                    WritePdf(mail, p_objCreateParams, strPath + ".pdf");
                }
                else
                {
                    WriteMsg(mail, strPath + ".msg");
                }
            }
            catch (Exception)
            {
                if (OnExportFailure != null)
                    OnExportFailure(info);
                return false;
            }
            if (OnExportSuccess != null)
                OnExportSuccess(info);
            return true;
        }

        /// <summary>
        /// Every file is already on disk; nothing is held open.
        /// </summary>
        public void Release()
        {
        }

        /// <summary>
        /// The store of the folder's mailbox, made on the first item; its events are passed on.
        /// </summary>
        private XmlStoreWriter Store(Folder p_objFolder)
        {
            if (m_objStore == null)
            {
                string strName = Path.GetFileNameWithoutExtension(p_objFolder.m_strMailboxName);
                string strPath = Path.Combine(m_objParams.p_strPath, strName + ".pst");
                for (int i = 1; File.Exists(strPath); i++)
                {
                    strPath = Path.Combine(m_objParams.p_strPath, strName + "(" + i + ").pst");
                }
                CreateWriterParams objStoreParams = new CreateWriterParams();
                objStoreParams.p_strPath = strPath;
                objStoreParams.objMode = Mode.NEW;
                objStoreParams.SizeLimit = m_objParams.SizeLimit;
                m_objStore = new XmlStoreWriter(objStoreParams);
                m_objStore.DiskFullContinue = DiskFullContinue;
                m_objStore.OnExportSuccess += info => { if (OnExportSuccess != null) OnExportSuccess(info); };
                m_objStore.OnExportFailure += info => { if (OnExportFailure != null) OnExportFailure(info); };
                m_objStore.OnExportDriveFull += () => { if (OnExportDriveFull != null) OnExportDriveFull(); };
                m_objStore.onExportFileNameChanged += info => { if (onExportFileNameChanged != null) onExportFileNameChanged(info); };
            }
            return m_objStore;
        }

        private static void WriteMsg(Mail p_mail, string p_strPath)
        {
            using (MsgKit.Email email = new MsgKit.Email(new MsgKit.Sender(p_mail.SenderEmailAddress ?? string.Empty, p_mail.SenderName ?? string.Empty), p_mail.Subject ?? string.Empty))
            {
                foreach (MailboxAddress address in MailManipulator.ParseAddresses(p_mail.To).Mailboxes)
                    email.Recipients.AddTo(address.Address, address.Name);
                foreach (MailboxAddress address in MailManipulator.ParseAddresses(p_mail.CC).Mailboxes)
                    email.Recipients.AddCc(address.Address, address.Name);
                foreach (MailboxAddress address in MailManipulator.ParseAddresses(p_mail.BCC).Mailboxes)
                    email.Recipients.AddBcc(address.Address, address.Name);
                email.BodyText = p_mail.Body;
                email.BodyHtml = p_mail.HTMLBody;
                if (p_mail.SentOn != DateTime.MinValue)
                    email.SentOn = p_mail.SentOn;
                email.Save(p_strPath);
            }
        }

        private static void WritePdf(Mail p_mail, CreateParams p_objParams, string p_strPath)
        {
            StringBuilder text = new StringBuilder();
            if (p_objParams.ShowSubject)
                text.AppendLine("Subject: " + p_mail.Subject);
            text.AppendLine("From: " + (p_mail.SenderName + " <" + p_mail.SenderEmailAddress + ">").Replace(" <>", ""));
            if (p_objParams.ShowReceiver)
                text.AppendLine("To: " + p_mail.To);
            if (p_objParams.ShowCC && !string.IsNullOrEmpty(p_mail.CC))
                text.AppendLine("Cc: " + p_mail.CC);
            if (p_objParams.ShowDate && p_mail.SentOn != DateTime.MinValue)
                text.AppendLine("Date: " + p_mail.SentOn.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture));
            if (p_objParams.ShowAttachment && p_mail.Attachments != null && p_mail.Attachments.Count > 0)
                text.AppendLine("Attachments: " + string.Join(", ", p_mail.Attachments.ConvertAll(a => a.FileName)));
            text.AppendLine();
            text.Append(p_objParams.HtmlContent ?? p_mail.Body);

            WritePdfPage(p_objParams.pdfPageDetails, text.ToString(), p_strPath);
        }

        /// <summary>
        /// Writes p_strText on pages of the given size, orientation and margins, wrapped at word
        /// boundaries.
        /// </summary>
        private static void WritePdfPage(PDFSettings p_objSettings, string p_strText, string p_strPath)
        {
            PdfDocument document = new PdfDocument();
            XFont font = new XFont(PDF_FONT_NAME, 10, XFontStyle.Regular);
            double lineHeight = font.GetHeight();
            double top = Centimeters(p_objSettings.Top_Margin), left = Centimeters(p_objSettings.Left_Margin);
            double width = 0, bottom = 0, y = 0;
            XGraphics graphics = null;
            foreach (string strParagraph in p_strText.Replace("\r", "").Split('\n'))
            {
                string strLine = "";
                foreach (string strWord in strParagraph.Split(' '))
                {
                    string strLonger = strLine.Length == 0 ? strWord : strLine + " " + strWord;
                    if (graphics == null || y + lineHeight > bottom)
                    {
                        if (graphics != null)
                            graphics.Dispose();
                        PdfPage page = document.AddPage();
                        page.Size = "A3".Equals(p_objSettings.Paper_Size, StringComparison.OrdinalIgnoreCase) ? PdfSharpCore.PageSize.A3 : PdfSharpCore.PageSize.A4;
                        page.Orientation = "Landscape".Equals(p_objSettings.Paper_Orientation, StringComparison.OrdinalIgnoreCase) ? PdfSharpCore.PageOrientation.Landscape : PdfSharpCore.PageOrientation.Portrait;
                        width = page.Width.Point - left - Centimeters(p_objSettings.Right_Margin);
                        bottom = page.Height.Point - Centimeters(p_objSettings.Bottom_Margin);
                        y = top;
                        graphics = XGraphics.FromPdfPage(page);
                    }
                    if (strLine.Length > 0 && graphics.MeasureString(strLonger, font).Width > width)
                    {
                        graphics.DrawString(strLine, font, XBrushes.Black, new XRect(left, y, width, lineHeight), XStringFormats.TopLeft);
                        y += lineHeight;
                        strLonger = strWord;
                    }
                    strLine = strLonger;
                }
                graphics.DrawString(strLine, font, XBrushes.Black, new XRect(left, y, width, lineHeight), XStringFormats.TopLeft);
                y += lineHeight;
            }
            graphics.Dispose();
            document.Save(p_strPath);
        }

        /// <summary>
        /// A margin given in centimetres, in points.
        /// </summary>
        private static double Centimeters(string p_strValue)
        {
            double value;
            return XUnit.FromCentimeter(double.TryParse(p_strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0).Point;
        }
    }
}
