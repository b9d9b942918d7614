/*
 * Loads an assembly from a typed or browsed path, lists its types that derive directly from the
 * persistence entity or view base classes in a checked list, and writes SQL scripts for the ticked
 * types. Control reaches the work methods from the ribbon handler or the button handlers.
 * CargarData fills clbTypes and stores the loaded assembly in _assembly, and Generar later turns
 * the checked names back into types through that same assembly, so a load must succeed before
 * anything can be generated. Generar chooses between a deprecated pipeline and the current one
 * from Config.Compatibilidad. Each pipeline splits the checked types into entities and views,
 * builds stored procedure and table scripts, and writes them as .sql files to the destination
 * folder. Settings from the application config fill the path and name fields on load, and the
 * database combo decides which Oracle-only options are shown.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Configuration;
using Evvizo.Summit.Common.Controles.Menu;
using Evvizo.Summit.Common.Properties;
using Evvizo.Summit.Common.Preferencias;

using Evvizo.Summit.Generator.Database;
using Evvizo.Summit.Generator.Database.Compatibility;
using Evvizo.Summit.Generator;
using System.Reflection;
using System.Text;
using System.IO;
using System.Diagnostics;

#endregion

namespace Evvizo.Summit.Common {
    public partial class frmSQL : Form {
        /// <summary>
        /// Set only by CargarData and read by both filter methods to resolve checked full names
        /// into Type objects. If a load fails, the previous assembly and list stay as they were,
        /// because the list is cleared only after LoadFrom returns.
        /// </summary>
        private Assembly _assembly;

        public frmSQL() {
            InitializeComponent();
        }

        #region Menu
        /// <summary>
        /// Builds two ribbon tabs and hooks their clicks to rmeMenu_BotonClickTab, which routes
        /// each click by tab and then by button.
        /// </summary>
        private void CargarMenu() {
            RibbonTab tabGenerarScript = rmeMenu.AgregarTab(MenuEnums.Tabs.GenerarScript);
            RibbonPanel panelGenerarScript = rmeMenu.AgregarPanel(tabGenerarScript, MenuEnums.Paneles.GenerarScript);
            rmeMenu.AgregarBotonPanelGrande(panelGenerarScript, Resources.iInvertir_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.InvertirSeleccionAssembly);

            RibbonPanel panelScriptRecursos = rmeMenu.AgregarPanel(tabGenerarScript, MenuEnums.Paneles.ScriptRecursos);
            rmeMenu.AgregarBotonPanelGrande(panelScriptRecursos, Resources.iBuscar_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.BuscarArchivo);
            rmeMenu.AgregarBotonPanelGrande(panelScriptRecursos, Resources.iCargar_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Cargar);

            RibbonPanel panelImagenes = rmeMenu.AgregarPanel(tabGenerarScript, MenuEnums.Paneles.GenerarScriptPanel);
            RibbonButton ribbonGenerarScript = rmeMenu.AgregarBotonPanelGrande(panelImagenes, Resources.iGenerarSQL_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.Generar);

            RibbonTab tabGenerarScriptExtra = rmeMenu.AgregarTab(MenuEnums.Tabs.GenerarScriptExtra);
            RibbonPanel panelScriptCarpeta = rmeMenu.AgregarPanel(tabGenerarScriptExtra, MenuEnums.Paneles.CarpetaResultadoScript);
            // This button has the same BuscarArchivo value as the assembly search button on the
            // first tab; the click handler tells the two apart only by tab, so here it opens the
            // folder dialog instead of the file dialog.
            RibbonButton ribbonBuscarCarpeta = rmeMenu.AgregarBotonPanelGrande(panelScriptCarpeta, Resources.iBuscarCarpeta_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.BuscarArchivo);

            rmeMenu.BotonClickTab += new RibbonMenuExt.BotonClickHandler(rmeMenu_BotonClickTab);
            rmeMenu.OrbVisible = false;

            rmeMenu.CargarMenu(Resources.logomini);
        }

        /// <summary>
        /// Any button and tab pair not matched below does nothing. Both tab checks run in turn, but
        /// a click carries a single tab, so at most one branch acts.
        /// </summary>
        private void rmeMenu_BotonClickTab(MenuEnums.BotonesForm boton, MenuEnums.Paneles panel, MenuEnums.Tabs tab) {
            if (tab == MenuEnums.Tabs.GenerarScript) {
                switch (boton) {
                    case MenuEnums.BotonesForm.InvertirSeleccionAssembly:
                        invertir();
                        break;
                    case MenuEnums.BotonesForm.BuscarArchivo:
                        BuscarData();
                        break;
                    case MenuEnums.BotonesForm.Cargar:
                        CargarData();
                        break;
                    case MenuEnums.BotonesForm.Generar:
                        Generar();
                        break;
                }
            }

            if (tab == MenuEnums.Tabs.GenerarScriptExtra) {
                switch (boton) {
                    case MenuEnums.BotonesForm.BuscarArchivo:
                        BuscarScript();
                        break;
                }
            }
        }
        #endregion

        #region Botones

        private void btnLoadAssembly_Click(object sender, EventArgs e) {

            CargarData();
        }

        #region CargarData

        private void CargarData() {
            try {

                // A missing file, a file that is not an assembly, or a failure in GetTypes throws
                // here or in the loop, and the message is shown by the catch below.
                _assembly = Assembly.LoadFrom(txtAssemblyPath.Text);

                clbTypes.Items.Clear();
                // With Sorted on, items appear in alphabetical order by full name, so list indexes
                // used by invertir follow that order and not the order of types in the assembly.
                clbTypes.Sorted = true;

                foreach (Type type in _assembly.GetTypes())
                {
                    // Matching is on the full name of the direct base type only, so a class that
                    // derives through an intermediate class is not listed. Comparing strings means
                    // this code needs no reference to those base types. A type with no base type,
                    // such as an interface, is skipped.
                    if (type.BaseType == null) continue;
                    if (type.BaseType.ToString() == "Evvizo.Framework.Persistencia.Entity")
                       clbTypes.Items.Add(type.FullName);
                    else if (type.BaseType.ToString() == "Evvizo.Framework.Persistencia.BasicView")
                        clbTypes.Items.Add(type.FullName);
                    else if (type.BaseType.ToString() == "Evvizo.Framework.Persistencia.Entity")
                        clbTypes.Items.Add(type.FullName);
                }

                // The script name is the text between the last directory separator and ".Data" in
                // the loaded path. For example, "C:\bin\Ventas.Data.dll" gives "Ventas". The
                // framework definitions assembly gets a fixed name instead.
                if (!txtAssemblyPath.Text.Contains("Evvizo.Framework.EntityDefinitions.dll"))
                {
                    // If the path has no separator, LastIndexOfAny returns -1, so the start
                    // becomes 0 and the whole text before ".Data" is used.
                    int ultimo = txtAssemblyPath.Text.LastIndexOfAny(new[] { '\\', '/' }) + 1;
                    // If the path has no ".Data", LastIndexOf returns -1 and the length is
                    // negative, so Substring throws; the catch shows the message, and the type
                    // list filled above stays in place.
                    int length = txtAssemblyPath.Text.LastIndexOf(".Data") - ultimo;
                    txtScriptName.Text = txtAssemblyPath.Text.Substring(ultimo, length);
                }
                else
                    txtScriptName.Text = "Evvizo.Essentials";
            }
            catch (Exception exc) {
                MessageBox.Show(exc.Message);
            }
        } 
        #endregion

        private void btnGenerate_Click(object sender, EventArgs e) {
            Generar();
        }

        #region Generar

        private void Generar() {
            try {
                
                // The checked count sizes the temporary arrays in the filter methods, so they can
                // hold every checked type whatever its kind.
                int cant = clbTypes.CheckedItems.Count;

                if (cant == 0) {
                    MessageBox.Show("Debe seleccionar al menos una clase !", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Type[] Entidades;
                Type[] Vistas;
                bool HayEntidades, HayVistas;

                // All three values are read from the text boxes as they are now. The assembly path
                // is passed to the generator factories as text and is not taken from _assembly.
                string scriptDestinationPath = txtScriptPath.Text;
                string assemblyPath = txtAssemblyPath.Text;
                string scriptFileName = txtScriptName.Text;

                StringBuilder scriptTables = new StringBuilder("");
                StringBuilder scriptSPs = new StringBuilder("");
                StringBuilder scriptSPsVistas = new StringBuilder("");

                // When the compatibility setting is on, the deprecated filter and generator
                // classes are used, after a warning.
                if (Config.Compatibilidad)
                {
                    MessageBox.Show("Esta activada la opcion de compatibilidad, se realizará una generacion con una version anterior!!!",
                                    "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    filtroClasesFramework(cant, out Entidades, out Vistas, out HayEntidades, out HayVistas);
                    GeneracionFramework(Entidades, Vistas, HayEntidades, HayVistas, scriptDestinationPath, assemblyPath, scriptFileName, scriptTables, scriptSPs, scriptSPsVistas);
                }
                else
                {
                    filtroClases(cant, out Entidades, out Vistas, out HayEntidades, out HayVistas);
                    GeneracionEssential(Entidades, Vistas, HayEntidades, HayVistas, scriptDestinationPath, assemblyPath, scriptFileName, scriptTables, scriptSPs, scriptSPsVistas);
                }

                // Any exception during filtering, generation or writing is caught below, so this
                // message and the folder opening only happen after all files have been written.
                // Process.Start hands the folder path to the shell, which opens it.
                if (MessageBox.Show("Generación OK !", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                    Process.Start(scriptDestinationPath);
            }
            catch (Exception exc) {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Only TSQL builders are created here. With ORACLE selected they stay null, so the first
        /// Generate call below throws, and Generar shows that exception's message.
        /// </summary>
        private void GeneracionFramework(Type[] Entidades, Type[] Vistas, bool HayEntidades, bool HayVistas, string scriptDestinationPath, string assemblyPath, string scriptFileName, StringBuilder scriptTables, StringBuilder scriptSPs, StringBuilder scriptSPsVistas)
        {
            TableBaseDeprecated tableBase = null;
            BuildSPBaseDeprecated sPBase = null;
            BuildSPBaseDeprecated sPBaseViews = null;

            if (cmbDB.SelectedItem.ToString() == "TSQL")
            {
                if (HayEntidades)
                {
                    sPBase = GenerateContextDeprecated.StrategyStoredTSQL(assemblyPath);
                    tableBase = GenerateContextDeprecated.StrategyTableTSQL(assemblyPath);
                }

                if (HayVistas)
                    sPBaseViews = GenerateContextDeprecated.StrategyStoredTSQLView(assemblyPath);
            }

            // Procedures and tables go into separate builders that start empty, so each file holds
            // only this run's output. The foreign key checkbox is passed only to the table
            // generator.
            if (HayEntidades) {
                scriptSPs.Append(sPBase.Generate(Entidades).ToString());
                scriptTables.Append(tableBase.Generate(Entidades, cbGenerarFk.Checked).ToString());
            }

            if (HayVistas)
                scriptSPsVistas.Append(sPBaseViews.Generate(Vistas).ToString());

            // CreateDirectory also creates any missing parent folders in the path.
            if (!Directory.Exists(scriptDestinationPath))
                Directory.CreateDirectory(scriptDestinationPath);

            // The folder and file name are joined with a backslash. The tables and procedures
            // files are written every time, as empty files when only views were checked, and they
            // replace any earlier file of the same name.
            File.WriteAllText(scriptDestinationPath + @"\" + scriptFileName + "_Tables.sql", scriptTables.ToString());
            File.WriteAllText(scriptDestinationPath + @"\" + scriptFileName + "_SPs.sql", scriptSPs.ToString());

            // The views file is written only when views were checked, so a views file from an
            // earlier run is left untouched otherwise.
            if (HayVistas)
                File.WriteAllText(scriptDestinationPath + @"\" + scriptFileName + "_SPsVistas.sql", scriptSPsVistas.ToString());
        }

        /// <summary>
        /// Sorts the checked types into views and entities. The view test runs first, and types
        /// that are neither views nor basic entities count as entities. Basic entities are dropped.
        /// When a kind has no members, its array stays null and its flag stays false. Example: five
        /// checked types, two views, one basic entity and two others give Vistas and Entidades of
        /// length 2 each.
        /// </summary>
        private void filtroClasesFramework(int cant, out Type[] Entidades, out Type[] Vistas, out bool HayEntidades, out bool HayVistas)
        {
            int cantEntidades = 0;
            int cantVistas = 0;

            Type[] entidadesTemp = new Type[cant];
            Type[] vistasTemp = new Type[cant];

            Entidades = null;
            Vistas = null;
            HayEntidades = false;
            HayVistas = false;

            Type type;
            foreach (Object item in clbTypes.CheckedItems)
            {
                // Each checked item holds the full name added by CargarData, so the lookup goes
                // through the assembly stored at load time.
                type = _assembly.GetType(item.ToString());

                if (MetaDeprecated.IsAView(type))
                {
                    vistasTemp[cantVistas++] = type;
                    HayVistas = true;
                }
                else
                    if (!BuildCommonDeprecated.IsBasicEntity(type))
                    {
                        entidadesTemp[cantEntidades++] = type;
                        HayEntidades = true;
                    }
            }

            // The temporary array was filled from index 0 in check order, and any unused slots at
            // the end are null. This copy keeps the non-null slots in order, producing an array of
            // exactly cantEntidades.
            if (HayEntidades)
            {
                Entidades = new Type[cantEntidades];

                int i = 0;
                Type type2;
                foreach (Type entidad in entidadesTemp)
                {
                    type2 = entidad;
                    
                    if (type2 != null)
                        Entidades[i++] = type2;
                }
            }

            if (HayVistas)
            {
                Vistas = new Type[cantVistas];

                int i = 0;
                Type type2;
                foreach (Type vista in vistasTemp)
                {
                    type2 = vista;
                    
                    if (type2 != null)
                        Vistas[i++] = type2;
                }
            }
        }
        #endregion

        /// <summary>
        /// Same flow and file layout as GeneracionFramework, with the current generator classes and
        /// support for both ORACLE and TSQL.
        /// </summary>
        private void GeneracionEssential(Type[] Entidades, Type[] Vistas, bool HayEntidades, bool HayVistas, string scriptDestinationPath, string assemblyPath, string scriptFileName, StringBuilder scriptTables, StringBuilder scriptSPs, StringBuilder scriptSPsVistas)
        {
                TableBase tableBase = null;
                BuildSPBase sPBase = null;
                BuildSPBase sPBaseViews = null;

                if (cmbDB.SelectedItem.ToString() == "ORACLE")
                {
                    if (HayEntidades)
                    {
                        sPBase = GenerateContext.StrategyStoredORA(assemblyPath);
                        // The trigger and sequence options are used only here, in the Oracle
                        // branch, which matches MostrarChecks showing those checkboxes only when
                        // ORACLE is selected.
                        tableBase = GenerateContext.StrategyTableORA(assemblyPath, chkTrigger.Checked, chkSequence.Checked);
                    }

                    if (HayVistas)
                        sPBaseViews = GenerateContext.StrategyStoredORAView(assemblyPath);
                }
                else if (cmbDB.SelectedItem.ToString() == "TSQL")
                {
                    if (HayEntidades)
                    {
                        sPBase = GenerateContext.StrategyStoredTSQL(assemblyPath);
                        tableBase = GenerateContext.StrategyTableTSQL(assemblyPath);
                    }

                    if (HayVistas)
                        sPBaseViews = GenerateContext.StrategyStoredTSQLView(assemblyPath);
                }

                if (HayEntidades) {
                    scriptSPs.Append(sPBase.Generate(Entidades).ToString());
                    scriptTables.Append(tableBase.Generate(Entidades, cbGenerarFk.Checked).ToString());
                }

                if (HayVistas)
                    scriptSPsVistas.Append(sPBaseViews.Generate(Vistas).ToString());

                if (!Directory.Exists(scriptDestinationPath))
                    Directory.CreateDirectory(scriptDestinationPath);

                File.WriteAllText(scriptDestinationPath + @"\" + scriptFileName + "_Tables.sql", scriptTables.ToString());
                File.WriteAllText(scriptDestinationPath + @"\" + scriptFileName + "_SPs.sql", scriptSPs.ToString());

                if (HayVistas)
                    File.WriteAllText(scriptDestinationPath + @"\" + scriptFileName + "_SPsVistas.sql", scriptSPsVistas.ToString());
        }

        /// <summary>
        /// Same classification and compaction as filtroClasesFramework, but it tests with the
        /// current Meta and BuildCommon instead of their deprecated versions.
        /// </summary>
        private void filtroClases(int cant, out Type[] Entidades, out Type[] Vistas, out bool HayEntidades, out bool HayVistas)
        {
            int cantEntidades = 0;
            int cantVistas = 0;

            Type[] entidadesTemp = new Type[cant];
            Type[] vistasTemp = new Type[cant];

            Entidades = null;
            Vistas = null;
            HayEntidades = false;
            HayVistas = false;

            Type type;
            foreach (Object item in clbTypes.CheckedItems) {
                type = _assembly.GetType(item.ToString());

                if (Meta.IsAView(type))
                {
                    vistasTemp[cantVistas++] = type;
                    HayVistas = true;
                }
                else
                    if (!BuildCommon.IsBasicEntity(type))
                    {
                        entidadesTemp[cantEntidades++] = type;
                        HayEntidades = true;
                    }
            }

            if (HayEntidades)
            {
                Entidades = new Type[cantEntidades];

                int i = 0;
                Type type2;
                foreach (Type entidad in entidadesTemp)
                {
                    type2 = entidad;

                    if (type2 != null)
                        Entidades[i++] = type2;
                }
            }

            if (HayVistas)
            {
                Vistas = new Type[cantVistas];

                int i = 0;
                Type type2;
                foreach (Type vista in vistasTemp)
                {
                    type2 = vista;

                    if (type2 != null)
                        Vistas[i++] = type2;
                }
            }
        }

        /// <summary>
        /// The menu is built first so the ribbon exists before the form is shown. If a config key
        /// is missing, AppSettings.Get returns null, and setting a TextBox's Text to null leaves it
        /// empty.
        /// </summary>
        private void Script_Load(object sender, EventArgs e) {
            CargarMenu();
            txtAssemblyPath.Text = ConfigurationManager.AppSettings.Get("AssemblyEntityPath");
            txtScriptPath.Text = ConfigurationManager.AppSettings.Get("ScriptDestinationPath");
            txtScriptName.Text = ConfigurationManager.AppSettings.Get("ScriptFileName");
            // TSQL is the default database. Choosing it raises SelectedIndexChanged when the
            // selection changes, and MostrarChecks is also called directly below.
            cmbDB.SelectedItem = "TSQL";

            MostrarChecks();
        }

        private void MostrarChecks() {
            // SelectedItem is null until something is chosen, so it is checked before ToString.
            // The comparison ignores case.
            bool visible = cmbDB.SelectedItem != null && cmbDB.SelectedItem.ToString().ToUpper() == "ORACLE";
            chkSequence.Visible = visible;
            chkTrigger.Visible = visible;
        }

        private void btnOpenAssembly_Click(object sender, EventArgs e) {
            BuscarData();
        }

        private void BuscarData() {
            if (ofdOpenAssembly.ShowDialog() == DialogResult.OK) {
                // Only the last four characters of the chosen path are checked. A rejected file
                // leaves the current path unchanged.
                if (ofdOpenAssembly.FileName.Substring(ofdOpenAssembly.FileName.Length - 4).ToLower() != ".dll") {
                    MessageBox.Show("Solamente archivos '.dll'.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                txtAssemblyPath.Text = ofdOpenAssembly.FileName;
            }
        }

        private void btnOpenScriptPath_Click(object sender, EventArgs e) {
            BuscarScript();
        }

        private void BuscarScript() {
            // The dialog opens at the current destination folder. Cancelling leaves the text box
            // as it is.
            fbdOpenScriptPath.SelectedPath = txtScriptPath.Text;
            if (fbdOpenScriptPath.ShowDialog() == DialogResult.OK)
                txtScriptPath.Text = fbdOpenScriptPath.SelectedPath;
        }

        private void cmbDB_SelectedIndexChanged(object sender, EventArgs e) {
            MostrarChecks();
        }
        private void btnInvertirSeleccion_Click(object sender, EventArgs e) {
            invertir();
        }

        /// <summary>
        /// Flips the check state of each list item by index. Contains compares the item strings,
        /// and each full name is listed once, so each item is read and toggled exactly once even
        /// though CheckedItems changes during the loop.
        /// </summary>
        private void invertir() {
            for (int i = 0; i < clbTypes.Items.Count; i++) {
                if (clbTypes.CheckedItems.Contains(clbTypes.Items[i]))
                    clbTypes.SetItemChecked(i, false);
                else
                    clbTypes.SetItemChecked(i, true);
            }
        }
        #endregion
    }
}
