using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Evvizo.Framework.Environment;
using Evvizo.Summit.Common.Preferencias;

namespace Evvizo.Summit.ClientSide
{
    static class Program
    {
        /// <summary>
        /// Opens the chosen environment's database (the default one when none is installed),
        /// then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before any window is created. SetCompatibleTextRenderingDefault
            // throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            List<Entorno> entornos = Config.Entornos;
            // Null means no environments are set up, so the default database is used. An empty
            // list is not null and goes to the picker instead.
            if (entornos == null)
                Env.Create();
            else
            {
                Entorno entorno = ElegirEntorno(entornos);
                // A cancelled pick ends the program before the main window is shown.
                if (entorno == null)
                    return;
                Env.Create(entorno.IdStringConexion);
            }

            Application.Run(new FormPrincipal());
        }

        /// <summary>
        /// Lets the user pick one of the installed environments; null when cancelled.
        /// </summary>
        private static Entorno ElegirEntorno(List<Entorno> entornos)
        {
            // A single environment is used without showing the dialog.
            if (entornos.Count == 1)
                return entornos[0];

            using (Form dialogo = new Form())
            {
                ComboBox cbEntorno = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Width = 270 };
                // Its DialogResult closes the dialog with OK, and AcceptButton lets Enter do the
                // same.
                Button btnAceptar = new Button { Text = "Aceptar", DialogResult = DialogResult.OK, Location = new Point(207, 45) };
                dialogo.Text = "Entorno";
                dialogo.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialogo.StartPosition = FormStartPosition.CenterScreen;
                dialogo.ClientSize = new Size(294, 80);
                dialogo.MaximizeBox = false;
                dialogo.MinimizeBox = false;
                dialogo.AcceptButton = btnAceptar;
                dialogo.Controls.Add(cbEntorno);
                dialogo.Controls.Add(btnAceptar);
                // DisplayMember is set before DataSource so each item shows its Display value when
                // bound.
                cbEntorno.DisplayMember = "Display";
                cbEntorno.DataSource = entornos;
                // Binding selects the first item, so OK without a choice returns it. With an empty
                // list, SelectedItem is null and the program ends.
                return dialogo.ShowDialog() == DialogResult.OK ? (Entorno)cbEntorno.SelectedItem : null;
            }
        }
    }
}
