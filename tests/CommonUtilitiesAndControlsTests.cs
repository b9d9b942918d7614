using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.UI.WebControls;
using Evvizo.Framework.CustomControls;
using Evvizo.Framework.CustomControls.Editors.Example;
using Xunit;
using Mail = Evvizo.Framework.CommonUtilities.Mail.Mail;

namespace Evvizo.Tests
{
    /// <summary>
    /// 004's templated mail, and 005's RollOverButton (in its host) and design-time editors.
    /// </summary>
    [Collection("database")]
    public class CommonUtilitiesAndControlsTests
    {
        [Fact]
        public void MailSendsItsTemplatesWithTheVariablesReplacedAndRefusesNoRecipient()
        {
            string asunto = Path.GetTempFileName(), cuerpo = Path.GetTempFileName();
            File.WriteAllText(asunto, "Bienvenido, {Nombre}");
            File.WriteAllText(cuerpo, "<p>Proyecto {Proyecto}</p>");
            // Keys include the braces and are matched as written in the templates.
            Hashtable variables = new Hashtable { { "{Nombre}", "Ana" }, { "{Proyecto}", "Ventas" } };
            Mail.SMTPServer = "127.0.0.1";
            bool enviado = false;

            string recibido = LocalSmtp.Receive(() => enviado = Mail.Send(new System.Net.Mail.MailAddress("generador@evvizo.example"),
                new System.Net.Mail.MailAddressCollection { "ana@cliente.example" }, asunto, cuerpo, variables));

            Assert.True(enviado);
            Assert.Contains("Subject: Bienvenido, Ana", recibido);
            Assert.Contains("<p>Proyecto Ventas</p>", recibido);
            // With an empty recipient collection, Send returns false.
            Assert.False(Mail.Send(new System.Net.Mail.MailAddress("generador@evvizo.example"), new System.Net.Mail.MailAddressCollection(), asunto, cuerpo, variables));
        }

        [Fact]
        public void TheRollOverButtonRendersInItsHostAndPostsBackOnlyWithAHandler()
        {
            // web.sh serves examples/Web on ports of the tests' own.
            ProcessStartInfo inicio = new ProcessStartInfo("bash", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../web.sh")) { UseShellExecute = false };
            // Fixed ports; the page URLs below use 8081.
            inicio.EnvironmentVariables["PORT"] = "8081";
            inicio.EnvironmentVariables["FASTCGI_PORT"] = "9001";
            Process servidor = Process.Start(inicio);
            try
            {
                WebClient cliente = new WebClient();
                string pagina = null;
                // Retries for up to 120 × 500 ms, about 60 s, while the server starts.
                for (int i = 0; i < 120 && pagina == null; i++)
                    try { pagina = cliente.DownloadString("http://127.0.0.1:8081/Default.aspx"); }
                    catch (WebException) { Thread.Sleep(500); }

                // The lazy match stops at the first closing tag, so it captures only that button's
                // table.
                string guardar = Regex.Match(pagina, "<TABLE id=\"btnGuardar\".*?</TABLE>").Value;
                string ver = Regex.Match(pagina, "<TABLE id=\"btnVer\".*?</TABLE>").Value;
                Assert.Contains("<img src=\"img/blank.png?izq\" lowsrc=\"img/blank.png?izq-over\" >", guardar);
                Assert.Contains(">Guardar</span>", guardar);
                Assert.Contains("__doPostBack('btnGuardar','')", guardar);
                // btnVer has no click handler, so it renders no postback call.
                Assert.DoesNotContain("__doPostBack", ver);
                Assert.Contains("var __objBotonPost = null, bolPosteo = false;", pagina);
                Assert.Contains("arrIndicesImagenes.length", pagina);

                // A postback needs the page's own viewstate, plus btnGuardar as the event target.
                NameValueCollection postback = new NameValueCollection
                {
                    { "__VIEWSTATE", Regex.Match(pagina, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value },
                    { "__EVENTTARGET", "btnGuardar" }, { "__EVENTARGUMENT", "" }
                };
                string respuesta = System.Text.Encoding.UTF8.GetString(cliente.UploadValues("http://127.0.0.1:8081/Default.aspx", postback));
                Assert.Contains("Clicks en Guardar: 1", respuesta);
            }
            finally
            {
                // SIGTERM first, then up to 10 s for the script to exit.
                Process.Start("kill", "-TERM " + servidor.Id).WaitForExit();
                servidor.WaitForExit(10000);
            }
        }

        [Fact]
        public void EachEditorListsTheComponentsOfItsKind()
        {
            // The plain Component "datos" should be offered by none of the editors.
            Disenador disenador = new Disenador(new Dictionary<string, IComponent>
            {
                { "txtNombre", new TextBox() }, { "chkActivo", new CheckBox() }, { "lblTitulo", new Label() },
                { "rfvNombre", new RequiredFieldValidator() }, { "btnGuardar", new RollOverButton() }, { "datos", new Component() }
            });

            Assert.Equal(new List<string> { "txtNombre", "chkActivo", "lblTitulo", "rfvNombre", "btnGuardar" }, disenador.Ofrece(new DropDownDesign()));
            Assert.Equal(new List<string> { "txtNombre", "chkActivo" }, disenador.Ofrece(new DdControlsToValidate()));
            Assert.Equal(new List<string> { "rfvNombre" }, disenador.Ofrece(new DdValidator()));
        }
    }
}
