using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.EntityDefinitions.Handlers;
using Evvizo.Framework.EntityDefinitions.Views;
using Evvizo.Summit.BusinessLogic.MetaData;
using FormExtraInfo = Evvizo.Summit.Common.FormExtraInfo;

namespace Evvizo.Framework.CodeGenerator2.UI
{
    /// <summary>
    /// Editor de una clase y sus atributos. Con EsNueva crea la clase en Proyecto; al guardar
    /// persiste la clase con su colección de atributos y refresca el FormClases abierto. Los
    /// detalles de relación de un atributo se editan en FormExtraInfo, el diálogo de Summit.
    /// </summary>
    public partial class FormEdicionClase : Form
    {
        /// <summary>
        /// The items offered in the type column. The default TipoBD set in btnNuevo_Click must be
        /// one of these strings, and so must every stored TipoBD the combo cell is expected to
        /// accept.
        /// </summary>
        private static readonly string[] TiposBD = {
            "System.Data.DbType.Int16", "System.Data.DbType.Int32", "System.Data.DbType.Int64", "System.Data.DbType.String",
            "System.Data.DbType.Boolean", "System.Data.DbType.Decimal", "System.Data.DbType.DateTime", "System.Data.DbType.Binary" };

        private ClaseView _clase;
        private ProyectoView _proyecto;
        private string _cliente;
        private bool _esNueva;

        public ClaseView Clase
        {
            get { return _clase; }
            set { _clase = value; }
        }

        public ProyectoView Proyecto
        {
            get { return _proyecto; }
            set { _proyecto = value; }
        }

        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        public bool EsNueva
        {
            get { return _esNueva; }
            set { _esNueva = value; }
        }

        public FormEdicionClase()
        {
            InitializeComponent();
            // The items are added in the constructor, so the column holds them before the Load
            // handler fills the rows.
            ColTipoBD.Items.AddRange(TiposBD);
        }

        private void CargarClase()
        {
            // A null Clase marks a new class, so Proyecto and Cliente must already be set. For
            // Cliente "Cli" and project "Ventas", the entity namespace becomes "Cli.Ventas.Data".
            if (Clase == null)
            {
                // A new class takes the namespaces of the solution the generator writes.
                string prefijo = Cliente + "." + Proyecto.Nombre;
                Clase = new ClaseView
                {
                    Proyecto = Proyecto, NamespaceEntidad = prefijo + ".Data", NamespaceView = prefijo + ".BusinessLogic.Views",
                    NamespaceHandler = prefijo + ".BusinessLogic.Handlers", CrearEntity = true, CrearView = true, CrearHandler = true
                };
            }

            txtNombre.Text = Clase.Nombre;
            txtTabla.Text = Clase.TablaPersistencia;
            txtNamespaceEntidad.Text = Clase.NamespaceEntidad;
            txtNamespaceView.Text = Clase.NamespaceView;
            txtNamespaceHandler.Text = Clase.NamespaceHandler;
            chkEsEntidadBasica.Checked = Clase.EsEntidadBasica;
            chkEsCacheable.Checked = Clase.EsCacheable;
            chkCrearEntity.Checked = Clase.CrearEntity;
            chkCrearView.Checked = Clase.CrearView;
            chkCrearHandler.Checked = Clase.CrearHandler;
            lblFechas.Text = "Última edición: " + Clase.FechaEdicion + "   Última generación: " + Clase.FechaGeneracion;

            // Sorting a copy leaves the order of Clase.Atributos untouched, and Guardar later
            // checks membership in that list.
            List<AtributoView> atributos = new List<AtributoView>(Clase.Atributos);
            atributos.Sort(delegate(AtributoView a, AtributoView b) { return a.PosicionAtributo.CompareTo(b.PosicionAtributo); });
            foreach (AtributoView atributo in atributos)
                AgregarFila(atributo);
        }

