using System;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using System.Data;

namespace Evvizo.Framework.SQLGenerator
{
  /// <summary>
  /// Generador para SQL Server 2005
  /// </summary>
  public class BuildSQL2005Common : BuildSQLCommon
  {
    #region UTILS
    public static string GetDBType(System.Data.DbType dbType)
    {
      return GetDBType(dbType, false, true);
    }

    /// <summary>
    /// Fixed-length strings longer than 4000 become "(max)".
    /// </summary>
    public static string GetDBTypeLength(Evvizo.Framework.Persistencia.Attribute.ColumnAttribute columnAttribute)
    {
      string retorno = "";

      switch (columnAttribute.DBType)
      {
        case DbType.String:
          if ((columnAttribute.FixedLength) && (columnAttribute.Length != 0)) 
            if (columnAttribute.Length > 4000)
              retorno = "(max)";
            else
              retorno = "(" + columnAttribute.Length.ToString() + ")";
          break;
        default:
          break;
      }

      return retorno;
    }

    public static string GetDBType(System.Data.DbType dbType, bool unicode, bool fixedLength)
    {
      string retorno = "";

      switch (dbType)
      {
        case DbType.Int16:
          retorno = "SMALLINT";
          break;
        case DbType.Int32:
          retorno = "INT";
          break;
        case DbType.Int64:
          retorno = "BIGINT";
          break;
        case DbType.String:
          // A String that is not fixed-length becomes VARCHAR(max), or NVARCHAR(max) when unicode,
          // so GetDBTypeLength must add nothing for it, and it does not.
          if (!fixedLength)
            retorno = ("VARCHAR(max)");
          else
            retorno = ("VARCHAR");

          retorno = (unicode ? "N" : "") + retorno;
          break;
        case DbType.Boolean:
          retorno = "BIT";
          break;
        case DbType.Binary:
          // Binary maps to VARBINARY(MAX) here, where the 2000 mapping uses IMAGE.
          retorno = "VARBINARY(MAX)";
          break;
        case DbType.Date:
        case DbType.DateTime:
          retorno = "DATETIME";
          break;
        case DbType.Decimal:
          retorno = "DECIMAL";
          break;
        default:
          retorno = dbType.ToString().ToUpper();
          break;
      }

      return retorno;
    }
    #endregion
  }
}
