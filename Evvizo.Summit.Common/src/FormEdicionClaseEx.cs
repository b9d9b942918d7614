using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Summit.BusinessLogic.MetaData;
using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Summit.Common.Controles.Menu;
using Evvizo.Summit.Common.Properties;
using Evvizo.Summit.Generator.Code;

namespace Evvizo.Summit.Common
{
    /// <summary>
    /// Editor de una clase y sus atributos. Con EsNueva crea la clase en Proyecto; al guardar
    /// persiste la clase con su colección de atributos y refresca el FormClases abierto.
    /// </summary>
    public partial class FormEdicionClaseEx : Form
    {
        /// <summary>
        /// These are the items of the TipoBD combo column. A TipoBD loaded from an attribute must
        /// equal one of these strings, or the grid raises DataError for that cell. NuevaFila's
        /// default type is one of them.
        /// </summary>
        private static readonly string[] TiposBD = {
            "System.Data.DbType.Int16", "System.Data.DbType.Int32", "System.Data.DbType.Int64", "System.Data.DbType.String",
            "System.Data.DbType.Boolean", "System.Data.DbType.Decimal", "System.Data.DbType.DateTime", "System.Data.DbType.Binary" };

        private ClaseView _clase;
        private ProyectoView _proyecto;
        private string _cliente;
        private bool _esNueva;

        #region Propiedades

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

        #endregion

        public FormEdicionClaseEx()
        {
            InitializeComponent();
            // The items are added in the constructor so they exist before CargarClase fills the
            // combo cells on Load.
            ColTipoBD.Items.AddRange(TiposBD);
        }

        #region Metodos

        private void CargarMenu()
        {
            RibbonTab tab = rmeMenu.AgregarTab(MenuEnums.Tabs.Form);
            RibbonPanel panelFila = rmeMenu.AgregarPanel(tab, MenuEnums.Paneles.Fila);
            rmeMenu.AgregarBotonPanelGrande(panelFila, Resources.iNuevo_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Nuevo);
            rmeMenu.AgregarBotonPanelGrande(panelFila, Resources.iBorrar_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Borrar);
            RibbonPanel panelAcciones = rmeMenu.AgregarPanel(tab, MenuEnums.Paneles.Acciones);
            rmeMenu.AgregarBotonPanelGrande(panelAcciones, Resources.iGuardar_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Guardar);
            rmeMenu.AgregarBotonPanelGrande(panelAcciones, Resources.iCancel_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Cancelar);
            rmeMenu.BotonClickTab += rmeMenu_BotonClickTab;
            rmeMenu.OrbVisible = false;
        }

        private void CargarClase()
        {
            // A null Clase means a new class. Proyecto must be set before Load, since its Nombre
            // builds the namespaces. Cliente "Demo" and project "Ventas" give
            // "Demo.Ventas.Data.Entities".
            if (Clase == null)
            {
                // A new class takes the namespaces of the solution the generator writes.
                string prefijo = Cliente + "." + Proyecto.Nombre;
                Clase = new ClaseView
                {
                    Proyecto = Proyecto, NamespaceEntidad = prefijo + ".Data.Entities",
                    NamespaceView = prefijo + ".BusinessLogic.Views", NamespaceHandler = prefijo + ".BusinessLogic.Handlers",
                    EsEntidadBasica = false, EsCacheable = false, CrearEntity = true, CrearView = true, CrearHandler = true
                };
            }

            txtNombre.Text = Clase.Nombre;
            txtTabla.Text = Clase.TablaPersistencia;
            txtNamespaceEntidad.Text = Clase.NamespaceEntidad;
            txtNamespaceView.Text = Clase.NamespaceView;
            txtNamespaceHandler.Text = Clase.NamespaceHandler;
            // A null flag shows unchecked and is saved back as false.
            chkEsEntidadBasica.Checked = Clase.EsEntidadBasica ?? false;
            chkEsCacheable.Checked = Clase.EsCacheable ?? false;
            chkCrearEntity.Checked = Clase.CrearEntity ?? false;
            chkCrearView.Checked = Clase.CrearView ?? false;
            chkCrearHandler.Checked = Clase.CrearHandler ?? false;

            // Sorting a copy leaves the order of Clase.Atributos untouched. The grid shows
            // attributes by PosicionAtributo, so positions 3, 1, 2 fill the rows as 1, 2, 3.
            List<AtributoView> atributos = new List<AtributoView>(Clase.Atributos);
            atributos.Sort((a, b) => a.PosicionAtributo.CompareTo(b.PosicionAtributo));
            foreach (AtributoView atributo in atributos)
                AgregarFila(atributo);
        }