        private void AgregarFila(AtributoView atributo)
        {
            // The values must stay in the grid's column order, since Guardar reads the cells back
            // by column index.
            int row = dgAtributos.Rows.Add(atributo.PosicionAtributo, atributo.Nombre, atributo.TipoBD, atributo.LongitudCampoBD, atributo.Precision,
                atributo.Escala, atributo.EsNullable, atributo.Alcance, atributo.EsIdentity, atributo.EsClaveLogica, Relacion(atributo));
            // The Tag links the row to its attribute. EditarRelacion, Guardar and btnBorrar_Click
            // all cast it back.
            dgAtributos.Rows[row].Tag = atributo;
        }

        /// <summary>
        /// The first true flag wins, in the order FK, collection, reference, enum. An enum without
        /// a definition shows as empty.
        /// </summary>
        private static string Relacion(AtributoView atributo)
        {
            if (atributo.EsFK) return "FK: " + atributo.TipoEntidadFKCargada;
            if (atributo.EsColeccion) return "Colección: " + atributo.TipoEntidadColeccionCargada;
            if (atributo.EsEntidadReferencia) return "Referencia: " + atributo.TipoEntidadReferenciaCargada;
            if (atributo.EsEnum && atributo.DefEnum != null) return "Enum: " + atributo.DefEnum.Nombre;
            return "";
        }

        /// <summary>
        /// The enum definition stored under this exact name, or null.
        /// </summary>
        private static DefinicionEnumView BuscarEnum(string nombre)
        {
            // The filter can return more than the exact name, so each result is compared before it
            // is returned.
            foreach (DefinicionEnumView definicion in DefinicionEnumHandler.FindBy(new List<ViewFilter> { new ViewCommonFilter("Nombre", nombre) }))
                if (definicion.Nombre == nombre)
                    return definicion;
            return null;
        }

