using System;
using System.Windows.Forms;
using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Summit.Common;
using Evvizo.Summit.Common.Controles.Menu;
using Evvizo.Summit.Common.Preferencias;

namespace Evvizo.Summit.ClientSide
{
    /// <summary>
    /// Ventana principal (MDI): el ribbon abre el generador .NET, el de SQL y las preferencias.
    /// </summary>
    public partial class FormPrincipal : Form
    {
        public FormPrincipal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The click handlers are subscribed here. Calling this a second time would subscribe them
        /// again, and each click would run twice.
        /// </summary>
        private void CargarMenu()
        {
            rmeMenu.CargarMenu(Icon);
            rmeMenu.AgregarItemOrb(MenuEnums.BotonesOrb.AcercaDe, null, RibbonButtonStyle.Normal);
            rmeMenu.AgregarItemOrb(MenuEnums.BotonesOrb.Salir, null, RibbonButtonStyle.Normal);
            rmeMenu.BotonClickOrb += rmeMenu_BotonClickOrb;

            RibbonTab tabGenerador = rmeMenu.AgregarTab(MenuEnums.Tabs.Generador);
            RibbonPanel panelGenerador = rmeMenu.AgregarPanel(tabGenerador, MenuEnums.Paneles.Generador);
            rmeMenu.AgregarBotonPanelGrande(panelGenerador, null, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Código_NET);
            rmeMenu.AgregarBotonPanelGrande(panelGenerador, null, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Código_SQL);

            RibbonTab tabConfiguracion = rmeMenu.AgregarTab(MenuEnums.Tabs.Configuracion);
            RibbonPanel panelPreferencias = rmeMenu.AgregarPanel(tabConfiguracion, MenuEnums.Paneles.Preferencias);
            rmeMenu.AgregarBotonPanelGrande(panelPreferencias, null, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Configurar);
            rmeMenu.BotonClickTab += rmeMenu_BotonClickTab;
        }

        private void Abrir(Form hijo)
        {
            // MdiParent is set before Show so the child opens inside the main window.
            hijo.MdiParent = this;
            hijo.Show();
        }

        /// <summary>
        /// Acceso rápido: abre las clases del proyecto preferido, como FormCliente.SeleccionarFila.
        /// </summary>
        private void AbrirProyectoPreferido()
        {
            // When preferences are off, startup opens only the menu.
            if (!Config.Preferencias)
                return;
            ProyectoView proyecto = Config.Proyecto;
            if (proyecto == null)
                return;
            // The preferred project must have a Cliente. The form's caption and client field are
            // built from its name.
            Abrir(new FormClases
            {
                Cliente = proyecto.Cliente.Nombre, Proyecto = proyecto, IdProyecto = proyecto.Id,
                Text = "Cliente: " + proyecto.Cliente.Nombre + " - Proyecto: " + proyecto.Nombre
            });
        }

        private void FormPrincipal_Load(object sender, EventArgs e)
        {
            // The menu is built before the preferred project opens, so its window appears under an
            // already loaded ribbon.
            CargarMenu();
            AbrirProyectoPreferido();
        }

        private void rmeMenu_BotonClickOrb(MenuEnums.BotonesOrb boton)
        {
            // Orb buttons other than these two are ignored.
            switch (boton)
            {
                case MenuEnums.BotonesOrb.AcercaDe:
                    MessageBox.Show(this, "Evvizo Summit - Generador de código", "Acerca de Evvizo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case MenuEnums.BotonesOrb.Salir:
                    Close();
                    break;
            }
        }

        private void rmeMenu_BotonClickTab(MenuEnums.BotonesForm boton, MenuEnums.Paneles panel, MenuEnums.Tabs tab)
        {
            // Only the button is used, so panel and tab play no part. Each click opens a new form,
            // so repeated clicks open several windows.
            switch (boton)
            {
                case MenuEnums.BotonesForm.Código_NET:
                    Abrir(new FormCliente());
                    break;
                case MenuEnums.BotonesForm.Código_SQL:
                    Abrir(new frmSQL());
                    break;
                case MenuEnums.BotonesForm.Configurar:
                    Abrir(new frmPreferencias());
                    break;
            }
        }
    }
}
