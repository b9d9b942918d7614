/*
 * Adds a project for a client, or edits the one passed in Proyecto, after checking that a name and
 * an existing folder were given. The caller sets IdCliente for a new project or Proyecto for an
 * edit before showing the form, and the Load handler copies an edited project's name, path and
 * client id into the fields. On save the project is persisted through AbstractHandler, the owner
 * is cast to FormCliente and told to reload its projects, and the form closes, so it must be shown
 * with a FormCliente owner.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.EntityDefinitions.Handlers;
using Evvizo.Framework.EntityDefinitions.Views;


namespace Evvizo.Framework.CodeGenerator2.UI
{
    public partial class FormAgregarProyecto : Form
    {
        /// <summary>
        /// Client the new project belongs to, and the filter for the duplicate-name check. When
        /// editing, the Load handler overwrites it with the project's own client id.
        /// </summary>
        private int _idCliente;

        public int IdCliente
        {
            get { return _idCliente; }
            set { _idCliente = value; }
        }

        /// <summary>
        /// Null means add mode and non-null means edit mode, both for the Load handler and for
        /// btnGuardar_Click.
        /// </summary>
        private ProyectoView _proyecto;

        public ProyectoView Proyecto
        {
            get { return _proyecto; }
            set { _proyecto = value; }
        }

        public FormAgregarProyecto()
        {
            InitializeComponent();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Both fields must be non-empty; text made only of spaces passes this test and goes on
            // to the folder check.
            if (txtProyecto.Text != "" && txtPath.Text != "")
            {
                // The folder must already exist, because it is not created here; on failure the
                // form stays open with focus on the path field.
                if (!System.IO.Directory.Exists(txtPath.Text))
                {
                    MessageBox.Show("Carpeta inválida !",
                        "Atención",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);

                    txtPath.Focus();
                }
                else
                {
                    // In edit mode the project is updated in place and the duplicate-name check is
                    // skipped; its creation date is kept.
                    if (Proyecto != null)
                    {
                        Proyecto.Nombre = txtProyecto.Text;
                        Proyecto.Path = txtPath.Text;

                        // The project is persisted before the owner reloads, so the list it reads
                        // already holds this change.
                        AbstractHandler.Persist<ProyectoView>(Proyecto);
                        ((FormCliente)Owner).CargarProyectos();

                        Close();
                    }
                    else
                    {
                        // A name already used by another project of the same client blocks the
                        // insert; see isProyecto.
                        if (!isProyecto())
                        {
                            // The client is looked up again by IdCliente, and the creation date is
                            // the current local time.
                            AbstractHandler.Persist<ProyectoView>(new ProyectoView
                                                                      {
                                                                          Nombre = txtProyecto.Text,
                                                                          FechaCreacion = DateTime.Now,
                                                                          Path = txtPath.Text,
                                                                          Cliente = ClienteHandler.FindById(IdCliente)
                                                                      });

                            ((FormCliente)Owner).CargarProyectos();

                            Close();
                        }
                        else
                        {
                            // The form stays open so the name can be changed and saved again.
                            DialogResult result = MessageBox.Show("El Proyecto, que desea agregar, ya existe.", "Advertencia", MessageBoxButtons.OK);
                        }
                    }
                }
            }
            else
            {
                DialogResult result = MessageBox.Show("Debe ingresar el nombre de proyecto y el path para guardar el proyecto.", "Advertencia", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Loads every project of client IdCliente and reports whether any has exactly the typed
        /// name; string equality here is ordinal and case-sensitive, so "Ventas" and "ventas" count
        /// as different names.
        /// </summary>
        private Boolean isProyecto()
        {
            Boolean existe = false;
            List<ViewFilter> filters = new List<ViewFilter>();
            filters.Add(new ViewCommonFilter("Cliente", IdCliente));

            List<ProyectoView> proyectos = ProyectoHandler.FindBy(filters);

            foreach (ProyectoView proyecto in proyectos)
            {
                if (proyecto.Nombre == txtProyecto.Text)
                    existe = true;
            }

            return existe;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == fbdSaveClasse.ShowDialog())
                txtPath.Text = fbdSaveClasse.SelectedPath;
        }

        private void FormAgregarProyecto_Load(object sender, EventArgs e)
        {
            if (Proyecto != null)
            {
                txtProyecto.Text = Proyecto.Nombre;
                txtPath.Text = Proyecto.Path;
                // Edit mode takes the client from the project itself, replacing any IdCliente set
                // by the caller; this needs Proyecto.Cliente to be set.
                IdCliente = Proyecto.Cliente.Id;
            }
        }

        /// <summary>
        /// Cierra el formulario y no guarda nada
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
