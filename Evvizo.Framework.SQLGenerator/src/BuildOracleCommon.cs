using System;
using System.Data;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia;

namespace Evvizo.Framework.SQLGenerator
{
    public class BuildOracleCommon : BuildCommon
    {
        /// <summary>
        /// Only string columns get a length suffix, and only when Length is not 0; for example,
        /// Length 50 gives "(50)".
        /// </summary>
        public static string GetDBTypeLength(ColumnAttribute columnAttribute)
        {
            string lenght = "";
            switch (columnAttribute.DBType)
            {
                case DbType.String:
                    if (columnAttribute.Length != 0)
                        lenght = "(" + columnAttribute.Length.ToString() + ")";
                    break;
                default:
                    break;
            }
            return lenght;
        }

        /// <summary>
        /// Maps an ADO.NET DbType to an Oracle type name; any type not listed falls back to its
        /// enum name in upper case.
        /// </summary>
        public static string GetDBType(DbType dbType)
        {
            string sqlType = "";
            switch (dbType)
            {
                case DbType.Int16:
                case DbType.Int32:
                case DbType.Int64:
                    sqlType = "INTEGER";
                    break;
                case DbType.String:
                    sqlType = "VARCHAR2";
                    break;
                case DbType.Boolean:
                    // Booleans are stored as a one-digit number, since the table has no boolean
                    // column type.
                    sqlType = "NUMBER(1)";
                    break;
                case DbType.Binary:
                    sqlType = "BLOB";
                    break;
                case DbType.Date:
                case DbType.DateTime:
                    sqlType = "DATE";
                    break;
                case DbType.Decimal:
                    sqlType = "NUMBER";
                    break;

                default:
                    sqlType = dbType.ToString().ToUpper();
                    break;
            }
            return sqlType;
        }

    }
}
