using System.Text;

namespace Evvizo.Summit.Generator.Database
{
	/// <summary>
	/// Factory choosing table and stored procedure builders per dialect; each table builder gets
	/// its own fresh foreign-key buffer.
	/// </summary>
	public class GenerateContext
	{
		#region TSQL strategy
		public static BuildSPBase StrategyStoredTSQL(string assemblyPath)
		{
			BuildSQLStoredProcedure strategy = new BuildSQLStoredProcedure(assemblyPath);
			return strategy;
		}

		public static BuildSPBase StrategyStoredTSQLView(string assemblyPath)
		{
			BuildSQLSPNamedView strategy = new BuildSQLSPNamedView(assemblyPath);
			return strategy;
		}
		#endregion

		public static TableBase StrategyTableTSQL(string assemblyPath)
		{
			SQLTable strategy = new SQLTable(assemblyPath, new StringBuilder());
			return strategy;
		}
		#region ORACLE strategy
		public static BuildSPBase StrategyStoredORA(string assemblyPath)
		{
			BuildOracleStoredProcedure strategy = new BuildOracleStoredProcedure(assemblyPath);
			return strategy;
		}

		public static BuildSPBase StrategyStoredORAView(string assemblyPath)
		{
			BuildOraSPNamedView strategy = new BuildOraSPNamedView(assemblyPath);
			return strategy;
		}

		/// <summary>
		/// trigger and sequence are passed straight to the Oracle table builder.
		/// </summary>
		public static TableBase StrategyTableORA(string assemblyPath, bool trigger, bool sequence)
		{
			OracleTable strategy = new OracleTable(assemblyPath, trigger, sequence, new StringBuilder());
			return strategy;
		}
		#endregion
	}
}
