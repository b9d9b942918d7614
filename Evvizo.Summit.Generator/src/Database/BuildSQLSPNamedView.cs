using System;
using System.Text;
using System.Data;
using System.Reflection;
using Evvizo.Framework.Persistencia.Attribute;

namespace Evvizo.Summit.Generator.Database
{
	public class BuildSQLSPNamedView : BuildSPBase
	{
		// Utilisé pour les Vues Nommées.
		public BuildSQLSPNamedView(string assemblyPath) : base(assemblyPath) { }

		/// <summary>
		/// Supprime la SP du SGBD si elle existe
		/// </summary>
		/// <param name="spname">Nom de la SP</param>
		/// <param name="typeSP">Type de la sp</param>
		/// <returns>Le StringBuilder complété</returns>
		private StringBuilder DeleteSP(string spname, TypeSP typeSP)
		{
			StringBuilder builder = new StringBuilder("");
			builder.Append(LineSeparator);
			// The procedure name is the type name plus "_" and the TypeSP value, so FindAll gives
			// <Type>_FindAll. This must agree with the names written in the CREATE PROCEDURE
			// statements.
			builder.Append("\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].["+ spname + "_" + typeSP + "]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\n");
			builder.Append("drop procedure [dbo].["+ spname + "_" + typeSP + "]\n");
			builder.Append("GO\n");
			builder.Append("\n");
			// These SET statements come before CREATE PROCEDURE because SQL Server stores the
			// QUOTED_IDENTIFIER and ANSI_NULLS settings with the procedure when it is created.
			builder.Append("SET QUOTED_IDENTIFIER ON\n");
			builder.Append("GO\n");
			builder.Append("SET ANSI_NULLS ON\n");
			builder.Append("GO\n");
			builder.Append("\n");
			return builder;
		}

		public override StringBuilder GenerateSP_FindAll(Type type)
		{
			StringBuilder builder = new StringBuilder("");
			string tableName = Meta.GetTable(type);
			string spname = type.Name;
			// The drop script comes first, so the generated script can be run again against a
			// database that already has the procedure.
			builder.Append(DeleteSP(spname, TypeSP.FindAll));
			builder.Append("CREATE PROCEDURE [dbo].["+ spname + "_FindAll]\n");
			builder.Append("AS\n");
			builder.Append("   SET NOCOUNT ON\n");
			builder.Append("\n");
			builder.Append("   SELECT\n");
			builder.Append(GetFieldsSP_FindAll(type).ToString());
			builder.Append("   FROM\n");
			builder.Append("      ["+tableName+"]\n");
			builder.Append("\n");
			builder.Append("GO\n");
			builder.Append("\n");
			builder.Append("SET QUOTED_IDENTIFIER OFF\n");
			builder.Append("GO\n");
			builder.Append("SET ANSI_NULLS ON\n");
			builder.Append("GO\n");
			return builder;
		}

