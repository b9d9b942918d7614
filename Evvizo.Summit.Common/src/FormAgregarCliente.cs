using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Summit.BusinessLogic.Handlers;
using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Summit.Common.Controles.Menu;
using Evvizo.Summit.Common.Properties;

namespace Evvizo.Summit.Common
{
    /// <summary>
    /// Alta de un cliente; al guardar, el FormCliente dueño recarga sus clientes con el nuevo activo.
    /// </summary>
    public partial class FormAgregarCliente : Form
    {
        #region Constructor

        public FormAgregarCliente()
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
            RibbonTab tabInicio = rmeMenu.AgregarTab(MenuEnums.Tabs.Inicio);
            RibbonPanel panelCliente = rmeMenu.AgregarPanel(tabInicio, MenuEnums.Paneles.Cliente);

            rmeMenu.AgregarBotonPanelGrande(panelCliente, Resources.iGuardar_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Guardar);
            rmeMenu.AgregarBotonPanelGrande(panelCliente, Resources.iCancel_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Cancelar);

            rmeMenu.BotonClickTab += rmeMenu_BotonClickTab;
            rmeMenu.OrbVisible = false;
            rmeMenu.CargarMenu(Resources.logomini);
        }

        /// <summary>
        /// Realiza la validacion de si ya existe un cliente con ese nombre
        /// </summary>
        private bool isCliente()
        {
            bool existe = false;

            var filtros = new List<ViewFilter>();
            // The text is sent as typed, with no trimming, so "Ana" and "Ana " count as different
            // names.
            filtros.Add(new ViewCommonFilter("Nombre", txtCliente.Text));
            // The procedure matches part of the name, so the names are compared exactly here, as
            // FormAgregarProyecto.isProyecto does.
            foreach (ClienteView cliente in ClienteHandler.FindBy(filtros))
                if (cliente.Nombre == txtCliente.Text)
                    existe = true;

            return existe;
        }

        /// <summary>
        /// Realiza la tarea de guardar el cliente
        /// </summary>
        private void Guardar()
        {
            // Only the exact empty string is rejected. A name made only of spaces passes on to the
            // duplicate check and can be saved.
            if (txtCliente.Text == "")
            {
                MessageBox.Show(this, "Debe ingresar el nombre del cliente para guardarlo.", "Atención",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCliente.Focus();
            }
            else if (isCliente())
            {
                MessageBox.Show(this, "El Cliente, que desea agregar, ya existe.", "Atención",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The owner reloads using nuevo.Id as read after Persist, so it gets whatever id
                // Persist left on the view.
                ClienteView nuevo = new ClienteView { Nombre = txtCliente.Text, FechaCreacion = DateTime.Now };
                // The client is saved before the owner cast below. If Owner is not a FormCliente,
                // the row already exists and the form stays open when the cast throws.
                AbstractHandler.Persist(nuevo);
                ((FormCliente)Owner).CargarClientes(nuevo.Id);
                Close();
            }
        }

        #endregion

        #region Eventos

        private void FormAgregarCliente_Load(object sender, EventArgs e)
        {
            CargarMenu();
        }

        private void rmeMenu_BotonClickTab(MenuEnums.BotonesForm boton, MenuEnums.Paneles panel, MenuEnums.Tabs tab)
        {
            // Buttons from any other tab or panel are ignored.
            if (tab == MenuEnums.Tabs.Inicio && panel == MenuEnums.Paneles.Cliente)
            {
                switch (boton)
                {
                    case MenuEnums.BotonesForm.Guardar:
                        Guardar();
                        break;
                    case MenuEnums.BotonesForm.Cancelar:
                        // Cancelar closes without saving and without refreshing the owner.
                        Close();
                        break;
                }
            }
        }

        #endregion
    }
}
