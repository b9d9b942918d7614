using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evvizo.Framework.EntityDefinitions.Views;

namespace Evvizo.Framework.CodeGenerator2.UI
{
    /// <summary>
    /// Lista los errores de validación de las clases; Refrescar vuelve a validar las clases del
    /// FormClases abierto (el mismo formulario que frmErroresAtributos de Summit).
    /// </summary>
    public partial class FormErroresAtributos : Form
    {
        private List<ErrorAtributo> _erroresAtributos;

        public FormErroresAtributos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before the form loads, since the title reads its Count.
        /// </summary>
        public List<ErrorAtributo> ErroresAtributos
        {
            get { return _erroresAtributos; }
            set { _erroresAtributos = value; }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormErroresAtributos_Load(object sender, EventArgs e)
        {
            Text = "Errores en las Clases(Total: " + ErroresAtributos.Count + ")";
            dgErrores.Rows.Clear();
            foreach (ErrorAtributo error in ErroresAtributos)
                dgErrores.Rows.Add(error.Clase, error.Atributo, error.Tipo, error.Error);
        }

        /// <summary>
        /// Needs MdiParent set: the first child named FormClases validates its classes again.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            foreach (Form forma in MdiParent.MdiChildren)
                if (forma.Name == "FormClases")
                {
                    _erroresAtributos = ((FormClases)forma).ValidarClases();
                    break;
                }
            FormErroresAtributos_Load(null, null);
        }
    }
}
