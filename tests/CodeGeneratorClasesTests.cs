/*
 * Drives the code generator's classes form in an MDI window against a project made for each test,
 * with its own fresh folder under the temp directory. Each test seeds a client, a project and
 * classes through the handlers, opens the form, and acts on its buttons, grid cells and dialogs.
 * It then checks both the grid and what the handlers read back from the database. Handlers for
 * dialogs are registered before the action that shows them. Each test disposes the MDI parent in
 * its finally block, so the window goes away even when an assertion fails.
 */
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
using FormExtraInfo = Evvizo.Summit.Common.FormExtraInfo;
using Xunit;
using Paneles = Evvizo.Summit.Common.Controles.Menu.MenuEnums.Paneles;
using Botones = Evvizo.Summit.Common.Controles.Menu.MenuEnums.BotonesForm;
using static Evvizo.Tests.FormDriver;

namespace Evvizo.Tests
{
    /// <summary>
    /// CodeGenerator2's class jobs, through FormClases in an MDI window, as FormCliente opens it.
    /// </summary>
    [Collection("database")]
    public class CodeGeneratorClasesTests
    {
        public CodeGeneratorClasesTests()
        {
            // xUnit builds a new instance for each test, so this named connection is created
            // before every test. The database collection keeps these tests from running in
            // parallel with other classes in that collection.
            Conn.Create("codegenerator");
        }

        private static ProyectoView NewProyecto()
        {
            // Reuses the client and project helpers of CodeGeneratorTests, then moves the project
            // to a folder named with a new Guid, so generated files from separate runs do not mix.
            ProyectoView proyecto = CodeGeneratorTests.NewProyecto(CodeGeneratorTests.NewCliente(), "Ventas", DateTime.Now);
            proyecto.Path = Path.Combine(Path.GetTempPath(), "evvizo-cg2-" + Guid.NewGuid().ToString("N"));
            AbstractHandler.Persist(proyecto);
            // Returns the project as the handler reads it back by Id, not the instance that was
            // built here.
            return ProyectoHandler.FindById(proyecto.Id);
        }

        private static ClaseView NewClase(ProyectoView proyecto, string nombre, params string[] atributos)
        {
            ClaseView clase = new ClaseView
            {
                Nombre = nombre, TablaPersistencia = nombre, Proyecto = proyecto, NamespaceEntidad = "Cli.Pry.Data",
                NamespaceView = "Cli.Pry.BusinessLogic.Views", NamespaceHandler = "Cli.Pry.BusinessLogic.Handlers",
                CrearEntity = true, CrearView = true, CrearHandler = true, FechaEdicion = DateTime.Now
            };
            // Positions start at 1 and follow the order of the names passed. Only an attribute
            // named exactly Id is marked identity. For example, Remito with Id and Fecha gets
            // positions 1 and 2, and only Id is the identity.
            int posicion = 1;
            foreach (string atributo in atributos)
                clase.Atributos.Add(new AtributoView
                {
                    Nombre = atributo, PosicionAtributo = posicion++, TipoBD = "System.Data.DbType.Int32", Alcance = "public",
                    EsIdentity = atributo == "Id", Clase = clase
                });
            AbstractHandler.Persist(clase);
            return clase;
        }

        private static FormClases OpenClases(ProyectoView proyecto)
        {
            Form principal = new Form { IsMdiContainer = true };
            principal.Show();
            // Cliente, Proyecto and IdProyecto are all set in the initializer, before Show, with
            // the container already shown.
            FormClases form = new FormClases { MdiParent = principal, Cliente = proyecto.Cliente.Nombre, Proyecto = proyecto, IdProyecto = proyecto.Id };
            form.Show();
            return form;
        }

        private static List<string> Grid(FormClases form)
        {
            // Reads the dgClases column at the index of the editor's ColClase column, which the
            // tests compare with class names in grid order.
            return Column(form, "dgClases", Field<DataGridViewColumn>(form, "ColClase").Index);
        }

