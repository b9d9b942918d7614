/*
 * Shows one project's classes in a grid and runs code generation from them. The grid can be
 * filtered by name, by a basic-entity flag and by edit or generation date. A ribbon menu is built
 * on load and raises one click event, which is routed to search, clear, copy, edit, delete,
 * new-class, invert, validate and generate actions. Each action reads the grid rows: the hidden Id
 * column gives the key used to reload a class through ClaseHandler, and the Generar checkbox
 * column marks the rows that generation acts on. Validation checks reference, FK and collection
 * attributes against the listed classes. Generation fills text templates found under a Templates
 * folder next to the application, then stamps and persists each generated class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Summit.BusinessLogic.Handlers;
using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Summit.Common.Controles.Menu;
using Evvizo.Summit.Common.Properties;
using Evvizo.Summit.Common.Preferencias;
using Evvizo.Summit.Generator.Code;
using ErrorAtributo = Evvizo.Framework.EntityDefinitions.Views.ErrorAtributo;

namespace Evvizo.Summit.Common
{
    /// <summary>
    /// Window that holds the project context (IdProyecto, Cliente, Proyecto), which is set from
    /// outside. The first search runs from the load event, so IdProyecto is read at load time.
    /// Cliente and Proyecto are read later, for window titles and solution paths.
    /// </summary>
    public class FormClases : Form
    {
        #region ATRIBUTOS
        /// <summary>
        /// Project key sent as the "Proyecto" filter on every search; it stays 0 until IdProyecto
        /// is assigned.
        /// </summary>
        private long _idProyecto;
        /// <summary>
        /// Client name used only in the titles of the edit windows this form opens.
        /// </summary>
        private string _cliente;
        /// <summary>
        /// Project whose Nombre goes into window titles and whose Path, Cliente.Nombre and Nombre
        /// build the solution folder in pGenerarSolucion.
        /// </summary>
        private ProyectoView _proyecto;
        /// <summary>
        /// Replaced by a new list on every read of Filtros, so nothing carries over from one search
        /// to the next.
        /// </summary>
        private List<Evvizo.Framework.BusinessLogic.Views.Filters.ViewFilter> _filtros;
        #endregion

        #region PROPIEDADES
        /// <summary>
        /// Propiedad Fachada que Retorna o Recibe el ID del Proyecto Seleccionado.
        /// </summary>
        public long IdProyecto
        {
            get { return _idProyecto; }
            set { _idProyecto = value; }
        }

        /// <summary>
        /// Propiedad Fachada que Retorna o Recibe el Nombre de la Clase que Deseo Buscar.
        /// </summary>
        public string NombreClase
        {
            // Reads and writes the text box directly, so setting this before a search changes the
            // "Nombre" filter that Filtros sends.
            get { return txtNombre.Text; }
            set { txtNombre.Text = value; }
        }

        /// <summary>
        /// Propiedad Fachada que Retorna o Recibe el Cliente del Proyecto Seleccionado.
        /// </summary>
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        /// <summary>
        /// Propiedad Fachada que Retorna o Recibe la Entidad Proyecto Seleccionado.
        /// </summary>
        public ProyectoView Proyecto
        {
            get { return _proyecto; }
            set { _proyecto = value; }
        }

        /// <summary>
        /// Propiedad Fachada que Indica si la Clase es Básica a Partir del Valor Seleccionado por el Usuario.
        /// </summary>
        public bool EsBasica
        {
            get
            {
                // Compares against the literal "Sí" added in CargarCombo; "No" and "Todas" both
                // give false, which is why Filtros checks for "Todas" before it uses this value.
                if (ddlEsBasica.SelectedItem.ToString() == "Sí")
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Retorna Un Listado de Filtros Basado en la Búsqueda Deseada.
        /// </summary>
        List<Evvizo.Framework.BusinessLogic.Views.Filters.ViewFilter> Filtros
        {
            get
            {
                // Builds the filter list from the current control values on each read. For
                // example, name "Cli" with "No" selected and no dates gives three filters:
                // Proyecto, Nombre = "Cli" and EsEntidadBasica = false.
                _filtros = new List<Evvizo.Framework.BusinessLogic.Views.Filters.ViewFilter>();
                // The project and name filters are always added, the name even when the text box
                // is empty.
                _filtros.Add(new ViewCommonFilter("Proyecto", IdProyecto));
                _filtros.Add(new ViewCommonFilter("Nombre", txtNombre.Text));
                // "Todas" adds no basic-entity filter; "Sí" and "No" add true or false through
                // EsBasica.
                if (ddlEsBasica.SelectedItem.ToString() != "Todas")
                    _filtros.Add(new ViewCommonFilter("EsEntidadBasica", EsBasica));
                ViewRangeFilter rango;
                // Checked reflects the picker's own checkbox (ShowCheckBox is set in the
                // designer); an unchecked picker adds no date filter.
                if (dtpFechaEdicion.Checked)
                {
                    rango = new ViewRangeFilter();
                    rango.PropertyName = "FechaEdicion";
                    rango.RangeStart = dtpFechaEdicion.Value.Date;
                    // Start and finish are the chosen day's midnight and the next midnight, so any
                    // time of day shown in the picker selects the whole day.
                    rango.RangeFinish = dtpFechaEdicion.Value.Date.AddDays(1);
                    _filtros.Add(rango);
                }
                if (dtpFechaGeneracion.Checked)
                {
                    rango = new ViewRangeFilter();
                    rango.PropertyName = "FechaGeneracion";
                    rango.RangeStart = dtpFechaGeneracion.Value.Date;
                    rango.RangeFinish = dtpFechaGeneracion.Value.Date.AddDays(1);
                    _filtros.Add(rango);
                }
                return _filtros;
            }
        }
        #endregion

        #region METODOS
        /// <summary>
        /// Constructor de la Clase.
        /// </summary>
        public FormClases()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Método que Busca y Carga las Clases del Proyecto Seleccionado.
        /// </summary>
        public void LoadGrilla()
        {
            // Reloads the grid: the rows are cleared, the classes matching Filtros are fetched,
            // sorted by name, and written one row at a time.
            dgClases.Rows.Clear();
            
            List<ClaseView> clases = ClaseHandler.FindBy(this.Filtros);
            // OrderClass sorts by Nombre with string.CompareTo, so the order is culture-sensitive
            // and not ordinal.
            clases.Sort(OrderClass);
            
            // fila is the index of the row just added. This holds because the rows were cleared
            // above and AllowUserToAddRows is false, so there is no placeholder row at the end.
            var fila = 0;
            foreach (var clase in clases)
            {
                dgClases.Rows.Add();
                dgClases[ColId.Index, fila].Value = clase.Id;
                dgClases[ColClase.Index, fila].Value = clase.Nombre;
                // Every reload clears the Generar ticks, so a search drops any selection made
                // before it.
                dgClases[ColGenerar.Index, fila].Value = false;
                dgClases[ColTablaPersistencia.Index, fila].Value = clase.TablaPersistencia;
                dgClases[ColFechaEdicion.Index, fila].Value = clase.FechaEdicion;
                dgClases[ColFechaGeneracion.Index, fila].Value = clase.FechaGeneracion;
                dgClases[ColEsBasica.Index, fila].Value = clase.EsEntidadBasica;

                // One call per listed class to fill the Vista checkbox column.
                dgClases[EsVista.Index, fila].Value = MetodosDeFormClases.EsUnaVista(clase.Id);
                
                fila++;
            }
        }

        /// <summary>
        /// Método que Valida las Clases del Proyecto Seleccionado
        /// </summary>
        /// <returns>Suma de las Excepciones Encontradas.</returns>
        public List<ErrorAtributo> ValidarClases()
        {
            // Works in two passes: first it reloads every listed class from storage, then it
            // checks each attribute against that loaded set only. Rows are validated whether or
            // not their Generar box is ticked.
            var listadoErrores = new List<ErrorAtributo> ();
            var listadoErroresClases = new List<ClaseView>();
            ClaseView error = null;
            ErrorAtributo errorAtributo = null;
            var i = 0;
            
            // Carga el listado de clases para realizar la validación
            foreach (DataGridViewRow fila in dgClases.Rows)
            {
                // Only rows with a class name are loaded; the counter i used to read the Id
                // advances only for those rows.
                if (fila.Cells[ColClase.Index].Value != null)
                {
                    var id = (long)dgClases[ColId.Index, i].Value;
                    var clase = ClaseHandler.FindById(id);
                    for (int j = 0; j < clase.Atributos.Count; j++)
                    {
                        // Nullable flags are defaulted to false here so that the EsColeccion.Value
                        // and EsEntidadReferencia.Value reads in the second pass do not hit a
                        // null.
                        if (clase.Atributos[j].EsColeccion == null)
                            clase.Atributos[j].EsColeccion = false;
                        if (clase.Atributos[j].EsEntidadReferencia == null)
                            clase.Atributos[j].EsEntidadReferencia = false;
                    }
                    listadoErroresClases.Add(clase);
                    i++;
                }
            }

            // Realiza la validación de cada una de las clases cargadas.
            foreach (var clase in listadoErroresClases)
            {
                // Each attribute can fail up to three groups of checks on its own (reference, FK,
                // collection), and each failure adds its own ErrorAtributo.
                foreach (var atributo in clase.Atributos)
                {
                    // Valida que el tipo de entidad de referencia exista y la namespace sea la correcta.
                    if (atributo.EsEntidadReferencia.Value)
                    {
                        // A reference target must be a listed basic class with the same name. When
                        // one is found, the attribute's namespace is compared with that class's
                        // NamespaceView.
                        error = listadoErroresClases.Find(
                            delegate(ClaseView clas)
                            {
                                return atributo.TipoEntidadReferencia == clas.Nombre && clas.EsEntidadBasica.Value;
                            });

                        if (error == null)
                        {
                            errorAtributo = new ErrorAtributo();
                            errorAtributo.Atributo = atributo.Nombre;
                            errorAtributo.Clase = clase.Nombre;
                            errorAtributo.Tipo = "Entity Reference";
                            errorAtributo.Error = "Tipo de Referencia inválido. \"" + atributo.TipoEntidadReferencia + "\" No existe en este proyecto o no es entidad básica";
                            listadoErrores.Add(errorAtributo);
                        }
                        else
                        {
                            if (atributo.NamespaceEntidadReferencia != error.NamespaceView)
                            {
                                errorAtributo = new ErrorAtributo();
                                errorAtributo.Atributo = atributo.Nombre;
                                errorAtributo.Clase = clase.Nombre;
                                errorAtributo.Tipo = "Entity Reference";
                                errorAtributo.Error = "Namespace Tipo de Datos inválido. \"" + atributo.NamespaceEntidadReferencia + "\" No es el namespace de \"" + atributo.TipoEntidadReferencia + "\"";
                                listadoErrores.Add(errorAtributo); 
                            }
                        }
                        // A separate lookup, not tied to the type match above: some basic class
                        // must use the attribute's namespace as its NamespaceView. So a missing
                        // type in an unused namespace gives two errors.
                        error = listadoErroresClases.Find(
                            delegate(ClaseView clas)
                            {
                                return atributo.NamespaceEntidadReferencia == clas.NamespaceView && clas.EsEntidadBasica.Value;
                            });

                        if (error == null)
                        {
                            errorAtributo = new ErrorAtributo();
                            errorAtributo.Atributo = atributo.Nombre;
                            errorAtributo.Clase = clase.Nombre;
                            errorAtributo.Tipo = "Entity Reference";
                            errorAtributo.Error = "Namespace Tipo de Entidad inválido. \"" + atributo.NamespaceEntidadReferencia + "\" No existe en este proyecto";
                            listadoErrores.Add(errorAtributo);
                        }
                    }

                    // Valida que el tipo de entidad FK exista y su namespace sea la correcta.
                    if (atributo.EsFK)
                    {
                        // An FK target must be a listed non-basic class, and its namespace is
                        // compared with NamespaceEntidad, not NamespaceView. EsFK is read as a
                        // plain bool, so it needed no defaulting in the first pass.
                        error = listadoErroresClases.Find(
                            delegate(ClaseView clas)
                            {
                                return atributo.TipoEntidadFK == clas.Nombre && !clas.EsEntidadBasica.Value;
                            });

                        if (error == null)
                        {
                            errorAtributo = new ErrorAtributo();
                            errorAtributo.Atributo = atributo.Nombre;
                            errorAtributo.Clase = clase.Nombre;
                            errorAtributo.Tipo = "FK";
                            errorAtributo.Error = "Tipo de Entidad FK inválida. \"" + atributo.TipoEntidadFK + "\" No existe en este proyecto o no es persistible";
                            listadoErrores.Add(errorAtributo);
                        }
                        else
                        {
                            if (atributo.NamespaceFK != error.NamespaceEntidad)
                            {
                                errorAtributo = new ErrorAtributo();
                                errorAtributo.Atributo = atributo.Nombre;
                                errorAtributo.Clase = clase.Nombre;
                                errorAtributo.Tipo = "FK";
                                errorAtributo.Error = "Namespace Tipo de Entidad inválido. \"" + atributo.NamespaceFK + "\" No es el namespace de \"" + atributo.TipoEntidadFK + "\"";
                                listadoErrores.Add(errorAtributo);                                
                            }
                        }
                        // Separate check that some non-basic class uses the attribute's
                        // NamespaceFK.
                        error = listadoErroresClases.Find(
                            delegate(ClaseView clas)
                            {
                                return atributo.NamespaceFK == clas.NamespaceEntidad && !clas.EsEntidadBasica.Value;
                            });

                        if (error == null)
                        {
                            errorAtributo = new ErrorAtributo();
                            errorAtributo.Atributo = atributo.Nombre;
                            errorAtributo.Clase = clase.Nombre;
                            errorAtributo.Tipo = "FK";
                            errorAtributo.Error = "Namespace Tipo de Entidad inválido. \"" + atributo.NamespaceFK + "\" No existe en este proyecto";
                            listadoErrores.Add(errorAtributo);
                        }
                    }

                    // Valida que el tipo de entidad Colección exista y su namespace sea la correcta.
                    if (atributo.EsColeccion.Value)
                    {
                        // Collection elements follow the same rules as FKs: the target is a
                        // non-basic class matched by name, and the namespace is checked against
                        // NamespaceEntidad.
                        error = listadoErroresClases.Find(
                            delegate(ClaseView clas)
                            {
                                return atributo.TipoEntidadColeccion == clas.Nombre && !clas.EsEntidadBasica.Value;
                            });

                        if (error == null)
                        {
                            errorAtributo = new ErrorAtributo();
                            errorAtributo.Atributo = atributo.Nombre;
                            errorAtributo.Clase = clase.Nombre;
                            errorAtributo.Tipo = "Colección";
                            errorAtributo.Error = "Tipo de Datos de Cada Elemento inválido. \"" + atributo.TipoEntidadColeccion + "\" No existe en este proyecto o no es persistible";
                            listadoErrores.Add(errorAtributo);
                        }
                        else
                        {
                            if (atributo.NamespaceColeccion != error.NamespaceEntidad)
                            {
                                errorAtributo = new ErrorAtributo();
                                errorAtributo.Atributo = atributo.Nombre;
                                errorAtributo.Clase = clase.Nombre;
                                errorAtributo.Tipo = "Colección";
                                errorAtributo.Error = "Namespace Tipo de Datos inválido. \"" + atributo.NamespaceColeccion + "\" No es el namespace de \"" + atributo.TipoEntidadColeccion + "\"";
                                listadoErrores.Add(errorAtributo);
                            }
                        }
                        // Separate check that some non-basic class uses NamespaceColeccion.
                        error = listadoErroresClases.Find(
                            delegate(ClaseView clas)
                            {
                                return atributo.NamespaceColeccion == clas.NamespaceEntidad && !clas.EsEntidadBasica.Value;
                            });

                        if (error == null)
                        {
                            errorAtributo = new ErrorAtributo();
                            errorAtributo.Atributo = atributo.Nombre;
                            errorAtributo.Clase = clase.Nombre;
                            errorAtributo.Tipo = "Colección";
                            errorAtributo.Error = "Namespace Tipo de Entidad inválido. \"" + atributo.NamespaceColeccion + "\" No existe en este proyecto";
                            listadoErrores.Add(errorAtributo);
                        }
                    }
                }
            }
            // An empty list means every listed class passed. Errors come in class order, then
            // attribute order, with reference, FK and collection checks in that order.
            return listadoErrores;
        }

        /// <summary>
        /// Método que Carga el Menu del Sistema.
        /// </summary>
        private void CargarMenu()
        {
            // Builds three tabs: Busqueda (search and class CRUD panels), AccionesClases and
            // Acciones. Tab and button ids are what rmeMenu_BotonClickTab routes on.
            var tab = rmeMenu.AgregarTab(MenuEnums.Tabs.Busqueda);

            #region Busqueda

            var panelBusqueda = rmeMenu.AgregarPanel(tab, MenuEnums.Paneles.Busqueda);
            rmeMenu.AgregarBotonPanelGrande(panelBusqueda, Resources.iBuscar_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Buscar);
            rmeMenu.AgregarBotonPanelGrande(panelBusqueda, Resources.iLimpiar_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Limpiar);

            #endregion

            var panelAccionesClases = rmeMenu.AgregarPanel(tab, MenuEnums.Paneles.AccionesClases);
            rmeMenu.AgregarBotonPanelGrande(panelAccionesClases, Resources.iNuevo_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.CopiarClase);
            rmeMenu.AgregarBotonPanelGrande(panelAccionesClases, Resources.iEdit_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.EditarClase);
            rmeMenu.AgregarBotonPanelGrande(panelAccionesClases, Resources.iBorrar_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.EliminarClase);

            var tab1 = rmeMenu.AgregarTab(MenuEnums.Tabs.AccionesClases);
            var panelAccionesClases1 = rmeMenu.AgregarPanel(tab1, MenuEnums.Paneles.CrudAdicionales);
            // This button uses the GenerarClases id, but the handler matches the AccionesClases
            // tab and CrudAdicionales panel first and opens the new-class editor.
            rmeMenu.AgregarBotonPanelGrande(panelAccionesClases1, Resources.iClase_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.GenerarClases);

            var tab2 = rmeMenu.AgregarTab(MenuEnums.Tabs.Acciones);
            var panelBotonesAuxiliares = rmeMenu.AgregarPanel(tab2, MenuEnums.Paneles.BotonesAuxiliares);
            rmeMenu.AgregarBotonPanelGrande(panelBotonesAuxiliares, Resources.iInvertir_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.InvertirSeleccion);
            
            var panelAcciones = rmeMenu.AgregarPanel(tab2, MenuEnums.Paneles.Acciones);
            rmeMenu.AgregarBotonPanelGrande(panelAcciones, Resources.iValidar_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Validar);
            rmeMenu.AgregarBotonPanelGrande(panelAcciones, Resources.iSolucion_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.GenerarSolucion);
            // Same GenerarClases id on the Acciones tab; here the handler runs pGenerarClases.
            rmeMenu.AgregarBotonPanelGrande(panelAcciones, Resources.iClase_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.GenerarClases);

            // Subscribed once per menu build; building the menu a second time would add the tabs
            // again and attach a second handler.
            rmeMenu.BotonClickTab += rmeMenu_BotonClickTab;
            // Hides the ribbon's orb button, so only the tabs are used.
            rmeMenu.OrbVisible = false;
        }

        /// <summary>
        /// Método que Carga el Combo Entidad Basica.
        /// </summary>
        private void CargarCombo()
        {
            // These exact strings are the ones EsBasica, Filtros, Limpiar and FormClases_Load
            // compare against or select, so renaming an item means changing all of them.
            ddlEsBasica.Items.Add("Todas");
            ddlEsBasica.Items.Add("Sí");
            ddlEsBasica.Items.Add("No");
        }

        /// <summary>
        /// Método que Realiza una Búsqueda Basada en los Filtros Insertados.
        /// </summary>
        private void Buscar()
        {
            // LoadGrilla clears the rows as well, so this first clear has no extra effect.
            dgClases.Rows.Clear();
            this.LoadGrilla();
        }

        /// <summary>
        /// Método que Limpia los Datos Ingresados.
        /// </summary>
        private void Limpiar()
        {
            // Resets the filter controls only; the grid keeps its rows until the next search.
            txtNombre.Text = "";
            // The combo finds the item that matches the string "Todas".
            ddlEsBasica.SelectedItem = "Todas";
            dtpFechaEdicion.Checked = false;
            dtpFechaGeneracion.Checked = false;
        }

        /// <summary>
        /// Método que Realiza la Copia de una de las Entidades.
        /// </summary>
        private void CopiarClase()
        {
            // Nothing to copy when the grid is empty; otherwise the first selected row gives the
            // class, since rows are selected whole (FullRowSelect).
            if(dgClases.Rows.Count == 0)
                return;

            long idClase = (long)dgClases[ColId.Index, dgClases.SelectedRows[0].Index].Value;
            string claseCopiada;
            // The copy step returns the new class's name through the out parameter. It is shown,
            // and the grid is reloaded so the copy appears if it matches the current filters.
            MetodosDeFormClases.CopiarClase(idClase, out claseCopiada);
            MessageBox.Show(this, "La nueva clase generada es: " + claseCopiada, @"Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.LoadGrilla();
        }

        /// <summary>
        /// Método que Realiza la Edición de una de las Entidades. 
        /// </summary>
        private void EditarClase()
        {
            if(dgClases.Rows.Count == 0)
                return;

            var idClase = (long) dgClases[ColId.Index, dgClases.SelectedRows[0].Index].Value;

            // The class is fetched fresh from storage, and the editor opens as a child of the same
            // MDI container as this form.
            var edicion = new FormEdicionClaseEx {MdiParent = ParentForm, Clase = ClaseHandler.FindById(idClase)};
            // The same null-to-false defaulting as in validation and generation, done before the
            // editor sees the attributes.
            for (var i = 0; i < edicion.Clase.Atributos.Count; i++)
            {
                if (edicion.Clase.Atributos[i].EsColeccion == null)
                    edicion.Clase.Atributos[i].EsColeccion = false;
                if (edicion.Clase.Atributos[i].EsEntidadReferencia == null)
                    edicion.Clase.Atributos[i].EsEntidadReferencia = false;
            }
            // The editor's Proyecto and Cliente come from the loaded class, while its title uses
            // this form's Cliente and Proyecto.
            edicion.Proyecto = edicion.Clase.Proyecto;
            edicion.Cliente = edicion.Proyecto.Cliente.Nombre;
            edicion.Text = "Cliente: " + Cliente + " - Proyecto: " + Proyecto.Nombre + " - Clase: " + dgClases[ColClase.Index, dgClases.SelectedRows[0].Index].Value;
            edicion.Show();
        }

        /// <summary>
        /// Método que Realiza la Eliminación de una de las Entidades.
        /// </summary>
        private void EliminarClase()
        {
            if (dgClases.Rows.Count == 0)
                return;

            // Deletes only after OK; Cancel or closing the box leaves everything unchanged.
            var result = MessageBox.Show(this, "¿Esta seguro que desea eliminar la clase?", @"Atención", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                var idClase = (long)dgClases[ColId.Index, dgClases.SelectedRows[0].Index].Value;
                var clase = ClaseHandler.FindById(idClase);
                foreach (var atributo in clase.Atributos)
                {
                    // Each attribute is deleted through AbstractHandler before its owning class,
                    // then the grid is reloaded.
                    Evvizo.Framework.BusinessLogic.AbstractHandler.Delete(atributo);
                }
                Evvizo.Framework.BusinessLogic.AbstractHandler.Delete(clase);
                this.LoadGrilla();
            }
        }

        /// <summary>
        /// Método que Realiza la Generación de las Entidades Marcadas.
        /// </summary>
        private void pGenerarClases()
        {
            // Validates, asks the user when there are errors, warns in compatibility mode, then
            // generates the ticked rows.
            if (dgClases.Rows.Count == 0)
                return;

            try
            {
                // Validation covers all listed rows, not just the ticked ones. Any error asks the
                // user: No shows the error list and stops; Yes goes on and generates anyway.
                var validaciones = this.ValidarClases();

                if (validaciones.Count > 0)
                {
                    var result = MessageBox.Show(this, "Las clases no pasarán la validación. ¿Desea generalas con errores?", @"Atención", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        new frmErroresAtributos { ErroresAtributos = validaciones, MdiParent = ParentForm }.Show();
                        return;
                    }
                }

                // This is only a warning; GenerarClases itself switches to the compatibility
                // template folder.
                if (Evvizo.Summit.Common.Preferencias.Config.Compatibilidad)
                {
                    MessageBox.Show(this, "Esta activada la opcion de compatibilidad, se realizara una generacion con una version anterior!!!", @"Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // A count of 0 means no row was ticked, so nothing was generated or persisted.
                if (this.GenerarClases() != 0)
                {
                    MessageBox.Show(this, "Generación exitosa!", @"Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.LoadGrilla();
                }
                else
                {
                    MessageBox.Show(this, "Debe seleccionar las clases a generar.", @"Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Se produjeron errores durante el proceso de generación.\r\n\r\nError:\r\n{0}", ex.Message), @"Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Método que Genera una Nueva Clase.
        /// </summary>
        private void NuevaClase()
        {
            // Opens the editor in new-class mode (EsNueva) with this form's Cliente and Proyecto,
            // as a child of the same MDI container.
            new FormEdicionClaseEx { Cliente = Cliente, Proyecto = Proyecto, EsNueva=true, Text = "Cliente: " + Cliente + " - Proyecto: " + Proyecto.Nombre + " - Clase Nueva ", MdiParent = ParentForm}.Show();
        }

        /// <summary>
        /// Método que Realiza la Generación de la Solución
        /// </summary>
        private void pGenerarSolucion()
        {
            // Generates the ticked classes first, without validating them, and builds the solution
            // only if at least one class was generated.
            try
            {
                if (this.GenerarClases() != 0)
                {
                    // For example, Path D:\out, client Cli and project Prj give the folder
                    // D:\out\Cli\Prj and the solution file D:\out\Cli\Prj\Cli.Prj.sln.
                    var pathSolution = Proyecto.Path + @"\" + Proyecto.Cliente.Nombre + @"\" + Proyecto.Nombre;

                    // Removing \bin\Debug or \bin\Release makes a run from build output find
                    // Templates in the project folder; any other startup path is left as it is.
                    var rutaInicio = Application.StartupPath;
                    rutaInicio = rutaInicio.Replace(@"\bin\Debug", "");
                    rutaInicio = rutaInicio.Replace(@"\bin\Release", "");

                    var templatePath = rutaInicio + @"\Templates\";
                    // An existing .sln file is never overwritten, though the classes generated
                    // above have already been written and persisted.
                    if (!System.IO.File.Exists(pathSolution + @"\" + Proyecto.Cliente.Nombre + "." + Proyecto.Nombre + ".sln"))
                    {
                        // The solution version comes from the Preferencias configuration.
                        Projects.Generar(templatePath, pathSolution, Proyecto, rutaInicio, Preferencias.Config.SolutionVersion);
                        MessageBox.Show(this, "Solución generada con éxito!", @"Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(this, "La Solución que desea generar ya existe!", @"Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show(this, "Debe seleccionar las clases a generar.", @"Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Se produjeron errores durante el proceso de generación.\r\n\r\nError:\r\n{0}", ex.Message), @"Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Método que Realiza la Validación de las Clases Marcadas.
        /// </summary>
        private void Validar()
        {
            // Runs the same validation as generation, over all listed rows, and either confirms
            // success or lists the errors in a separate MDI child window.
            if(dgClases.Rows.Count == 0)
                return;

            var errores = this.ValidarClases();
            
            if (errores.Count == 0)
            {
                MessageBox.Show(this, "Las clases cargadas son válidas.", @"Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                new frmErroresAtributos {ErroresAtributos = errores, MdiParent = ParentForm}.Show();    
            }
        }

        /// <summary>
        /// Compara dos Atributos según su Posición.
        /// </summary>
        /// <param name="a">Entidad A.</param>
        /// <param name="b">Entidad B.</param>
        /// <returns>Resultado de la Comparación.</returns>
        private static int OrderAttribute(AtributoView a, AtributoView b)
        {
            // Sorts ascending by PosicionAtributo; GenerarClases uses it so templates receive
            // attributes in position order.
            return a.PosicionAtributo.CompareTo(b.PosicionAtributo);
        }

        private static int OrderClass(ClaseView a, ClaseView b)
        { 
       		// Sorts by class name; used by LoadGrilla before filling the grid.
       		return a.Nombre.CompareTo(b.Nombre); 
        } 
        
        /// <summary>
        /// Método con el Cuál Invierte el Listado de Clases Seleccionadas.
        /// </summary>
        private void Invertir()
        {
            // Flips every row's Generar tick. The bool cast depends on LoadGrilla having written
            // false into each row.
            foreach (DataGridViewRow fila in dgClases.Rows)
                fila.Cells[ColGenerar.Index].Value = !((bool)fila.Cells[ColGenerar.Index].Value);
        }

        /// <summary>
        /// Método que Realiza la Generación de las Clases 
        /// </summary>
        /// <returns>Contador de las Clases Generadas Exitosamente.</returns>
        private int GenerarClases()
        {
            // i is the grid index of the current row and advances for every row, so the Id is read
            // from the same row that was ticked. contador counts the generated classes and is the
            // return value.
            var i = 0;
            var contador = 0;
            var rutaInicio = Application.StartupPath;
            rutaInicio = rutaInicio.Replace(@"\bin\Debug", "");
            rutaInicio = rutaInicio.Replace(@"\bin\Release", "");
            foreach (DataGridViewRow fila in dgClases.Rows)
            {
                if (fila.Cells[ColClase.Index].Value != null)
                {
                    // Only named rows with Generar ticked are generated; the others are skipped
                    // without a message.
                    if ((bool)fila.Cells[ColGenerar.Index].Value)
                    {
                        var idClase = (long)dgClases[ColId.Index, i].Value;
                        var clase = ClaseHandler.FindById(idClase);
                        for (int j = 0; j < clase.Atributos.Count; j++)
                        {
                            if (clase.Atributos[j].EsColeccion == null)
                                clase.Atributos[j].EsColeccion = false;
                            if (clase.Atributos[j].EsEntidadReferencia == null)
                                clase.Atributos[j].EsEntidadReferencia = false;
                        }

                        //Order by
                        clase.Atributos.Sort(OrderAttribute);

                        // The attributes are sorted by position just above. carpeta stays empty
                        // unless compatibility mode points the template paths at a Compatibility
                        // subfolder of Templates.
                        var carpeta ="";

                        if (Evvizo.Summit.Common.Preferencias.Config.Compatibilidad) {
                            carpeta = @"\\Compatibility";
                        }

                        // The checks run in order: basic entity, then subset view, then named
                        // view, then plain entity. A basic class always gets the basic template,
                        // even if it is also recorded as a view.
                        if (clase.CrearEntity.Value)
                        {
                            if (clase.EsEntidadBasica.Value)
                            {
                                var entidad = new BasicEntities();
                                entidad.Generar(rutaInicio + @"\Templates" + carpeta + @"\TemplateBasicEntity.txt", clase.Proyecto.Path, clase);
                            }
                            else if (MetodosDeFormClases.EsUnaEntitySubSetView(clase.Id))
                            {
                                var entidad = new EntitySubSetViews();
                                entidad.Generar(rutaInicio + @"\Templates" + carpeta + @"\TemplateEntitySubSetView.txt", clase.Proyecto.Path, clase);
                            }
                            else if(MetodosDeFormClases.EsUnaNamedView(clase.Id))
                            {
                                var entidad = new NamedViews();
                                entidad.Generar(rutaInicio + @"\Templates" + carpeta + @"\TemplateNamedView.txt", clase.Proyecto.Path, clase);
                                
                            }else
                            {
                                var entidad = new Entities();
                                entidad.Generar(rutaInicio + @"\Templates" + carpeta + @"\TemplateEntidad.txt", clase.Proyecto.Path, clase);
                            }
                        }
                        // View and handler output depend only on their own flags, whatever entity
                        // template was or was not used.
                        if (clase.CrearView.Value)
                            Views.Generar(rutaInicio + @"\Templates" + carpeta + @"\TemplateView.txt", clase.Proyecto.Path, clase);
                        if (clase.CrearHandler.Value)
                            Handlers.Generar(rutaInicio + @"\Templates" + carpeta + @"\TemplateHandler.txt", clase.Proyecto.Path, clase);

                        // Stamped with local time and persisted, so the next LoadGrilla shows the
                        // new generation date.
                        clase.FechaGeneracion = DateTime.Now;
                        Evvizo.Framework.BusinessLogic.AbstractHandler.Persist(clase);
                        contador++;
                    }
                }
                i++;
            }
            return contador;
        }
        #endregion

        #region EVENTOS
        /// <summary>
        /// The order matters. The combo items must exist before "Todas" can be selected, and a
        /// selection must exist before LoadGrilla, because Filtros calls SelectedItem.ToString().
        /// </summary>
        private void FormClases_Load(object sender, EventArgs e)
        {
            this.CargarMenu();
            this.CargarCombo();
            ddlEsBasica.SelectedItem = "Todas";
            this.LoadGrilla();
        }

        /// <summary>
        /// Routes on the tab first. On AccionesClases only the CrudAdicionales GenerarClases button
        /// acts, opening the new-class editor. On Busqueda and Acciones the button id alone
        /// decides, across all panels of that tab.
        /// </summary>
        private void rmeMenu_BotonClickTab(MenuEnums.BotonesForm boton, MenuEnums.Paneles panel, MenuEnums.Tabs tab)
        {
            if (tab == MenuEnums.Tabs.AccionesClases)
            {
                switch (panel)
                {
                    case MenuEnums.Paneles.CrudAdicionales:
                        {
                            switch (boton)
                            {
                                case MenuEnums.BotonesForm.GenerarClases:
                                    this.NuevaClase();
                                    break;
                                default:
                                    break;
                            }
                            break;
                        }
                    default:
                        break;
                }
            }

            if (tab == MenuEnums.Tabs.Busqueda)
            {
                switch (boton)
                {
                    case MenuEnums.BotonesForm.Buscar:
                        this.Buscar();
                        break;
                    case MenuEnums.BotonesForm.Limpiar:
                        this.Limpiar();
                        break;
                    case MenuEnums.BotonesForm.CopiarClase:
                        CopiarClase();
                        break;
                    case MenuEnums.BotonesForm.EditarClase:
                        this.EditarClase();
                        break;
                    case MenuEnums.BotonesForm.EliminarClase:
                        this.EliminarClase();
                        break;
                }
            }

            if (tab == MenuEnums.Tabs.Acciones)
            {
                switch (boton)
                {
                    case MenuEnums.BotonesForm.InvertirSeleccion:
                        Invertir();
                        break;
                    case MenuEnums.BotonesForm.Validar:
                        this.Validar();
                        break;
                    case MenuEnums.BotonesForm.GenerarSolucion:
                        this.pGenerarSolucion();
                        break;
                    case MenuEnums.BotonesForm.GenerarClases:
                        this.pGenerarClases();
                        break;
                }
            }
        }

        /// <summary>
        /// A row index of -1 means the header was clicked, so those clicks are ignored.
        /// FullRowSelect makes the clicked row the selected row that EditarClase reads.
        /// </summary>
        private void dgClases_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                EditarClase();
        }
        #endregion

        #region DISEÑADOR
        /// <summary>
        /// Designer-created controls; ColId, ColClase and ColGenerar are the columns the code reads
        /// back from the grid.
        /// </summary>
        private Label lblNombre;
        private TextBox txtNombre;
        private DataGridView dgClases;
        private Label lblBasica;
        private ComboBox ddlEsBasica;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label lblFechaEdicion;
        private Label lblFechaGeneracion;
        private DateTimePicker dtpFechaGeneracion;
        private DateTimePicker dtpFechaEdicion;
        /// <summary>
        /// Hidden, read-only column holding each class's long Id, which the actions cast back with
        /// (long).
        /// </summary>
        private DataGridViewTextBoxColumn ColId;
        private DataGridViewTextBoxColumn ColClase;
        private DataGridViewTextBoxColumn ColTablaPersistencia;
        private DataGridViewCheckBoxColumn ColEsBasica;
        private DataGridViewCheckBoxColumn EsVista;
        private DataGridViewTextBoxColumn ColFechaEdicion;
        private DataGridViewTextBoxColumn ColFechaGeneracion;
        /// <summary>
        /// The only grid column not set ReadOnly, so its checkbox is the one cell the user can
        /// change.
        /// </summary>
        private DataGridViewCheckBoxColumn ColGenerar;
        private RibbonMenuExt rmeMenu;

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls, puts the eight columns into the grid, hooks
        /// CellDoubleClick and Load, and sets the form to a fixed-size, centred window titled
        /// "Entidades".
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormClases));
            this.lblNombre = new Label();
            this.txtNombre = new TextBox();
            this.dgClases = new DataGridView();
            this.ColId = new DataGridViewTextBoxColumn();
            this.ColClase = new DataGridViewTextBoxColumn();
            this.ColTablaPersistencia = new DataGridViewTextBoxColumn();
            this.ColEsBasica = new DataGridViewCheckBoxColumn();
            this.EsVista = new DataGridViewCheckBoxColumn();
            this.ColFechaEdicion = new DataGridViewTextBoxColumn();
            this.ColFechaGeneracion = new DataGridViewTextBoxColumn();
            this.ColGenerar = new DataGridViewCheckBoxColumn();
            this.lblBasica = new Label();
            this.ddlEsBasica = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.dtpFechaGeneracion = new DateTimePicker();
            this.dtpFechaEdicion = new DateTimePicker();
            this.lblFechaEdicion = new Label();
            this.lblFechaGeneracion = new Label();
            this.groupBox2 = new GroupBox();
            this.rmeMenu = new RibbonMenuExt();
            ((ISupportInitialize)(this.dgClases)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.Location = new Point(15, 25);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new Size(86, 14);
            this.lblNombre.TabIndex = 0;
            this.lblNombre.Text = "Nombre Clase:";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new Point(106, 21);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new Size(312, 22);
            this.txtNombre.TabIndex = 1;
            // 
            // dgClases
            // 
            this.dgClases.AllowUserToAddRows = false;
            this.dgClases.AllowUserToDeleteRows = false;
            this.dgClases.AllowUserToResizeColumns = false;
            this.dgClases.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgClases.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgClases.Columns.AddRange(new DataGridViewColumn[] {
            this.ColId,
            this.ColClase,
            this.ColTablaPersistencia,
            this.ColEsBasica,
            this.EsVista,
            this.ColFechaEdicion,
            this.ColFechaGeneracion,
            this.ColGenerar});
            this.dgClases.Location = new Point(3, 21);
            this.dgClases.Name = "dgClases";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgClases.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgClases.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgClases.Size = new Size(812, 222);
            this.dgClases.TabIndex = 2;
            this.dgClases.CellDoubleClick += new DataGridViewCellEventHandler(this.dgClases_CellDoubleClick);
            // 
            // ColId
            // 
            this.ColId.FillWeight = 20F;
            this.ColId.Frozen = true;
            this.ColId.HeaderText = "Id";
            this.ColId.MaxInputLength = 3;
            this.ColId.Name = "ColId";
            this.ColId.ReadOnly = true;
            this.ColId.Visible = false;
            this.ColId.Width = 20;
            // 
            // ColClase
            // 
            this.ColClase.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColClase.HeaderText = "Clase";
            this.ColClase.Name = "ColClase";
            this.ColClase.ReadOnly = true;
            this.ColClase.ToolTipText = "Clase";
            // 
            // ColTablaPersistencia
            // 
            this.ColTablaPersistencia.HeaderText = "Tabla Persistencia";
            this.ColTablaPersistencia.Name = "ColTablaPersistencia";
            this.ColTablaPersistencia.ReadOnly = true;
            this.ColTablaPersistencia.ToolTipText = "Tabla Persistencia";
            this.ColTablaPersistencia.Width = 180;
            // 
            // ColEsBasica
            // 
            this.ColEsBasica.HeaderText = "Básica";
            this.ColEsBasica.Name = "ColEsBasica";
            this.ColEsBasica.ReadOnly = true;
            this.ColEsBasica.Resizable = DataGridViewTriState.True;
            this.ColEsBasica.ToolTipText = "Es Básica";
            this.ColEsBasica.Width = 60;
            // 
            // EsVista
            // 
            this.EsVista.HeaderText = "Vista";
            this.EsVista.Name = "EsVista";
            this.EsVista.ReadOnly = true;
            this.EsVista.ToolTipText = "Es una vista";
            this.EsVista.Width = 60;
            // 
            // ColFechaEdicion
            // 
            this.ColFechaEdicion.HeaderText = "Ultima Edición";
            this.ColFechaEdicion.Name = "ColFechaEdicion";
            this.ColFechaEdicion.ReadOnly = true;
            this.ColFechaEdicion.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColFechaEdicion.Width = 110;
            // 
            // ColFechaGeneracion
            // 
            this.ColFechaGeneracion.HeaderText = "Generación";
            this.ColFechaGeneracion.Name = "ColFechaGeneracion";
            this.ColFechaGeneracion.ReadOnly = true;
            this.ColFechaGeneracion.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColFechaGeneracion.Width = 110;
            // 
            // ColGenerar
            // 
            this.ColGenerar.HeaderText = "Generar";
            this.ColGenerar.Name = "ColGenerar";
            this.ColGenerar.Resizable = DataGridViewTriState.True;
            this.ColGenerar.ToolTipText = "Generar";
            this.ColGenerar.Width = 55;
            // 
            // lblBasica
            // 
            this.lblBasica.AutoSize = true;
            this.lblBasica.Location = new Point(460, 25);
            this.lblBasica.Name = "lblBasica";
            this.lblBasica.Size = new Size(61, 14);
            this.lblBasica.TabIndex = 6;
            this.lblBasica.Text = "Es Básica:";
            // 
            // ddlEsBasica
            // 
            this.ddlEsBasica.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlEsBasica.FormattingEnabled = true;
            this.ddlEsBasica.Location = new Point(574, 21);
            this.ddlEsBasica.Name = "ddlEsBasica";
            this.ddlEsBasica.Size = new Size(121, 22);
            this.ddlEsBasica.TabIndex = 7;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox1.BackColor = SystemColors.Control;
            this.groupBox1.Controls.Add(this.dtpFechaGeneracion);
            this.groupBox1.Controls.Add(this.dtpFechaEdicion);
            this.groupBox1.Controls.Add(this.lblFechaEdicion);
            this.groupBox1.Controls.Add(this.lblFechaGeneracion);
            this.groupBox1.Controls.Add(this.ddlEsBasica);
            this.groupBox1.Controls.Add(this.lblNombre);
            this.groupBox1.Controls.Add(this.txtNombre);
            this.groupBox1.Controls.Add(this.lblBasica);
            this.groupBox1.Location = new Point(10, 144);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(821, 89);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            // 
            // dtpFechaGeneracion
            // 
            this.dtpFechaGeneracion.Checked = false;
            this.dtpFechaGeneracion.Format = DateTimePickerFormat.Short;
            this.dtpFechaGeneracion.Location = new Point(574, 56);
            this.dtpFechaGeneracion.Name = "dtpFechaGeneracion";
            this.dtpFechaGeneracion.ShowCheckBox = true;
            this.dtpFechaGeneracion.Size = new Size(121, 22);
            this.dtpFechaGeneracion.TabIndex = 11;
            // 
            // dtpFechaEdicion
            // 
            this.dtpFechaEdicion.Checked = false;
            this.dtpFechaEdicion.Format = DateTimePickerFormat.Short;
            this.dtpFechaEdicion.Location = new Point(106, 56);
            this.dtpFechaEdicion.Name = "dtpFechaEdicion";
            this.dtpFechaEdicion.ShowCheckBox = true;
            this.dtpFechaEdicion.Size = new Size(121, 22);
            this.dtpFechaEdicion.TabIndex = 10;
            // 
            // lblFechaEdicion
            // 
            this.lblFechaEdicion.AutoSize = true;
            this.lblFechaEdicion.Location = new Point(15, 60);
            this.lblFechaEdicion.Name = "lblFechaEdicion";
            this.lblFechaEdicion.Size = new Size(85, 14);
            this.lblFechaEdicion.TabIndex = 9;
            this.lblFechaEdicion.Text = "Fecha Edición:";
            // 
            // lblFechaGeneracion
            // 
            this.lblFechaGeneracion.AutoSize = true;
            this.lblFechaGeneracion.Location = new Point(460, 60);
            this.lblFechaGeneracion.Name = "lblFechaGeneracion";
            this.lblFechaGeneracion.Size = new Size(108, 14);
            this.lblFechaGeneracion.TabIndex = 8;
            this.lblFechaGeneracion.Text = "Fecha Generación:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.dgClases);
            this.groupBox2.Location = new Point(10, 239);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(821, 249);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            // 
            // rmeMenu
            // 
            this.rmeMenu.Font = new Font("Segoe UI", 9F);
            this.rmeMenu.Location = new Point(0, 0);
            this.rmeMenu.Minimized = false;
            this.rmeMenu.Name = "rmeMenu";
            this.rmeMenu.OrbDropDown.BorderRoundness = 8;
            this.rmeMenu.OrbDropDown.Location = new Point(0, 0);
            this.rmeMenu.OrbDropDown.Name = "";
            this.rmeMenu.OrbDropDown.Size = new Size(527, 447);
            this.rmeMenu.OrbDropDown.TabIndex = 0;
            this.rmeMenu.OrbImage = null;
            this.rmeMenu.QuickAcessToolbar.AltKey = null;
            this.rmeMenu.QuickAcessToolbar.Image = null;
            this.rmeMenu.QuickAcessToolbar.Tag = null;
            this.rmeMenu.QuickAcessToolbar.Text = null;
            this.rmeMenu.QuickAcessToolbar.ToolTip = null;
            this.rmeMenu.QuickAcessToolbar.ToolTipImage = null;
            this.rmeMenu.QuickAcessToolbar.ToolTipTitle = null;
            this.rmeMenu.Size = new Size(843, 138);
            this.rmeMenu.TabIndex = 17;
            this.rmeMenu.TabSpacing = 6;
            this.rmeMenu.Text = "ribbonMenuExt1";
            // 
            // FormClases
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(843, 495);
            this.Controls.Add(this.rmeMenu);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormClases";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Entidades";
            this.Load += new EventHandler(this.FormClases_Load);
            ((ISupportInitialize)(this.dgClases)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
