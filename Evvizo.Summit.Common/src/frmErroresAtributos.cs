#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ErrorAtributo = Evvizo.Framework.EntityDefinitions.Views.ErrorAtributo;
#endregion

namespace Evvizo.Summit.Common
{
    public partial class frmErroresAtributos : Form
    {
        /// <summary>
        /// Stays null until ErroresAtributos is set or a refresh finds the class window.
        /// </summary>
        private List<ErrorAtributo> _erroresAtributos;

        /// <summary>
        /// Constructor prinicpal
        /// </summary>
        public frmErroresAtributos()
        {
            InitializeComponent();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Evento para cargar los datos en la forma
        /// cuando inicie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormErroresAtributos_Load(object sender, EventArgs e)
        {
            // Row index to fill. It matches each new row only because the grid is cleared first.
            var indice = 0;
            // ReSharper disable LocalizableElement
            Text = "Errores en las Clases(Total: " + ErroresAtributos.Count + ")";
            // ReSharper restore LocalizableElement

            dgErrores.Rows.Clear();
            // ErroresAtributos must be set before the form loads, since the title above already
            // reads its Count.
            foreach (ErrorAtributo ea in ErroresAtributos)
            {
                dgErrores.Rows.Add();
                dgErrores[ColClase.Index, indice].Value = ea.Clase;
                dgErrores[ColAtributo.Index, indice].Value = ea.Atributo;
                dgErrores[ColTipo.Index, indice].Value = ea.Tipo;
                dgErrores[ColError.Index, indice].Value = ea.Error;
                indice++;
            }
        }

        /// <summary>
        /// Permite la actualizacion del grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Needs MdiParent set. If no child named FormClases is open, the list stays as it was
            // and the grid is redrawn with it.
            foreach (Form forma in MdiParent.MdiChildren)
            {
                // Matched by Name, so the cast below assumes the form with this name is a
                // FormClases.
                if (forma.Name == "FormClases")
                {
                    var formClases = (FormClases) forma;
                    _erroresAtributos = formClases.ValidarClases();
                    break;
                }
            }
            //Mandamos actualizar los valores
            FormErroresAtributos_Load(null, null);
        }

        /// <summary>
        /// Permite obtener o establecer el manejo de errores de la forma
        /// </summary>
        public List<ErrorAtributo> ErroresAtributos
        {
            get { return _erroresAtributos; }
            set { _erroresAtributos = value; }
        }

    }
}
