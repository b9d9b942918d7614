using System;
using System.Windows.Forms;

namespace Evvizo.Framework.CodeGenerator2.UI
{
    static class Program
    {
        /// <summary>
        /// Asks for the database, opens it before any entity is touched, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (FormPrincipal.ConectarBase())
                Application.Run(new FormPrincipal());
        }
    }
}
