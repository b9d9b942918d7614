using System;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using System.Data;

namespace Evvizo.Framework.SQLGenerator
{
  /// <summary>
  /// Generador para SQL Server
  /// </summary>
  public class BuildSQLCommon : BuildCommon
  {
    #region UTILS
    /// <summary>
    /// Hides the base version; only fixed-length String columns with a non-zero length get "(n)".
    /// </summary>
    public static string GetDBTypeLength(Evvizo.Framework.Persistencia.Attribute.ColumnAttribute columnAttribute)
    {
      string retorno = "";

      switch (columnAttribute.DBType)
      {
        case DbType.String:
          if ((columnAttribute.FixedLength) && (columnAttribute.Length != 0)) retorno = "(" + columnAttribute.Length.ToString() + ")";
          break;
        default:
          break;
      }

      return retorno;
    }

    public static string GetDBType(System.Data.DbType dbType)
    {
      // The defaults of non-unicode and fixed-length map String to VARCHAR.
      return GetDBType(dbType, false, true);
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
          // A String that is not fixed-length becomes TEXT with no length; a fixed-length one
          // becomes VARCHAR.
          if (!fixedLength)
            retorno = ("TEXT");
          else
            retorno = ("VARCHAR");

          // Unicode adds the N prefix, so TEXT becomes NTEXT and VARCHAR becomes NVARCHAR.
          retorno = (unicode ? "N" : "") + retorno;
          break;
        case DbType.Boolean:
          retorno = "BIT";
          break;
        case DbType.Binary:
          retorno = "IMAGE";
          break;
        case DbType.Date:
        case DbType.DateTime:
          retorno = "DATETIME";
          break;
        case DbType.Decimal:
          retorno = "DECIMAL";
          break;
        default:
          // Any unmapped type uses its enum name in upper case, for example Guid becomes GUID.
          retorno = dbType.ToString().ToUpper();
          break;
      }
      
      return retorno;
    }
    #endregion
  }
}
