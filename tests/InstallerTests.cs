/*
 * Covers the installer's config editing and its database restore dialogs. The first test edits a
 * copy of the client application's App.config placed beside an empty file named as its executable.
 * It then reads the result back through both ConfigManager classes and through a separate
 * AppDomain whose configuration file is that copy. The second test shows each restore dialog and
 * checks which controls the error provider flags as the fields are filled.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Evvizo.Summit.Common.Preferencias;
using Evvizo.Summit.Installer.BusinessLogic.BusinessObjects.Operations;
using Evvizo.Summit.Installer.CustomForms.Controls;
using Evvizo.Summit.Installer.CustomForms.Operations;
using Xunit;
using static Evvizo.Tests.FormDriver;

namespace Evvizo.Tests
{
    /// <summary>
    /// The installer: ConfigManager on a copy of Summit's config, and the dialogs' validation.
    /// </summary>
    [Collection("database")]
    public class InstallerTests
    {
        /// <summary>
        /// Derives from MarshalByRefObject, so calls on the proxy returned from the other AppDomain
        /// run there and read that domain's configuration file.
        /// </summary>
        public class NextStart : MarshalByRefObject
        {
            /// <summary>The environments Summit's start offers, as "description=connection".</summary>
            public string[] Entornos()
            {
                // Each environment's IdStringConexion keys into the domain's connection strings.
                return Config.Entornos.ConvertAll(e => e.Descripcion + "=" + System.Configuration.ConfigurationManager.ConnectionStrings[e.IdStringConexion].ConnectionString).ToArray();
            }
        }

        [Fact]
        public void ConfigManagerAddsAndUpdatesAnEnvironmentThatSummitOffers()
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "evvizo-install-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            string exe = Path.Combine(carpeta, "Evvizo.Summit.ClientSide.exe");
            // The path climbs three folders from the test output to the client project's
            // App.config. The copy is named after the executable with .config appended.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../Evvizo.Summit.ClientSide/App.config"), exe + ".config");
            File.WriteAllText(exe, "");

            ConfigManager manager = new ConfigManager();
            manager.AddOrUpdateConnectionStringSQLAuthentication(exe, "Summit.TST", "sql01", "Evvizo.Summit", "password");
            manager.AddAppSettingEnvironment(exe, "Summit.TST", "TST - Testing");
            // The second call for the same database replaces the server, sql01 with sql02, as the
            // final connection string shows.
            manager.AddOrUpdateConnectionStringSQLAuthentication(exe, "Summit.TST", "sql02", "Evvizo.Summit", "password");
            // Both managers report Entorno_2 as the key of the environment just added.
            Assert.Equal("Entorno_2", manager.ExistEnvironment(exe, "Summit.TST", "TST - Testing"));
            Assert.Equal("Entorno_2", new Evvizo.Summit.BusinessLogic.BusinessObjects.Operations.ConfigManager().ExistEnvironment(exe, "TST - Testing"));

            // The new domain's ConfigurationFile is the edited copy, so ConfigurationManager there
            // reads that file instead of the test's own config.
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = exe + ".config" };
            AppDomain summit = AppDomain.CreateDomain("Summit", null, setup);
            try
            {
                NextStart inicio = (NextStart)summit.CreateInstanceAndUnwrap(typeof(NextStart).Assembly.FullName, typeof(NextStart).FullName);
                Assert.Contains("TST - Testing=Database=Summit.TST;Server=sql02;user=Evvizo.Summit;password=password;", inicio.Entornos());
            }
            finally
            {
                AppDomain.Unload(summit);
            }
        }

        private static string Error(Form dialogo, string control)
        {
            // Returns the message the dialog's ErrorProviderExtended holds for the named control.
            // An empty string means the control is not flagged.
            return Field<ErrorProviderExtended>(dialogo, "_errorProviderEx").GetError(Field<Control>(dialogo, control));
        }

        [Fact]
        public void TheDialogsRequireTheInstanceAndUserAndPasswordOnlyWithoutWindowsAuthentication()
        {
            foreach (Form dialogo in new Form[] { new RestoreDatabase { Db = "Summit" }, new RestoreDatabaseEntornos { Db = "Summit" } })
            {
                dialogo.Show();
                // With nothing filled in, the instance is flagged but the user is not, as Windows
                // authentication starts checked.
                Assert.True(Press(dialogo, "btnAcept"));
                Assert.NotEqual("", Error(dialogo, "cmbInstance"));
                Assert.Equal("", Error(dialogo, "txtUser"));

                Field<ComboBox>(dialogo, "cmbInstance").Text = "sql01";
                // Unchecking Windows authentication makes the user and password required.
                Field<CheckBox>(dialogo, "chkWindowsAuthentication").Checked = false;
                Press(dialogo, "btnAcept");
                Assert.Equal("", Error(dialogo, "cmbInstance"));
                Assert.NotEqual("", Error(dialogo, "txtUser"));
                Assert.NotEqual("", Error(dialogo, "txtPassword"));

                Field<TextBox>(dialogo, "txtUser").Text = "sa";
                Field<TextBox>(dialogo, "txtPassword").Text = "secreto";
                // The confirmation comes up; Cancel keeps the restore from starting.
                Assert.True(Press(dialogo, "btnAcept", "Cancel|OK"));
                Assert.Equal("", Error(dialogo, "txtUser"));
                Assert.Equal("", Error(dialogo, "txtPassword"));

                // Closing runs under an OK answer in case the dialog asks for confirmation.
                Answering("OK", dialogo.Close);
            }
        }
    }
}
