using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.Persistencia.Connection;
using Evvizo.Summit.BusinessLogic.Handlers;
using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Summit.Common;
using Xunit;
using Paneles = Evvizo.Summit.Common.Controles.Menu.MenuEnums.Paneles;
using Botones = Evvizo.Summit.Common.Controles.Menu.MenuEnums.BotonesForm;
using static Evvizo.Tests.FormDriver;

namespace Evvizo.Tests
{
    /// <summary>
    /// The class jobs of Summit, through FormClases in an MDI window, as the program opens it.
    /// </summary>
    [Collection("database")]
    public class SummitClasesTests
    {
        public SummitClasesTests()
        {
            Conn.Create("summit");
        }

        private static ProyectoView NewProyecto()
        {
            // Each test gets a new client and project, so the repeated project name never clashes;
            // the project is looked up by id.
            return PersistenceTests.NewProyecto(PersistenceTests.NewCliente(PersistenceTests.Unique("c")), "Ventas", DateTime.Now);
        }

        /// <summary>
        /// Positions run from 1 in the given order. Only "Id" is an identity, and every attribute
        /// is Int32.
        /// </summary>
        internal static ClaseView NewClase(ProyectoView proyecto, string nombre, params string[] atributos)
        {
            ClaseView clase = new ClaseView
            {
                Nombre = nombre, TablaPersistencia = nombre, Proyecto = proyecto, NamespaceEntidad = "Cli.Pry.Data.Entities",
                NamespaceView = "Cli.Pry.BusinessLogic.Views", NamespaceHandler = "Cli.Pry.BusinessLogic.Handlers",
                EsEntidadBasica = false, EsCacheable = false, CrearEntity = true, CrearView = true, CrearHandler = true, FechaEdicion = DateTime.Now
            };
            int posicion = 1;
            foreach (string atributo in atributos)
                clase.Atributos.Add(new AtributoView
                {
                    Nombre = atributo, PosicionAtributo = posicion++, TipoBD = "System.Data.DbType.Int32", Alcance = "public",
                    EsIdentity = atributo == "Id", EsColeccion = false, EsEntidadReferencia = false, Clase = clase
                });
            AbstractHandler.Persist(clase);
            return clase;
        }

        /// <summary>FormClases of the project, as an MDI child of a main window.</summary>
        private static FormClases OpenClases(ProyectoView proyecto)
        {
            // The program opens FormClases as an MDI child, so the main window is shown first.
            // Disposing it in Close disposes the child with it.
            Form principal = new Form { IsMdiContainer = true };
            principal.Show();
            FormClases form = new FormClases { MdiParent = principal, Cliente = proyecto.Cliente.Nombre, Proyecto = proyecto, IdProyecto = proyecto.Id };
            form.Show();
            return form;
        }

        private static void Close(FormClases form)
        {
            form.MdiParent.Dispose();
        }

        private static List<string> Grid(FormClases form)
        {
            return Column(form, "dgClases", 1);
        }

        private static void Select(DataGridView grid, int row)
        {
            // Both the current cell and the selection move to the row, so the row counts as chosen
            // whichever one the form reads.
            grid.ClearSelection();
            grid.CurrentCell = grid.Rows[row].Cells[1];
            grid.Rows[row].Selected = true;
        }

        private static void SetCell(FormEdicionClaseEx editor, int row, string column, object value)
        {
            // The column is found through its designer field, so the order of columns in the grid
            // doesn't matter.
            Field<DataGridView>(editor, "dgAtributos").Rows[row].Cells[Field<DataGridViewColumn>(editor, column).Index].Value = value;
        }

        /// <summary>Clicks the relation button of the row, as the user does.</summary>
        private static void OpenRelacion(FormEdicionClaseEx editor, int row)
        {
            DataGridView grid = Field<DataGridView>(editor, "dgAtributos");
            // The relation button opens FormExtraInfo modally, so WhenShown must be armed before
            // this.
            Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(Field<DataGridViewColumn>(editor, "ColExtra").Index, row));
        }

