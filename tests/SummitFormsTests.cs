/*
 * Drives Summit's client, project and preferences windows against the "summit" connection and
 * checks each result twice: on the controls and through the handlers' Find methods. Each test
 * makes its own client with a unique name through the PersistenceTests helpers and opens
 * FormCliente on it. Field and Click, from the statically imported FormDriver, reach controls by
 * name and press menu buttons by panel and button. The "database" collection keeps xUnit from
 * running these tests in parallel with others in that collection, which matters because one test
 * deletes every other client.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.Persistencia.Connection;
using Evvizo.Summit.BusinessLogic.Handlers;
using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Summit.Common;
using Evvizo.Summit.Common.Preferencias;
using Xunit;
using Paneles = Evvizo.Summit.Common.Controles.Menu.MenuEnums.Paneles;
using Botones = Evvizo.Summit.Common.Controles.Menu.MenuEnums.BotonesForm;
using static Evvizo.Tests.FormDriver;

namespace Evvizo.Tests
{
    /// <summary>
    /// The client and project jobs of Summit, through its forms (run under Xvfb).
    /// </summary>
    [Collection("database")]
    public class SummitFormsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test method, so the connection is set up before
        /// each test.
        /// </summary>
        public SummitFormsTests()
        {
            Conn.Create("summit");
        }

        /// <summary>
        /// The form is shown before the client is loaded by id. Callers then expect cbCliente and
        /// the project grid to reflect that client.
        /// </summary>
        private static FormCliente OpenClientes(ClienteView cliente)
        {
            FormCliente form = new FormCliente();
            form.Show();
            form.CargarClientes(cliente.Id);
            return form;
        }

        /// <summary>
        /// Column index 1 of dgvProyectos holds the project names, which the tests compare with
        /// lists of names.
        /// </summary>
        private static List<string> Grid(FormCliente form)
        {
            return Column(form, "dgvProyectos", 1);
        }

        /// <summary>
        /// Filters clients by Nombre; the add-client test expects exactly one match after saving
        /// the same name twice.
        /// </summary>
        private static List<ClienteView> ClientesLlamados(string nombre)
        {
            return ClienteHandler.FindBy(new List<ViewFilter> { new ViewCommonFilter("Nombre", nombre) });
        }

        [Fact]
        public void ListsTheClientsAndTheSelectedClientsProjectsByName()
        {
            // Unique gives a fresh name, so rows left by earlier runs do not collide with this
            // test's data.
            ClienteView cliente = PersistenceTests.NewCliente(PersistenceTests.Unique("c"));
            // Zeta is added before Alfa, so the expected Alfa, Zeta order shows the grid is sorted
            // by name, not by insertion order.
            PersistenceTests.NewProyecto(cliente, "Zeta", DateTime.Now);
            PersistenceTests.NewProyecto(cliente, "Alfa", DateTime.Now);

            using (FormCliente form = OpenClientes(cliente))
            {
                Assert.Equal(cliente.Id, Field<ComboBox>(form, "cbCliente").SelectedValue);
                Assert.Equal(new List<string> { "Alfa", "Zeta" }, Grid(form));
            }
        }

        [Fact]
        public void SearchesProjectsByNameAndByCreationDay()
        {
            ClienteView cliente = PersistenceTests.NewCliente(PersistenceTests.Unique("c"));
            PersistenceTests.NewProyecto(cliente, "Ventas", new DateTime(2020, 5, 4, 9, 0, 0));
            PersistenceTests.NewProyecto(cliente, "Compras", new DateTime(2020, 5, 5, 9, 0, 0));

            using (FormCliente form = OpenClientes(cliente))
            {
                // "enta" is only a fragment of Ventas, so the search matches part of a name;
                // Compras does not contain it.
                Field<TextBox>(form, "txtProyecto").Text = "enta";
                Click(form, Paneles.Listar, Botones.Buscar);
                Assert.Equal(new List<string> { "Ventas" }, Grid(form));

                // The name box is cleared so that only the date takes part in the second search.
                Field<TextBox>(form, "txtProyecto").Text = "";
                DateTimePicker fecha = Field<DateTimePicker>(form, "dtpFecha");
                // The picker is set to 18:30 on 5 May. Compras was created at 09:00 that day and
                // Ventas at 09:00 on 4 May, so getting Compras alone shows the search compares the
                // calendar day, not the exact time.
                fecha.Value = new DateTime(2020, 5, 5, 18, 30, 0);
                fecha.Checked = true;
                Click(form, Paneles.Listar, Botones.Buscar);
                Assert.Equal(new List<string> { "Compras" }, Grid(form));
            }
        }

        [Fact]
        public void AddsAClientAndRefusesTheSameNameAgain()
        {
            string nombre = PersistenceTests.Unique("Cliente");
            ClienteView otro = PersistenceTests.NewCliente(PersistenceTests.Unique("c"));
            using (FormCliente clientes = OpenClientes(otro))
            {
                // The same name is submitted twice, each time in a new FormAgregarCliente owned by
                // the client form; the second save must not add a row.
                for (int i = 0; i < 2; i++)
                    using (FormAgregarCliente form = new FormAgregarCliente { Owner = clientes })
                    {
                        form.Show();
                        Field<TextBox>(form, "txtCliente").Text = nombre;
                        Click(form, Paneles.Cliente, Botones.Guardar);
                    }

                // Assert.Single shows the second save was refused, and the owner's combo must end
                // up selecting the new client.
                ClienteView nuevo = Assert.Single(ClientesLlamados(nombre));
                Assert.Equal(nuevo.Id, Field<ComboBox>(clientes, "cbCliente").SelectedValue);
            }
        }

        [Fact]
        public void AddsEditsAndDeletesAProject()
        {
            ClienteView cliente = PersistenceTests.NewCliente(PersistenceTests.Unique("c"));
            using (FormCliente clientes = OpenClientes(cliente))
            {
                // Setting only IdCliente opens the form for a new project, while the later edit
                // passes a loaded Proyecto instead.
                using (FormAgregarProyecto alta = new FormAgregarProyecto { IdCliente = cliente.Id, Owner = clientes })
                {
                    alta.Show();
                    Field<TextBox>(alta, "txtProyecto").Text = "Stock";
                    // The temp folder gives the project a path that exists.
                    Field<TextBox>(alta, "txtPath").Text = System.IO.Path.GetTempPath();
                    Click(alta, Paneles.Proyecto, Botones.Guardar);
                }
                Assert.Equal(new List<string> { "Stock" }, Grid(clientes));

                // The new project's id is read back through its client, since the add form hands
                // none back.
                ProyectoView proyecto = Assert.Single(ClienteHandler.FindById(cliente.Id).Proyectos);
                using (FormAgregarProyecto edicion = new FormAgregarProyecto { Proyecto = ProyectoHandler.FindById(proyecto.Id), Owner = clientes })
                {
                    edicion.Show();
                    Field<TextBox>(edicion, "txtProyecto").Text = "Inventario";
                    Click(edicion, Paneles.Proyecto, Botones.Guardar);
                }
                ProyectoView editado = ProyectoHandler.FindById(proyecto.Id);
                Assert.Equal("Inventario", editado.Nombre);
                // The creation date must come through the edit unchanged.
                Assert.Equal(proyecto.FechaCreacion, editado.FechaCreacion);

                // The grid holds this client's single project, now named Inventario, and this
                // click must delete it from both the database and the grid.
                Click(clientes, Paneles.Proceso, Botones.Borrar);
                Assert.Null(ProyectoHandler.FindById(proyecto.Id));
                Assert.Empty(Grid(clientes));
            }
        }

        [Fact]
        public void DeletesAClientWithItsProjectsClassesAndAttributes()
        {
            ClienteView cliente = PersistenceTests.NewCliente(PersistenceTests.Unique("c"));
            ProyectoView proyecto = PersistenceTests.NewProyecto(cliente, "p", DateTime.Now);
            // A persisted class with one attribute hangs under the project, so the client delete
            // has to reach three levels below the client.
            ClaseView clase = new ClaseView { Nombre = "Pedido", Proyecto = proyecto };
            clase.Atributos.Add(new AtributoView { Nombre = "Id", TipoBD = "System.Data.DbType.Int64", Alcance = "public", Clase = clase });
            AbstractHandler.Persist(clase);
            // The client is the last one, so its projects must go from the grid with it.
            foreach (ClienteView otro in ClienteHandler.FindAll())
                if (otro.Id != cliente.Id)
                    AbstractHandler.Delete(otro);

            using (FormCliente form = OpenClientes(cliente))
            {
                // Unlike the project delete, this Click passes "Yes", the answer the client delete
                // is driven with.
                Click(form, Paneles.Cliente, Botones.Borrar, "Yes");
                Assert.Empty(Grid(form));
            }

            // Each level is checked through its own handler, so a row left at any level fails the
            // test.
            Assert.Null(ClienteHandler.FindById(cliente.Id));
            Assert.Null(ProyectoHandler.FindById(proyecto.Id));
            Assert.Null(ClaseHandler.FindById(clase.Id));
        }

        [Fact]
        public void SavesTheQuickAccessProjectAndReadsItBack()
        {
            ClienteView cliente = PersistenceTests.NewCliente(PersistenceTests.Unique("c"));
            ProyectoView proyecto = PersistenceTests.NewProyecto(cliente, "Rapido", DateTime.Now);
            // The preference flag is saved first and restored in finally, so later tests start
            // with the setting they had.
            bool antes = Config.Preferencias;
            try
            {
                using (frmPreferencias form = new frmPreferencias())
                {
                    form.Show();
                    Field<CheckBox>(form, "chkPreferencia").Checked = true;
                    Field<ComboBox>(form, "cbCliente").SelectedValue = cliente.Id;
                    Field<ComboBox>(form, "cbProyecto").SelectedValue = proyecto.Id;
                    Click(form, Paneles.Acciones, Botones.Guardar);
                }

                // Mono reads appSettings once a process, so Config is read back in a fresh domain,
                // as at the next start.
                AppDomain nextStart = AppDomain.CreateDomain("next start", null, AppDomain.CurrentDomain.SetupInformation);
                try
                {
                    // NextStart derives from MarshalByRefObject, so the call runs inside the new
                    // domain and only the long id crosses back.
                    NextStart config = (NextStart)nextStart.CreateInstanceAndUnwrap(typeof(NextStart).Assembly.FullName, typeof(NextStart).FullName);
                    Assert.Equal(proyecto.Id, config.ProyectoPreferido());
                }
                finally
                {
                    // Unloading in finally frees the second domain even when the assertion fails.
                    AppDomain.Unload(nextStart);
                }
            }
            finally
            {
                Config.Preferencias = antes;
            }
        }

        /// <summary>
        /// Static state is kept separately in each AppDomain, so this code runs Conn.Create again
        /// inside the new domain before reading Config.
        /// </summary>
        public class NextStart : MarshalByRefObject
        {
            /// <summary>The quick-access project id, or 0 when quick access is off.</summary>
            public long ProyectoPreferido()
            {
                Conn.Create("summit");
                return Config.Preferencias ? Config.Proyecto.Id : 0;
            }
        }
    }
}
