/*
 * Generates SQL scripts for entity classes loaded from an assembly, writing table definitions to
 * one file and stored procedures to another. Loading the assembly fills a sorted checklist with
 * the types whose direct base is Evvizo.Framework.Persistencia.Entity and proposes a script name.
 * Generating resolves the checked names against that same loaded assembly, picks a table builder
 * and a stored-procedure builder for the chosen database, and writes "<name>_Tables.sql" and
 * "<name>_SPs.sql" into the destination folder. Defaults come from appSettings at load time, and
 * the Oracle-only checkboxes show only while ORACLE is selected.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using Evvizo.Framework.SQLGenerator;
using System.IO;
using System.Diagnostics;
using System.Configuration;

namespace Evvizo.Framework.CodeGenerator2.UI
{
    public partial class Script : Form
    {
        /// <summary>
        /// Set by btnLoadAssembly_Click and read by btnGenerate_Click, so Cargar must run before
        /// Generar; the checked names are resolved against this assembly.
        /// </summary>
        private Assembly _assembly;

        public Script()
        {
            InitializeComponent();
        }

        private void btnLoadAssembly_Click(object sender, EventArgs e)
        {
            try
            {
                this._assembly = Assembly.LoadFrom(this.txtAssemblyPath.Text);
                this.clbTypes.Items.Clear();
                this.clbTypes.Sorted = true;

                foreach (Type type in this._assembly.GetTypes())
                {
                    // Only direct subclasses count: a type that derives from Entity through an
                    // intermediate class has another BaseType and is left out.
                    if (type.BaseType != null && type.BaseType.ToString() == "Evvizo.Framework.Persistencia.Entity")
                        this.clbTypes.Items.Add(type.FullName);

                }

                // The script name comes from the loaded path. For "C:\bin\Ventas.Data.dll", i is
                // the index just after the last directory separator and j is the length up to
                // ".Data", giving "Ventas".
                if (!this.txtAssemblyPath.Text.Contains("Evvizo.Framework.EntityDefinitions.dll"))
                {
                    Int32 i = this.txtAssemblyPath.Text.LastIndexOfAny(new[] { '\\', '/' }) + 1,
                          j = this.txtAssemblyPath.Text.LastIndexOf(".Data") - i;
                    // ".Data" must follow the last separator; without it LastIndexOf returns -1, j
                    // is negative, and Substring throws, which the catch below reports.
                    this.txtScriptName.Text = this.txtAssemblyPath.Text.Substring(i, j);
                }
                else
                    this.txtScriptName.Text = "Evvizo.Framework";

            }
            catch (Exception ex)
            {
                // Load errors end here as a message box; if LoadFrom succeeded but GetTypes
                // failed, the list has already been cleared.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {

            try
            {
                Int32 cantidad = this.clbTypes.CheckedItems.Count,
                      i = 0;

                // The array is sized to the checked count, so the loop below fills every slot.
                Type[] types = new Type[cantidad];

                if (cantidad == 0)
                {
                    MessageBox.Show("Debe seleccionar al menos una clase !",
                        "Atención",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);

                    return;
                }

                // Items hold the full type names added at load, so GetType on the same assembly
                // finds each one again.
                foreach (Object o in this.clbTypes.CheckedItems)
                    types[i++] = this._assembly.GetType(o.ToString());

                String destination_path = this.txtScriptPath.Text,
                       assemblyData_path = this.txtAssemblyPath.Text,
                       scriptName = this.txtScriptName.Text;

                StringBuilder tablas = new StringBuilder(""),
                              stored = new StringBuilder("");

                TableBase table = null;
                BuildSPBase spBuild = null;

                // These strings must match the cmbDB items exactly. Only the Oracle branch reads
                // chkTrigger and chkSequence.
                if (cmbDB.SelectedItem.ToString() == "ORACLE")
                {
                    spBuild = Evvizo.Framework.SQLGenerator.GenerateContext.StrategyStoredORA(assemblyData_path);
                    table = Evvizo.Framework.SQLGenerator.GenerateContext.StrategyTableORA(assemblyData_path, chkTrigger.Checked, chkSequence.Checked);
                }
                else if (cmbDB.SelectedItem.ToString() == "TSQL")
                {
                    spBuild = Evvizo.Framework.SQLGenerator.GenerateContext.StrategyStoredTSQL(assemblyData_path);
                    table = Evvizo.Framework.SQLGenerator.GenerateContext.StrategyTableTSQL(assemblyData_path);
                }
                else if (cmbDB.SelectedItem.ToString() == "TSQL 2005")
                {
                    spBuild = Evvizo.Framework.SQLGenerator.GenerateContext.StrategyStoredTSQL2005(assemblyData_path);
                    table = Evvizo.Framework.SQLGenerator.GenerateContext.StrategyTableTSQL2005(assemblyData_path);
                }

                // Both builders get the same types array; only the table builder receives the
                // foreign-key flag.
                stored.Append(spBuild.Generate(types).ToString());
                tablas.Append(table.Generate(types, cbGenerarFk.Checked).ToString());

                // CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(destination_path))
                    Directory.CreateDirectory(destination_path);

                // For destination C:\out and name Ventas this writes C:\out\Ventas_Tables.sql and
                // C:\out\Ventas_SPs.sql; existing files with those names are overwritten.
                File.WriteAllText(destination_path + "\\" + scriptName + "_Tables.sql", tablas.ToString());
                File.WriteAllText(destination_path + "\\" + scriptName + "_SPs.sql", stored.ToString());

                // When the message box returns OK, the destination folder is opened through the
                // shell.
                if (MessageBox.Show("Generación OK !", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    Process.Start(destination_path);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Script_Load(object sender, EventArgs e)
        {
            this.txtAssemblyPath.Text = ConfigurationManager.AppSettings.Get("AssemblyEntityPath");
            this.txtScriptPath.Text = ConfigurationManager.AppSettings.Get("ScriptDestinationPath");
            this.txtScriptName.Text = ConfigurationManager.AppSettings.Get("ScriptFileName");
            // TSQL is the default database, so the Oracle-only checkboxes start hidden.
            this.cmbDB.SelectedItem = "TSQL";
            MostrarChecks();
        }
        private void MostrarChecks()
        {
            // Both Oracle options follow one rule; this test upper-cases the item text, while
            // btnGenerate_Click compares it exactly.
            this.chkSequence.Visible = this.cmbDB.SelectedItem!= null && this.cmbDB.SelectedItem.ToString().ToUpper() == "ORACLE";
            this.chkTrigger.Visible = this.cmbDB.SelectedItem != null && this.cmbDB.SelectedItem.ToString().ToUpper() == "ORACLE";

        }

        private void btnOpenAssembly_Click(object sender, EventArgs e)
        {
            if (this.ofdOpenAssembly.ShowDialog() == DialogResult.OK)
            {
                // The last four characters of the chosen name must be ".dll" in any letter case,
                // checked again here on top of the dialog filter.
                if (this.ofdOpenAssembly.FileName.Substring(this.ofdOpenAssembly.FileName.Length - 4).ToLower() != ".dll")
                {
                    MessageBox.Show("Solamente archivos '.dll' !",
                                   "Atención",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Exclamation);

                    this.btnOpenAssembly.Focus();
                }
                else
                    this.txtAssemblyPath.Text = this.ofdOpenAssembly.FileName;
            }
        }

        private void btnOpenScriptPath_Click(object sender, EventArgs e)
        {
            // The dialog opens at the folder already in the text box.
            this.fbdOpenScriptPath.SelectedPath = this.txtScriptPath.Text;

            if (this.fbdOpenScriptPath.ShowDialog() == DialogResult.OK)
                this.txtScriptPath.Text = this.fbdOpenScriptPath.SelectedPath;
        }

        private void cmbDB_SelectedIndexChanged(object sender, EventArgs e)
        {
            MostrarChecks();
        }

        private void btnInvertirSeleccion_Click(object sender, EventArgs e)
        {
            // Each item's checked state is flipped, so checked and unchecked entities swap.
            for (var i = 0; i < clbTypes.Items.Count; i++)
            {
                if (clbTypes.CheckedItems.Contains(clbTypes.Items[i]))
                    clbTypes.SetItemChecked(i, false);
                else
                    clbTypes.SetItemChecked(i, true);
            }
        }

    }
}
