/*
 * Collects a project name and a folder for a client, and either creates a new project record or
 * edits the one assigned to Proyecto before the form is shown. On load, a preset Proyecto fills
 * both text boxes and supplies the client id, and then the ribbon menu is built. The menu's
 * Guardar and Cancelar buttons reach this class through rmeMenu_BotonClickTab. Guardar needs both
 * fields filled and an existing folder, and it checks for a duplicate name only when inserting. It
 * then persists through AbstractHandler, casts Owner to FormCliente to reload its project list,
 * and closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Evvizo.Summit.BusinessLogic.Handlers;
using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Summit.Common.Controles.Menu;
using Evvizo.Summit.Common.Properties;
using Exception=System.Exception;

namespace Evvizo.Summit.Common
{
    public partial class FormAgregarProyecto : Form
    {
        #region Propiedades

        /// <summary>
        /// Client used for the duplicate-name lookup and attached to a new project; in edit mode
        /// the Load handler replaces it with the edited project's client id.
        /// </summary>
        private long _idCliente;
        /// <summary>
        /// Null means insert mode; otherwise this is the project being edited, and Guardar changes
        /// this same object before persisting it.
        /// </summary>
        private ProyectoView _proyecto;
        /// <summary>
        /// Obtiene o establece la propiedad idCliente
        /// </summary>
        public long IdCliente
        {
            get { return _idCliente; }
            set { _idCliente = value; }
        }

        /// <summary>
        /// Obtiene o establece el proyecto en cuestion
        /// </summary>
        public ProyectoView Proyecto
        {
            get { return _proyecto; }
            set { _proyecto = value; }
        }

        #endregion

        #region Constructor

        public FormAgregarProyecto()
        {
            InitializeComponent();
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Se construye el menu correspondiente al formulario.
        /// </summary>
        private void CargarMenu()
        {
            // Se construye el Tab
            RibbonTab tabInicio = rmeMenu.AgregarTab(MenuEnums.Tabs.Inicio);
            RibbonPanel panelProyectos = rmeMenu.AgregarPanel(tabInicio,
                                                              MenuEnums.Paneles.Proyecto);

            // The enum values passed for these two buttons, and for their tab and panel, are what
            // rmeMenu_BotonClickTab receives when a button is clicked.
            RibbonButton rbGuardar = rmeMenu.AgregarBotonPanelGrande(panelProyectos,Resources.iGuardar_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Guardar);
            RibbonButton rbCancelar = rmeMenu.AgregarBotonPanelGrande(panelProyectos,Resources.iCancel_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Cancelar);

            rmeMenu.BotonClickTab += rmeMenu_BotonClickTab;
            rmeMenu.OrbVisible = false;
            rmeMenu.CargarMenu(Resources.logomini);
        }

        /// <summary>
        /// Realiza la validacion de si ya existe ese proyecto para ese cliente
        /// </summary>
        /// <returns></returns>
        private bool isProyecto()
        {
            bool existe = false;

            var filtros = new System.Collections.Generic.List<ViewFilter>();
            filtros.Add(new ViewCommonFilter("Cliente", IdCliente));
            // Loads every project of the client and compares names with string ==, which is
            // ordinal and case-sensitive, so "Ventas" and "ventas" count as different projects.
            // The loop keeps going after a match, but the result is the same.
            System.Collections.Generic.List<ProyectoView> listado = ProyectoHandler.FindBy(filtros);
            foreach (ProyectoView proyecto in listado)
                if (proyecto.Nombre == txtProyecto.Text)
                    existe = true;

            return existe;
        }

        /// <summary>
        /// Realiza la tarea de guardar la clase
        /// </summary>
        private void Guardar()
        {
            // Only empty strings are rejected here; a name made only of spaces passes this check.
            if (txtProyecto.Text != "" && txtPath.Text != "")
            {
                // The folder must already exist; nothing here creates it, so a typed path to a new
                // folder gets this warning.
                if (!Directory.Exists(txtPath.Text))
                {
                    MessageBox.Show(this, "La carpeta seleccionada no es válida.", "Atención",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    txtPath.Focus();
                }
                else
                {
                    // A non-null Proyecto means edit mode. The existing view is updated and
                    // persisted without the duplicate check; its creation date is kept.
                    if (Proyecto != null)
                    {
                        Proyecto.Nombre = txtProyecto.Text;
                        Proyecto.Path = txtPath.Text;
                        AbstractHandler.Persist(Proyecto);
                        ((FormCliente)Owner).CargarProyectos();
                        Close();
                    }
                    else
                        //------------------------------------------
                        // Insert
                        //------------------------------------------
                        if (!isProyecto())
                        {
                            // A new record takes the current local time as its creation date and
                            // the client entity loaded by IdCliente.
                            AbstractHandler.Persist(new ProyectoView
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
                            // The form stays open so the user can change the name and save again.
                            MessageBox.Show(this, "El Proyecto, que desea agregar, ya existe.", "Atención",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                        }
                }
            }
            else
            {
                MessageBox.Show(this, "Debe ingresar el nombre de proyecto y el path para guardar el proyecto.",
                                "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void FormAgregarProyecto_Load(object sender, EventArgs e)
        {
            // Filling the fields and IdCliente from Proyecto happens before the menu exists, so
            // Guardar cannot be clicked with an unset client in edit mode; Proyecto.Cliente must
            // be non-null here.
            if (Proyecto != null)
            {
                txtProyecto.Text = Proyecto.Nombre;
                txtPath.Text = Proyecto.Path;
                IdCliente = Proyecto.Cliente.Id;
            }
            CargarMenu();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Evento en que la manda a llamar
        /// al dar click a los botones de la 
        /// tab del excel
        /// </summary>
        /// <param name="boton"></param>
        /// <param name="Panel"></param>
        /// <param name="Tab"></param>
        private void rmeMenu_BotonClickTab(Controles.Menu.MenuEnums.BotonesForm boton,
                                           Controles.Menu.MenuEnums.Paneles Panel, Controles.Menu.MenuEnums.Tabs Tab)
        {
            // Only Inicio, then Proyecto, then Guardar or Cancelar does anything; every other
            // combination falls through with no effect.
            switch (Tab)
            {
                case Controles.Menu.MenuEnums.Tabs.Inicio:
                    switch (Panel)
                    {
                        case Controles.Menu.MenuEnums.Paneles.Proyecto:
                            switch (boton)
                            {
                                case MenuEnums.BotonesForm.Guardar:
                                    Guardar();
                                    break;
                                case MenuEnums.BotonesForm.Cancelar:
                                    Close();
                                    break;
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Evento que se ejecuta cuando se dando click al boton de busqueda 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            fbdSaveClasse.Description = "Seleccione la carpeta donde se guardarán los archivos del proyecto al momento de la generación.";
            // Only an OK result copies the chosen folder; cancelling the dialog leaves whatever
            // path was already typed.
            if (DialogResult.OK == fbdSaveClasse.ShowDialog())
                txtPath.Text = fbdSaveClasse.SelectedPath;
        }

        #endregion
    }
}
