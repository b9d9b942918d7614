extern alias env;
using System;
using System.Windows.Forms;
using env::Evvizo.Framework.Environment;

namespace Evvizo.Framework.CodeGenerator2.UI
{
    /// <summary>
    /// Ventana principal (MDI): abre los clientes y proyectos (.NET) y el generador de scripts
    /// (SQL), cambia de base de datos y sale.
    /// </summary>
    public partial class FormPrincipal : Form
    {
        public FormPrincipal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows frmConnectDB and opens the chosen connection; false when none was chosen.
        /// </summary>
        public static bool ConectarBase()
        {
            using (frmConnectDB form = new frmConnectDB())
            {
                form.ShowDialog();
                if (string.IsNullOrEmpty(form.DbConnect))
                    return false;
                Env.Create(form.DbConnect);
                return true;
            }
        }

        private void Abrir(Form hijo)
        {
            hijo.MdiParent = this;
            hijo.Show();
        }

        private void mnuNet_Click(object sender, EventArgs e)
        {
            Abrir(new FormCliente());
        }

        private void mnuSql_Click(object sender, EventArgs e)
        {
            Abrir(new Script());
        }

        private void mnuBase_Click(object sender, EventArgs e)
        {
            // The open windows hold the data of the database being left.
            foreach (Form hijo in MdiChildren)
                hijo.Close();
            ConectarBase();
        }

        private void mnuSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
