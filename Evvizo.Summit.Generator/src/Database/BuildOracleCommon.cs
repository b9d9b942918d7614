using System;

namespace Evvizo.Summit.Generator.Database
{
    public class BuildOracleCommon : BuildCommon
    {
        /// <summary>
        /// Only String columns get a size, e.g. Length 50 gives (50). A Length of 0 and every other
        /// type give an empty string.
        /// </summary>
        public static string GetDBTypeLength(Evvizo.Framework.Persistencia.Attribute.ColumnAttribute columnAttribute)
        {
            string Length = "";

            switch (columnAttribute.DBType)
            {
                case System.Data.DbType.String:
                    // Appended after the type from GetDBType, so VARCHAR2 becomes VARCHAR2(50).
                    if (columnAttribute.Length != 0) Length = "(" + columnAttribute.Length.ToString() + ")";
                    break;

                default:
                    break;
            }
            return Length;
        }

        public static string GetDBType(System.Data.DbType dbType)
        {
            String DBType = "";

            switch (dbType)
            {
                case System.Data.DbType.Int16:
                case System.Data.DbType.Int32:
                case System.Data.DbType.Int64:
                    // Int16, Int32 and Int64 all map to the same INTEGER column.
                    DBType = "INTEGER";
                    break;
                case System.Data.DbType.String:
                    DBType = "VARCHAR2";
                    break;
                case System.Data.DbType.Boolean:
                    DBType = "NUMBER(1)";
                    break;
                case System.Data.DbType.Binary:
                    DBType = "BLOB";
                    break;
                case System.Data.DbType.Date:
                case System.Data.DbType.DateTime:
                    DBType = "DATE";
                    break;
                case System.Data.DbType.Decimal:
                    DBType = "NUMBER";
                    break;
                default:
                    // Unmapped types fall back to the upper-cased enum name, e.g. Double gives
                    // DOUBLE.
                    DBType = dbType.ToString().ToUpper();
                    break;
            }
            return DBType;
        }
    }
}