        private void AgregarFila(AtributoView atributo)
        {
            int row = dgAtributos.Rows.Add();
            DataGridViewRow fila = dgAtributos.Rows[row];
            // Guardar, BorrarFila and EditarRelacion cast Tag back to AtributoView, so every row
            // must carry one, including rows added by NuevaFila.
            fila.Tag = atributo;
            fila.Cells[ColPosicion.Index].Value = atributo.PosicionAtributo;
            fila.Cells[ColNombre.Index].Value = atributo.Nombre;
            fila.Cells[ColTipoBD.Index].Value = atributo.TipoBD;
            fila.Cells[ColLongitud.Index].Value = atributo.LongitudCampoBD;
            fila.Cells[ColPrecision.Index].Value = atributo.Precision;
            fila.Cells[ColEscala.Index].Value = atributo.Escala;
            fila.Cells[ColEsNullable.Index].Value = atributo.EsNullable;
            fila.Cells[ColAlcance.Index].Value = atributo.Alcance;
            fila.Cells[ColEsIdentity.Index].Value = atributo.EsIdentity;
            fila.Cells[ColEsClaveLogica.Index].Value = atributo.EsClaveLogica;
            fila.Cells[ColRelacion.Index].Value = Relacion(atributo);
        }

        /// <summary>
        /// Only the first matching kind is shown, checked in the order FK, collection, reference,
        /// enum. An enum flag without an Enum object shows nothing.
        /// </summary>
        private static string Relacion(AtributoView atributo)
        {
            if (atributo.EsFK) return "FK: " + atributo.TipoEntidadFK;
            if (atributo.EsColeccion == true) return "Colección: " + atributo.TipoEntidadColeccion;
            if (atributo.EsEntidadReferencia == true) return "Referencia: " + atributo.TipoEntidadReferencia;
            if (atributo.EsEnum && atributo.Enum != null) return "Enum: " + atributo.Enum.Nombre;
            return "";
        }

        private void NuevaFila()
        {
            AgregarFila(new AtributoView
            {
                PosicionAtributo = dgAtributos.Rows.Count + 1, TipoBD = "System.Data.DbType.String", Alcance = "public",
                EsColeccion = false, EsEntidadReferencia = false
            });
        }

        private void BorrarFila()
        {
            if (dgAtributos.CurrentRow == null)
                return;
            // The attribute leaves the class's list; saving deletes its row.
            Clase.Atributos.Remove((AtributoView)dgAtributos.CurrentRow.Tag);
            dgAtributos.Rows.Remove(dgAtributos.CurrentRow);
        }

        /// <summary>
        /// Opens the relation dialog for the attribute of the row and copies back what it returns.
        /// </summary>
        private void EditarRelacion(int row)
        {
            AtributoView atributo = (AtributoView)dgAtributos.Rows[row].Tag;
            FormExtraInfo extra = new FormExtraInfo();
            extra.NombreClase = txtNombre.Text;
            // The name is read from the cell, not from atributo.Nombre, because the attribute only
            // takes the typed name on save. The dialog builds its suggested FK name from this
            // value.
            extra.NameAttribute = Convert.ToString(dgAtributos.Rows[row].Cells[ColNombre.Index].Value);
            extra.NamespaceEntitySugerido = txtNamespaceEntidad.Text;
            extra.NamespaceViewSugerido = txtNamespaceView.Text;
            // The type flags go first: checking a radio button rewrites the text fields.
            extra.EsFK = atributo.EsFK;
            extra.EsCol = atributo.EsColeccion == true;
            extra.EsER = atributo.EsEntidadReferencia == true;
            extra.EsEnum = atributo.EsEnum;
            extra.NombreFK = atributo.NombreFK;
            extra.TipoEntidadFKRef = atributo.TipoEntidadFK;
            extra.NamespaceFKRef = atributo.NamespaceFK;
            extra.TipoEntidadColRef = atributo.TipoEntidadColeccion;
            extra.NamespaceColRef = atributo.NamespaceColeccion;
            extra.PropiedadFiltroCol = atributo.PropiedadFiltroDeColeccion;
            extra.TipoEntidadReference = atributo.TipoEntidadReferencia;
            extra.NamespaceEntityRef = atributo.NamespaceEntidadReferencia;
            if (atributo.Enum != null)
            {
                extra.NombreEnum = atributo.Enum.Nombre;
                List<ItemEnum> valores = new List<ItemEnum>();
                foreach (ValoresEnumView valor in atributo.Enum.Valores)
                    valores.Add(new ItemEnum { Id = valor.Id, Nombre = valor.Nombre, Valor = (short)(valor.Valor ?? 0) });
                extra.ValoresEnum = valores;
            }

            if (extra.ShowDialog(this) != DialogResult.OK)
                return;

            // When all four names come back empty, as after the dialog's clear-all button, every
            // relation flag becomes false, whichever radio button was left checked.
            bool sinRelacion = string.IsNullOrEmpty(extra.NombreFK) && string.IsNullOrEmpty(extra.TipoEntidadColRef) &&
                               string.IsNullOrEmpty(extra.TipoEntidadReference) && string.IsNullOrEmpty(extra.NombreEnum);
            atributo.EsFK = extra.EsFK && !sinRelacion;
            atributo.NombreFK = extra.NombreFK;
            atributo.TipoEntidadFK = extra.TipoEntidadFKRef;
            atributo.NamespaceFK = extra.NamespaceFKRef;
            atributo.EsColeccion = extra.EsCol && !sinRelacion;
            atributo.TipoEntidadColeccion = extra.TipoEntidadColRef;
            atributo.NamespaceColeccion = extra.NamespaceColRef;
            atributo.PropiedadFiltroDeColeccion = extra.PropiedadFiltroCol;
            atributo.EsEntidadReferencia = extra.EsER && !sinRelacion;
            atributo.TipoEntidadReferencia = extra.TipoEntidadReference;
            atributo.NamespaceEntidadReferencia = extra.NamespaceEntityRef;
            atributo.EsEnum = extra.EsEnum && !sinRelacion;
            if (atributo.EsEnum)
            {
                // An existing definition is reused so its values keep their Ids. A new one is tied
                // to this project.
                DefinicionEnumView definicion = atributo.Enum ?? new DefinicionEnumView { Proyecto = Proyecto };
                definicion.Nombre = extra.NombreEnum;
                definicion.FechaEdicion = DateTime.Now;
                List<ValoresEnumView> valores = new List<ValoresEnumView>();
                foreach (ItemEnum item in extra.ValoresEnum)
                {
                    // A value the enum held is edited in place; the others are new.
                    ValoresEnumView valor = item.Id == 0 ? null : definicion.Valores.Find(v => v.Id == item.Id);
                    if (valor == null)
                        valor = new ValoresEnumView { DefinicionEnum = definicion };
                    valor.Nombre = item.Nombre;
                    valor.Valor = item.Valor;
                    valores.Add(valor);
                }
                // The list is replaced whole, so values deleted in the dialog's grid leave the
                // definition.
                definicion.Valores.Clear();
                definicion.Valores.AddRange(valores);
                definicion.SynchronizeCollections();
                atributo.Enum = definicion;
            }
            else
                atributo.Enum = null;
            dgAtributos.Rows[row].Cells[ColRelacion.Index].Value = Relacion(atributo);
        }

