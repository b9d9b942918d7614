using System;
using System.Reflection;
using System.Data;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;

namespace Evvizo.Summit.Generator.Database.Compatibility
{
	/// <summary>
	/// Static helpers that turn ColumnAttribute metadata into SQL type fragments and column names;
	/// the protected constructor only allows subclassing.
	/// </summary>
	public abstract class BuildCommonDeprecated
	{

		/// <summary>
		/// Only fixed-length strings with a nonzero Length get a suffix, e.g. Length 50 gives
		/// "(50)"; every other type, or Length 0, gives "".
		/// </summary>
		public static string GetDBTypeLength(ColumnAttribute columnAttribute)
		{
			string dbTypeLength = "";
			switch (columnAttribute.DBType)
			{
				case DbType.String:
					if (columnAttribute.FixedLength && columnAttribute.Length != 0)
					{
						dbTypeLength = "(" + columnAttribute.Length.ToString() + ")";
					}
					break;

				default:
					break;
			}

			return dbTypeLength;
		}

		/// <summary>
		/// Either Precision or Scale being nonzero is enough, so Precision 18 with Scale 0 yields
		/// "(18,0)"; both zero leaves the DECIMAL bare.
		/// </summary>
		public static string GetDBTypePrecisionScale(ColumnAttribute columnAttribute)
		{
			string dbTypePrecisionScale = "";
			switch (columnAttribute.DBType)
			{
				case DbType.Decimal:
					if ((columnAttribute.Precision != 0) || (columnAttribute.Scale != 0))
					{
						dbTypePrecisionScale = "(" + columnAttribute.Precision.ToString() + "," + columnAttribute.Scale.ToString() + ")";
					}
					break;

				default:
					break;
			}

			return dbTypePrecisionScale;
		}

		/// <summary>
		/// Both base GetDBType overloads return an empty string; the SQL Server subclass hides them
		/// with real mappings.
		/// </summary>
		public static string GetDBType(DbType dbType)
		{
			string DBType = "";

			return DBType;
		}

		public static string GetDBType(DbType dbType, bool unicode, bool fixedLength)
		{
			string DBType = "";

			return DBType;
		}

		/// <summary>
		/// Vendor-neutral category: all numeric DbTypes collapse to NUMERIC, and any unlisted type,
		/// Boolean included, becomes UNDEFINED.
		/// </summary>
		public static string GetGenericDBType(DbType dbType)
		{
			string DBType = "";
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
					DBType = "NUMERIC";
					break;
				case DbType.AnsiString:
				case DbType.String:
				case DbType.AnsiStringFixedLength:
				case DbType.StringFixedLength:
					DBType = "STRING";
					break;
				case DbType.Date:
				case DbType.DateTime:
					DBType = "DATETIME";
					break;

				default:
					DBType = "UNDEFINED";
					break;
			}

			return DBType;
		}


		public static bool IsBasicEntity(Type aType)
		{
			return MetaDeprecated.IsBasicEntity(aType);
		}


		public static string GetTable(Type type)
		{
			return MetaDeprecated.GetTable(type);
		}

		

		/// <summary>
		/// More than one ColumnAttribute, counting inherited ones, returns null just as none does.
		/// </summary>
		public static ColumnAttribute GetColumn(PropertyInfo property)
		{
			object[] atributos = property.GetCustomAttributes(typeof(ColumnAttribute), true);
			if (atributos.Length == 1)
				return atributos[0] as ColumnAttribute;
			else
				return null;
		}

		/// <summary>
		/// Assumes a non-empty name; "" throws on Substring. "CustomerId" becomes "_customerId".
		/// </summary>
		public static string GetVariableName(string propertyName)
		{
			return "_" + propertyName.Substring(0, 1).ToLower() + propertyName.Substring(1);
		}

		/// <summary>
		/// The FK name wins over an explicit Name, which wins over the property name.
		/// </summary>
		public static string ResolveFieldName(PropertyInfo p, ColumnAttribute ca)
		{
			string campo = p.Name;
			if (ca.Name != null) campo = ca.Name;
			if (ca.FKReference) campo = ca.FKName;

			return campo;
		}

		public static string ResolveFieldName(string namespaces, string separador, PropertyInfo p, ColumnAttribute ca)
		{
			string campo = p.Name;
			if (ca.Name != null) campo = ca.Name;
			if (ca.FKReference) campo = ca.FKName;
			// A non-empty prefix is joined with the separator, e.g. "Addr", "_" and "City" give
			// "Addr_City".
			if (namespaces != "") campo = namespaces + separador + campo;
			return campo;
		}

		protected BuildCommonDeprecated()
		{
		}

	}

	public class BuildSQLCommonDeprecated : BuildCommonDeprecated
	{

		public static new string GetDBType(DbType dbType)
		{
			return GetDBType(dbType, false, true);
		}

		/// <summary>
		/// Lengths above 4001 switch to "(max)"; 4001 itself still emits "(4001)".
		/// </summary>
		public static new string GetDBTypeLength(ColumnAttribute columnAttribute)
		{
			string dbTypeLength = "";
			switch (columnAttribute.DBType)
			{
				case DbType.String:
					if (columnAttribute.FixedLength && columnAttribute.Length != 0)
					{
						if (columnAttribute.Length > 4001)
							dbTypeLength = "(max)";
						else
							dbTypeLength = "(" + columnAttribute.Length.ToString() + ")";
					}
					break;

				default:
					break;
			}

			return dbTypeLength;
		}

		/// <summary>
		/// Without fixedLength the string type already carries "(max)", so no length suffix from
		/// GetDBTypeLength applies because it also requires FixedLength.
		/// </summary>
		public static new string GetDBType(DbType dbType, bool unicode, bool fixedLength)
		{
			string DBType = "";
			switch (dbType)
			{
				case DbType.Int16:
					DBType = "SMALLINT";
					break;
				case DbType.Int32:
					DBType = "INT";
					break;
				case DbType.Int64:
					DBType = "BIGINT";
					break;
				case DbType.String:
					if (fixedLength)
						DBType = "VARCHAR";
					else
						DBType = "VARCHAR(max)";
					// The N prefix is added after the length choice, giving NVARCHAR or
					// NVARCHAR(max).
					DBType = ((unicode) ? "N" : "") + DBType;
					break;
				case DbType.Boolean:
					DBType = "BIT";
					break;
				case DbType.Binary:
					DBType = "VARBINARY(MAX)";
					break;
				case DbType.Date:
				case DbType.DateTime:
					DBType = "DATETIME";
					break;
				case DbType.Decimal:
					DBType = "DECIMAL";
					break;

				default:
					// Unmapped types fall back to the enum name in upper case, e.g. Guid becomes
					// "GUID".
					DBType = dbType.ToString().ToUpper();
					break;
			}

			return DBType;
		}
	}
}
