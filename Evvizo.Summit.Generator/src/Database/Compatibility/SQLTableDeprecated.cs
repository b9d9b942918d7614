using System;
using System.Linq;
using System.Text;
using System.Reflection;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;

namespace Evvizo.Summit.Generator.Database.Compatibility
{
	public class SQLTableDeprecated : TableBaseDeprecated
	{
		public SQLTableDeprecated(string assemblyPath, StringBuilder ForeignKeyAux)
			: base(assemblyPath, ForeignKeyAux)
		{
		}

		/// <summary>
		/// Drops any existing table first, so running the script discards data; GO separates
		/// batches so the CREATE runs after the drop.
		/// </summary>
		public override StringBuilder Generate_Table(Type type)
		{
			StringBuilder SQL = new StringBuilder("");

			SQL.Append("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[" + MetaDeprecated.GetTable(type) + "]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\n");
			SQL.Append("drop table [dbo].[" + MetaDeprecated.GetTable(type) + "]\n");
			SQL.Append("GO\n");
			SQL.Append("\n");
			SQL.Append("CREATE TABLE [dbo].[" + MetaDeprecated.GetTable(type) + "]\n");
			SQL.Append(GetEntityFields(type).ToString());
			SQL.Append("ON [PRIMARY]\n\n");
			SQL.Append("GO\n");
			SQL.Append("\n");
			string logKey = "";

			// Logical-key columns follow the identity in the index, each prefixed by a comma.
			foreach (PropertyInfo property in GetAllLogicalKey(type))
			{
				logKey = logKey + ",[" + property.Name + "]";
			}

			SQL.Append("CREATE INDEX [IDX_" + MetaDeprecated.GetTable(type) + "] ON [" + MetaDeprecated.GetTable(type) + "]([" + MetaDeprecated.GetIdentity(type).Name + "]" + logKey + ") ON [PRIMARY] \n\nGO\n");
			SQL.Append("\n");

			return SQL;
		}

		public override void eGetEntityFields(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
		{
			// FK columns are named "Id" plus the property name here, ignoring namespaces and
			// ResolveFieldName.
			parameters.Append("   [" + (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca)) + "] " + BuildSQLCommonDeprecated.GetDBType(ca.DBType, ca.IsUnicode, ca.FixedLength) + BuildSQLCommonDeprecated.GetDBTypeLength(ca) + BuildCommonDeprecated.GetDBTypePrecisionScale(ca) + " ");
			if (ca.IsIdentity)
				parameters.Append("IDENTITY(1, 1) NOT NULL CONSTRAINT [PK_" + MetaDeprecated.GetTable(type) + "] PRIMARY KEY CLUSTERED");
			else if (ca.FKReference)
			{
				if (!ca.IsNullable) parameters.Append("NOT NULL"); else parameters.Append("NULL");
				// Foreign keys go to a shared buffer, not the table script, so they can be applied
				// once every referenced table exists.
				ForeignKey.Append("ALTER TABLE [" + MetaDeprecated.GetTable(type) + "]");
				ForeignKey.Append("\n");
				// The constraint column is the "Id"+property column
				// emitted above, so the script can run.
				ForeignKey.Append("ADD CONSTRAINT [FK_" + MetaDeprecated.GetTable(p.PropertyType) + "_" + MetaDeprecated.GetTable(type) + "_" + ca.FKName + "] FOREIGN KEY ([Id" + p.Name + "])");
				ForeignKey.Append("\n");
				ForeignKey.Append("REFERENCES [" + MetaDeprecated.GetTable(p.PropertyType) + "] ([" + MetaDeprecated.GetIdentity(p.PropertyType).Name + "])");
				ForeignKey.Append("\n");
			}
			else
			{
				if (!ca.IsNullable) parameters.Append("NOT NULL"); else parameters.Append("NULL");
			}

			// Every column ends with a comma, including the last.
			parameters.Append(",\n");
		}

	}

}