        /// <summary>
        /// Clicks a cell of the classes grid where it stands, through the grid's own mouse handling
        /// as the user does on its image columns, and lets the work the click queued run.
        /// </summary>
        private static bool ClickCell(FormClases form, string column, int row, string answer = "OK")
        {
            DataGridView grid = Field<DataGridView>(form, "dgClases");
            // cutOverflow is false, so a partly visible cell still yields its full bounds, and the
            // centre point falls inside the named column.
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // answer is the reply given to any message box the click raises, OK by default. The
            // flag Answering reports is what ClickCell returns.
            bool answered = Answering(answer, () => Raise(grid, "OnMouseClick", click));
            Application.DoEvents();
            return answered;
        }

        private static void SetCell(FormEdicionClase editor, int row, string column, object value)
        {
            // Sets Value directly on the dgAtributos cell in the given row, at the index of the
            // editor's named column field; no edit control is involved.
            Field<DataGridView>(editor, "dgAtributos").Rows[row].Cells[Field<DataGridViewColumn>(editor, column).Index].Value = value;
        }

        [Fact]
        public void CreatesAClassWithAnFkAndAnEnumThroughTheEditorAndEditsIt()
        {
            ProyectoView proyecto = NewProyecto();
            NewClase(proyecto, "Cliente", "Id");
            FormClases clases = OpenClases(proyecto);
            try
            {
                // Clicking the add image opens a new class editor, which Open then picks up.
                Raise(Field<PictureBox>(clases, "imgAgregar"), "OnClick", EventArgs.Empty);
                FormEdicionClase editor = Open<FormEdicionClase>();
                Field<TextBox>(editor, "txtNombre").Text = "Pedido";
                string[] nombres = { "Id", "Cliente", "Estado", "Total" };
                for (int i = 0; i < nombres.Length; i++)
                {
                    // Each btnNuevo adds a row, so the names land in rows 0 to 3 in order: Id,
                    // Cliente, Estado, Total.
                    Press(editor, "btnNuevo");
                    SetCell(editor, i, "ColNombre", nombres[i]);
                }
                SetCell(editor, 0, "ColEsIdentity", true);

                DataGridView grid = Field<DataGridView>(editor, "dgAtributos");
                // Registered before the cell click that shows FormExtraInfo. For row 1, Cliente,
                // it picks the FK option with entity type Cliente, the class seeded at the start.
                WhenShown<FormExtraInfo>(extra =>
                {
                    Field<RadioButton>(extra, "rbFK").Checked = true;
                    Field<TextBox>(extra, "txtTipoEntFK").Text = "Cliente";
                    Click(extra, Paneles.PanelOtros, Botones.btnOK);
                });
                // Clicking the ColExtra cell of row 1 opens the extra info dialog answered by the
                // handler above.
                Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(Field<DataGridViewColumn>(editor, "ColExtra").Index, 1));
                // A random six-character suffix gives the enum a new name on each run.
                string estado = "Estado" + Guid.NewGuid().ToString("N").Substring(0, 6);
                WhenShown<FormExtraInfo>(extra =>
                {
                    Field<RadioButton>(extra, "rbEnum").Checked = true;
                    Field<TextBox>(extra, "txtNombreEnum").Text = estado;
                    // Each row's first cell is left null, then the name and value follow, giving
                    // Alta=1 and Baja=2.
                    Field<DataGridView>(extra, "grillaEnum").Rows.Add(null, "Alta", 1);
                    Field<DataGridView>(extra, "grillaEnum").Rows.Add(null, "Baja", 2);
                    Click(extra, Paneles.PanelOtros, Botones.btnOK);
                });
                // Row 2 is Estado, which gets the enum.
                Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(Field<DataGridViewColumn>(editor, "ColExtra").Index, 2));
                Press(editor, "btnGuardar");