        /// <summary>
        /// Opens the relation dialog for the attribute of the row and copies back what it returns.
        /// </summary>
        private void EditarRelacion(int row)
        {
            AtributoView atributo = (AtributoView)dgAtributos.Rows[row].Tag;
            FormExtraInfo extra = new FormExtraInfo();
            extra.NombreClase = txtNombre.Text;
            // The name comes from the cell rather than the attribute, so a name typed but not yet
            // saved reaches the dialog.
            extra.NameAttribute = Convert.ToString(dgAtributos.Rows[row].Cells[ColNombre.Index].Value);
            extra.NamespaceEntitySugerido = txtNamespaceEntidad.Text;
            extra.NamespaceViewSugerido = txtNamespaceView.Text;
            // The type flags go first: checking a radio button rewrites the text fields.
            extra.EsFK = atributo.EsFK;
            extra.EsCol = atributo.EsColeccion;
            extra.EsER = atributo.EsEntidadReferencia;
            extra.EsEnum = atributo.EsEnum;
            extra.NombreFK = atributo.NombreFK;
            extra.TipoEntidadFKRef = atributo.TipoEntidadFKCargada;
            extra.NamespaceFKRef = atributo.NamespaceFK;
            extra.TipoEntidadColRef = atributo.TipoEntidadColeccionCargada;
            extra.NamespaceColRef = atributo.NamespaceColeccion;
            extra.PropiedadFiltroCol = atributo.PropiedadFiltroDeColeccion;
            extra.TipoEntidadReference = atributo.TipoEntidadReferenciaCargada;
            extra.NamespaceEntityRef = atributo.NamespaceEntidadReferencia;
            if (atributo.DefEnum != null)
            {
                extra.NombreEnum = atributo.DefEnum.Nombre;
                List<ItemEnum> valores = new List<ItemEnum>();
                // Id is kept so that values edited in the dialog map back to the stored ones.
                foreach (ValorEnumView valor in atributo.DefEnum.Valores)
                    valores.Add(new ItemEnum { Id = valor.Id, Nombre = valor.Nombre, Valor = valor.Valor });
                extra.ValoresEnum = valores;
            }

            // Any result other than OK leaves the attribute exactly as it was.
            if (extra.ShowDialog(this) != DialogResult.OK)
                return;

            // When all four relation names are empty, every type flag is cleared. The text fields
            // are still copied.
            bool sinRelacion = string.IsNullOrEmpty(extra.NombreFK) && string.IsNullOrEmpty(extra.TipoEntidadColRef) &&
                               string.IsNullOrEmpty(extra.TipoEntidadReference) && string.IsNullOrEmpty(extra.NombreEnum);
            atributo.EsFK = extra.EsFK && !sinRelacion;
            atributo.NombreFK = extra.NombreFK;
            atributo.TipoEntidadFKCargada = extra.TipoEntidadFKRef;
            atributo.NamespaceFK = extra.NamespaceFKRef;
            atributo.EsColeccion = extra.EsCol && !sinRelacion;
            atributo.TipoEntidadColeccionCargada = extra.TipoEntidadColRef;
            atributo.NamespaceColeccion = extra.NamespaceColRef;
            atributo.PropiedadFiltroDeColeccion = extra.PropiedadFiltroCol;
            atributo.EsEntidadReferencia = extra.EsER && !sinRelacion;
            atributo.TipoEntidadReferenciaCargada = extra.TipoEntidadReference;
            atributo.NamespaceEntidadReferencia = extra.NamespaceEntityRef;
            atributo.EsEnum = extra.EsEnum && !sinRelacion;
            if (atributo.EsEnum)
            {
                // An enum already stored under this name is reused rather than stored twice.
                DefinicionEnumView definicion = BuscarEnum(extra.NombreEnum) ?? new DefinicionEnumView { Nombre = extra.NombreEnum };
                List<ValorEnumView> valores = new List<ValorEnumView>();
                foreach (ItemEnum item in extra.ValoresEnum)
                {
                    // A value the enum held is edited in place; the others are new.
                    ValorEnumView valor = item.Id == 0 ? null : definicion.Valores.Find(v => v.Id == item.Id);
                    if (valor == null)
                        valor = new ValorEnumView { Definicion = definicion };
                    valor.Nombre = item.Nombre;
                    valor.Valor = item.Valor;
                    valores.Add(valor);
                }
                // Values the dialog no longer lists are dropped, and the rest follow the dialog's
                // order.
                definicion.Valores.Clear();
                definicion.Valores.AddRange(valores);
                definicion.SynchronizeCollections();
                atributo.DefEnum = definicion;
            }
            else
                atributo.DefEnum = null;
            // Only this cell is refreshed. The other cells of the row still hold what the user
            // typed.
            dgAtributos.Rows[row].Cells[ColRelacion.Index].Value = Relacion(atributo);
        }

