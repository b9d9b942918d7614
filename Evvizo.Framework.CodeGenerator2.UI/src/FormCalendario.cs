using System;
using System.Windows.Forms;

namespace Evvizo.Framework.CodeGenerator2.UI
{
    /// <summary>
    /// Calendario para elegir una fecha: la escribe en el TextBox Fecha en la forma que
    /// DateTime.Parse lee.
    /// </summary>
    public partial class FormCalendario : Form
    {
        private TextBox _fecha;

        public TextBox Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public FormCalendario()
        {
            InitializeComponent();
        }

        private void FormCalendario_Load(object sender, EventArgs e)
        {
            DateTime actual;
            if (DateTime.TryParse(Fecha.Text, out actual))
                mcFecha.SetDate(actual);
        }

        private void Aceptar()
        {
            Fecha.Text = mcFecha.SelectionStart.ToShortDateString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Aceptar();
        }

        private void mcFecha_DateSelected(object sender, DateRangeEventArgs e)
        {
            Aceptar();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
