using System;
using Evvizo.Summit.Data.Entities;
using Evvizo.Summit.Generator.Database;
using Evvizo.Summit.Generator.Database.Compatibility;
using Older = Evvizo.Framework.EntityDefinitions.Entitys;
using Xunit;

namespace Evvizo.Tests
{
    public class SqlGenerationTests
    {
        [Fact]
        public void GeneratesTableAndProceduresOfAnEntityAssembly()
        {
            string assembly = typeof(ClienteEntity).Assembly.Location;
            Type[] types = { typeof(ClienteEntity) };

            string tables = GenerateContext.StrategyTableTSQL(assembly).Generate(types, true).ToString();
            string procedures = GenerateContext.StrategyStoredTSQL(assembly).Generate(types).ToString();

            // T-SQL with bracketed names in dbo; Nombre maps to a nullable VARCHAR(100).
            Assert.Contains("CREATE TABLE [dbo].[Cliente]", tables);
            Assert.Contains("[Nombre] VARCHAR(100) NULL", tables);
            // Seven procedures per entity, each named f_<table>_<operation>.
            foreach (string op in new[] { "New", "Update", "Delete", "FindAll", "FindById", "FindBy", "FindByRange" })
                Assert.Contains("CREATE PROCEDURE [dbo].[f_Cliente_" + op + "]", procedures);
            // New returns the identity through an output parameter. FindBy takes an optional
            // exact-matching flag per column, and FindByRange takes start bounds.
            Assert.Contains("@pId BIGINT OUTPUT", procedures);
            Assert.Contains("@pNombre_ExactMatching INT = NULL", procedures);
            Assert.Contains("@pFechaCreacion_Start DATETIME", procedures);
        }

        [Fact]
        public void CompatibilityBuildersWriteTheScriptsOfAnOlderGenerationAssembly()
        {
            // Entities of the Older namespace go through the GenerateContextDeprecated builders.
            string assembly = typeof(Older.ClienteEntity).Assembly.Location;
            Type[] types = { typeof(Older.ClienteEntity), typeof(Older.ProyectoEntity) };

            string tables = GenerateContextDeprecated.StrategyTableTSQL(assembly).Generate(types, true).ToString();
            string procedures = GenerateContextDeprecated.StrategyStoredTSQL(assembly).Generate(types).ToString();

            Assert.Contains("CREATE TABLE [dbo].[Proyecto]", tables);
            // Proyecto's reference to Cliente becomes the IdCliente column.
            Assert.Contains("[IdCliente]", tables);
            Assert.Contains("f_Proyecto_FindBy", procedures);
            Assert.Contains("f_Cliente_New", procedures);
        }
    }
}
