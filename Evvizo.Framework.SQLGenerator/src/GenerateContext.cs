using System.Text;

namespace Evvizo.Framework.SQLGenerator
{
    public class GenerateContext
    {
        #region Stored Procedure
        /// <summary>
        /// Returns the Oracle stored procedure builder; the TSQL methods below return SQL Server
        /// ones.
        /// </summary>
        public static BuildSPBase StrategyStoredORA(string assemblyPath)
        {
            return new BuildOracleStoredProcedure(assemblyPath);
        }

        public static BuildSPBase StrategyStoredTSQL(string assemblyPath)
        {
            return new BuildSQLStoredProcedure(assemblyPath);
        }

        public static BuildSPBase StrategyStoredTSQL2005(string assemblyPath)
        {
            return new BuildSQL2005StoredProcedure(assemblyPath);
        }
        #endregion

        #region Table
        /// <summary>
        /// The trigger and sequence flags are passed through to decide which extra objects the
        /// table script creates.
        /// </summary>
        public static TableBase StrategyTableORA(string assemblyPath, bool trigger, bool sequence)
        {
            return new OracleTable(assemblyPath, trigger, sequence, new StringBuilder());
        }

        public static TableBase StrategyTableTSQL(string assemblyPath)
        {
            return new SQLTable(assemblyPath, new StringBuilder());
        }

        public static TableBase StrategyTableTSQL2005(string assemblyPath)
        {
            return new SQLTable2005(assemblyPath, new StringBuilder());
        }
        #endregion
    }
}
