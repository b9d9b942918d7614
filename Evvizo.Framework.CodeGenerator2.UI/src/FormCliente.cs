using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;
using Evvizo.Framework.EntityDefinitions.Handlers;
using Evvizo.Framework.EntityDefinitions.Views;

namespace Evvizo.Framework.CodeGenerator2.UI
{
    /// <summary>
    /// Clientes y sus proyectos: búsqueda por nombre y fecha, alta, edición y baja de proyectos,
    /// alta y baja de clientes, y las clases de un proyecto.
    /// </summary>
    public partial class FormCliente : Form
    {
        private List<ClienteView> _clientes;

        public FormCliente()
        {
            InitializeComponent();
        }

        private ClienteView ClienteSeleccionado
        {
            get { return cbCliente.SelectedIndex < 0 ? null : _clientes[cbCliente.SelectedIndex]; }
        }

        private int IdProyectoSeleccionado
        {
            get { return (int)dgvProyectos[ColIdProyecto.Index, dgvProyectos.SelectedRows[0].Index].Value; }
        }

        /// <summary>
        /// Carga los clientes por nombre y selecciona el indicado (el primero si es null).
        /// </summary>
        public void CargarClientes(object id)
        {
            _clientes = ClienteHandler.FindAll(new ViewFieldOrder("Nombre"));
            cbCliente.DisplayMember = "Nombre";
            cbCliente.ValueMember = "Id";
            cbCliente.DataSource = _clientes;
            if (id != null)
                cbCliente.SelectedValue = id;
            CargarProyectos();
        }

        /// <summary>
        /// Carga los proyectos del cliente seleccionado, ordenados por nombre.
        /// </summary>
        public void CargarProyectos()
        {
            if (ClienteSeleccionado == null)
            {
                dgvProyectos.Rows.Clear();
                return;
            }
            MostrarProyectos(new List<ViewFilter> { new ViewCommonFilter("Cliente", ClienteSeleccionado.Id) });
        }

        private void MostrarProyectos(List<ViewFilter> filtros)
        {
            dgvProyectos.Rows.Clear();
            List<ProyectoView> proyectos = ProyectoHandler.FindBy(filtros);
            proyectos.Sort(delegate(ProyectoView a, ProyectoView b) { return string.Compare(a.Nombre, b.Nombre); });
            foreach (ProyectoView proyecto in proyectos)
                dgvProyectos.Rows.Add(proyecto.Id, proyecto.Nombre, proyecto.Path, proyecto.FechaCreacion);
        }

