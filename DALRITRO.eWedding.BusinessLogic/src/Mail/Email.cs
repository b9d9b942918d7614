using System;
using System.Configuration;
using System.Net.Mail;
using System.Net;
using System.Net.Security;

namespace DALRITRO.eWedding.BusinessLogic.Mail
{
    /// <summary>
    /// Sends plain-text mail through a fixed SMTP account, on the server the settings name.
    /// </summary>
    public static class EMail
    {
        /// <summary>
        /// Envía un mail al destinatario indicado
        /// </summary>
        /// <param name="direccionDestino">Dirección del cliente</param>
        /// <param name="asunto">Asunto del Mail</param>
        /// <param name="cuerpo">Cuerpo del Mail</param>
        public static void MandarMail(String direccionDestino, String asunto, String cuerpo)
        {

            MailMessage mail = new MailMessage();
            mail.From = new MailAddress("remitente@example.com");
            // A malformed or empty address throws here, outside the try, so the caller sees it.
            mail.To.Add(direccionDestino);
            mail.Subject = asunto;
            mail.Body = cuerpo;
            mail.IsBodyHtml = false;
            mail.Priority = MailPriority.Normal;
            // The server comes from the calling program's settings SmtpHost, SmtpPort and
            // SmtpSsl (true where the connection is upgraded with STARTTLS, as port 587 needs).
            SmtpClient smtp = new SmtpClient(ConfigurationManager.AppSettings["SmtpHost"], int.Parse(ConfigurationManager.AppSettings["SmtpPort"]));
            smtp.EnableSsl = bool.Parse(ConfigurationManager.AppSettings["SmtpSsl"]);
            smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
            smtp.Credentials = new NetworkCredential("remitente@example.com", "*******");
            // Any exception from sending is passed on, so the caller can tell whether the mail
            // went out.
            smtp.Send(mail);
        }
    }
}
