// Stand-in for the maker's helper library CDT.MessagingHelper: MailManipulator writes a mail item
// as an EML file. The MIME work is handed to the MimeKit package.
using System;
using System.IO;
using CDT.SysMessagingItems;
using MimeKit;

namespace CDT.MessagingHelper
{
    public class MailManipulator
    {
        /// <summary>
        /// Writes p_objMail as an EML (MIME) file at p_strDestEml and records the path in
        /// m_strEMLFilePath. p_strSrcEml, when it exists, is the reader's own EML and is copied.
        /// </summary>
        public void convertEmailItemToEml(ref Mail p_objMail, string p_strSrcEml, string p_strDestEml)
        {
            if (!string.IsNullOrEmpty(p_strSrcEml) && File.Exists(p_strSrcEml))
            {
                if (!string.Equals(p_strSrcEml, p_strDestEml, StringComparison.OrdinalIgnoreCase))
                {
                    File.Copy(p_strSrcEml, p_strDestEml, true);
                }
                p_objMail.m_strEMLFilePath = p_strDestEml;
                return;
            }
            MimeMessage message = new MimeMessage();
            message.From.Add(new MailboxAddress(p_objMail.SenderName ?? string.Empty, p_objMail.SenderEmailAddress ?? string.Empty));
            message.To.AddRange(ParseAddresses(p_objMail.To));
            message.Cc.AddRange(ParseAddresses(p_objMail.CC));
            message.Bcc.AddRange(ParseAddresses(p_objMail.BCC));
            message.Subject = p_objMail.Subject ?? string.Empty;
            if (p_objMail.SentOn != DateTime.MinValue)
            {
                message.Date = p_objMail.SentOn;
            }
            if (!string.IsNullOrEmpty(p_objMail.InternetMessageID))
            {
                message.MessageId = p_objMail.InternetMessageID.Trim('<', '>');
            }
            BodyBuilder body = new BodyBuilder();
            body.TextBody = p_objMail.Body;
            body.HtmlBody = p_objMail.HTMLBody;
            if (p_objMail.Attachments != null)
            {
                foreach (Attachment attachment in p_objMail.Attachments)
                {
                    body.Attachments.Add(attachment.FileName ?? "attachment", new byte[0]);
                }
            }
            message.Body = body.ToMessageBody();
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(p_strDestEml)));
            message.WriteTo(p_strDestEml);
            p_objMail.m_strEMLFilePath = p_strDestEml;
        }

        /// <summary>
        /// The addresses of a "a@x; b@y" list; an empty list when there are none or they do not parse.
        /// </summary>
        internal static InternetAddressList ParseAddresses(string p_strAddresses)
        {
            InternetAddressList parsed;
            if (string.IsNullOrWhiteSpace(p_strAddresses) || !InternetAddressList.TryParse(p_strAddresses.Replace(';', ','), out parsed))
                return new InternetAddressList();
            return parsed;
        }
    }
}