        [Fact]
        public void CreatesAClassWithAnFkAndAnEnumThroughTheEditorRefusingAnEmptyFkType()
        {
            ProyectoView proyecto = NewProyecto();
            NewClase(proyecto, "Cliente", "Id");
            string estado = PersistenceTests.Unique("Estado");
            FormClases clases = OpenClases(proyecto);
            try
            {
                // Click returns with the editor still open, so it is modeless and Open finds it.
                Click(clases, Paneles.CrudAdicionales, Botones.GenerarClases);
                FormEdicionClaseEx editor = Open<FormEdicionClaseEx>();
                Field<TextBox>(editor, "txtNombre").Text = "Pedido";
                Field<TextBox>(editor, "txtTabla").Text = "Pedido";
                string[] nombres = { "Id", "Cliente", "Estado" };
                for (int i = 0; i < nombres.Length; i++)
                {
                    // Each Nuevo adds row i, which then gets its name.
                    Click(editor, Paneles.Fila, Botones.Nuevo);
                    SetCell(editor, i, "ColNombre", nombres[i]);
                }
                SetCell(editor, 0, "ColEsIdentity", true);
                SetCell(editor, 0, "ColTipoBD", "System.Data.DbType.Int64");

                bool refused = false;
                // The first OK with the FK type empty must bring up a box while leaving the dialog
                // visible; that is the refusal. Filling the type then lets OK close it.
                WhenShown<FormExtraInfo>(extra =>
                {
                    Field<RadioButton>(extra, "rbFK").Checked = true;
                    refused = Click(extra, Paneles.PanelOtros, Botones.btnOK) && extra.Visible;
                    Field<TextBox>(extra, "txtTipoEntFK").Text = "Cliente";
                    Click(extra, Paneles.PanelOtros, Botones.btnOK);
                });
                OpenRelacion(editor, 1);
                // The first cell of each enum row is left empty; the name and value go in the next
                // two.
                WhenShown<FormExtraInfo>(extra =>
                {
                    Field<RadioButton>(extra, "rbEnum").Checked = true;
                    Field<TextBox>(extra, "txtNombreEnum").Text = estado;
                    DataGridView valores = Field<DataGridView>(extra, "grillaEnum");
                    valores.Rows.Add(null, "Alta", 1);
                    valores.Rows.Add(null, "Baja", 2);
                    Click(extra, Paneles.PanelOtros, Botones.btnOK);
                });
                OpenRelacion(editor, 2);
                Click(editor, Paneles.Acciones, Botones.Guardar);

                Assert.True(refused);
                Assert.Contains("Pedido", Grid(clases));
                ClaseView pedido = ClaseHandler.FindBy(new List<ViewFilter> { new ViewCommonFilter("Proyecto", proyecto.Id) }).Find(c => c.Nombre == "Pedido");
                ClaseView leida = ClaseHandler.FindById(pedido.Id);
                Assert.NotNull(leida.FechaEdicion);
                AtributoView fk = leida.Atributos.Find(a => a.Nombre == "Cliente");
                Assert.True(fk.EsFK);
                Assert.Equal("Cliente", fk.TipoEntidadFK);
                // The FK column name was never typed: type "Cliente" gives "IdCliente".
                Assert.Equal("IdCliente", fk.NombreFK);
                AtributoView enumerado = leida.Atributos.Find(a => a.Nombre == "Estado");
                Assert.True(enumerado.EsEnum);
                Assert.Equal(estado, enumerado.Enum.Nombre);
                List<string> leidos = enumerado.Enum.Valores.ConvertAll(v => v.Nombre + "=" + v.Valor);
                leidos.Sort();
                Assert.Equal(new List<string> { "Alta=1", "Baja=2" }, leidos);
                Assert.True(leida.Atributos.Find(a => a.Nombre == "Id").EsIdentity);
            }
            finally
            {
                Close(clases);
            }
        }

        [Fact]
        public void EditsAClassRenamingOneAttributeAndRemovingAnother()
        {
            ProyectoView proyecto = NewProyecto();
            ClaseView clase = NewClase(proyecto, "Factura", "Id", "Numero", "Total");
            FormClases clases = OpenClases(proyecto);
            try
            {
                Select(Field<DataGridView>(clases, "dgClases"), 0);
                Click(clases, Paneles.AccionesClases, Botones.EditarClase);
                FormEdicionClaseEx editor = Open<FormEdicionClaseEx>();
                // Row 1 is "Numero" and row 2 is "Total", in the positions NewClase gave them.
                SetCell(editor, 1, "ColNombre", "Codigo");
                DataGridView atributos = Field<DataGridView>(editor, "dgAtributos");
                // Borrar acts on the row of the current cell.
                atributos.CurrentCell = atributos.Rows[2].Cells[1];
                Click(editor, Paneles.Fila, Botones.Borrar);
                Click(editor, Paneles.Acciones, Botones.Guardar);

                List<string> nombres = ClaseHandler.FindById(clase.Id).Atributos.ConvertAll(a => a.Nombre);
                nombres.Sort();
                Assert.Equal(new List<string> { "Codigo", "Id" }, nombres);
            }
            finally
            {
                Close(clases);
            }
        }

