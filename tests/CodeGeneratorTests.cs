using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.CodeGenerator2.UI;
using Evvizo.Framework.EntityDefinitions.Handlers;
using Evvizo.Framework.EntityDefinitions.Views;
using Evvizo.Framework.Persistencia.Connection;
using Xunit;
using static Evvizo.Tests.FormDriver;

namespace Evvizo.Tests
{
    /// <summary>
    /// CodeGenerator2's jobs, through its forms, on the codegenerator database (run under Xvfb).
    /// </summary>
    [Collection("database")]
    public class CodeGeneratorTests
    {
        /// <summary>
        /// Runs before every test; see the "database" collection on the class.
        /// </summary>
        public CodeGeneratorTests()
        {
            Conn.Create("codegenerator");
        }

        internal static ClienteView NewCliente()
        {
            // Client names are made unique because the database persists across runs.
            ClienteView cliente = new ClienteView { Nombre = PersistenceTests.Unique("c"), FechaCreacion = DateTime.Now };
            AbstractHandler.Persist(cliente);
            return cliente;
        }

        internal static ProyectoView NewProyecto(ClienteView cliente, string nombre, DateTime fecha)
        {
            // The client is read back from the store before being attached to the project.
            ProyectoView proyecto = new ProyectoView { Nombre = nombre, FechaCreacion = fecha, Path = Path.GetTempPath(), Cliente = ClienteHandler.FindById(cliente.Id) };
            AbstractHandler.Persist(proyecto);
            return proyecto;
        }

        private static FormCliente OpenClientes(ClienteView cliente)
        {
            FormCliente form = new FormCliente();
            form.Show();
            form.CargarClientes(cliente.Id);
            return form;
        }

        private static List<string> Grid(FormCliente form)
        {
            // Column 1 holds the project name.
            return Column(form, "dgvProyectos", 1);
        }

        [Fact]
        public void ListsTheClientsProjectsByNameAndFindsThemByNameAndDay()
        {
            ClienteView cliente = NewCliente();
            NewProyecto(cliente, "Ventas", new DateTime(2020, 5, 4, 9, 0, 0));
            NewProyecto(cliente, "Compras", new DateTime(2020, 5, 5, 9, 0, 0));

            using (FormCliente form = OpenClientes(cliente))
            {
                Assert.Equal(cliente.Id, Field<ComboBox>(form, "cbCliente").SelectedValue);
                // Projects are listed by name, so "Compras" comes before "Ventas".
                Assert.Equal(new List<string> { "Compras", "Ventas" }, Grid(form));

                Field<TextBox>(form, "txtProyecto").Text = "enta";
                Press(form, "btnBuscar");
                Assert.Equal(new List<string> { "Ventas" }, Grid(form));

                Field<TextBox>(form, "txtProyecto").Text = "";
                DateTimePicker fecha = Field<DateTimePicker>(form, "dtpFecha");
                // The time 18:30 differs from the stored 9:00, so a match shows the search
                // compares by day. Checking the picker turns the date filter on.
                fecha.Value = new DateTime(2020, 5, 5, 18, 30, 0);
                fecha.Checked = true;
                Press(form, "btnBuscar");
                Assert.Equal(new List<string> { "Compras" }, Grid(form));
            }
        }

        [Fact]
        public void AddsEditsAndDeletesAProjectKeepingItsCreationDate()
        {
            ClienteView cliente = NewCliente();
            using (FormCliente form = OpenClientes(cliente))
            {
                // The dialog is shown during the press below, so its handler is registered first.
                WhenShown<FormAgregarProyecto>(alta =>
                {
                    Field<TextBox>(alta, "txtProyecto").Text = "Stock";
                    Field<TextBox>(alta, "txtPath").Text = Path.GetTempPath();
                    Press(alta, "btnGuardar");
                });
                Press(form, "btnNuevoProyecto");
                Assert.Equal(new List<string> { "Stock" }, Grid(form));

                ProyectoView proyecto = Assert.Single(ClienteHandler.FindById(cliente.Id).Proyectos);
                WhenShown<FormAgregarProyecto>(edicion =>
                {
                    Field<TextBox>(edicion, "txtProyecto").Text = "Inventario";
                    Press(edicion, "btnGuardar");
                });
                Press(form, "btnEditarProyecto");
                ProyectoView editado = ProyectoHandler.FindById(proyecto.Id);
                Assert.Equal("Inventario", editado.Nombre);
                Assert.Equal(proyecto.FechaCreacion, editado.FechaCreacion);

                Press(form, "btnEliminarProyecto");
                Assert.Null(ProyectoHandler.FindById(proyecto.Id));
                Assert.Empty(Grid(form));
            }
        }

