/*
 * Edits the quick-access preferences: a check box that turns the feature on, plus a client and a
 * project, all stored on Config. On load it builds a ribbon with Save and Cancel buttons, binds
 * the client list and restores the saved values. Choosing a client rebinds the project list to
 * that client's projects, and the check box enables or disables both lists. Save always writes the
 * check box to Config. Only when it is checked does Save look up the chosen project and store that
 * project with its client, and then it closes the form.
 */
#region using
using System;
using System.Windows.Forms;
using Evvizo.Summit.BusinessLogic.Handlers;
using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Summit.Common.Controles.Menu;
using Evvizo.Summit.Common.Properties;
using Evvizo.Framework.BusinessLogic;
#endregion

namespace Evvizo.Summit.Common.Preferencias
{
    public partial class frmPreferencias : Form
    {
        public frmPreferencias()
        {
            InitializeComponent();
        }

        #region Cargadores

        private void CargarMenu()
        {
            RibbonTab tabInicio = rmeMenu.AgregarTab(MenuEnums.Tabs.Tab_Inicio);

            RibbonPanel pnlAcciones = rmeMenu.AgregarPanel(tabInicio, MenuEnums.Paneles.Acciones);

            rmeMenu.AgregarBotonPanelGrande(pnlAcciones, Resources.iGuardar_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Guardar);
            rmeMenu.AgregarBotonPanelGrande(pnlAcciones, Resources.iCancel_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Cancelar);

            // The ribbon reports every button press through this one event, and
            // rmeMenu_BotonClickTab routes each press by tab, panel and button.
            rmeMenu.BotonClickTab += rmeMenu_BotonClickTab;

            rmeMenu.OrbVisible = false;
            rmeMenu.QuickAccessVisible = false;
           
        }

        #endregion

        #region Utilerias

        private void Cerrar()
        {
            Close();
        }

        private void Guardar()
        {
            try
            {
                // Preferencias is written even when the box is unchecked, and in that case Cliente
                // and Proyecto keep their earlier values.
                Config.Preferencias = chkPreferencia.Checked;

                if (chkPreferencia.Checked)
                {
                    // The client is taken from the project rather than from cbCliente. If no
                    // project is selected, the cast of a null value to long throws, the catch
                    // swallows the error, and the form still closes with only Preferencias saved.
                    ProyectoView pro = ProyectoHandler.FindById((long)cbProyecto.SelectedValue);
                    Config.Cliente = pro.Cliente;
                    Config.Proyecto = pro;
                }
            }
            catch { }
            
            Cerrar();
        }

        private void CargarClientes()
        {
            cbCliente.DisplayMember = "Nombre";
            cbCliente.ValueMember = "Id";
            // Items show Nombre and are selected by Id, which is how Load restores the saved
            // client through SelectedValue.
            cbCliente.DataSource = ClienteHandler.FindAll();
        }

        #endregion

        #region Eventos

        private void frmPreferencias_Load(object sender, EventArgs e)
        {
            CargarMenu();

            CargarClientes();

            try
            {
                // The client must be set before the project, because selecting a client replaces
                // cbProyecto's data source and would discard an earlier project choice. A missing
                // saved client or project throws here, which skips the remaining steps.
                chkPreferencia.Checked = Config.Preferencias;
                cbCliente.SelectedValue = Config.Cliente.Id;
                cbProyecto.SelectedValue = Config.Proyecto.Id;
            }
            catch { }

            // This call is needed because setting Checked raises CheckedChanged only when the
            // value changes. With a saved false value, the lists would otherwise stay enabled.
            chkPreferencia_CheckedChanged_1(null, null);
        }

        private void rmeMenu_BotonClickTab(MenuEnums.BotonesForm boton, MenuEnums.Paneles panel, MenuEnums.Tabs tab)
        {
            // Only Save and Cancel under Tab_Inicio and Acciones do anything; every other
            // combination is ignored.
            switch (tab)
            {
                case MenuEnums.Tabs.Tab_Inicio:
                    switch (panel)
                    {
                        case MenuEnums.Paneles.Acciones:
                            switch (boton)
                            {
                                case MenuEnums.BotonesForm.Guardar:
                                    Guardar();
                                    break;
                                case MenuEnums.BotonesForm.Cancelar:
                                    Cerrar();
                                    break;
                            }
                            break;
                    }
                    break;
            }
        }

        #endregion

        private void cbCliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The client is fetched again by Id so that its Proyectos collection can serve as the
            // project list.
            ClienteView cliente = ClienteHandler.FindById((long)cbCliente.SelectedValue);
            cbProyecto.DisplayMember = "Nombre";
            cbProyecto.ValueMember = "Id";
            cbProyecto.DataSource = cliente.Proyectos;
        }

        private void chkPreferencia_CheckedChanged_1(object sender, EventArgs e)
        {
            // Both lists follow the check box, and Guardar reads them only when it is checked.
            cbCliente.Enabled = chkPreferencia.Checked;
            cbProyecto.Enabled = chkPreferencia.Checked;
        }
    }
}
