using System;
using System.Text;
using System.Reflection;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;

namespace Evvizo.Framework.SQLGenerator
{
  /// <summary>
  /// GenerateTable  for Sql 2000
  /// </summary>
  public class SQLTable : TableBase
  {
    public SQLTable(string assemblyPath, StringBuilder ForeignKeyAux)
      : base(assemblyPath, ForeignKeyAux)
	  {}

    #region Generate_Table
    public override StringBuilder Generate_Table(Type type)
    {
      StringBuilder retorno = new StringBuilder("");

      // Drops the table first so the script can be run again.
      retorno.Append("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[" + GetTable(type) + "]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\n");
      retorno.Append("drop table [dbo].[" + GetTable(type) + "]\n");
      retorno.Append("GO\n");
      retorno.Append("\n");

      retorno.Append("CREATE TABLE [dbo].[" + GetTable(type) + "]\n");
      retorno.Append(this.GetEntityFields(type).ToString());
      retorno.Append("ON [PRIMARY]\n");
      retorno.Append("\n");
      retorno.Append("GO\n");
      retorno.Append("\n");

      string campos = "";
      // Logical keys go after the identity column in the index, in the order they were found.
      foreach (PropertyInfo p in this.GetAllLogicalKey(type))
      {
        campos = campos + ",[" + p.Name + "]";
      }

      // Throws NullReferenceException if the type has no identity property.
      retorno.Append("CREATE INDEX [IDX_" + GetTable(type) + "] ON [" + GetTable(type) + "]([" + GetIdentity(type).Name + "]" + campos + ") ON [PRIMARY] \n\nGO\n");

      retorno.Append("\n");
      return retorno;
    }
    #endregion

    #region eGetEntityFields
    public override void eGetEntityFields(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      // A foreign-key column is named by FKName alone, with no namespace prefix.
      parameters.Append("   [" + (!ca.FKReference ? BuildCommon.ResolveFieldName(namespaces, "_", p, ca) : ca.FKName) + "] " + BuildSQLCommon.GetDBType(ca.DBType, ca.IsUnicode, ca.FixedLength) + BuildSQLCommon.GetDBTypeLength(ca) + BuildCommon.GetDBTypePrecisionScale(ca) + " ");
      if (ca.IsIdentity)
        parameters.Append("IDENTITY(1, 1) NOT NULL CONSTRAINT [PK_" + GetTable(type) + "] PRIMARY KEY CLUSTERED");
      else if (ca.FKReference)
      {
        // Foreign-key columns are always NOT NULL, and their constraint goes to the shared
        // ForeignKey builder.
        parameters.Append("NOT NULL");

        ForeignKey.Append("ALTER TABLE [" + GetTable(type) + "]");
        ForeignKey.Append("\n");
        ForeignKey.Append("ADD CONSTRAINT [FK_" + GetTable(p.PropertyType) + "_" + GetTable(type) + "_" + ca.FKName + "] FOREIGN KEY (" + ca.FKName + ")");
        ForeignKey.Append("\n");
        // The referenced type must have an identity property, or this throws.
        ForeignKey.Append("REFERENCES [" + GetTable(p.PropertyType) + "] ([" + GetIdentity(p.PropertyType).Name + "])");
        ForeignKey.Append("\n");
      }
      else
        parameters.Append("NULL");

      parameters.Append(",\n");
    }
    #endregion
  }
}
