using System.Text;
using Evvizo.Framework.Persistencia;
using System.Runtime.CompilerServices;

namespace Evvizo.Summit.Generator.Database.Compatibility
{
    public class GenerateContextDeprecated
    {
        public static BuildSPBaseDeprecated StrategyStoredTSQL(string assemblyPath)
        {
            BuildSQLStoredProcedureDeprecated build = new BuildSQLStoredProcedureDeprecated(assemblyPath);
            return build;
        }

        public static BuildSPBaseDeprecated StrategyStoredTSQLView(string assemblyPath)
        {
            BuildSQLSPNamedViewDeprecated build = new BuildSQLSPNamedViewDeprecated(assemblyPath);
            return build;
        }

        public static TableBaseDeprecated StrategyTableTSQL(string assemblyPath)
        {
            // Each call gets a fresh FK buffer, so constraints from separate generators are never
            // merged.
            SQLTableDeprecated sqlTable = new SQLTableDeprecated(assemblyPath, new StringBuilder());
            return sqlTable;
        }
    }
}
