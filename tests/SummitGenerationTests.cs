/*
 * Builds a project with two related classes, then drives FormClases and frmSQL to generate entity,
 * view, handler, solution and SQL files into new temp folders. It then reads those files back and
 * asserts on their text. ProyectoConDosClases persists the client, project, classes, attributes
 * and enum through the handlers and returns an open FormClases inside a throwaway MDI parent,
 * which each test disposes in finally. OpenSql points frmSQL at an assembly and a new script
 * folder and loads the assembly. The last test chains both: it generates entities, compiles them
 * into a DLL and hands that DLL to frmSQL.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.IO;
using System.Windows.Forms;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.Persistencia.Connection;
using Evvizo.Summit.BusinessLogic.Handlers;
using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Summit.Common;
using Evvizo.Summit.Generator.Code;
using Microsoft.CSharp;
using Xunit;
using Paneles = Evvizo.Summit.Common.Controles.Menu.MenuEnums.Paneles;
using Botones = Evvizo.Summit.Common.Controles.Menu.MenuEnums.BotonesForm;
using static Evvizo.Tests.FormDriver;

namespace Evvizo.Tests
{
    /// <summary>
    /// Summit's code, solution and SQL generation, from its forms, with the templates the build
    /// copies beside the test runner (Application.StartupPath).
    /// </summary>
    [Collection("database")]
    public class SummitGenerationTests
    {
        public SummitGenerationTests()
        {
            // This runs before each test, as xUnit builds the class anew for each one.
            Conn.Create("summit");
        }

        /// <summary>
        /// A project under a folder of its own, with Cliente (a collection of Pedido) and Pedido
        /// (identity IdPedido, an FK to Cliente and an enum of two values), ticked in the open
        /// FormClases.
        /// </summary>
        private static FormClases ProyectoConDosClases(out ProyectoView proyecto)
        {
            // Six characters of a GUID keep the client name unique, and that name starts every
            // generated folder and file prefix.
            ClienteView cliente = PersistenceTests.NewCliente("Acme" + Guid.NewGuid().ToString("N").Substring(0, 6));
            proyecto = PersistenceTests.NewProyecto(cliente, "Ventas", DateTime.Now);
            // A new folder for each run keeps generated files from mixing with earlier ones. Path
            // is persisted so that the project the form reads back carries it.
            proyecto.Path = Path.Combine(Path.GetTempPath(), "evvizo-gen-" + Guid.NewGuid().ToString("N"));
            AbstractHandler.Persist(proyecto);

            // The next lines address attributes by index in the order passed here: 0 is the key, 1
            // and 2 are the others.
            ClaseView clienteClase = SummitClasesTests.NewClase(proyecto, "Cliente", "Id", "Pedidos", "Nombre");
            AtributoView pedidos = clienteClase.Atributos[1];
            // Pedidos becomes a collection of Pedido filtered by Pedido's Cliente property, and
            // ClienteEntity is later expected to declare List<PedidoEntity> Pedidos.
            pedidos.EsColeccion = true;
            pedidos.TipoEntidadColeccion = "Pedido";
            pedidos.NamespaceColeccion = clienteClase.NamespaceEntidad;
            pedidos.PropiedadFiltroDeColeccion = "Cliente";
            AbstractHandler.Persist(clienteClase);

            ClaseView pedido = SummitClasesTests.NewClase(proyecto, "Pedido", "IdPedido", "Cliente", "Estado");
            pedido.Atributos[0].EsIdentity = true;
            AtributoView fk = pedido.Atributos[1];
            fk.EsFK = true;
            // IdCliente is the name the generated PedidoEntity must carry as FKName.
            fk.NombreFK = "IdCliente";
            fk.TipoEntidadFK = "Cliente";
            fk.NamespaceFK = pedido.NamespaceEntidad;
            AtributoView estado = pedido.Atributos[2];
            estado.EsEnum = true;
            // The enum name is made unique for each run; its value Alta = 1 is later expected in
            // PedidoView.
            DefinicionEnumView definicion = new DefinicionEnumView { Nombre = "Estado" + Guid.NewGuid().ToString("N").Substring(0, 6), Proyecto = proyecto };
            definicion.Valores.Add(new ValoresEnumView { Nombre = "Alta", Valor = 1, DefinicionEnum = definicion });
            definicion.Valores.Add(new ValoresEnumView { Nombre = "Baja", Valor = 2, DefinicionEnum = definicion });
            definicion.SynchronizeCollections();
            estado.Enum = definicion;
            AbstractHandler.Persist(pedido);

            // FormClases is shown as an MDI child, so a container is made first; disposing it
            // through form.MdiParent also ends the child.
            Form principal = new Form { IsMdiContainer = true };
            principal.Show();
            // The project is read back from its handler, so the form gets the persisted Path.
            FormClases form = new FormClases { MdiParent = principal, Cliente = cliente.Nombre, Proyecto = ProyectoHandler.FindById(proyecto.Id), IdProyecto = proyecto.Id };
            form.Show();
            // Every row's ColGenerar cell is ticked so that both classes are generated.
            foreach (DataGridViewRow row in Field<DataGridView>(form, "dgClases").Rows)
                row.Cells["ColGenerar"].Value = true;
            return form;
        }

        /// <summary>
        /// Output lands under the project path, then the client name, then Ventas, the project name
        /// given above.
        /// </summary>
        private static string Carpeta(ProyectoView proyecto)
        {
            return Path.Combine(proyecto.Path, proyecto.Cliente.Nombre, "Ventas");
        }

        [Fact]
        public void GeneratesTheTickedClassesAndStampsTheirGenerationDate()
        {
            ProyectoView proyecto;
            FormClases form = ProyectoConDosClases(out proyecto);
            try
            {
                Click(form, Paneles.Acciones, Botones.GenerarClases);

                // For a client named Acme3f9a1c, entities are written to
                // Acme3f9a1c.Ventas.Data/Generated and views to
                // Acme3f9a1c.Ventas.BusinessLogic/Views/Generated under Carpeta.
                string prefijo = proyecto.Cliente.Nombre + ".Ventas";
                string entidades = Path.Combine(Carpeta(proyecto), prefijo + ".Data", "Generated");
                string logica = Path.Combine(Carpeta(proyecto), prefijo + ".BusinessLogic");
                string pedido = File.ReadAllText(Path.Combine(entidades, "PedidoEntity.cs"));
                Assert.Contains("[Table(\"Pedido\", Cacheable = false)]", pedido);
                Assert.Contains("FKName = \"IdCliente\"", pedido);
                Assert.Contains("public ClienteEntity Cliente", pedido);
                Assert.Contains("public List<PedidoEntity> Pedidos", File.ReadAllText(Path.Combine(entidades, "ClienteEntity.cs")));
                string vista = File.ReadAllText(Path.Combine(logica, "Views", "Generated", "PedidoView.cs"));
                Assert.Contains("public class PedidoView : AbstractView", vista);
                Assert.Contains("Alta = 1,", vista);
                Assert.Contains("public ClienteView Cliente", vista);
                Assert.Contains("if (anEntity.IdPedido == aView.IdPedido)", File.ReadAllText(Path.Combine(logica, "Views", "Generated", "ClienteView.cs")));
                Assert.Contains("public static PedidoView FindById(long id)", File.ReadAllText(Path.Combine(logica, "Handlers", "Generated", "PedidoHandler.cs")));

                // Searching by today's generation date must list both classes, so generating has
                // stamped each one with the current day.
                DateTimePicker fecha = Field<DateTimePicker>(form, "dtpFechaGeneracion");
                fecha.Value = DateTime.Now;
                fecha.Checked = true;
                Click(form, Paneles.Busqueda, Botones.Buscar);
                Assert.Equal(2, Field<DataGridView>(form, "dgClases").Rows.Count);
            }
            finally
            {
                form.MdiParent.Dispose();
            }
        }

        [Fact]
        public void GeneratesTheSolutionWithItsProjects()
        {
            ProyectoView proyecto;
            FormClases form = ProyectoConDosClases(out proyecto);
            try
            {
                Click(form, Paneles.Acciones, Botones.GenerarSolucion);

                string prefijo = proyecto.Cliente.Nombre + ".Ventas";
                string solucion = File.ReadAllText(Path.Combine(Carpeta(proyecto), prefijo + ".sln"));
                // Each of the three projects must be named in quotes in the solution and have a
                // csproj of the same name in its own folder.
                foreach (string nombre in new[] { ".Data", ".BusinessLogic", ".Test" })
                {
                    Assert.Contains("\"" + prefijo + nombre + "\"", solucion);
                    Assert.True(File.Exists(Path.Combine(Carpeta(proyecto), prefijo + nombre, prefijo + nombre + ".csproj")));
                }
                string data = File.ReadAllText(Path.Combine(Carpeta(proyecto), prefijo + ".Data", prefijo + ".Data.csproj"));
                Assert.Contains("PedidoEntity.cs\" />", data);
                Assert.Contains("Evvizo.Framework.Persistencia.dll", data);
                // The persistence DLL is copied into a Referencias folder beside the projects, and
                // the .Data csproj names it.
                Assert.True(File.Exists(Path.Combine(Carpeta(proyecto), "Referencias", "Evvizo.Framework.Persistencia.dll")));
            }
            finally
            {
                form.MdiParent.Dispose();
            }
        }
    
        /// <summary>frmSQL on the assembly, with every type ticked, writing into a folder of its own.</summary>
        private static frmSQL OpenSql(string assembly, out string carpeta)
        {
            frmSQL form = new frmSQL();
            form.Show();
            carpeta = Path.Combine(Path.GetTempPath(), "evvizo-sql-" + Guid.NewGuid().ToString("N"));
            Field<TextBox>(form, "txtAssemblyPath").Text = assembly;
            Field<TextBox>(form, "txtScriptPath").Text = carpeta;
            Click(form, Paneles.ScriptRecursos, Botones.Cargar);
            Click(form, Paneles.GenerarScript, Botones.InvertirSeleccionAssembly);
            return form;
        }

        [Fact]
        public void TheSqlWindowWritesTheTsqlScriptsAndTheOracleTriggerOnlyWhenTicked()
        {
            string carpeta;
            using (frmSQL form = OpenSql(typeof(Evvizo.Summit.Data.Entities.ClienteEntity).Assembly.Location, out carpeta))
            {
                // The script name filled in after loading becomes each file's prefix, as in
                // Evvizo.Summit_Tables.sql and Evvizo.Summit_SPs.sql.
                Assert.Equal("Evvizo.Summit", Field<TextBox>(form, "txtScriptName").Text);
                Click(form, Paneles.GenerarScriptPanel, Botones.Generar);
                Assert.Contains("CREATE TABLE [dbo].[Proyecto]", File.ReadAllText(Path.Combine(carpeta, "Evvizo.Summit_Tables.sql")));
                Assert.Contains("[f_Clase_FindByRange]", File.ReadAllText(Path.Combine(carpeta, "Evvizo.Summit_SPs.sql")));

                // Switching to ORACLE and generating again overwrites the same Tables file in the
                // same folder.
                Field<ComboBox>(form, "cmbDB").SelectedItem = "ORACLE";
                Field<CheckBox>(form, "chkSequence").Checked = true;
                Click(form, Paneles.GenerarScriptPanel, Botones.Generar);
                string tablas = File.ReadAllText(Path.Combine(carpeta, "Evvizo.Summit_Tables.sql"));
                Assert.Contains("CREATE SEQUENCE Proyecto_sec", tablas);
                // With only sequences ticked, the script gets a sequence for each table and no
                // trigger; the next run swaps the two boxes.
                Assert.DoesNotContain("TRIGGER", tablas);

                Field<CheckBox>(form, "chkSequence").Checked = false;
                Field<CheckBox>(form, "chkTrigger").Checked = true;
                Click(form, Paneles.GenerarScriptPanel, Botones.Generar);
                Assert.Contains("CREATE OR REPLACE TRIGGER Proyecto_Trigger", File.ReadAllText(Path.Combine(carpeta, "Evvizo.Summit_Tables.sql")));
            }
        }

        [Fact]
        public void TheSqlWindowWritesTheProceduresOfAGeneratedEntitySubSetView()
        {
            ProyectoView proyecto;
            FormClases form = ProyectoConDosClases(out proyecto);
            string dll;
            try
            {
                string vista;
                // The EntitySubSet view is made for the class in the grid's second row, which the
                // final assertion expects to be Pedido.
                MetodosDeFormClases.CrearVistaEntitySubSet((long)Field<DataGridView>(form, "dgClases").Rows[1].Cells["ColId"].Value, out vista);
                // The grid is searched again after the view is added, and the selection is
                // inverted before the classes are generated.
                Click(form, Paneles.Busqueda, Botones.Buscar);
                Click(form, Paneles.BotonesAuxiliares, Botones.InvertirSeleccion);
                Click(form, Paneles.Acciones, Botones.GenerarClases);

                // The generated entities, built as the generated .Data project builds them.
                string prefijo = proyecto.Cliente.Nombre + ".Ventas";
                // The DLL goes beside the generated projects, outside the Generated folder whose
                // files are compiled.
                dll = Path.Combine(Carpeta(proyecto), prefijo + ".Data.dll");
                // Every file in Generated is compiled with only System, System.Data and the
                // persistence assembly, so the entities must build on those references alone.
                CompilerResults compilado = new CSharpCodeProvider().CompileAssemblyFromFile(
                    new CompilerParameters(new[] { "System.dll", "System.Data.dll", typeof(Evvizo.Framework.Persistencia.Entity).Assembly.Location }, dll),
                    Directory.GetFiles(Path.Combine(Carpeta(proyecto), prefijo + ".Data", "Generated")));
                // Errors also holds warnings, so the generated code must compile without any
                // warning.
                Assert.Empty(compilado.Errors);
            }
            finally
            {
                form.MdiParent.Dispose();
            }

            string carpeta;
            using (frmSQL sql = OpenSql(dll, out carpeta))
            {
                Click(sql, Paneles.GenerarScriptPanel, Botones.Generar);
                // Views get their own procedures file; its prefix is the client name plus .Ventas,
                // without the .Data in the DLL's name.
                string procedimientos = File.ReadAllText(Path.Combine(carpeta, proyecto.Cliente.Nombre + ".Ventas_SPsVistas.sql"));
                Assert.Contains("ViewPedido", procedimientos);
            }
        }
    }
}