        [Fact]
        public void FiltersTheClassesByNameBasicAndEditDay()
        {
            ProyectoView proyecto = NewProyecto();
            ClaseView basica = NewClase(proyecto, "Direccion", "Calle");
            // Changed after NewClase, so this Persist is an update.
            basica.EsEntidadBasica = true;
            basica.FechaEdicion = new DateTime(2021, 3, 4, 15, 0, 0);
            AbstractHandler.Persist(basica);
            NewClase(proyecto, "Persona", "Id");
            FormClases clases = OpenClases(proyecto);
            try
            {
                Assert.Equal(new List<string> { "Direccion", "Persona" }, Grid(clases));

                // "erso" is part of "Persona" only.
                Field<TextBox>(clases, "txtNombre").Text = "erso";
                Click(clases, Paneles.Busqueda, Botones.Buscar);
                Assert.Equal(new List<string> { "Persona" }, Grid(clases));

                // Limpiar first, so the previous criterion doesn't narrow the next search.
                Click(clases, Paneles.Busqueda, Botones.Limpiar);
                // The text must match the combo's item exactly.
                Field<ComboBox>(clases, "ddlEsBasica").SelectedItem = "Sí";
                Click(clases, Paneles.Busqueda, Botones.Buscar);
                Assert.Equal(new List<string> { "Direccion" }, Grid(clases));

                Click(clases, Paneles.Busqueda, Botones.Limpiar);
                DateTimePicker fecha = Field<DateTimePicker>(clases, "dtpFechaEdicion");
                // 09:00 against the saved 15:00 on the same day: the filter compares the day, not
                // the time. Checked turns the date criterion on.
                fecha.Value = new DateTime(2021, 3, 4, 9, 0, 0);
                fecha.Checked = true;
                Click(clases, Paneles.Busqueda, Botones.Buscar);
                Assert.Equal(new List<string> { "Direccion" }, Grid(clases));
            }
            finally
            {
                Close(clases);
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
                Select(Field<DataGridView>(clases, "dgClases"), 0);
                Click(clases, Paneles.AccionesClases, Botones.CopiarClase);
                // The copy is named "Copy" plus the name and lists first. Its id is in cell 0 as a
                // long.
                Assert.Equal(new List<string> { "CopyRemito", "Remito" }, Grid(clases));
                ClaseView copia = ClaseHandler.FindById((long)Field<DataGridView>(clases, "dgClases").Rows[0].Cells[0].Value);
                Assert.Equal(2, copia.Atributos.Count);

                Select(Field<DataGridView>(clases, "dgClases"), 1);
                // Deleting the original takes its attributes too, while the copy keeps its own
                // two.
                Click(clases, Paneles.AccionesClases, Botones.EliminarClase);
                Assert.Equal(new List<string> { "CopyRemito" }, Grid(clases));
                Assert.Null(ClaseHandler.FindById(clase.Id));
                Assert.Null(AtributoHandler.FindById(clase.Atributos[0].Id));
                Assert.Equal(2, ClaseHandler.FindById(copia.Id).Atributos.Count);
            }
            finally
            {
                Close(clases);
            }
        }

        [Fact]
        public void InvertsTheTicks()
        {
            ProyectoView proyecto = NewProyecto();
            NewClase(proyecto, "A");
            NewClase(proyecto, "B");
            FormClases clases = OpenClases(proyecto);
            try
            {
                DataGridView grid = Field<DataGridView>(clases, "dgClases");
                grid.Rows[0].Cells["ColGenerar"].Value = true;
                // Every tick flips, so the ticked row goes off and the unticked one goes on.
                Click(clases, Paneles.BotonesAuxiliares, Botones.InvertirSeleccion);
                Assert.Equal(new object[] { false, true }, new[] { grid.Rows[0].Cells["ColGenerar"].Value, grid.Rows[1].Cells["ColGenerar"].Value });
            }
            finally
            {
                Close(clases);
            }
        }

        [Fact]
        public void ValidationReportsAnFkToAMissingClassAndPassesOnceItExists()
        {
            ProyectoView proyecto = NewProyecto();
            ClaseView clase = NewClase(proyecto, "Linea", "Producto");
            // An FK to "Producto", a class the project doesn't have yet.
            AtributoView fk = clase.Atributos[0];
            fk.EsFK = true;
            fk.NombreFK = "IdProducto";
            fk.TipoEntidadFK = "Producto";
            fk.NamespaceFK = clase.NamespaceEntidad;
            AbstractHandler.Persist(clase);
            FormClases clases = OpenClases(proyecto);
            try
            {
                Click(clases, Paneles.Acciones, Botones.Validar);
                frmErroresAtributos errores = Open<frmErroresAtributos>();
                DataGridView lista = Field<DataGridView>(errores, "dgErrores");
                // The message names the missing class in quotes.
                Assert.Contains("\"Producto\"", (string)lista.Rows[0].Cells[3].Value);

                NewClase(proyecto, "Producto", "Id");
                // The form reloads its classes before the error list is refreshed, so "Producto"
                // is seen.
                Click(clases, Paneles.Busqueda, Botones.Buscar);
                Field<Button>(errores, "btnRefresh").PerformClick();
                Assert.Equal(0, lista.Rows.Count);
                // With no errors left, Validar still brings up a box.
                Assert.True(Click(clases, Paneles.Acciones, Botones.Validar));
            }
            finally
            {
                Close(clases);
            }
        }
    }
}