		/// <summary>
		/// Each field line ends with ",\n"; the caller has to trim the final comma before FROM.
		/// </summary>
		public override void eGetFieldsSP_FindAll(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
		{
			parameters.Append("      "+table+".[" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + "],\n");
		}

		public override StringBuilder GenerateSP_FindById(Type type)
		{
			StringBuilder builder = new StringBuilder("");
			return builder;
		}

		public override void eGetFieldsSP_FindById(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
		{
			parameters.Append("      "+table+".[" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + "],\n");
		}

		public override StringBuilder GenerateSP_FindBy(Type type, bool byRange)
		{
			StringBuilder builder = new StringBuilder("");
			string tableName = Meta.GetTable(type);
			string spname = type.Name;
			builder.Append(DeleteSP(spname, byRange ? TypeSP.FindByRange : TypeSP.FindBy));
			// The suffix here must stay in step with the TypeSP value given to DeleteSP, or the
			// drop statement would target a different procedure name.
			builder.Append("CREATE PROCEDURE [dbo].[" + spname + "_FindBy"+((byRange)?"Range":"")+"]\n");
			builder.Append(GetParametersSP_FindBy(type, byRange).ToString());
			builder.Append("AS\n");
			builder.Append("   SET NOCOUNT ON\n");
			builder.Append("\n");
			builder.Append("   SELECT\n");
			builder.Append(GetFieldsSP_FindBy(type).ToString());
			builder.Append("   FROM\n");
			builder.Append("      ["+tableName+"]\n");
			builder.Append("   WHERE\n");
			builder.Append(GetConditionsSP_FindBy(type, byRange).ToString());
			builder.Append("\n");
			builder.Append("GO\n");
			builder.Append("\n");
			builder.Append("SET QUOTED_IDENTIFIER OFF\n");
			builder.Append("GO\n");
			builder.Append("SET ANSI_NULLS ON\n");
			builder.Append("GO\n");
			return builder;
		}

		public override void eGetConditionsSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
		{
			string propName = BuildCommon.ResolveFieldName(namespaces, "_", p, ca);
			// Each condition ends with "AND" so that the next one can be chained after it; this
			// means the last "AND" has to be removed by the shared code that builds the
			// conditions, or the WHERE clause will not parse.
			parameters.Append("      (@p" + propName + " IS NULL OR "+table+".[" + propName + "] ");
			string typeType = BuildCommon.GetGenericDBType(ca.DBType);
			if (typeType != null)
			{
				switch (typeType)
				{
					case "NUMERIC":
					case "DATETIME":
						parameters.Append("= @p" + propName + ")");
						break;

					case "STRING":
						// When the companion flag parameter is 1 the pattern has no '%' wildcards
						// and LIKE must match the whole value; any other value, including NULL,
						// gives a contains search, e.g. 'ab' becomes '%ab%'.
						string spc = "(CASE @p" + propName + SufixAddedStringParam + " WHEN 1 THEN '' ELSE '%' END)";
						parameters.Append("LIKE " + spc + " + @p" + propName + " + " + spc + ")");
						break;

					case "UNDEFINED":
						parameters.Append("= @p" + propName + ")");
						break;

					default:
						break;
				}
			}
			parameters.Append("\n       AND\n");
		}

		public override StringBuilder GetParametersSP_FindBy(Type type, bool byRange)
		{
			StringBuilder parameters = new StringBuilder("");
			Meta meta = new Meta();
			if (byRange)
			{
				// The handlers are attached to static events on Meta, so they must be removed
				// after GetProperties; otherwise every later call would append these parameters a
				// second time.
				Meta.FormatAttribute += new Meta.FormatString(eGetParametersSP_FindByRange);
				Meta.FormatIdentity += new Meta.FormatString(eGetParametersSP_FindByRange);
			}
			else
			{
				Meta.FormatAttribute += new Meta.FormatString(eGetParametersSP_FindBy);
				Meta.FormatIdentity += new Meta.FormatString(eGetParametersSP_FindBy);
			}
			meta.GetProperties("", "", parameters, type, false);
			// Drops the comma of the last parameter line, which ends with ",\n": the comma sits
			// two characters from the end, so the newline stays. If no property was emitted,
			// Length - 2 is negative and this throws.
			parameters.Remove(parameters.Length - 2, 1); // retire le dernier ','
			if (byRange)
			{
				Meta.FormatAttribute -= new Meta.FormatString(eGetParametersSP_FindByRange);
				Meta.FormatIdentity -= new Meta.FormatString(eGetParametersSP_FindByRange);
			}
			else
			{
				Meta.FormatAttribute -= new Meta.FormatString(eGetParametersSP_FindBy);
				Meta.FormatIdentity -= new Meta.FormatString(eGetParametersSP_FindBy);
			}
			return parameters;
		}

		public override void eGetParametersSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
		{
			string typeType = BuildCommon.GetGenericDBType(ca.DBType);
			if (typeType == "STRING")
			{
				// The INT flag is declared before the value parameter. Its name is the value's
				// name plus SufixAddedStringParam, which must match the name used in the LIKE
				// condition.
				parameters.Append("   @p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + SufixAddedStringParam +" "+ BuildSQLCommon.GetDBType(DbType.Int32) + " = NULL,\n");
			}

			parameters.Append("   @p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + " " + BuildSQLCommon.GetDBType(ca.DBType, ca.IsUnicode, ca.FixedLength) + BuildSQLCommon.GetDBTypeLength(ca) + BuildCommon.GetDBTypePrecisionScale(ca) + " = NULL,\n");
		}

		public override void eGetFieldsSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
		{
			parameters.Append("      "+table+".[" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + "],\n");
		}

		#region FindBy by range.

		public override void eGetConditionsSP_FindByRange(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
		{
			string propName = BuildCommon.ResolveFieldName(namespaces, "_", p, ca);
			string typeType = BuildCommon.GetGenericDBType(ca.DBType);
			if (typeType != null)
			{
				switch (typeType)
				{
					case "NUMERIC":
					case "DATETIME":
						// The exact value takes priority over the range: the bounds are checked
						// only when @p<name> is NULL. With both bounds NULL the column is not
						// filtered, and with one bound set the range is open on the other side.
						parameters.AppendLine("      ((@p" + propName + " IS NULL AND ");
						parameters.AppendLine("         ((@p" + propName + SufixRangeStart + " IS NOT NULL AND @p" + propName + SufixRangeEnd + " IS NOT NULL AND " + table+".[" + propName + "] BETWEEN @p" + propName + SufixRangeStart + " AND @p" + propName + SufixRangeEnd + ") OR");
						parameters.AppendLine("          (@p" + propName + SufixRangeStart + " IS NULL AND @p" + propName + SufixRangeEnd + " IS NOT NULL AND " + table+".[" + propName + "] <= @p" + propName + SufixRangeEnd + ") OR");
						parameters.AppendLine("          (@p" + propName + SufixRangeStart + " IS NOT NULL AND @p" + propName + SufixRangeEnd + " IS NULL AND " + table+".[" + propName + "] >= @p" + propName + SufixRangeStart + ") OR");
						parameters.AppendLine("          (@p" + propName + SufixRangeStart + " IS NULL AND @p" + propName + SufixRangeEnd + " IS NULL))) OR");
						parameters.AppendLine("       (@p" + propName + " IS NOT NULL AND " + table+".[" + propName + "] = @p" + propName + "))");
						break;

					case "STRING":
						parameters.Append("      (@p" + propName + " IS NULL OR "+table+".[" + propName + "] ");
						string spc = "(CASE @p" + propName + SufixAddedStringParam + " WHEN 1 THEN '' ELSE '%' END)";
						parameters.Append("LIKE " + spc + " + @p" + propName + " + " + spc + ")");
						break;

					case "UNDEFINED":
						parameters.Append("      (@p" + propName + " IS NULL OR "+table+".[" + propName + "] ");
						parameters.Append("= @p" + propName + ")");
						break;

					default:
						break;
				}
			}
			// The separator is added even when the type matched no case, so an unknown generic
			// type produces an empty condition followed by AND.
			parameters.Append(" AND\n");
		}

		public override void eGetParametersSP_FindByRange(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
		{
			string typeType = BuildCommon.GetGenericDBType(ca.DBType);
			if (typeType == "NUMERIC" || typeType == "DATETIME")
			{
				// Only numeric and date columns get start and end bounds; strings get the
				// match-mode flag instead. The exact-value parameter below is declared for every
				// type, so the FindByRange conditions can refer to it.
				parameters.Append("   @p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + SufixRangeStart + " " + BuildSQLCommon.GetDBType(ca.DBType) + BuildSQLCommon.GetDBTypeLength(ca) + BuildCommon.GetDBTypePrecisionScale(ca) + " = NULL,\n");
				parameters.Append("   @p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + SufixRangeEnd + " " + BuildSQLCommon.GetDBType(ca.DBType) + BuildSQLCommon.GetDBTypeLength(ca) + BuildCommon.GetDBTypePrecisionScale(ca) + " = NULL,\n");
			}
			else if (typeType == "STRING")
			{
				parameters.Append("   @p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + SufixAddedStringParam +" "+ BuildSQLCommon.GetDBType(DbType.Int32) + " = NULL,\n");
			}
			parameters.Append("   @p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + " " + BuildSQLCommon.GetDBType(ca.DBType, ca.IsUnicode, ca.FixedLength) + BuildSQLCommon.GetDBTypeLength(ca) + BuildCommon.GetDBTypePrecisionScale(ca) + " = NULL,\n");
		}

		#endregion
	}
}
