using System;
using System.Data;
using System.Reflection;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Summit.Data.Entities;
using Xunit;

namespace Evvizo.Tests
{
    public class EntityManagerTests
    {
        /// <summary>
        /// This is neither an Entity nor a table. It is read from columns prefixed with the
        /// property name, such as "Domicilio_Calle".
        /// </summary>
        public class Direccion
        {
            [Column(DBType = DbType.String)]
            public string Calle { get; set; }
        }

        [Table("Persona")]
        public class PersonaEntity : Entity
        {
            [Column(DBType = DbType.Int64, IsIdentity = true)]
            public long Id { get; set; }

            [Column(EntityReference = true)]
            public Direccion Domicilio { get; set; }
        }

        [Fact]
        public void CreateInstanceFillsColumnsAndLeavesForeignKeysToLoadLazily()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Id", typeof(long));
            table.Columns.Add("IdCliente", typeof(long));
            table.Columns.Add("Nombre", typeof(string));
            table.Columns.Add("FechaCreacion", typeof(DateTime));
            // DBNull in Nombre must come back as null. The 7 in IdCliente becomes an unloaded
            // ClienteEntity that carries only that id.
            table.Rows.Add(5L, 7L, DBNull.Value, new DateTime(2026, 1, 2));

            ProyectoEntity proyecto = (ProyectoEntity)EntityManager.CreateInstance("", table.Rows[0], typeof(ProyectoEntity));

            Assert.Equal(5L, proyecto.Id);
            Assert.Null(proyecto.Nombre);
            Assert.Equal(new DateTime(2026, 1, 2), proyecto.FechaCreacion);
            Assert.True(proyecto.IsLoaded);
            // Read through the private field so the Cliente property's lazy load, which needs a
            // database, is not triggered.
            ClienteEntity cliente = (ClienteEntity)typeof(ProyectoEntity)
                .GetField("_cliente", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(proyecto);
            Assert.Equal(7L, cliente.Id);
            Assert.True(cliente.HasId);
            Assert.False(cliente.IsLoaded);
        }

        [Fact]
        public void CreateInstanceReadsANestedReferenceFromItsPrefixedColumns()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Id", typeof(long));
            table.Columns.Add("Domicilio_Calle", typeof(string));
            table.Rows.Add(1L, "Rivadavia");

            PersonaEntity persona = (PersonaEntity)EntityManager.CreateInstance("", table.Rows[0], typeof(PersonaEntity));

            Assert.Equal("Rivadavia", persona.Domicilio.Calle);
        }

        [Fact]
        public void GetPropertyNameSplitsTheFirstSegment()
        {
            string rest;
            // "Cliente.Direccion.Calle" gives "Cliente" with rest "Direccion.Calle"; a name
            // without a dot leaves an empty rest.
            Assert.Equal("Cliente", EntityManager.GetPropertyName("Cliente.Direccion.Calle", out rest));
            Assert.Equal("Direccion.Calle", rest);
            Assert.Equal("Nombre", EntityManager.GetPropertyName("Nombre", out rest));
            Assert.Equal("", rest);
        }

        [Fact]
        public void ResolveFieldNamePrefersNameThenForeignKeyNameThenProperty()
        {
            PropertyInfo cliente = typeof(ProyectoEntity).GetProperty("Cliente");
            PropertyInfo nombre = typeof(ProyectoEntity).GetProperty("Nombre");

            // An explicit Name wins, then the foreign key name, then the property name. Here
            // Cliente resolves to "IdCliente".
            Assert.Equal("IdCliente", EntityManager.ResolveFieldName(cliente, EntityManager.GetColumn(cliente)));
            Assert.Equal("Nombre", EntityManager.ResolveFieldName(nombre, EntityManager.GetColumn(nombre)));
            Assert.Equal("Otro", EntityManager.ResolveFieldName(nombre, new ColumnAttribute { Name = "Otro" }));
        }
    }
}
