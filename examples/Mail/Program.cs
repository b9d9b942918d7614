using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Net.Mail;
using Evvizo.Framework.CommonUtilities.Mail;

namespace Evvizo.Framework.CommonUtilities.Example
{
    /// <summary>
    /// Sends one mail whose subject and body come from the templates in Plantillas, with their
    /// variables replaced.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            // AppSettings gives null when the SMTPServer key is missing.
            Mail.Mail.SMTPServer = ConfigurationManager.AppSettings["SMTPServer"];
            string plantillas = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plantillas");
            // The keys include the braces, so the templates must hold the placeholders as
            // {Nombre}, {Proyecto} and {Fecha}. The date follows the current culture.
            Hashtable variables = new Hashtable { { "{Nombre}", "Ana" }, { "{Proyecto}", "Ventas" }, { "{Fecha}", DateTime.Today.ToShortDateString() } };
            MailAddressCollection destinatarios = new MailAddressCollection { new MailAddress("ana@cliente.example") };

            bool enviado = Mail.Mail.Send(new MailAddress("generador@evvizo.example"), destinatarios,
                Path.Combine(plantillas, "Asunto.txt"), Path.Combine(plantillas, "Cuerpo.html"), variables);
            Console.WriteLine(enviado ? "Mail enviado a ana@cliente.example" : "El mail no se pudo enviar");
        }
    }
}