        private void Buscar()
        {
            if (ClienteSeleccionado == null)
            {
                MessageBox.Show(this, "No hay clientes cargados para poder realizar la búsqueda.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            List<ViewFilter> filtros = new List<ViewFilter>();
            filtros.Add(new ViewCommonFilter("Cliente", ClienteSeleccionado.Id));
            filtros.Add(new ViewCommonFilter("Nombre", txtProyecto.Text));
            // The picked day, whatever its time of day.
            if (dtpFecha.Checked)
                filtros.Add(new ViewRangeFilter { PropertyName = "FechaCreacion", RangeStart = dtpFecha.Value.Date, RangeFinish = dtpFecha.Value.Date.AddDays(1) });
            MostrarProyectos(filtros);
        }

        /// <summary>
        /// Abre las clases del proyecto seleccionado.
        /// </summary>
        private void AbrirClases()
        {
            if (dgvProyectos.SelectedRows.Count == 0)
                return;
            ProyectoView proyecto = ProyectoHandler.FindById(IdProyectoSeleccionado);
            new FormClases
            {
                MdiParent = ParentForm, Cliente = ClienteSeleccionado.Nombre, Proyecto = proyecto, IdProyecto = proyecto.Id,
                Text = "Cliente: " + ClienteSeleccionado.Nombre + " - Proyecto: " + proyecto.Nombre
            }.Show();
        }

        private void NuevoProyecto()
        {
            if (ClienteSeleccionado == null)
            {
                MessageBox.Show(this, "Debe crear al menos un cliente para poder crear un nuevo proyecto.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            new FormAgregarProyecto { IdCliente = ClienteSeleccionado.Id, Text = "Nuevo Proyecto", Owner = this }.ShowDialog();
        }

        private void EditarProyecto()
        {
            if (dgvProyectos.SelectedRows.Count == 0)
                return;
            ProyectoView proyecto = ProyectoHandler.FindById(IdProyectoSeleccionado);
            new FormAgregarProyecto { Proyecto = proyecto, Text = "Edición Proyecto: " + proyecto.Nombre, Owner = this }.ShowDialog();
        }

        /// <summary>
        /// Borra los atributos y las clases del proyecto, y luego el proyecto.
        /// </summary>
        private static void BorrarProyecto(ProyectoView proyecto)
        {
            foreach (ClaseView clase in proyecto.Clases)
            {
                foreach (AtributoView atributo in clase.Atributos)
                    AbstractHandler.Delete(atributo);
                AbstractHandler.Delete(clase);
            }
            AbstractHandler.Delete(proyecto);
        }

        private void EliminarProyecto()
        {
            if (dgvProyectos.SelectedRows.Count == 0)
                return;
            if (MessageBox.Show(this, "Si usted elimina este proyecto, se eliminaran sus clases y atributos correspondientes. ¿Desea continuar con la operación?",
                "Atención", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            BorrarProyecto(ProyectoHandler.FindById(IdProyectoSeleccionado));
            CargarProyectos();
        }

        private void AgregarCliente()
        {
            if (txtCliente.Text == "")
            {
                MessageBox.Show(this, "Debe ingresar el nombre del cliente para guardarlo.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCliente.Focus();
                return;
            }
            // The procedure matches part of the name, so the names are compared exactly here.
            foreach (ClienteView existente in ClienteHandler.FindBy(new List<ViewFilter> { new ViewCommonFilter("Nombre", txtCliente.Text) }))
                if (existente.Nombre == txtCliente.Text)
                {
                    MessageBox.Show(this, "El Cliente, que desea agregar, ya existe.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            ClienteView cliente = new ClienteView { Nombre = txtCliente.Text, FechaCreacion = DateTime.Now };
            AbstractHandler.Persist(cliente);
            txtCliente.Text = "";
            CargarClientes(cliente.Id);
        }

        private void EliminarCliente()
        {
            if (ClienteSeleccionado == null)
                return;
            if (MessageBox.Show(this, "Si usted elimina este cliente, se eliminaran sus proyectos, clases y atributos correspondientes. ¿Desea continuar con la operación?",
                "Atención", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            ClienteView cliente = ClienteHandler.FindById(ClienteSeleccionado.Id);
            foreach (ProyectoView proyecto in cliente.Proyectos)
                BorrarProyecto(proyecto);
            AbstractHandler.Delete(cliente);
            CargarClientes(null);
        }

        private void FormCliente_Load(object sender, EventArgs e)
        {
            CargarClientes(null);
        }

        private void cbCliente_SelectionChangeCommitted(object sender, EventArgs e)
        {
            CargarProyectos();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Buscar();
        }

        private void btnLimpiar_Click(object sender, EventArgs e)
        {
            txtProyecto.Text = "";
            dtpFecha.Checked = false;
            CargarProyectos();
        }

        private void btnNuevoProyecto_Click(object sender, EventArgs e)
        {
            NuevoProyecto();
        }

        private void btnEditarProyecto_Click(object sender, EventArgs e)
        {
            EditarProyecto();
        }

        private void btnEliminarProyecto_Click(object sender, EventArgs e)
        {
            EliminarProyecto();
        }

        private void btnClases_Click(object sender, EventArgs e)
        {
            AbrirClases();
        }

        private void dgvProyectos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                AbrirClases();
        }

        private void btnAgregarCliente_Click(object sender, EventArgs e)
        {
            AgregarCliente();
        }

        private void btnEliminarCliente_Click(object sender, EventArgs e)
        {
            EliminarCliente();
        }
    }
}
