using System;
using System.Reflection;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using System.Data;

namespace Evvizo.Framework.SQLGenerator
{
  /// <summary>
  /// Builder inicial.
  /// </summary>
  public class BuildCommon
  {
    #region UTILS
    /// <summary>
    /// Always returns empty; callers that need a length use the server-specific subclasses.
    /// </summary>
    public static string GetDBTypeLength(Evvizo.Framework.Persistencia.Attribute.ColumnAttribute columnAttribute)
    {
      return "";
    }

    public static string GetDBTypePrecisionScale(Evvizo.Framework.Persistencia.Attribute.ColumnAttribute columnAttribute)
    {
      string retorno = "";

      // Only Decimal gets precision and scale; every other type returns empty.
      switch (columnAttribute.DBType)
      {
        case DbType.Decimal:
          // If both values are zero the suffix is left out, so DECIMAL falls back to the server
          // default. Precision 18 with scale 2 gives "(18,2)".
          if ((columnAttribute.Precision != 0) || (columnAttribute.Scale != 0))
            retorno = "(" + columnAttribute.Precision.ToString() + "," + columnAttribute.Scale.ToString() + ")";

          break;
        default:
          break;
      }

      return retorno;
    }

    /// <summary>
    /// Always returns empty; the subclasses hide this method with a real type mapping.
    /// </summary>
    public static string GetDBType(System.Data.DbType dbType)
    {
      string retorno = "";

      return retorno;
    }

    /// <summary>
    /// Always returns empty whatever the flags are.
    /// </summary>
    public static string GetDBType(System.Data.DbType dbType, bool unicode, bool fixedLength)
    {
      string retorno = "";
      
      return retorno;
    }
    
    /// <summary>
    /// Groups DbType values into NUMERIC, STRING, DATETIME or UNDEFINED; the stored-procedure
    /// builders compare against these exact strings.
    /// </summary>
    public static string GetGenericDBType(System.Data.DbType dbType)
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
    /// Returns null unless exactly one TableAttribute is found, inherited ones included.
    /// </summary>
    public static string GetTable(Type type)
    {
      object[] attributes = type.GetCustomAttributes(typeof(TableAttribute), true);
      if (attributes.Length == 1)
        return ((TableAttribute)attributes[0]).Name;
      else
        return null;
    }

    /// <summary>
    /// Returns null when the property has no ColumnAttribute or more than one.
    /// </summary>
    public static ColumnAttribute GetColumn(PropertyInfo property)
    {
      object[] attributes = property.GetCustomAttributes(typeof(ColumnAttribute), true);
      if (attributes.Length == 1)
        return ((ColumnAttribute)attributes[0]);
      else
        return null;
    }

    /// <summary>
    /// Returns the first identity property in reflection order, or null if there is none.
    /// </summary>
    public static PropertyInfo GetIdentity(Type type)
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
    /// Needs a non-empty name, because Substring throws on "". "CustomerId" becomes "_customerId".
    /// </summary>
    public static string GetVariableName(string propertyName)
    {
      return "_" + propertyName.Substring(0, 1).ToLower() + propertyName.Substring(1);
    }

    /// <summary>
    /// A foreign-key column always takes FKName, even when Name is set.
    /// </summary>
    public static string ResolveFieldName(PropertyInfo p, ColumnAttribute ca)
    {
      string name = p.Name;
      if (ca.Name != null)
        name = ca.Name;

      if (ca.FKReference)
        name = ca.FKName;
      return name;
    }

    public static string ResolveFieldName(string  namespaces, string separador, PropertyInfo p, ColumnAttribute ca)
    {
      string name = p.Name;
      if (ca.Name != null)
        name = ca.Name;

      if (ca.FKReference)
        name = ca.FKName;

      // The prefix is added only when namespaces is non-empty. With "Addr", "_" and "Street" the
      // result is "Addr_Street"; a null namespaces also gets a prefix.
      if(namespaces != "")
        name = namespaces + separador + name;
      return name;
    }

    #endregion
  }
}
