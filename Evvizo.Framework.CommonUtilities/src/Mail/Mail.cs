using System;
using System.Text;
using System.Net.Mail;
using System.IO;
using System.Net;
using System.Collections;

namespace Evvizo.Framework.CommonUtilities.Mail
{
    public class Mail
    {

        /// <summary>
        /// Static and shared by every caller; set it before sending, since a null host makes Send
        /// fail and return false.
        /// </summary>
        private static string _smptServer;

        public static bool Send(MailAddress from, MailAddressCollection to, string templateSubject, string templateBody, Hashtable variables)
        {
            return Send(from, to, null, templateSubject, templateBody, variables);
        }

        /// <summary>
        /// Returns false when there are no recipients or on any failure, including SMTP errors; no
        /// exception reaches the caller.
        /// </summary>
        public static bool Send(MailAddress from, MailAddressCollection to, Attachment[] attaches, string templateSubject, string templateBody, Hashtable variables)
        {
            bool sended = false;
            try
            {
                if (to.Count > 0)
                {
                    SmtpClient smtp = new SmtpClient();

                    smtp.Host = SMTPServer;
                    // Authenticates as the current Windows login rather than explicit credentials.
                    smtp.Credentials = CredentialCache.DefaultNetworkCredentials;

                    MailMessage message = new MailMessage();
                    message.From = from;
                    foreach (MailAddress d in to)
                    {
                        message.To.Add(d);
                    }

                    if (attaches != null)
                    {
                        foreach (Attachment attach in attaches)
                        {
                            message.Attachments.Add(attach);
                        }
                    }

                    message.Subject = GetTemplate(templateSubject, variables);
                    message.Body = GetTemplate(templateBody, variables);

                    message.IsBodyHtml = true;

                    smtp.Send(message);

                    sended = true;
                }
            }
            catch
            {
                sended = false;
            }

            return sended;
        }

        private static string GetTemplate(string path, Hashtable variables)
        {
            string template = path;
            string content = "Mail template not found";
            // A missing file is not an error: the literal fallback text becomes the subject or
            // body and the mail is still sent.
            if (!File.Exists(template))
                return content;
            try
            {
                // Encoding.Default is the system ANSI code page, so templates saved as UTF-8 may
                // show garbled characters.
                content = File.ReadAllText(template, Encoding.Default);
                foreach (string key in variables.Keys)
                {
                    string value = variables[key].ToString();
                    // Keys are replaced in enumeration order with plain text substitution, so a
                    // key that is a substring of another key can corrupt the longer placeholder; a
                    // null value throws and yields "Template error".
                    content = content.Replace(key, value);
                }
            }
            catch
            {
                content = "Template error";
            }
            return content;
        }

        public static string SMTPServer
        {
            set { _smptServer = value; }
            get { return _smptServer; }
        }
    }
}