        private void Guardar()
        {
            // Commits the cell being edited, so the loop below reads its new value rather than the
            // one before editing.
            dgAtributos.EndEdit();
            // Only an empty name is rejected; a name made of spaces passes.
            if (txtNombre.Text == "")
            {
                MessageBox.Show(this, "Debe ingresar el nombre de la clase.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNombre.Focus();
                return;
            }
            // Only a new class is checked for a duplicate name. Renaming an existing class is not
            // checked here.
            if (EsNueva && MetodosDeFormClases.ClaseExisteEnLaBase(txtNombre.Text, Proyecto))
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
                // Convert turns an empty cell into 0 or false. Text that is not a number throws
                // FormatException before anything is persisted.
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
                // An attribute with Id 0 that is not yet in the list comes from a new row.
                // Contains keeps it from being added twice if Guardar runs a second time.
                if (atributo.Id == 0 && !Clase.Atributos.Contains(atributo))
                {
                    atributo.Clase = Clase;
                    Clase.Atributos.Add(atributo);
                }
            }

            // Persisting before RefrescarClases lets the reloaded FormClases read the stored
            // class.
            AbstractHandler.Persist(Clase);
            EsNueva = false;
            RefrescarClases();
            Close();
        }

        /// <summary>
        /// Reloads the open FormClases, as frmErroresAtributos finds it.
        /// </summary>
        private void RefrescarClases()
        {
            if (MdiParent == null)
                return;
            // Forms are matched by Name, so the FormClases instance must keep the name
            // "FormClases" for the cast to hold.
            foreach (Form forma in MdiParent.MdiChildren)
                if (forma.Name == "FormClases")
                    ((FormClases)forma).LoadGrilla();
        }

        #endregion

        #region Eventos

        private void FormEdicionClaseEx_Load(object sender, EventArgs e)
        {
            CargarMenu();
            CargarClase();
        }

        private void dgAtributos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, which has no attribute.
            if (e.RowIndex >= 0 && e.ColumnIndex == ColExtra.Index)
                EditarRelacion(e.RowIndex);
        }

        private void rmeMenu_BotonClickTab(MenuEnums.BotonesForm boton, MenuEnums.Paneles panel, MenuEnums.Tabs tab)
        {
            switch (boton)
            {
                case MenuEnums.BotonesForm.Nuevo:
                    NuevaFila();
                    break;
                case MenuEnums.BotonesForm.Borrar:
                    BorrarFila();
                    break;
                case MenuEnums.BotonesForm.Guardar:
                    Guardar();
                    break;
                case MenuEnums.BotonesForm.Cancelar:
                    // Cancel writes nothing back. Rows removed by BorrarFila have already left
                    // Clase.Atributos, though, and relation edits are already on the AtributoView
                    // objects, so those changes stay on the in-memory class.
                    Close();
                    break;
            }
        }

        #endregion
    }
}