                // Cliente lists before Pedido, so row 1 is Pedido, and its ColId is used to load
                // it.
                Assert.Equal(new List<string> { "Cliente", "Pedido" }, Grid(clases));
                ClaseView pedido = ClaseHandler.FindById((int)Field<DataGridView>(clases, "dgClases").Rows[1].Cells["ColId"].Value);
                AtributoView fk = pedido.Atributos.Find(a => a.Nombre == "Cliente");
                Assert.True(fk.EsFK);
                Assert.Equal("Cliente", fk.TipoEntidadFKCargada);
                List<string> valores = pedido.Atributos.Find(a => a.Nombre == "Estado").DefEnum.Valores.ConvertAll(v => v.Nombre + "=" + v.Valor);
                // Sorting first makes the check independent of the order in which values are read
                // back.
                valores.Sort();
                Assert.Equal(new List<string> { "Alta=1", "Baja=2" }, valores);

                // ColEdit on row 1 reopens Pedido in a new editor.
                ClickCell(clases, "ColEdit", 1);
                FormEdicionClase edicion = Open<FormEdicionClase>();
                // Row 3, Total, is renamed Importe.
                SetCell(edicion, 3, "ColNombre", "Importe");
                DataGridView atributos = Field<DataGridView>(edicion, "dgAtributos");
                // Making a cell of row 0 current selects Id as the row that btnBorrar removes.
                atributos.CurrentCell = atributos.Rows[0].Cells[1];
                Press(edicion, "btnBorrar");
                Press(edicion, "btnGuardar");

