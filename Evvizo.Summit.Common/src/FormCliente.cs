/*
 * A Windows Forms screen that lists clients in a combo box and the projects of the selected client
 * in a grid, and lets the user search, open, edit and delete projects and create or delete clients
 * from a ribbon menu. On load it builds the menu, then CargarClientes binds the client list and
 * calls cbCliente_SelectedIndexChanged, which fills the grid through CargarProyectos. Clientes is
 * the combo's data source, so the combo's SelectedIndex is used directly as an index into it.
 * Ribbon clicks arrive through one handler that dispatches by tab, panel and button. Deletions
 * remove attributes, then classes, then projects, then the client, and afterwards reload the
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Summit.BusinessLogic.Handlers;
using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Summit.Common.Controles.Menu;
using Evvizo.Framework.BusinessLogic.Views.Order;

namespace Evvizo.Summit.Common
{
    public partial class FormCliente : Form
    {
        /// <summary>
        /// Bound as the combo's DataSource, so position n here is item n in cbCliente.
        /// </summary>
        private List<ClienteView> _clientes;
        /// <summary>
        /// Last project list loaded; grid rows are written in its order.
        /// </summary>
        private List<ProyectoView> _proyectos;

        #region Propiedades

        private List<ClienteView> Clientes
        {
            get { return _clientes; }
            set { _clientes = value; }
        }

        private List<ProyectoView> Proyectos
        {
            get { return _proyectos; }
            set { _proyectos = value; }
        }

        #endregion

        #region Constructores

        public FormCliente()
        {
            InitializeComponent();
        }

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Borrar appears in two panels (Proceso and Cliente) and Nuevo in two (Cliente and
        /// Proyecto), so the click handler needs the tab and panel as well as the button to tell
        /// them apart.
        /// </summary>
        private void CargarMenu()
        {
            RibbonTab coListadoTab = rmeMenu.AgregarTab(MenuEnums.Tabs.Listar);
            RibbonPanel coListadoPanel = rmeMenu.AgregarPanel(coListadoTab, MenuEnums.Paneles.Listar);
            rmeMenu.AgregarBotonPanelGrande(coListadoPanel, Properties.Resources.iBuscar_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Buscar);
            rmeMenu.AgregarBotonPanelGrande(coListadoPanel, Properties.Resources.iLimpiar_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Limpiar);

            RibbonPanel coListadoSeleccionPanel = rmeMenu.AgregarPanel(coListadoTab, MenuEnums.Paneles.Proceso);
            rmeMenu.AgregarBotonPanelGrande(coListadoSeleccionPanel, Properties.Resources.iVer_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Seleccionar);
            rmeMenu.AgregarBotonPanelGrande(coListadoSeleccionPanel, Properties.Resources.iEdit_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Editar);
            rmeMenu.AgregarBotonPanelGrande(coListadoSeleccionPanel, Properties.Resources.iBorrar_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Borrar);

            RibbonTab coGestionTab = rmeMenu.AgregarTab(MenuEnums.Tabs.Gestion);
            RibbonPanel coGestionClienteProcesosPanel = rmeMenu.AgregarPanel(coGestionTab, MenuEnums.Paneles.Cliente);
            rmeMenu.AgregarBotonPanelGrande(coGestionClienteProcesosPanel, Properties.Resources.iNuevo_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Nuevo);
            rmeMenu.AgregarBotonPanelGrande(coGestionClienteProcesosPanel, Properties.Resources.iBorrar_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Borrar);
            RibbonPanel coGestionProyectoProcesosPanel = rmeMenu.AgregarPanel(coGestionTab, MenuEnums.Paneles.Proyecto);
            rmeMenu.AgregarBotonPanelGrande(coGestionProyectoProcesosPanel, Properties.Resources.iNuevo_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Nuevo);
            rmeMenu.BotonClickTab += new RibbonMenuExt.BotonClickHandler(rmeMenu_BotonClickTab);
            
            rmeMenu.OrbVisible = false;
        }

        /// <summary>
        /// Método utilizado para comparar 2 ProyectoView
        /// </summary>
        private int OrderProject(ProyectoView a, ProyectoView b)
        {
            // Used with List.Sort for ascending order by name: a negative result puts a before b.
            return a.Nombre.CompareTo(b.Nombre);
        }

        /// <summary>
        /// Método para buscar proyectos en base a filtros
        /// </summary>
        private void Buscar()
        {
            // An empty combo has SelectedIndex -1, which would make the Clientes lookup below
            // fail, so the search stops here.
            if (cbCliente.Items.Count == 0)
            {
                MessageBox.Show(this, "No hay clientes cargados para poder realizar la búsqueda.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            dgvProyectos.Rows.Clear();
            List<ViewFilter> filters = new List<ViewFilter>();
            // The client filter uses the Id from Clientes at the combo's index, which matches
            // because the combo is bound to that list.
            filters.Add(new ViewCommonFilter("Cliente", Clientes[cbCliente.SelectedIndex].Id));
            filters.Add(new ViewCommonFilter("Nombre", txtProyecto.Text));

            // Checked is only true when the picker's check box is ticked, so the date filter is
            // optional.
            if (dtpFecha.Checked)
            {
                ViewRangeFilter cvRangeFilter = new ViewRangeFilter();
                cvRangeFilter.PropertyName = "FechaCreacion";
                cvRangeFilter.RangeStart = dtpFecha.Value.Date;
                // The range starts at midnight of the picked day and ends one day later. For
                // example, a pick of 10 March gives 10 March to 11 March, so one day's projects
                // are matched.
                cvRangeFilter.RangeFinish = dtpFecha.Value.Date.AddDays(1);
                filters.Add(cvRangeFilter);
            }

            // Unlike CargarProyectos, this result is not sorted, so rows appear in the order
            // FindBy returns them.
            Proyectos = ProyectoHandler.FindBy(filters);

            // The grid was cleared above, so the nth Rows.Add creates row n and this counter
            // addresses the row just added.
            int row = 0;

            foreach (ProyectoView po in Proyectos)
            {
                dgvProyectos.Rows.Add();
                dgvProyectos[ColIdProyecto.Index, row].Value = po.Id;
                dgvProyectos[ColProyecto.Index, row].Value = po.Nombre;
                dgvProyectos[ColFechaCreacion.Index, row].Value = po.FechaCreacion;
                dgvProyectos[ColPath.Index, row].Value = po.Path;
                row++;
            }
        }

        /// <summary>
        /// Método para seleccionar (abrir) el proyecto seleccionado
        /// </summary>
        private void SeleccionarFila()
        {
            // Past this guard the code reads SelectedRows[0], so a row must be selected.
            if (dgvProyectos.Rows.Count == 0) return;

            FormClases form = new FormClases();
            // ParentForm is the form that contains this one, so the project window opens as a
            // child of the same MDI parent.
            form.MdiParent = this.ParentForm;
            form.Cliente = ((ClienteView)cbCliente.SelectedItem).Nombre;
            // The cast unboxes the Id stored by Buscar or CargarProyectos, so it only works while
            // that Id is a long. The project is fetched again by id rather than taken from
            // Proyectos.
            form.Proyecto = ProyectoHandler.FindById((long)dgvProyectos[ColIdProyecto.Index, dgvProyectos.SelectedRows[0].Index].Value);
            form.IdProyecto = (long)dgvProyectos[ColIdProyecto.Index, dgvProyectos.SelectedRows[0].Index].Value;
            form.Text = "Cliente: " + ((ClienteView)cbCliente.SelectedItem).Nombre + " - Proyecto: " + (string)dgvProyectos[ColProyecto.Index, dgvProyectos.SelectedRows[0].Index].Value;
            form.Show();
        }

        /// <summary>
        /// Método para eliminar el proyecto seleccionado
        /// </summary>
        private void EliminarFila()
        {
            if (dgvProyectos.Rows.Count == 0)
                return;

            // The dialog offers OK and Cancel, and only OK deletes.
            DialogResult eRes = MessageBox.Show(this, "Si usted elimina este proyecto, se eliminaran sus clases y atributos correspondientes. ¿Desea continuar con la operación?",
                "Atención", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (eRes == DialogResult.OK)
            {
                // Reloaded by id to reach its Clases and each class's Atributos for the cascade
                // below.
                ProyectoView poProyecto = ProyectoHandler.FindById((long)dgvProyectos[ColIdProyecto.Index, dgvProyectos.SelectedRows[0].Index].Value);

                // Children go first: each class's attributes, then the class, and the project
                // last.
                foreach (ClaseView clase in poProyecto.Clases)
                {
                    foreach (AtributoView atributo in clase.Atributos)
                        Evvizo.Framework.BusinessLogic.AbstractHandler.Delete(atributo);

                    Evvizo.Framework.BusinessLogic.AbstractHandler.Delete(clase);
                }

                Evvizo.Framework.BusinessLogic.AbstractHandler.Delete(poProyecto);
                // Reloads every project of the selected client, sorted, so any filters from the
                // last Buscar are dropped.
                CargarProyectos();
            }
        }

        /// <summary>
        /// Método para editar el Proyecto
        /// </summary>
        private void EditarFila()
        {
            if (dgvProyectos.Rows.Count == 0) return;

            FormAgregarProyecto form = new FormAgregarProyecto();
            form.Proyecto = ProyectoHandler.FindById((long)dgvProyectos[ColIdProyecto.Index, dgvProyectos.SelectedRows[0].Index].Value);
            form.Text = "Edición Proyecto: " + (string)dgvProyectos[ColProyecto.Index, dgvProyectos.SelectedRows[0].Index].Value;
            form.Owner = this;
            // ShowDialog blocks until the dialog closes; the grid is then reloaded whatever the
            // dialog's result.
            form.ShowDialog();
            CargarProyectos();
        }

        /// <summary>
        /// Método que administra la creación del nuevo cliente
        /// </summary>
        private void NuevoCliente()
        {
            FormAgregarCliente form = new FormAgregarCliente();
            form.Text = "Nuevo Cliente";
            form.Owner = this;
            // The client list is not reloaded here; CargarClientes is public and takes the id of
            // the client to select.
            form.ShowDialog();
        }

        /// <summary>
        /// Método que administra la creación del nuevo proyecto
        /// </summary>
        private void NuevoProyecto()
        {
            // Without clients SelectedIndex is -1 and the Clientes lookup below would fail.
            if (cbCliente.Items.Count == 0)
            {
                MessageBox.Show(this, "Debe crear al menos un cliente para poder crear un nuevo proyecto.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            FormAgregarProyecto form = new FormAgregarProyecto();
            // The new project is tied to the client currently selected in the combo.
            form.IdCliente = Clientes[cbCliente.SelectedIndex].Id;
            form.Text = "Nuevo Proyecto";
            form.Owner = this;
            form.ShowDialog();
            CargarProyectos();
        }

        private void BorrarCliente()
        {
            if (cbCliente.SelectedIndex < 0)
                return;

            // This dialog uses Yes and No, and only Yes deletes.
            DialogResult eRes = MessageBox.Show(this, "Si usted elimina este cliente, se eliminaran sus proyectos, clases y atributos correspondientes. ¿Desea continuar con la operación?",
                "Atención", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (eRes == DialogResult.Yes)
            {
                // Reloaded by id to reach the client's Proyectos, their Clases and Atributos for
                // the cascade below.
                ClienteView poCliente = ClienteHandler.FindById(Clientes[cbCliente.SelectedIndex].Id);

                foreach (ProyectoView proyecto in poCliente.Proyectos)
                {
                    foreach (ClaseView clase in proyecto.Clases)
                    {
                        foreach (AtributoView atributo in clase.Atributos)
                            Evvizo.Framework.BusinessLogic.AbstractHandler.Delete(atributo);

                        Evvizo.Framework.BusinessLogic.AbstractHandler.Delete(clase);
                    }

                    Evvizo.Framework.BusinessLogic.AbstractHandler.Delete(proyecto);
                }

                Evvizo.Framework.BusinessLogic.AbstractHandler.Delete(poCliente);
                // Passing null selects no particular client, so the combo falls back to whatever
                // selection the fresh binding gives.
                CargarClientes(null);
            }
        }

        /// <summary>
        /// Same action whether it comes from the button or the ribbon.
        /// </summary>
        private void Limpiar()
        {
            // Unticking the picker removes the date filter from the next Buscar.
            dtpFecha.Checked = false;
            txtProyecto.Text = "";
            // Rebinding the clients also refreshes the grid with all projects of the selected
            // client.
            CargarClientes(null);
        }

        #endregion

        #region Metodos Publicos

        /// <summary>
        /// Método que carga los clientes e identifica el activo.
        /// </summary>
        /// <param name="id">indica el cliente activo, si la propiedad es NULL, no se identifica ninguno.</param>
        public void CargarClientes(Object id)
        {
            // Clients come back sorted by Nombre, so the combo lists them alphabetically.
            ViewFieldOrder cOrder = new ViewFieldOrder("Nombre");

            Clientes = ClienteHandler.FindAll(cOrder);
            // DisplayMember and ValueMember are set before DataSource so the binding uses them
            // from the start; ValueMember makes SelectedValue compare against Id.
            cbCliente.DisplayMember = "Nombre";
            cbCliente.ValueMember = "Id";
            cbCliente.DataSource = Clientes;

            // id must match a client Id for the selection to change.
            if (id != null) cbCliente.SelectedValue = id;

            // Called explicitly so the grid follows the new list whether or not the binding raised
            // the event itself.
            cbCliente_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Método que carga los proyectos correspondientes al cliente seleccionado
        /// </summary>
        public void CargarProyectos()
        {
            dgvProyectos.Rows.Clear();

            List<ViewFilter> loFilter = new List<ViewFilter>();
            // Needs a selected client: SelectedIndex must be 0 or more. The selection-change
            // handler checks this before calling.
            loFilter.Add(new ViewCommonFilter("Cliente", Clientes[cbCliente.SelectedIndex].Id));

            Proyectos = ProyectoHandler.FindBy(loFilter);
            // Sorts by name, so for example "Beta" and "Alfa" are shown as "Alfa", "Beta".
            Proyectos.Sort(OrderProject);

            int row = 0;

            foreach (ProyectoView po in Proyectos)
            {
                dgvProyectos.Rows.Add();
                dgvProyectos[ColIdProyecto.Index, row].Value = po.Id;
                dgvProyectos[ColProyecto.Index, row].Value = po.Nombre;
                dgvProyectos[ColFechaCreacion.Index, row].Value = po.FechaCreacion;
                dgvProyectos[ColPath.Index, row].Value = po.Path;
                row++;
            }
        }

        #endregion

        #region Eventos

        private void FormCliente_Load(object sender, EventArgs e)
        {
            this.Text = "Generador de Código";
            // The menu is built before the clients load. Loading the clients fills the project
            // grid.
            CargarMenu();
            CargarClientes(null);
        }

        private void btnLimpiar_Click(object sender, EventArgs e)
        {
            Limpiar();
        }

        /// <summary>
        /// CargarClientes calls this with null sender and args. Neither is used.
        /// </summary>
        private void cbCliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no client left, the projects of the one just deleted go from the grid too.
            dgvProyectos.Rows.Clear();
            if (cbCliente.SelectedIndex < 0) return;

            CargarProyectos();
        }

        private void dgvProyectos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so double-clicking a header opens nothing.
            if (e.RowIndex < 0)
                return;

            SeleccionarFila();
        }

        void rmeMenu_BotonClickTab(MenuEnums.BotonesForm boton, MenuEnums.Paneles panel, MenuEnums.Tabs tab)
        {
            // Under Gestion the panel decides the action, because Nuevo exists in both the Cliente
            // and Proyecto panels. Combinations not listed do nothing.
            if (tab == MenuEnums.Tabs.Gestion)
            {
                switch (panel)
                {
                    case MenuEnums.Paneles.Cliente:
                        switch (boton)
                        {
                            case MenuEnums.BotonesForm.Nuevo:
                                NuevoCliente();
                                break;
                            case MenuEnums.BotonesForm.Borrar:
                                BorrarCliente();
                                break;
                        }

                        break;
                    case MenuEnums.Paneles.Proyecto:
                        switch (boton)
                        {
                            case MenuEnums.BotonesForm.Nuevo:
                                NuevoProyecto();
                                break;
                        }
                        break;
                }
            } 
             
            // Under Listar each button appears once, so the button alone picks the action. Borrar
            // here deletes the selected project, not a client.
            if (tab == MenuEnums.Tabs.Listar)
            {
                switch (boton)
                {
                    case MenuEnums.BotonesForm.Buscar:
                        Buscar();
                        break;
                    case MenuEnums.BotonesForm.Limpiar:
                        Limpiar();
                        break;
                    case MenuEnums.BotonesForm.Seleccionar:
                        SeleccionarFila();
                        break;
                    case MenuEnums.BotonesForm.Editar:
                        EditarFila();
                        break;
                    case MenuEnums.BotonesForm.Borrar:
                        EliminarFila();
                        break;

                }
            }

        }

        #endregion
    }
}