        [Fact]
        public void AddsAClientRefusingAnEmptyOrRepeatedNameAndDeletesItWithItsProjects()
        {
            string nombre = PersistenceTests.Unique("Cliente");
            using (FormCliente form = OpenClientes(NewCliente()))
            {
                Assert.True(Press(form, "btnAgregarCliente"));
                Field<TextBox>(form, "txtCliente").Text = nombre;
                Assert.False(Press(form, "btnAgregarCliente"));
                Field<TextBox>(form, "txtCliente").Text = nombre;
                Assert.True(Press(form, "btnAgregarCliente"));

                ClienteView nuevo = Assert.Single(ClienteHandler.FindBy(new List<ViewFilter> { new ViewCommonFilter("Nombre", nombre) }));
                Assert.Equal(nuevo.Id, Field<ComboBox>(form, "cbCliente").SelectedValue);

                ProyectoView proyecto = NewProyecto(nuevo, "p", DateTime.Now);
                // "Yes" answers the confirmation. Deleting the client must also delete its
                // projects.
                Press(form, "btnEliminarCliente", "Yes");
                Assert.Null(ClienteHandler.FindById(nuevo.Id));
                Assert.Null(ProyectoHandler.FindById(proyecto.Id));
            }
        }

        [Fact]
        public void TheScriptWindowWritesTheScriptsInTheThreeDialectsAndTheOracleTriggerOnlyWhenTicked()
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "evvizo-script-" + Guid.NewGuid().ToString("N"));
            using (Script form = new Script())
            {
                form.Show();
                Field<TextBox>(form, "txtAssemblyPath").Text = typeof(ClienteHandler).Assembly.Location;
                Field<TextBox>(form, "txtScriptPath").Text = carpeta;
                Press(form, "btnLoadAssembly");
                Press(form, "btnInvertirSeleccion");
                Assert.Equal("Evvizo.Framework", Field<TextBox>(form, "txtScriptName").Text);

                Dictionary<string, string> tablas = new Dictionary<string, string>();
                foreach (string dialecto in new[] { "TSQL", "TSQL 2005", "ORACLE", "ORACLE+Trigger" })
                {
                    // "ORACLE+Trigger" selects the ORACLE dialect with the trigger box ticked.
                    Field<ComboBox>(form, "cmbDB").SelectedItem = dialecto.Split('+')[0];
                    Field<CheckBox>(form, "chkTrigger").Checked = dialecto.EndsWith("Trigger");
                    Press(form, "btnGenerate");
                    // Every dialect writes to the same file names, so each output is read before
                    // the next run overwrites it.
                    tablas[dialecto] = File.ReadAllText(Path.Combine(carpeta, "Evvizo.Framework_Tables.sql"));
                    Assert.Contains("Proyecto", File.ReadAllText(Path.Combine(carpeta, "Evvizo.Framework_SPs.sql")));
                }
                Assert.Contains("CREATE TABLE [dbo].[Proyecto]", tablas["TSQL"]);
                Assert.NotEqual(tablas["TSQL"], tablas["TSQL 2005"]);
                Assert.DoesNotContain("TRIGGER", tablas["ORACLE"].ToUpper());
                Assert.Contains("TRIGGER", tablas["ORACLE+Trigger"].ToUpper());
            }
        }

        [Fact]
        public void TheSqlGeneratorConsoleWritesOneBusinessClassPerEntity()
        {
            // The trailing separator is required because the output path is built by plain
            // concatenation further down.
            string carpeta = Path.Combine(Path.GetTempPath(), "evvizo-m3-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(carpeta);
            string config = Path.Combine(carpeta, "console.config");
            File.WriteAllText(config, "<configuration><appSettings>" +
                "<add key=\"AssemblyEntityPath\" value=\"" + typeof(Evvizo.Summit.Data.Entities.ClienteEntity).Assembly.Location + "\" />" +
                "<add key=\"BussinesLogicDestinationPath\" value=\"" + carpeta + "\" /></appSettings></configuration>");

            // The console runs as its own program would, with the settings of its own config.
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config };
            // A separate AppDomain makes the console read console.config as its application
            // config. Unloading the domain releases it.
            AppDomain consola = AppDomain.CreateDomain("console", null, setup);
            try
            {
                consola.ExecuteAssembly(typeof(Evvizo.Framework.SQLGenerator.GenerateScript).Assembly.Location);
            }
            finally
            {
                AppDomain.Unload(consola);
            }

            Assert.Contains("class Cliente", File.ReadAllText(carpeta + "Cliente.M3.cs"));
            // One .M3.cs file is expected for each type in the entity assembly.
            Assert.Equal(typeof(Evvizo.Summit.Data.Entities.ClienteEntity).Assembly.GetTypes().Length, Directory.GetFiles(carpeta, "*.M3.cs").Length);
        }
    }
}