                List<string> leidos = ClaseHandler.FindById(pedido.Id).Atributos.ConvertAll(a => a.Nombre);
                leidos.Sort();
                // Id was removed and Total was renamed, which leaves Cliente, Estado and Importe.
                Assert.Equal(new List<string> { "Cliente", "Estado", "Importe" }, leidos);
            }
            finally
            {
                clases.MdiParent.Dispose();
            }
        }

        [Fact]
        public void FiltersTheClassesByNameBasicAndTheTwoDaysPickedInTheCalendar()
        {
            ProyectoView proyecto = NewProyecto();
            ClaseView basica = NewClase(proyecto, "Direccion", "Calle");
            basica.EsEntidadBasica = true;
            // The basic class gets its edit and generation times on two different days and is
            // persisted again. Persona keeps the current time and no generation time, so only
            // Direccion can match either picked day.
            basica.FechaEdicion = new DateTime(2021, 3, 4, 15, 0, 0);
            basica.FechaGeneracion = new DateTime(2021, 3, 6, 10, 0, 0);
            AbstractHandler.Persist(basica);
            NewClase(proyecto, "Persona", "Id");
            FormClases clases = OpenClases(proyecto);
            try
            {
                // The text erso is only part of a name and matches Persona alone.
                Field<TextBox>(clases, "txtNombre").Text = "erso";
                Press(clases, "btnBuscar");
                Assert.Equal(new List<string> { "Persona" }, Grid(clases));

                // btnLimpiar runs before each search so only one filter applies at a time.
                Press(clases, "btnLimpiar");
                // Choosing Sí keeps only the classes marked basic.
                Field<ComboBox>(clases, "ddlEsBasica").SelectedItem = "Sí";
                Press(clases, "btnBuscar");
                Assert.Equal(new List<string> { "Direccion" }, Grid(clases));

                Press(clases, "btnLimpiar");
                foreach (string campo in new[] { "Edicion", "Generacion" })
                {
                    // The day picked is the one stored on the basic class for that field.
                    DateTime dia = campo == "Edicion" ? basica.FechaEdicion.Value : basica.FechaGeneracion.Value;
                    // Registered before the calendar image is clicked. It sets mcFecha to that day
                    // and accepts.
                    WhenShown<FormCalendario>(calendario =>
                    {
                        Field<MonthCalendar>(calendario, "mcFecha").SetDate(dia);
                        Press(calendario, "btnAceptar");
                    });
                    // The image name is imgCalendario followed by Edicion or Generacion, matching
                    // the field being filtered.
                    Raise(Field<PictureBox>(clases, "imgCalendario" + campo), "OnClick", EventArgs.Empty);
                    Press(clases, "btnBuscar");
                    Assert.Equal(new List<string> { "Direccion" }, Grid(clases));
                    Press(clases, "btnLimpiar");
                }
            }
            finally
            {
                clases.MdiParent.Dispose();
            }
        }

        [Fact]
        public void CopiesAClassWithItsAttributesAndDeletesOneWithThem()
        {
            ProyectoView proyecto = NewProyecto();
            ClaseView clase = NewClase(proyecto, "Remito", "Id", "Fecha");
            FormClases clases = OpenClases(proyecto);
            try
            {
                // Copying row 0 adds a class named with a Copy prefix, which lists before Remito.
                ClickCell(clases, "ColCopiar", 0);
                Assert.Equal(new List<string> { "CopyRemito", "Remito" }, Grid(clases));
                ClaseView copia = ClaseHandler.FindById((int)Field<DataGridView>(clases, "dgClases").Rows[0].Cells["ColId"].Value);
                // The copy has two attributes, matching Remito's Id and Fecha, so the attributes
                // were copied with the class.
                Assert.Equal(2, copia.Atributos.Count);

                // After the copy, the original Remito is in row 1.
                ClickCell(clases, "ColDelete", 1);
                Assert.Equal(new List<string> { "CopyRemito" }, Grid(clases));
                Assert.Null(ClaseHandler.FindById(clase.Id));
                // The first attribute is gone by its own Id as well, so deleting the class also
                // removed its attributes.
                Assert.Null(AtributoHandler.FindById(clase.Atributos[0].Id));
            }
            finally
            {
                clases.MdiParent.Dispose();
            }
        }

        /// <summary>
        /// Pedido has the identity IdPedido and an FK to Cliente (its namespace given), Cliente a
        /// collection of Pedido, and Pedido an enum of two values.
        /// </summary>
        private static ClaseView Pedido(ProyectoView proyecto, string namespaceCliente)
        {
            ClaseView cliente = NewClase(proyecto, "Cliente", "Id", "Pedidos", "Nombre");
            // Cliente's attribute 1, Pedidos, is a collection of Pedido filtered by its Cliente
            // property, in Cliente's own entity namespace.
            cliente.Atributos[1].EsColeccion = true;
            cliente.Atributos[1].TipoEntidadColeccionCargada = "Pedido";
            cliente.Atributos[1].NamespaceColeccion = cliente.NamespaceEntidad;
            cliente.Atributos[1].PropiedadFiltroDeColeccion = "Cliente";
            AbstractHandler.Persist(cliente);
            ClaseView pedido = NewClase(proyecto, "Pedido", "IdPedido", "Cliente", "Estado");
            // NewClase marks only an attribute named Id as identity, so IdPedido is marked by
            // hand.
            pedido.Atributos[0].EsIdentity = true;
            pedido.Atributos[1].EsFK = true;
            pedido.Atributos[1].NombreFK = "IdCliente";
            pedido.Atributos[1].TipoEntidadFKCargada = "Cliente";
            // The FK looks for Cliente in this namespace. Any value other than the entity
            // namespace NewClase sets points it at no class.
            pedido.Atributos[1].NamespaceFK = namespaceCliente;
            // The enum has a random name suffix and a single value, Alta=1.
            DefinicionEnumView definicion = new DefinicionEnumView { Nombre = "Estado" + Guid.NewGuid().ToString("N").Substring(0, 6) };
            definicion.Valores.Add(new ValorEnumView { Nombre = "Alta", Valor = 1, Definicion = definicion });
            definicion.SynchronizeCollections();
            pedido.Atributos[2].EsEnum = true;
            pedido.Atributos[2].DefEnum = definicion;
            AbstractHandler.Persist(pedido);
            return pedido;
        }

        [Fact]
        public void ValidationFindsAnFkToAMissingClassAndPassesOnceItExists()
        {
            ProyectoView proyecto = NewProyecto();
            // No Cliente class exists in Otro.Namespace, so the FK is left without a target.
            Pedido(proyecto, "Otro.Namespace");
            FormClases clases = OpenClases(proyecto);
            try
            {
                Press(clases, "btnValidar");
                FormErroresAtributos errores = Open<FormErroresAtributos>();
                // The fourth cell of the first error row carries the namespace that was searched.
                Assert.Contains("Otro.Namespace", (string)Field<DataGridView>(errores, "dgErrores").Rows[0].Cells[3].Value);

                // Cliente sorts before Pedido, so row 1 is Pedido.
                ClaseView pedido = ClaseHandler.FindById((int)Field<DataGridView>(clases, "dgClases").Rows[1].Cells["ColId"].Value);
                // Pointing the FK at Pedido's own entity namespace, where Cliente also lives,
                // gives it a target.
                pedido.Atributos.Find(a => a.EsFK).NamespaceFK = pedido.NamespaceEntidad;
                AbstractHandler.Persist(pedido);
                // btnRefresh reruns validation on the open errors form, which then lists no rows.
                Press(errores, "btnRefresh");
                Assert.Equal(0, Field<DataGridView>(errores, "dgErrores").Rows.Count);
                Assert.True(Press(clases, "btnValidar"));
            }
            finally
            {
                clases.MdiParent.Dispose();
            }
        }

        [Fact]
        public void GeneratesTheCodeOfTheTickedClassesAndThenTheSolution()
        {
            ProyectoView proyecto = NewProyecto();
            ClaseView pedido = Pedido(proyecto, "Cli.Pry.Data");
            FormClases clases = OpenClases(proyecto);
            try
            {
                // Inverting the selection is what ticks the classes before generating.
                Press(clases, "btnInvertirSeleccion");
                Press(clases, "btnGenerar");

                // Output goes under the project path, then the client name, then the project name.
                // Every project and file prefix is the client name plus .Ventas.
                string carpeta = Path.Combine(proyecto.Path, proyecto.Cliente.Nombre, "Ventas");
                string prefijo = proyecto.Cliente.Nombre + ".Ventas";
                string entidad = File.ReadAllText(Path.Combine(carpeta, prefijo + ".Data", "Generated", "PedidoEntity.cs"));
                // Spaces are stripped so the check holds however the attribute's arguments are
                // spaced.
                Assert.Contains("FKName=\"IdCliente\"", entidad.Replace(" ", ""));
                Assert.Contains("List<PedidoEntity> Pedidos", File.ReadAllText(Path.Combine(carpeta, prefijo + ".Data", "Generated", "ClienteEntity.cs")));
                Assert.Contains("Alta = 1", File.ReadAllText(Path.Combine(carpeta, prefijo + ".BusinessLogic", "Views", "Generated", "PedidoView.cs")));
                // ClienteView matches items of its Pedido collection by IdPedido, the identity set
                // by hand on Pedido.
                Assert.Contains("if (anEntity.IdPedido == aView.IdPedido)", File.ReadAllText(Path.Combine(carpeta, prefijo + ".BusinessLogic", "Views", "Generated", "ClienteView.cs")));
                Assert.True(File.Exists(Path.Combine(carpeta, prefijo + ".BusinessLogic", "Handlers", "Generated", "PedidoHandler.cs")));
                // Generating stamps FechaGeneracion on the class.
                Assert.NotNull(ClaseHandler.FindById(pedido.Id).FechaGeneracion);

                Press(clases, "btnInvertirSeleccion");
                // btnSolucion writes the solution, the Data, BusinessLogic and Test projects, and
                // the referenced assemblies under Referencias.
                Press(clases, "btnSolucion");
                string solucion = File.ReadAllText(Path.Combine(carpeta, prefijo + ".sln"));
                foreach (string nombre in new[] { ".Data", ".BusinessLogic", ".Test" })
                    Assert.True(File.Exists(Path.Combine(carpeta, prefijo + nombre, prefijo + nombre + ".csproj")), nombre);
                // The solution names the Data project in quotes.
                Assert.Contains("\"" + prefijo + ".Data\"", solucion);
                Assert.True(File.Exists(Path.Combine(carpeta, "Referencias", "Evvizo.Framework.Persistencia.dll")));
            }
            finally
            {
                clases.MdiParent.Dispose();
            }
        }
    }
}
