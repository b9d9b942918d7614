/*
 * Lists the classes of one project in a grid, filtered by name, basic-entity flag and edit or
 * generation day, and runs the actions on them: add, edit, delete, copy, validate, and generate
 * code or a whole solution from text templates. The filter controls feed the Filtros property,
 * which LoadGrilla passes to ClaseHandler.FindBy before it fills the grid sorted by name. Each
 * grid row is tied back to a stored ClaseView through the hidden Id column, and the Generar
 * checkbox column picks the rows to generate. IdProyecto, Proyecto and Cliente are set from
 * outside: filtering reads IdProyecto, while window titles and the solution path read Proyecto and
 * Cliente.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.CodeGenerator.Generador;
using Evvizo.Framework.EntityDefinitions.Handlers;
using Evvizo.Framework.EntityDefinitions.Views;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.CodeGenerator2.UI.Properties;


namespace Evvizo.Framework.CodeGenerator2.UI
{
    public partial class FormClases : Form
    {
        /// <summary>
        /// Project id sent as the "Proyecto" filter on every search; it stays 0 if the caller never
        /// sets it.
        /// </summary>
        private int _idProyecto;
        /// <summary>
        /// Client name used only to build the titles of the child forms opened from here.
        /// </summary>
        private string _cliente;
        /// <summary>
        /// Project whose Nombre, Path and Cliente build child form titles and the solution folder
        /// and file name.
        /// </summary>
        private ProyectoView _proyecto;
        /// <summary>
        /// Rebuilt from scratch on every read of Filtros, so it keeps nothing between searches.
        /// </summary>
        private List<ViewFilter> _filtros;


        public int IdProyecto
        {
            get { return _idProyecto; }
            set { _idProyecto = value; }
        }

        /// <summary>
        /// Reads and writes the name textbox directly, so setting it before the form loads
        /// pre-fills the name filter.
        /// </summary>
        public string NombreClase
        {
            get { return txtNombre.Text; }
            set { txtNombre.Text = value; }
        }

        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }  
        
        public ProyectoView Proyecto
        {
            get { return _proyecto; }
            set { _proyecto = value; }
        }

        /// <summary>
        /// Builds a new filter list from the current control values each time it is read. The
        /// project and name filters are always added, even when the name box is empty. ddlEsBasica
        /// must already have a selected item, which FormClases_Load sets to "Todas"; otherwise
        /// SelectedItem is null and ToString throws.
        /// </summary>
        private List<ViewFilter> Filtros
        {
            get
            {
                _filtros = new List<ViewFilter>();
                _filtros.Add(new ViewCommonFilter("Proyecto", IdProyecto));
                _filtros.Add(new ViewCommonFilter("Nombre", txtNombre.Text));
                if (ddlEsBasica.SelectedItem.ToString() != "Todas")
                    _filtros.Add(new ViewCommonFilter("EsEntidadBasica", EsBasica));
                // The date text is parsed here without a check; btnBuscar_Click validates it
                // first. The range spans one day from the parsed value: a text with no time gives
                // midnight to the next midnight, while a text that includes a time starts the
                // range at that time.
                if (txtFechaEdicion.Text != "")
                {
                    ViewRangeFilter filtroFechas = new ViewRangeFilter();
                    filtroFechas.PropertyName = "FechaEdicion";
                    filtroFechas.RangeStart = DateTime.Parse(txtFechaEdicion.Text);
                    filtroFechas.RangeFinish = DateTime.Parse(txtFechaEdicion.Text).AddDays(1);
                    _filtros.Add(filtroFechas);
                }
                // Same one-day range as the edit date, added alongside the other filters for the
                // generation date.
                if (txtFechaGeneracion.Text != "")
                {
                    ViewRangeFilter filtroFechas = new ViewRangeFilter();
                    filtroFechas.PropertyName = "FechaGeneracion";
                    filtroFechas.RangeStart = DateTime.Parse(txtFechaGeneracion.Text);
                    filtroFechas.RangeFinish = DateTime.Parse(txtFechaGeneracion.Text).AddDays(1);
                    _filtros.Add(filtroFechas);
                }
                return _filtros;
            }
        }

        /// <summary>
        /// True only for "Sí"; both "No" and "Todas" give false, which is why Filtros checks for
        /// "Todas" before it uses this value.
        /// </summary>
        public bool EsBasica
        {
            get
            {
                if (ddlEsBasica.SelectedItem.ToString() == "Sí")
                    return true;
                else
                    return false;
            }
        }

        public FormClases()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the combo must hold its items before "Todas" can be selected, and a
        /// selection must exist before LoadGrilla reads Filtros.
        /// </summary>
        private void FormClases_Load(object sender, EventArgs e)
        {

            CargarCombo();

            // Assigning SelectedItem picks the matching entry already in Items; "Todas" was added
            // just above.
            ddlEsBasica.SelectedItem = "Todas";

            LoadGrilla();
        }

        private void CargarCombo()
        {
            ddlEsBasica.Items.Add("Todas");
            ddlEsBasica.Items.Add("Sí");
            ddlEsBasica.Items.Add("No");
        }

        /// <summary>
        /// Both dates are checked before the reload so that DateTime.Parse in Filtros cannot throw.
        /// &amp;&amp; stops at the first invalid date, so only one message shows, and the grid
        /// keeps its rows.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            if (EsFechaEdicionValida() && EsFechaGeneracionValida())
            {
                dgClases.Rows.Clear();
                LoadGrilla();
            }
        }

        /// <summary>
        /// Empty text counts as valid because it means "no filter"; the parsed value is discarded
        /// and only the exception matters.
        /// </summary>
        private bool EsFechaGeneracionValida()
        {
            try
            {
                if (txtFechaGeneracion.Text != "")
                    DateTime.Parse(txtFechaGeneracion.Text);
                return true;
            }
            catch
            {
                MessageBox.Show("Fecha de Generación: Fecha inválida !", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Same check as EsFechaGeneracionValida, for the edit date text box, with its own message.
        /// </summary>
        private bool EsFechaEdicionValida()
        {
            try
            {
                if (txtFechaEdicion.Text != "")
                    DateTime.Parse(txtFechaEdicion.Text);
                return true;
            }
            catch
            {
                MessageBox.Show("Fecha de Edición: Fecha inválida !", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Resets only the filter controls; the grid keeps its current rows until the next search.
        /// </summary>
        private void btnLimpiar_Click(object sender, EventArgs e)
        {
            txtNombre.Text = "";
            ddlEsBasica.SelectedItem = "Todas";
            txtFechaEdicion.Text = "";
            txtFechaGeneracion.Text = "";
        }

        /// <summary>
        /// Queries the store with the current filters and sorts by Nombre using string.CompareTo,
        /// which is culture-aware. Every reload unchecks Generar on all rows, so a selection is
        /// lost after delete, copy or generation.
        /// </summary>
        public void LoadGrilla()
        {
            dgClases.Rows.Clear();

            List<ClaseView> clases = ClaseHandler.FindBy(Filtros);
            clases.Sort(delegate(ClaseView a, ClaseView b) { return a.Nombre.CompareTo(b.Nombre); });

            // Rows were cleared first and Rows.Add appends, so indice is always the index of the
            // row just added: the n-th class in sorted order lands in row n.
            int indice = 0;
            foreach (ClaseView clase in clases)
            {
                //crea la fila
                dgClases.Rows.Add();
                dgClases[ColId.Index, indice].Value = clase.Id;
                dgClases[ColClase.Index, indice].Value = clase.Nombre;
                // Set explicitly to false so that the bool casts in GenerarClases and
                // btnInvertirSeleccion find a value instead of null.
                dgClases[ColGenerar.Index, indice].Value = false;
                dgClases[ColTablaPersistencia.Index, indice ].Value = clase.TablaPersistencia;
                dgClases[ColFechaEdicion.Index, indice].Value = clase.FechaEdicion;
                dgClases[ColFechaGeneracion.Index, indice].Value = clase.FechaGeneracion;
                dgClases[ColEsBasica.Index, indice].Value = clase.EsEntidadBasica;
                indice++;
            }
        }

        /// <summary>
        /// Dispatches clicks by column index to delete, edit or copy the row's class; header clicks
        /// have RowIndex -1 and are ignored, as are clicks on any other column.
        /// </summary>
        private void dgClases_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //verifica q la fila este definida 
            if (e.RowIndex != -1)
            {
                //verifica que la celda en la cual se hizo click sea correcta
                if (dgClases[ColId.Index, e.RowIndex].Value != null)
                {
                    // Each attribute of the class is deleted before the class itself.
                    if (e.ColumnIndex == ColDelete.Index)
                    {
                        DialogResult result = MessageBox.Show("¿Esta seguro que desea eliminar esta clase?", "Alerta", MessageBoxButtons.OKCancel);
                        // Compares the dialog result by its name; "OK" is what DialogResult.OK
                        // turns into as text, so Cancel leaves the class untouched.
                        if (result.ToString() == "OK")
                        {
                            int id = (int)dgClases[ColId.Index, e.RowIndex].Value;
                            ClaseView clase = ClaseHandler.FindById(id);
                            foreach (AtributoView atributo in clase.Atributos)
                            {
                                AbstractHandler.Delete(atributo);
                            }
                            AbstractHandler.Delete(clase);
                            // Reloaded once the click is handled: the grid reads the clicked cell after this event.
                            BeginInvoke(new MethodInvoker(LoadGrilla));
                        }
                    }
                    // Opens a non-modal MDI sibling loaded fresh from the store. Its title uses
                    // this form's Cliente and Proyecto, while its own Cliente comes from the
                    // stored class's project; the grid here is not reloaded after the edit.
                    if (e.ColumnIndex == ColEdit.Index)
                    {
                        int id = (int)dgClases[ColId.Index, e.RowIndex].Value;
                        FormEdicionClase formclase = new FormEdicionClase();
                        formclase.MdiParent = this.ParentForm;
                        formclase.Clase = ClaseHandler.FindById(id);
                        formclase.Proyecto = formclase.Clase.Proyecto;
                        formclase.Cliente = formclase.Proyecto.Cliente.Nombre;
                        formclase.Text = "Cliente: " + Cliente +
                                            " - Proyecto: " + Proyecto.Nombre +
                                            " - Clase: " + (string)dgClases[ColClase.Index, e.RowIndex].Value;
                        formclase.Show();
                    }
                    // Copy works from the stored class by id, not from the values shown in the
                    // row.
                    if (e.ColumnIndex == ColCopiar.Index)
                    {
                        int id = (int)dgClases[ColId.Index, e.RowIndex].Value;
                        CopiarClase(id);
                    }

                }
            }
        }

        /// <summary>
        /// Loads the class and, through a separate "Clase" filter query, its attributes, then
        /// stores them as new records with zeroed ids. Names are prefixed: a class "Item" with
        /// table "ITEMS" becomes "CopyItem" with "CopyITEMS", and copying the copy gives
        /// "CopyCopyItem".
        /// </summary>
        private void CopiarClase(int id)
        {
            ClaseView clase = ClaseHandler.FindById(id);

            //recupera los atributos
            List<ViewFilter> filtros = new List<ViewFilter>();
            filtros.Add(new ViewCommonFilter("Clase", id));
            List<AtributoView> atributos = AtributoHandler.FindBy(filtros);

            //coloca la identidad 0 en la clase y atributos
            clase.Id = 0;
            clase.Nombre = "Copy" + clase.Nombre;
            clase.TablaPersistencia = "Copy" + clase.TablaPersistencia;
            // The class is persisted before its attributes so that each attribute can point to the
            // class object that was just stored.
            AbstractHandler.Persist(clase);

            foreach (AtributoView atributo in atributos)
            {
                atributo.Id = 0;
                // Each attribute is moved onto the new class object before Persist, so the copies
                // belong to the copy and not to the source class.
                atributo.Clase = clase;
                AbstractHandler.Persist(atributo);
            }

            MessageBox.Show("La nueva clase generada es: " + clase.Nombre, "Mensage", MessageBoxButtons.OK);
            LoadGrilla();
        }

        /// <summary>
        /// Validation runs first; if there are errors and the user answers No, the error list opens
        /// and nothing is generated, while Yes generates anyway. Any exception from validation or
        /// generation ends in a single "Error:" message box.
        /// </summary>
        private void btnGenerar_Click(object sender, EventArgs e)
        {
            try
            {
                List<ErrorAtributo> errores = ValidarClases();
                if (errores.Count > 0)
                {
                    if (MessageBox.Show("Las clases no pasaran la validación !" +Environment.NewLine + "Desea generalas con los errores ?", "Atención",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        new FormErroresAtributos() {ErroresAtributos = errores, MdiParent = this.ParentForm }.Show();
                        return;
                    }
                }

                // A zero count means no row had Generar checked, since every checked row adds one.
                if (GenerarClases() != 0)
                {
                    MessageBox.Show("Clase generada con éxito !", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    LoadGrilla();
                }
                else
                {
                    MessageBox.Show("Debe seleccionar las clases a generar !", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes the code files for every checked row and returns how many classes it generated.
        /// The template folder is found by removing \bin\Debug or \bin\Release from the startup
        /// path, so "...\UI\bin\Debug" becomes "...\UI" and templates are read from
        /// "...\UI\Templates\".
        /// </summary>
        private int GenerarClases()
        {
            int indice = 0;
            ClaseView clase;
            int cantidad = 0;
            string execPath = Application.StartupPath;
            execPath = execPath.Replace("\\bin\\Debug", "");
            execPath = execPath.Replace("\\bin\\Release", "");
            // indice runs in step with the row index. Each checked class is read again from the
            // store, so generation uses the saved data rather than the grid text.
            foreach (DataGridViewRow fila in dgClases.Rows)
            {
                // The cast needs a bool in the Generar cell, which LoadGrilla always sets.
                if ((fila.Cells[ColClase.Index].Value != null) && ((bool)fila.Cells[ColGenerar.Index].Value))
                {
                    int id = (int)dgClases[ColId.Index, indice].Value;
                    clase = ClaseHandler.FindById(id);
                    // Attributes are ordered by PosicionAtributo before any generator runs, so the
                    // generated members follow that order.
                    clase.Atributos.Sort( delegate(AtributoView a, AtributoView b){return a.PosicionAtributo.CompareTo(b.PosicionAtributo);} );
                    // CrearEntity, CrearView and CrearHandler are checked independently; an entity
                    // uses the basic-entity template when EsEntidadBasica is set and the full
                    // entity template otherwise.
                    if (clase.CrearEntity)
                    {
                        if (clase.EsEntidadBasica)
                            GeneradorBasicEntities.Generar(execPath + "\\Templates\\TemplateBasicEntity.txt", clase.Proyecto.Path, clase);
                        else
                            GeneradorEntities.Generar(execPath + "\\Templates\\TemplateEntidad.txt", clase.Proyecto.Path, clase);

                    }
                    if (clase.CrearView)
                        GeneradorViews.Generar(execPath + "\\Templates\\TemplateView.txt", clase.Proyecto.Path, clase);
                    if (clase.CrearHandler)
                        GeneradorHandlers.Generar(execPath + "\\Templates\\TemplateHandler.txt", clase.Proyecto.Path, clase);

                    // The generation time is stamped and saved per class right after its files are
                    // written, so if a later class throws, the earlier ones keep their new date.
                    clase.FechaGeneracion = DateTime.Now;
                    AbstractHandler.Persist(clase);
                    cantidad++;
                }
                indice++;
            }
            return cantidad;
        }

        /// <summary>
        /// Opens the edit form in new-class mode for this form's project; the grid is not reloaded
        /// when it closes.
        /// </summary>
        private void imgAgregar_Click(object sender, EventArgs e)
        {
            new FormEdicionClase()
                {
                    Cliente = Cliente, 
                    Proyecto = Proyecto, 
                    EsNueva = true, 
                    Text = "Cliente: " + Cliente +
                           " - Proyecto: " + Proyecto.Nombre +
                           " - Clase Nueva ",
                    MdiParent = this.ParentForm
                }.Show();
        }

        /// <summary>
        /// Generates the checked classes first and builds a solution only if at least one was
        /// generated. The solution goes to Path\Cliente\Proyecto with the file name
        /// Cliente.Proyecto.sln; for client "Cli" and project "Prj" that is
        /// Path\Cli\Prj\Cli.Prj.sln. An existing solution is left alone, but the classes have
        /// already been regenerated. Unlike btnGenerar_Click, this path skips validation and does
        /// not reload the grid.
        /// </summary>
        private void btnSolucion_Click(object sender, EventArgs e)
        {
            try
            {
                if (GenerarClases() != 0)
                {
                    string solutionPath = Proyecto.Path + "\\" + Proyecto.Cliente.Nombre + "\\" + Proyecto.Nombre;
                    string execPath = Application.StartupPath;
                    execPath = execPath.Replace("\\bin\\Debug", "");
                    execPath = execPath.Replace("\\bin\\Release", "");
                    string templatesPath = execPath + "\\Templates\\";

                    // The existence check looks only at the .sln file, not at the rest of the
                    // folder.
                    if (!System.IO.File.Exists(solutionPath + "\\" + Proyecto.Cliente.Nombre + "." + Proyecto.Nombre + ".sln"))
                    {
                        GeneradorProyectos.Generar(templatesPath, solutionPath, Proyecto, execPath); 
                        MessageBox.Show("Solución generada con éxito !", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("La Solución que desea generar ya existe !", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("Debe seleccionar las clases a generar !", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// The calendar dialog receives the textbox itself, so the chosen date is written into it
        /// by that form rather than returned.
        /// </summary>
        private void imgCalendarioGeneracion_Click(object sender, EventArgs e)
        {
            DialogResult dialog = new FormCalendario()
                            {
                                Fecha = txtFechaGeneracion
                            }.ShowDialog();
        }

        /// <summary>
        /// Same as the generation calendar, bound to the edit date textbox.
        /// </summary>
        private void imgCalendarioEdicion_Click(object sender, EventArgs e)
        {
            DialogResult dialog = new FormCalendario()
            {
                Fecha = txtFechaEdicion
            }.ShowDialog();
        }

        /// <summary>
        /// Checks the reference types of every attribute of the classes now shown in the grid,
        /// reloading each from the store. Only those classes count as existing, so an active filter
        /// can report references to classes that are merely hidden. Entity references must point to
        /// a basic class, while FK and collection attributes must point to a non-basic class.
        /// </summary>
        public List<ErrorAtributo> ValidarClases()
        {
            List<ErrorAtributo> ErroresAtributos = new List<ErrorAtributo>();
            List<ClaseView> clases = new List<ClaseView>();
            ClaseView clase;
            ErrorAtributo error;

            int indice = 0;
            //recorre todas las filas del grid
            foreach (DataGridViewRow fila in dgClases.Rows)
            {
                if (fila.Cells[ColClase.Index].Value != null)
                {
                    int id = (int)dgClases[ColId.Index, indice].Value;
                    clases.Add(ClaseHandler.FindById(id));
                    indice++;
                }
            }

            // For each reference kind there are two lookups: one by type name, followed by a
            // namespace comparison when a class is found, and a separate lookup by namespace
            // alone.
            foreach (ClaseView claseView in clases)
            {
                foreach (AtributoView atributo in claseView.Atributos)
                {
                    //valida tipos de datos de entites por refernecia
                    if (atributo.EsEntidadReferencia)
                    {
                        // Matches on the class name among basic classes only; if a match is found,
                        // the attribute namespace must equal that class's NamespaceView.
                        clase = clases.Find(delegate(ClaseView clas)
                                                {
                                                    return
                                                        (atributo.TipoEntidadReferenciaCargada == clas.Nombre &&
                                                         clas.EsEntidadBasica);
                                                });
                        if (clase == null)
                        {
                            error = new ErrorAtributo();
                            error.Atributo = atributo.Nombre;
                            error.Clase = claseView.Nombre;
                            error.Tipo = "Entity Reference";
                            error.Error = "Tipo de Referencia inválido. \"" + atributo.TipoEntidadReferenciaCargada +
                                          "\" No existe en este proyecto o no es entidad básica";
                            ErroresAtributos.Add(error);
                        }
                        else
                        {
                            //valida namesapce de tipo de datos de entities por refernecia
                            if (atributo.NamespaceEntidadReferencia != clase.NamespaceView)
                            {
                                error = new ErrorAtributo();
                                error.Atributo = atributo.Nombre;
                                error.Clase = claseView.Nombre;
                                error.Tipo = "Entity Reference";
                                error.Error = "Namespace Tipo de Datos inválido. \"" + atributo.NamespaceEntidadReferencia +
                                              "\" No es el namespace de \"" + atributo.TipoEntidadReferenciaCargada + "\"";
                                ErroresAtributos.Add(error);
                            } 
                        }

                        // An independent check: some basic class must have this NamespaceView. A
                        // wrong namespace can yield two errors for one attribute, for example "not
                        // the namespace of X" plus "does not exist in this project" when no class
                        // uses it.
                        clase = clases.Find(delegate(ClaseView clas)
                                                {
                                                    return (atributo.NamespaceEntidadReferencia == clas.NamespaceView &&
                                                            clas.EsEntidadBasica);
                                                });
                        if (clase == null)
                        {
                            error = new ErrorAtributo();
                            error.Atributo = atributo.Nombre;
                            error.Clase = claseView.Nombre;
                            error.Tipo = "Entity Reference";
                            error.Error = "Namespace Tipo de Entidad inválido. \"" + atributo.NamespaceEntidadReferencia +
                                          "\" No existe en este proyecto";
                            ErroresAtributos.Add(error);
                        } 
                    }

                    //valida tipos de datos de FK
                    if (atributo.EsFK)
                    {
                        clase = clases.Find(delegate(ClaseView clas)
                                                {
                                                    return (atributo.TipoEntidadFKCargada == clas.Nombre &&
                                                            !clas.EsEntidadBasica);
                                                });
                        if (clase == null)
                        {
                            error = new ErrorAtributo();
                            error.Atributo = atributo.Nombre;
                            error.Clase = claseView.Nombre;
                            error.Tipo = "FK";
                            error.Error = "Tipo de Entidad FK inválida. \"" + atributo.TipoEntidadFKCargada +
                                          "\" No existe en este proyecto o no es persistible";
                            ErroresAtributos.Add(error);
                        }
                        else
                        {
                            //valida namespace de tipo de datos de FK
                            if (atributo.NamespaceFK != clase.NamespaceEntidad)
                            {
                                error = new ErrorAtributo();
                                error.Atributo = atributo.Nombre;
                                error.Clase = claseView.Nombre;
                                error.Tipo = "FK";
                                error.Error = "Namespace Tipo de Entidad inválido. \"" + atributo.NamespaceFK +
                                              "\" No es el namespace de \"" + atributo.TipoEntidadFKCargada + "\"";
                                ErroresAtributos.Add(error);
                            } 
                        }

                        // As with entity references, an independent namespace-only lookup, here
                        // among non-basic classes.
                        clase = clases.Find(delegate(ClaseView clas)
                                                {
                                                    return (atributo.NamespaceFK == clas.NamespaceEntidad &&
                                                            !clas.EsEntidadBasica);
                                                });
                        if (clase == null)
                        {
                            error = new ErrorAtributo();
                            error.Atributo = atributo.Nombre;
                            error.Clase = claseView.Nombre;
                            error.Tipo = "FK";
                            error.Error = "Namespace Tipo de Entidad inválido. \"" + atributo.NamespaceFK +
                                          "\" No existe en este proyecto";
                            ErroresAtributos.Add(error);
                        }
                    }

                    //valida tipos de datos de Coleccion
                    if (atributo.EsColeccion)
                    {
                        clase = clases.Find(delegate(ClaseView clas)
                                                {
                                                    return (atributo.TipoEntidadColeccionCargada == clas.Nombre &&
                                                            !clas.EsEntidadBasica);
                                                });
                        if (clase == null)
                        {
                            error = new ErrorAtributo();
                            error.Atributo = atributo.Nombre;
                            error.Clase = claseView.Nombre;
                            error.Tipo = "Colección";
                            error.Error = "Tipo de Datos de Cada Elemento inválido. \"" + atributo.TipoEntidadColeccionCargada +
                                          "\" No existe en este proyecto o no es persistible";
                            ErroresAtributos.Add(error);
                        }
                        else
                        {
                            //valida namespace de tipo de datos de Colección
                            if (atributo.NamespaceColeccion != clase.NamespaceEntidad)
                            {
                                error = new ErrorAtributo();
                                error.Atributo = atributo.Nombre;
                                error.Clase = claseView.Nombre;
                                error.Tipo = "Colección";
                                error.Error = "Namespace Tipo de Datos inválido. \"" + atributo.NamespaceColeccion +
                                              "\" No es el namespace de \"" + atributo.TipoEntidadColeccionCargada + "\"";
                                ErroresAtributos.Add(error);
                            }
                        }

                        clase = clases.Find(delegate(ClaseView clas)
                                                {
                                                    return (atributo.NamespaceColeccion == clas.NamespaceEntidad &&
                                                            !clas.EsEntidadBasica);
                                                });
                        if (clase == null)
                        {
                            error = new ErrorAtributo();
                            error.Atributo = atributo.Nombre;
                            error.Clase = claseView.Nombre;
                            error.Tipo = "Colección";
                            error.Error = "Namespace Tipo de Entidad inválido. \"" + atributo.NamespaceColeccion +
                                          "\" No existe en este proyecto";
                            ErroresAtributos.Add(error);
                        }
                    }
                }
            }
            // The list is empty when every reference resolves or the grid has no rows; callers
            // test Count.
            return ErroresAtributos;
        }

        /// <summary>
        /// Shows the errors in a separate MDI child form instead of a message box, so the list
        /// stays open while classes are edited.
        /// </summary>
        private void btnValidar_Click(object sender, EventArgs e)
        {
            List<ErrorAtributo> ErroresAtributos = ValidarClases();
            if (ErroresAtributos.Count == 0)
                MessageBox.Show("Las clases cargadas son válidas !", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                new FormErroresAtributos() { ErroresAtributos = ErroresAtributos, MdiParent = this.ParentForm }.Show();
            }

        }

        /// <summary>
        /// Flips Generar on every row, including rows that are hidden by nothing but scrolling; the
        /// cast relies on the bool set by LoadGrilla.
        /// </summary>
        private void btnInvertirSeleccion_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow fila in dgClases.Rows)
               fila.Cells[ColGenerar.Index].Value = !(bool)fila.Cells[ColGenerar.Index].Value;
        }
    }
}
