using System;
using System.Text;
using System.Reflection;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;

namespace Evvizo.Framework.SQLGenerator
{
  /// <summary>
  /// GenerateTable  for Sql 2005
  /// </summary>
  public class SQLTable2005 : SQLTable
  {
    public SQLTable2005(string assemblyPath, StringBuilder ForeignKeyAux)
      : base(assemblyPath, ForeignKeyAux)
	  {}


    #region eGetEntityFields
    public override void eGetEntityFields(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      // Both branches resolve the same name, and ResolveFieldName gives FKName for a foreign-key
      // column plus any namespace prefix, unlike the 2000 version.
      parameters.Append("   [" + (!ca.FKReference ? BuildCommon.ResolveFieldName(namespaces, "_", p, ca) : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + "] " + BuildSQL2005Common.GetDBType(ca.DBType, ca.IsUnicode, ca.FixedLength) + BuildSQL2005Common.GetDBTypeLength(ca) + BuildCommon.GetDBTypePrecisionScale(ca) + " ");
      if (ca.IsIdentity)
        parameters.Append("IDENTITY(1, 1) NOT NULL CONSTRAINT [PK_" + GetTable(type) + "] PRIMARY KEY CLUSTERED");
      else if (ca.FKReference)
      {
        parameters.Append("NOT NULL");

        ForeignKey.Append("ALTER TABLE [" + GetTable(type) + "]");
        ForeignKey.Append("\n");
        // The constraint name uses the bare FKName; the FOREIGN KEY uses the prefixed
        // column name written above.
        ForeignKey.Append("ADD CONSTRAINT [FK_" + GetTable(p.PropertyType) + "_" + GetTable(type) + "_" + ca.FKName + "] FOREIGN KEY ([" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + "])");
        ForeignKey.Append("\n");
        ForeignKey.Append("REFERENCES [" + GetTable(p.PropertyType) + "] ([" + GetIdentity(p.PropertyType).Name + "])");
        ForeignKey.Append("\n");
      }
      else
        parameters.Append(ca.IsNullable ? "NULL" : "NOT NULL");

      parameters.Append(",\n");
    }
    #endregion
  }
}
