using System;
using System.Collections.Generic;
using System.Reflection;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using System.Data;

namespace Evvizo.Framework.SQLGenerator
{
  /// <summary>
  /// Generador para SQL Server
  /// </summary>
  public class Common
  {
    #region UTILS
    /// <summary>
    /// Unlike the BuildSQL versions, any non-zero String length gives "(n)" whether or not the
    /// column is fixed-length.
    /// </summary>
    protected string GetSQLDBTypeLength(Evvizo.Framework.Persistencia.Attribute.ColumnAttribute columnAttribute)
    {
      string retorno = "";

      switch (columnAttribute.DBType)
      {
        case DbType.String:
          if (columnAttribute.Length != 0)
            retorno = "(" + columnAttribute.Length.ToString() + ")";
          break;
        default:
          break;
      }

      return retorno;
    }

    protected string GetSQLDBTypePrecisionScale(Evvizo.Framework.Persistencia.Attribute.ColumnAttribute columnAttribute)
    {
      string retorno = "";

      switch (columnAttribute.DBType)
      {
        case DbType.Decimal:
          if ((columnAttribute.Precision != 0) || (columnAttribute.Scale != 0))
            retorno = "(" + columnAttribute.Precision.ToString() + "," + columnAttribute.Scale.ToString() + ")";

          break;
        default:
          break;
      }

      return retorno;
    }

    /// <summary>
    /// String always maps to VARCHAR here, with no unicode or max handling.
    /// </summary>
    protected string GetSQLDBType(System.Data.DbType dbType)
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
          retorno = "VARCHAR";
          break;
        case DbType.Binary:
          retorno = "IMAGE";
          break;
        default:
          retorno = dbType.ToString().ToUpper();
          break;
      }

      return retorno;
    }

    /// <summary>
    /// Must match BuildCommon.GetGenericDBType, since both feed the same category checks.
    /// </summary>
    protected string GetGenericDBType(System.Data.DbType dbType)
    {
      string retorno = "";

      switch (dbType)
      {
        case DbType.Decimal:
        case DbType.Double:
        case DbType.Int16:
        case DbType.Int32:
        case DbType.Int64:
        case DbType.Single:
        case DbType.UInt16:
        case DbType.UInt32:
        case DbType.UInt64:
          retorno = "NUMERIC";
          break;
        case DbType.AnsiString:
        case DbType.String:
        case DbType.AnsiStringFixedLength:
        case DbType.StringFixedLength:
          retorno = "STRING";
          break;
        case DbType.Date:
        case DbType.DateTime:
          retorno = "DATETIME";
          break;
        default:
          retorno = "UNDEFINED";
          break;
      }

      return retorno;
    }

    /// <summary>
    /// Returns null unless exactly one TableAttribute is present, so the generated names then
    /// become "[]".
    /// </summary>
    protected string GetTable(Type type)
    {
      object[] attributes = type.GetCustomAttributes(typeof(TableAttribute), true);
      if (attributes.Length == 1)
        return ((TableAttribute)attributes[0]).Name;
      else
        return null;
    }

    protected ColumnAttribute GetColumn(PropertyInfo property)
    {
      object[] attributes = property.GetCustomAttributes(typeof(ColumnAttribute), true);
      if (attributes.Length == 1)
        return ((ColumnAttribute)attributes[0]);
      else
        return null;
    }

    /// <summary>
    /// Takes only the first identity property, in the order GetProperties returns them.
    /// </summary>
    protected PropertyInfo GetIdentity(Type type)
    {
      PropertyInfo returnProp = null;
      PropertyInfo[] properties = type.GetProperties();
      for (int i = 0; i < properties.Length; i++)
      {
        PropertyInfo p = properties[i];
        ColumnAttribute ca = GetColumn(p);
        if ((ca != null) && (ca.IsIdentity))
        {
          returnProp = p;
          break;
        }
      }
      return returnProp;
    }

    /// <summary>
    /// Collects every logical-key property in reflection order; the list is empty when there are
    /// none.
    /// </summary>
    protected List<PropertyInfo> GetAllLogicalKey(Type type)
    {
      List<PropertyInfo> returnProp = new List<PropertyInfo>();
      PropertyInfo[] properties = type.GetProperties();
      for (int i = 0; i < properties.Length; i++)
      {
        PropertyInfo p = properties[i];
        ColumnAttribute ca = GetColumn(p);
        if ((ca != null) && (ca.IsLogicalKey))
        {
          returnProp.Add(p);
        }
      }
      return returnProp;
    }

    /// <summary>
    /// Throws on an empty name because of Substring.
    /// </summary>
    protected string GetVariableName(string propertyName)
    {
      return "_" + propertyName.Substring(0, 1).ToLower() + propertyName.Substring(1);
    }
    #endregion
  }
}
