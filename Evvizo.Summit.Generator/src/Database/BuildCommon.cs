using System;
using System.Data;
using System.Reflection;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;

namespace Evvizo.Summit.Generator.Database
{
	/// <summary>
	/// Shared helpers that turn column attributes and reflected properties into database type text
	/// and field names; the SQL Server flavour lives in BuildSQLCommon.
	/// </summary>
	public abstract class BuildCommon
	{
		/// <summary>
		/// Only String columns get a length suffix, and only when FixedLength is set and Length is
		/// non-zero, e.g. Length 50 gives "(50)"; every other type gives "".
		/// </summary>
		public static string GetDBTypeLength(ColumnAttribute columnAttribute)
		{
			string dbLength = "";

			switch (columnAttribute.DBType)
			{
				case DbType.String:
					if (columnAttribute.FixedLength && columnAttribute.Length != 0)
						dbLength = "(" + columnAttribute.Length.ToString() + ")";					
					break;
			}
			return dbLength;
		}

		/// <summary>
		/// Decimal gets "(precision,scale)" when either part is non-zero, e.g. 18 and 2 give
		/// "(18,2)"; both zero gives "" so the database default applies.
		/// </summary>
		public static string GetDBTypePrecisionScale(ColumnAttribute columnAttribute)
		{
			string dbLength = "";

			switch (columnAttribute.DBType)
			{
				case DbType.Decimal:
					if (columnAttribute.Precision != 0 || columnAttribute.Scale != 0)					
						dbLength = "(" + columnAttribute.Precision.ToString() + "," + columnAttribute.Scale.ToString() + ")";					
					break;
			}
			return dbLength;
		}

		/// <summary>
		/// Both GetDBType overloads here always return ""; BuildSQLCommon hides them with "new", so
		/// the result depends on which class the call names.
		/// </summary>
		public static string GetDBType(DbType dbType)
		{
			string dbTypeResult = "";
			return dbTypeResult;
		}

		public static string GetDBType(DbType dbType, bool unicode, bool fixedLength)
		{
			string dbTypeResult = "";
			return dbTypeResult;
		}

		/// <summary>
		/// Collapses a DbType into a coarse family; any type not listed, Boolean and Binary among
		/// them, yields "UNDEFINED".
		/// </summary>
		public static string GetGenericDBType(DbType dbType)
		{
			string dbTypeResult = "";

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
					dbTypeResult = "NUMERIC";
					break;
				case DbType.AnsiString:
				case DbType.String:
				case DbType.AnsiStringFixedLength:
				case DbType.StringFixedLength:
					dbTypeResult = "STRING";
					break;
				case DbType.Date:
				case DbType.DateTime:
					dbTypeResult = "DATETIME";
					break;
				default:
					dbTypeResult = "UNDEFINED";
					break;

			}
			return dbTypeResult;
		}

        public static bool IsBasicEntity(Type aType)
        {
            return Meta.IsBasicEntity(aType);
        }

		public static string GetTable(Type type)
		{
			return Meta.GetTable(type);
		}

		public static ColumnAttribute GetColumn(PropertyInfo property)
		{
			// With inherit true, attributes declared on base properties count too; zero matches or
			// more than one both give null.
			object[] attr = property.GetCustomAttributes(typeof(ColumnAttribute), true);
			if (attr.Length == 1)
				return attr[0] as ColumnAttribute;
			else
				return null;
		}

		public static string GetVariableName(string propertyName)
		{
			// Lower-cases only the first letter and prefixes "_", e.g. "Nombre" gives "_nombre";
			// an empty name throws from Substring.
			return "_"+propertyName.Substring(0,1).ToLower()+propertyName.Substring(1);
		}

		public static string ResolveFieldName(PropertyInfo p, ColumnAttribute ca)
		{
			string fieldName = p.Name;

			// Order matters: an FK reference overrides both the property name and an explicit
			// column name.
			if (ca.Name != null)
				fieldName = ca.Name;
			if (ca.FKReference)
				fieldName = ca.FKName;

			return fieldName;
		}

		public static string ResolveFieldName(string namespaces, string separador, PropertyInfo p, ColumnAttribute ca)
		{
			string fieldName = p.Name;

			if (ca.Name != null)
				fieldName = ca.Name;
			if (ca.FKReference)
				fieldName = ca.FKName;

			// The prefix is joined only for a non-empty namespace, e.g. "dbo", "." and "Id" give
			// "dbo.Id"; a null namespace also passes this test and is concatenated.
			if (namespaces!="")
				fieldName=namespaces+separador+fieldName;

			return fieldName;
		}
	}

	public class BuildSQLCommon : BuildCommon
	{
		public static new string GetDBType(DbType dbType)
		{
			// Defaults to non-unicode with fixedLength true, so a String maps to plain VARCHAR
			// with no "(max)".
			return (GetDBType (dbType, false, true));
		}

		public static new string GetDBTypeLength(ColumnAttribute columnAttribute)
		{
			string dbLength = "";

			switch (columnAttribute.DBType)
			{
				case DbType.String:
					// Lengths above 4000 become "(max)", e.g. 5000 gives "(max)".
					if (columnAttribute.FixedLength && columnAttribute.Length != 0)  // es VarChar
					{
						if (columnAttribute.Length > 4000)
							dbLength = "(max)";
						else
							dbLength = "(" + columnAttribute.Length.ToString() + ")";
					}
					break;
			}
			return dbLength;
		}

		public static new string GetDBType(DbType dbType, bool unicode, bool fixedLength)
		{
			string dbTypeResult = "";			

			switch (dbType)
			{									
				case DbType.Int16:					
					dbTypeResult = "SMALLINT";
					break;
				case DbType.Int32:					
					dbTypeResult = "INT";
					break;
				case DbType.Int64:					
					dbTypeResult = "BIGINT";
					break;
				case DbType.String:
					// With fixedLength false the type already carries "(max)", so GetDBTypeLength
					// must not add a second suffix.
					if (fixedLength)
						dbTypeResult = "VARCHAR";	
					else
						dbTypeResult = "VARCHAR(max)";
					dbTypeResult = (unicode?"N":"") + dbTypeResult;												
					break;
				case DbType.Boolean:
					dbTypeResult = "BIT";
					break;
				case DbType.Binary:
					dbTypeResult = "VARBINARY(MAX)";					
					break;
				case DbType.Date:
				case DbType.DateTime:
					dbTypeResult = "DATETIME";										
					break;
				case DbType.Decimal:					
					dbTypeResult = "DECIMAL";
					break;
				default:
					// Unmapped types fall back to the enum name upper-cased, e.g. Guid gives
					// "GUID".
					dbTypeResult = dbType.ToString().ToUpper();										
					break;					
			}
			return dbTypeResult;
		}
	}
}
