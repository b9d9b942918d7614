/*
 * Checks the T-SQL that three generator contexts write for entity types: the current one, the
 * compatibility one, and the framework one. It covers columns flattened from nested references, a
 * property that is not a column, and full table and procedure scripts of two entity assemblies.
 * Each test builds a strategy from an assembly's file location, passes it an array of types and
 * asserts on substrings of the text. The tests therefore depend on the exact names, brackets and
 * spacing of the generated SQL.
 */
using System;
using System.Data;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Summit.Data.Entities;
using Evvizo.Summit.Generator.Database;
using Evvizo.Summit.Generator.Database.Compatibility;
using Older = Evvizo.Framework.EntityDefinitions.Entitys;
using Xunit;

namespace Evvizo.Tests
{
    public class SqlGenerationTests
    {
        /// <summary>
        /// A shipment that flattens a leg whose own origin is flattened too, with a property that
        /// is not a column.
        /// </summary>
        [Table("Envio")]
        public class EnvioEntity : Entity
        {
            [Column(DBType = DbType.Int64, IsIdentity = true)]
            public long Id { get; set; }
            /// <summary>
            /// EntityReference puts the referenced object's columns into Envio's own table,
            /// prefixed by the property name and an underscore.
            /// </summary>
            [Column(EntityReference = true)]
            public Tramo Origen { get; set; }
            /// <summary>
            /// Resumen has a getter only and no Column attribute, and the first test requires that
            /// it appears in none of the table scripts.
            /// </summary>
            public string Resumen { get { return ""; } }
        }

        /// <summary>
        /// Tramo and Punto are not entities and have no Table attribute; their columns reach the
        /// script only through Envio's Origen chain.
        /// </summary>
        public class Tramo
        {
            /// <summary>
            /// This is the second level of nesting: Punto's Calle becomes Origen_Origen_Calle, with
            /// one prefix for each property on the path.
            /// </summary>
            [Column(EntityReference = true)]
            public Punto Origen { get; set; }
            [Column(DBType = DbType.String, Length = 50)]
            public string Ciudad { get; set; }
        }

        public class Punto
        {
            [Column(DBType = DbType.String, Length = 50)]
            public string Calle { get; set; }
        }

        [Fact]
        public void EveryGeneratorNamesTheFlattenedColumnsByTheirPathAndSkipsWhatIsNoColumn()
        {
            string assembly = typeof(EnvioEntity).Assembly.Location;
            // The array mixes a non-entity interface with the entity, so each Generate call must
            // get past it for the Envio assertions to be reached.
            Type[] types = { typeof(IDisposable), typeof(EnvioEntity) };

            // The same three assertions run against the table script of every context, so a naming
            // difference in any one of them fails the test.
            foreach (string tables in new[] {
                GenerateContext.StrategyTableTSQL(assembly).Generate(types, true).ToString(),
                GenerateContextDeprecated.StrategyTableTSQL(assembly).Generate(types, true).ToString(),
                Evvizo.Framework.SQLGenerator.GenerateContext.StrategyTableTSQL(assembly).Generate(types, true).ToString() })
            {
                Assert.Contains("[Origen_Origen_Calle]", tables);
                Assert.Contains("[Origen_Ciudad]", tables);
                Assert.DoesNotContain("Resumen", tables);
            }
            // Only the current context's procedure script is checked here, for the flattened
            // column used as a parameter with the @p prefix.
            Assert.Contains("@pOrigen_Ciudad", GenerateContext.StrategyStoredTSQL(assembly).Generate(types).ToString());
        }

        [Fact]
        public void GeneratesTableAndProceduresOfAnEntityAssembly()
        {
            string assembly = typeof(ClienteEntity).Assembly.Location;
            Type[] types = { typeof(ClienteEntity) };

            string tables = GenerateContext.StrategyTableTSQL(assembly).Generate(types, true).ToString();
            string procedures = GenerateContext.StrategyStoredTSQL(assembly).Generate(types).ToString();

            Assert.Contains("CREATE TABLE [dbo].[Cliente]", tables);
            Assert.Contains("[Nombre] VARCHAR(100) NULL", tables);
            // Seven procedures are expected for each entity, each named f_ followed by the table
            // name, an underscore and the operation, in dbo.
            foreach (string op in new[] { "New", "Update", "Delete", "FindAll", "FindById", "FindBy", "FindByRange" })
                Assert.Contains("CREATE PROCEDURE [dbo].[f_Cliente_" + op + "]", procedures);
            // The identity key comes back as an OUTPUT parameter, a string column adds an optional
            // _ExactMatching flag, and a date column adds a _Start bound for range searches.
            Assert.Contains("@pId BIGINT OUTPUT", procedures);
            Assert.Contains("@pNombre_ExactMatching INT = NULL", procedures);
            Assert.Contains("@pFechaCreacion_Start DATETIME", procedures);
        }

        [Fact]
        public void CompatibilityBuildersWriteTheScriptsOfAnOlderGenerationAssembly()
        {
            // Older aliases another namespace of entity definitions, and its types go only through
            // GenerateContextDeprecated.
            string assembly = typeof(Older.ClienteEntity).Assembly.Location;
            Type[] types = { typeof(Older.ClienteEntity), typeof(Older.ProyectoEntity) };

            string tables = GenerateContextDeprecated.StrategyTableTSQL(assembly).Generate(types, true).ToString();
            string procedures = GenerateContextDeprecated.StrategyStoredTSQL(assembly).Generate(types).ToString();

            Assert.Contains("CREATE TABLE [dbo].[Proyecto]", tables);
            Assert.Contains("[IdCliente]", tables);
            Assert.Contains("f_Proyecto_FindBy", procedures);
            Assert.Contains("f_Cliente_New", procedures);
        }
    }
}
