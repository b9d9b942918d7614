/*
 * Exercises the handlers end to end: saving, finding by partial name and date range, ordering,
 * loading a related client, updating, deleting, and attribute collections. It also covers refusals
 * of incomplete data and blocking in editing mode. Each test creates its own records, with names
 * carrying a random suffix, and only checks those. Rows left in the shared database by other tests
 * or runs therefore do not change the outcome.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;
using Evvizo.Framework.Exceptions;
using Evvizo.Framework.Persistencia.Blocking;
using Evvizo.Framework.Persistencia.Connection;
using Evvizo.Summit.BusinessLogic.Handlers;
using Evvizo.Summit.BusinessLogic.Views;
using Xunit;

namespace Evvizo.Tests
{
    /// <summary>
    /// Round trips through 009's handlers against the MariaDB database that db/setup.sh loads.
    /// </summary>
    [Collection("database")]
    public class PersistenceTests
    {
        public PersistenceTests()
        {
            // Creates the connection named summit before each test, since xUnit builds a new
            // instance for every test.
            Conn.Create("summit");
        }

        internal static string Unique(string name)
        {
            // Appends the first eight hex digits of a new Guid. For example, Unique("c") gives c
            // plus eight characters, and an empty name gives just the suffix.
            return name + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        internal static ClienteView NewCliente(string nombre)
        {
            ClienteView cliente = new ClienteView { Nombre = nombre, FechaCreacion = DateTime.Now };
            AbstractHandler.Persist(cliente);
            return cliente;
        }

        internal static ProyectoView NewProyecto(ClienteView cliente, string nombre, DateTime fecha)
        {
            // The client is read back by Id instead of using the instance passed in.
            ProyectoView proyecto = new ProyectoView { Nombre = nombre, FechaCreacion = fecha, Path = "/tmp", Cliente = ClienteHandler.FindById(cliente.Id) };
            AbstractHandler.Persist(proyecto);
            return proyecto;
        }

        private static List<ViewFilter> Filter(ViewFilter filter)
        {
            return new List<ViewFilter> { filter };
        }

        [Fact]
        public void SavedClientsAreListedSortedByName()
        {
            // Both names share one suffix, so the aa and zz prefixes alone decide their order.
            string suffix = Unique("");
            ClienteView zeta = NewCliente("zz" + suffix);
            ClienteView alfa = NewCliente("aa" + suffix);
            NewProyecto(alfa, "p" + suffix, DateTime.Now);

            List<ClienteView> clientes = ClienteHandler.FindAll(new ViewFieldOrder("Nombre"));

            int a = clientes.FindIndex(c => c.Id == alfa.Id), z = clientes.FindIndex(c => c.Id == zeta.Id);
            // Only the relative order is checked, since other clients may sort between or around
            // these two.
            Assert.True(a >= 0 && z > a);
            // alfa has exactly one project, the one named with the shared suffix.
            Assert.Equal("p" + suffix, Assert.Single(clientes[a].Proyectos).Nombre);
        }

        [Fact]
        public void ProjectsAreFoundByPartOfTheNameAndByCreationDateRange()
        {
            ClienteView cliente = NewCliente(Unique("c"));
            string nombre = Unique("Proyecto");
            ProyectoView proyecto = NewProyecto(cliente, nombre, new DateTime(2001, 2, 3, 10, 0, 0));

            // The search text drops the first three characters of the name, so the filter has to
            // match on part of it.
            List<ProyectoView> porNombre = ProyectoHandler.FindBy(Filter(new ViewCommonFilter("Nombre", nombre.Substring(3))));
            // The range runs from midnight to 23:59:59, covering one whole day.
            List<ProyectoView> porFecha = ProyectoHandler.FindBy(Filter(new ViewRangeFilter
            {
                PropertyName = "FechaCreacion", RangeStart = new DateTime(2001, 2, 3), RangeFinish = new DateTime(2001, 2, 3, 23, 59, 59)
            }));

            Assert.Equal(proyecto.Id, Assert.Single(porNombre).Id);
            Assert.Contains(porFecha, p => p.Id == proyecto.Id);
            // Every project in the range must fall on that day, not only the one created here.
            Assert.DoesNotContain(porFecha, p => p.FechaCreacion.Value.Date != new DateTime(2001, 2, 3));
        }

        [Fact]
        public void AProjectLoadsItsClientLazilyAndUpdatesAndDeletesAreSeen()
        {
            ClienteView cliente = NewCliente(Unique("c"));
            ProyectoView proyecto = NewProyecto(cliente, Unique("p"), DateTime.Now);

            ProyectoView leido = ProyectoHandler.FindById(proyecto.Id);
            // Reading Cliente.Nombre from the loaded project is what brings in the client.
            Assert.Equal(cliente.Nombre, leido.Cliente.Nombre);

            leido.Nombre = "renombrado";
            AbstractHandler.Persist(leido);
            Assert.Equal("renombrado", ProyectoHandler.FindById(proyecto.Id).Nombre);

            // Deleting goes through a freshly read instance, and the lookup by Id then returns
            // null.
            AbstractHandler.Delete(ProyectoHandler.FindById(proyecto.Id));
            Assert.Null(ProyectoHandler.FindById(proyecto.Id));
        }

        [Fact]
        public void AClassSavesItsAttributesAndARemovedAttributeIsDeleted()
        {
            ProyectoView proyecto = NewProyecto(NewCliente(Unique("c")), Unique("p"), DateTime.Now);
            ClaseView clase = new ClaseView { Nombre = "Factura", Proyecto = proyecto, FechaEdicion = DateTime.Now };
            foreach (string nombre in new[] { "Id", "Numero", "Total" })
                clase.Atributos.Add(new AtributoView { Nombre = nombre, TipoBD = "System.Data.DbType.Int64", Alcance = "public", Clase = clase });
            AbstractHandler.Persist(clase);
            // Removing an attribute from the list and persisting again deletes it, so only two are
            // read back.
            clase.Atributos.RemoveAll(a => a.Nombre == "Total");
            AbstractHandler.Persist(clase);

            ClaseView leida = ClaseHandler.FindById(clase.Id);
            Assert.Equal(2, leida.Atributos.Count);

            // The same removal works on a class read back from the database, not only on the
            // instance that was saved.
            leida.Atributos.RemoveAll(a => a.Nombre == "Numero");
            AbstractHandler.Persist(leida);

            Assert.Equal("Id", Assert.Single(ClaseHandler.FindById(clase.Id).Atributos).Nombre);
        }

        [Fact]
        public void AProjectRefusedForWantOfItsClientIsSavedOnceTheClientIsSet()
        {
            ClienteView cliente = NewCliente(Unique("c"));
            ProyectoView proyecto = new ProyectoView { Nombre = Unique("p"), FechaCreacion = DateTime.Now, Path = "/tmp" };
            // A project without Cliente is refused. ThrowsAny accepts any exception type.
            Assert.ThrowsAny<Exception>(() => AbstractHandler.Persist(proyecto));

            // Setting the client on the same instance lets the second persist go through.
            proyecto.Cliente = ClienteHandler.FindById(cliente.Id);
            AbstractHandler.Persist(proyecto);

            Assert.Equal(proyecto.Nombre, ProyectoHandler.FindById(proyecto.Id).Nombre);
        }

        [Fact]
        public void AClassRefusedAtItsUnnamedAttributeIsSavedWholeOnceTheAttributeIsNamed()
        {
            ProyectoView proyecto = NewProyecto(NewCliente(Unique("c")), Unique("p"), DateTime.Now);
            ClaseView clase = new ClaseView { Nombre = "Factura", Proyecto = proyecto, FechaEdicion = DateTime.Now };
            // The second attribute has a null name, which makes the whole persist throw.
            foreach (string nombre in new[] { "Id", null })
                clase.Atributos.Add(new AtributoView { Nombre = nombre, TipoBD = "System.Data.DbType.Int64", Alcance = "public", Clase = clase });
            Assert.ThrowsAny<Exception>(() => AbstractHandler.Persist(clase));

            clase.Atributos[1].Nombre = "Total";
            AbstractHandler.Persist(clase);

            // Exactly two attributes are read back once both are named, so the refused attempt
            // left no extra rows.
            Assert.Equal(2, ClaseHandler.FindById(clase.Id).Atributos.Count);
        }

        [Fact]
        public void InEditingModeAnUpdateWithoutABlockIsRefused()
        {
            ClienteView cliente = NewCliente(Unique("c"));
            // The block manager's mode and loaded flag are private static fields, set by
            // reflection. The mode therefore applies process-wide until it is restored.
            FieldInfo mode = typeof(InMemoryBlockManager).GetField("_blockMode", BindingFlags.NonPublic | BindingFlags.Static);
            FieldInfo loaded = typeof(InMemoryBlockManager).GetField("_blockModeLoaded", BindingFlags.NonPublic | BindingFlags.Static);
            mode.SetValue(null, InMemoryBlockManager.BlockMode.Editing);
            loaded.SetValue(null, true);
            try
            {
                ClienteView leido = ClienteHandler.FindById(cliente.Id);
                leido.Nombre = "sin bloqueo";
                Assert.Throws<BlockAccessViolationException>(() => AbstractHandler.Persist(leido));

                // Taking a block on the entity mapped from the view lets the same update through,
                // and the block is released afterwards.
                leido.MapToEntity().Block();
                AbstractHandler.Persist(leido);
                leido.MapToEntity().ReleaseBlock();
                Assert.Equal("sin bloqueo", ClienteHandler.FindById(cliente.Id).Nombre);
            }
            finally
            {
                // Only the mode is restored to None; the loaded flag stays true.
                mode.SetValue(null, InMemoryBlockManager.BlockMode.None);
            }
        }
    }
}
