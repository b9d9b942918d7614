using System;
using System.IO;
using System.Windows.Forms;
using Evvizo.Summit.Installer.CustomForms.Operations;

namespace Evvizo.Summit.Installer.Example
{
    /// <summary>
    /// The installer's part, and no more: sets the installation folder and the database of the
    /// dialog named by the argument (RestoreDatabase or RestoreDatabaseEntornos) and shows it.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            string instalacion = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Instalacion") + Path.DirectorySeparatorChar;
            if (args.Length > 0 && args[0] == "RestoreDatabaseEntornos")
                new RestoreDatabaseEntornos { InstallationPath = instalacion, Db = "Summit" }.ShowDialog();
            else
                new RestoreDatabase { InstallationPath = instalacion, Db = "Summit" }.ShowDialog();
        }
    }
}
