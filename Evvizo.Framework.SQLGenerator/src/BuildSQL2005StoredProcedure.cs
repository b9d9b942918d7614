using System;
using System.Text;
using System.Reflection;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using System.Data;

namespace Evvizo.Framework.SQLGenerator
{
  /// <summary>
  /// Gera StoredProcedures para SQL Server 2005.
  /// </summary>
  public class BuildSQL2005StoredProcedure : BuildSQLStoredProcedure
  {
    #region CONSTRUTORES
    /// <summary>
    /// The assembly path goes to the base stored-procedure builder; nothing else is set up here.
    /// </summary>
    public BuildSQL2005StoredProcedure(string assemblyPath)
      : base(assemblyPath)
    {
    }
    #endregion

    #region ReturnBuilders
    public override void eGetParametersSP_New(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      // Foreign-key columns take FKName directly, so the namespace prefix is skipped for them;
      // other columns get "@p" plus the prefixed field name.
      parameters.Append(" @p" + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) +
                        " " + BuildSQL2005Common.GetDBType(ca.DBType, ca.IsUnicode, ca.FixedLength) + BuildSQL2005Common.GetDBTypeLength(ca) + BuildCommon.GetDBTypePrecisionScale(ca) + ",\n");
    }

    /// <summary>
    /// Same parameter shape as New with extra indentation; the order of calls decides the order of
    /// parameters.
    /// </summary>
    public override void eGetParametersSP_Update(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      parameters.Append("   @p" + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) +
                        " " + BuildSQL2005Common.GetDBType(ca.DBType, ca.IsUnicode, ca.FixedLength) + BuildSQL2005Common.GetDBTypeLength(ca) + BuildCommon.GetDBTypePrecisionScale(ca) + ",\n");
    }

    public override void eGetParametersSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      // The generic category decides which extra parameters a search column gets.
      string _DBType = BuildCommon.GetGenericDBType(ca.DBType);

      // String columns get an extra INT parameter ahead of the value, named with the added-string
      // suffix and defaulting to NULL.
      if (_DBType == "STRING")
        parameters.Append("   @p" + (BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) +
                          BuildSPBase.SufixAddedStringParam +
                          " " + BuildSQL2005Common.GetDBType(DbType.Int32) + " = NULL,\n");

      // Every search parameter defaults to NULL so callers can leave any filter out.
      parameters.Append("   @p" + (BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) +
                        " " + BuildSQL2005Common.GetDBType(ca.DBType, ca.IsUnicode, ca.FixedLength) + BuildSQL2005Common.GetDBTypeLength(ca) + BuildCommon.GetDBTypePrecisionScale(ca) + " = NULL,\n");
    }

    public override void eGetParametersSP_FindByRange(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      string _DBType = BuildCommon.GetGenericDBType(ca.DBType);

      // Numeric and date columns get a start and end bound, each defaulting to NULL.
      if (_DBType == "NUMERIC" || _DBType == "DATETIME")
      {
        // The single-argument GetDBType is used here, so for strings unicode is false and
        // fixedLength is true.
        parameters.Append("   @p" + (BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) +
                        BuildSPBase.SufixRangeStart +
                          " " + BuildSQL2005Common.GetDBType(ca.DBType) + BuildSQL2005Common.GetDBTypeLength(ca) + BuildCommon.GetDBTypePrecisionScale(ca) + " = NULL,\n");
        
        parameters.Append("   @p" + (BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) +
                        BuildSPBase.SufixRangeEnd +
                          " " + BuildSQL2005Common.GetDBType(ca.DBType) + BuildSQL2005Common.GetDBTypeLength(ca) + BuildCommon.GetDBTypePrecisionScale(ca) + " = NULL,\n");
      }
      else if (_DBType == "STRING")
      {
        parameters.Append("   @p" + (BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) +
                          BuildSPBase.SufixAddedStringParam +
                          " " + BuildSQL2005Common.GetDBType(DbType.Int32) + " = NULL,\n");
      }

      // The plain value parameter is always added, after any range or extra parameters.
      parameters.Append("   @p" + (BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) +
                        " " + BuildSQL2005Common.GetDBType(ca.DBType, ca.IsUnicode, ca.FixedLength) + BuildSQL2005Common.GetDBTypeLength(ca) + BuildCommon.GetDBTypePrecisionScale(ca) + " = NULL,\n");
    }
    #endregion
  }
}