        private void Guardar()
        {
            // EndEdit commits the cell still being edited, so the loop below reads its value.
            dgAtributos.EndEdit();
            // Only an empty name is rejected; a name of spaces passes.
            if (txtNombre.Text == "")
            {
                MessageBox.Show(this, "Debe ingresar el nombre de la clase.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNombre.Focus();
                return;
            }
            // The duplicate check runs only for new classes, so renaming an existing class is not
            // checked.
            if (EsNueva && ExisteEnElProyecto(txtNombre.Text))
            {
                MessageBox.Show(this, "La clase, que desea agregar, ya existe en el proyecto.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Clase.Nombre = txtNombre.Text;
            Clase.TablaPersistencia = txtTabla.Text;
            Clase.NamespaceEntidad = txtNamespaceEntidad.Text;
            Clase.NamespaceView = txtNamespaceView.Text;
            Clase.NamespaceHandler = txtNamespaceHandler.Text;
            Clase.EsEntidadBasica = chkEsEntidadBasica.Checked;
            Clase.EsCacheable = chkEsCacheable.Checked;
            Clase.CrearEntity = chkCrearEntity.Checked;
            Clase.CrearView = chkCrearView.Checked;
            Clase.CrearHandler = chkCrearHandler.Checked;
            Clase.FechaEdicion = DateTime.Now;

            foreach (DataGridViewRow fila in dgAtributos.Rows)
            {
                AtributoView atributo = (AtributoView)fila.Tag;
                // An empty (null) cell reads as 0, false or empty. Text that is not a number
                // throws here, before anything is persisted.
                atributo.PosicionAtributo = Convert.ToInt32(fila.Cells[ColPosicion.Index].Value);
                atributo.Nombre = Convert.ToString(fila.Cells[ColNombre.Index].Value);
                atributo.TipoBD = Convert.ToString(fila.Cells[ColTipoBD.Index].Value);
                atributo.LongitudCampoBD = Convert.ToInt32(fila.Cells[ColLongitud.Index].Value);
                atributo.Precision = Convert.ToInt32(fila.Cells[ColPrecision.Index].Value);
                atributo.Escala = Convert.ToInt32(fila.Cells[ColEscala.Index].Value);
                atributo.EsNullable = Convert.ToBoolean(fila.Cells[ColEsNullable.Index].Value);
                atributo.Alcance = Convert.ToString(fila.Cells[ColAlcance.Index].Value);
                atributo.EsIdentity = Convert.ToBoolean(fila.Cells[ColEsIdentity.Index].Value);
                atributo.EsClaveLogica = Convert.ToBoolean(fila.Cells[ColEsClaveLogica.Index].Value);
                // Loaded attributes are already in the list. A new one is added once, even when
                // Guardar runs more than once.
                if (atributo.Id == 0 && !Clase.Atributos.Contains(atributo))
                {
                    atributo.Clase = Clase;
                    Clase.Atributos.Add(atributo);
                }
            }

            // If Persist throws, the form stays open with its edits.
            AbstractHandler.Persist(Clase);
            EsNueva = false;
            RefrescarClases();
            Close();
        }

        /// <summary>
        /// True when the project holds a class of exactly this name (the procedure matches part of
        /// it).
        /// </summary>
        private bool ExisteEnElProyecto(string nombre)
        {
            // Limiting the search to this project's Id lets the same class name exist in other
            // projects.
            List<ViewFilter> filtros = new List<ViewFilter> { new ViewCommonFilter("Proyecto", Proyecto.Id), new ViewCommonFilter("Nombre", nombre) };
            return ClaseHandler.FindBy(filtros).Exists(delegate(ClaseView clase) { return clase.Nombre == nombre; });
        }

        /// <summary>
        /// Reloads the open FormClases, as FormErroresAtributos finds it.
        /// </summary>
        private void RefrescarClases()
        {
            // Without an MDI parent, no list is refreshed.
            if (MdiParent == null)
                return;
            foreach (Form forma in MdiParent.MdiChildren)
                if (forma.Name == "FormClases")
                    ((FormClases)forma).LoadGrilla();
        }

        private void FormEdicionClase_Load(object sender, EventArgs e)
        {
            CargarClase();
        }

        private void dgAtributos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == ColExtra.Index)
                EditarRelacion(e.RowIndex);
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // The position is the row count plus one: with three rows, the new attribute gets 4.
            AgregarFila(new AtributoView { PosicionAtributo = dgAtributos.Rows.Count + 1, TipoBD = "System.Data.DbType.String", Alcance = "public" });
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            if (dgAtributos.CurrentRow == null)
                return;
            // The attribute leaves the class's list; saving deletes its row.
            Clase.Atributos.Remove((AtributoView)dgAtributos.CurrentRow.Tag);
            // The attribute is removed from the list first, while CurrentRow still points at this
            // row.
            dgAtributos.Rows.Remove(dgAtributos.CurrentRow);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            Guardar();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
