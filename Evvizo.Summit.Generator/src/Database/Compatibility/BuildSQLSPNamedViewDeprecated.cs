using Evvizo.Framework.Persistencia.Attribute;
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Data;
using Evvizo.Framework.Persistencia;

namespace Evvizo.Summit.Generator.Database.Compatibility
{
    /// <summary>
    /// Builds the SQL Server scripts for named views. Each script drops any existing procedure
    /// named "&lt;Class&gt;_&lt;TypeSP&gt;" and then recreates it, with GO separating the batches.
    /// </summary>
    public class BuildSQLSPNamedViewDeprecated : BuildSPBaseDeprecated
    {
        public BuildSQLSPNamedViewDeprecated(string assemblyPath)
            : base(assemblyPath)
        {
        }

        /// <summary>
        /// The drop must run in its own batch before CREATE PROCEDURE, because CREATE PROCEDURE has
        /// to be the first statement in a batch. The SET options are applied before the create so
        /// they are stored with the procedure.
        /// </summary>
        private StringBuilder DeleteSP(string spname, TypeSP typeSP)
        {
            StringBuilder sb = new StringBuilder("");
            sb.Append(LineSeparator);
            sb.Append("\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[" + spname + "_" + typeSP + "]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\n");
            sb.Append("drop procedure [dbo].[" + spname + "_" + typeSP + "]\n");
            sb.Append("GO\n");
            sb.Append("\n");
            sb.Append("SET QUOTED_IDENTIFIER ON\n");
            sb.Append("GO\n");
            sb.Append("SET ANSI_NULLS ON\n");
            sb.Append("GO\n");
            sb.Append("\n");
            return sb;
        }

        public override StringBuilder GenerateSP_FindAll(Type type)
        {
            StringBuilder sb = new StringBuilder("");
            string table = MetaDeprecated.GetTable(type);
            string classname = type.Name;

            sb.Append(DeleteSP(classname, TypeSP.FindAll));
            // The procedure name is built from the class name, not the table. It has to match the
            // "<Class>_FindAll" name that DeleteSP drops.
            sb.Append("CREATE PROCEDURE [dbo].[" + classname + "_FindAll]\n");
            sb.Append("AS\n");
            sb.Append("   SET NOCOUNT ON\n");
            sb.Append("\n");
            sb.Append("   SELECT\n");
            sb.Append(GetFieldsSP_FindAll(type).ToString());
            sb.Append("   FROM\n");
            sb.Append("      [" + table + "]\n");
            sb.Append("\n");
            sb.Append("GO\n");
            sb.Append("\n");
            sb.Append("SET QUOTED_IDENTIFIER OFF\n");
            sb.Append("GO\n");
            sb.Append("SET ANSI_NULLS ON\n");
            sb.Append("GO\n");

            return sb;
        }

        public override void eGetFieldsSP_FindAll(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("      " + table + ".[" + BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca) + "],\n");
        }

        /// <summary>
        /// Returns an empty script, so no FindById procedure is produced for named views.
        /// </summary>
        public override StringBuilder GenerateSP_FindById(Type type)
        {
            StringBuilder sb = new StringBuilder("");

            return sb;
        }

        public override void eGetFieldsSP_FindById(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("      " + table + ".[" + BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca) + "],\n");
        }

        public override StringBuilder GenerateSP_FindBy(Type type, bool byRange)
        {
            StringBuilder sb = new StringBuilder("");
            string table = MetaDeprecated.GetTable(type);
            string classname = type.Name;

            // The TypeSP value passed to DeleteSP has to produce the same suffix as the CREATE
            // name below, either "_FindBy" or "_FindByRange". Otherwise the old procedure is not
            // dropped and the create fails.
            sb.Append(DeleteSP(classname, byRange ? TypeSP.FindByRange : TypeSP.FindBy));
            sb.Append("CREATE PROCEDURE [dbo].[" + classname + "_FindBy" + (byRange ? "Range" : "") + "]\n");
            sb.Append(GetParametersSP_FindBy(type, byRange).ToString());
            sb.Append("AS\n");
            sb.Append("   SET NOCOUNT ON\n");
            sb.Append("\n");
            sb.Append("   SELECT\n");
            sb.Append(GetFieldsSP_FindBy(type).ToString());
            sb.Append("   FROM\n");
            sb.Append("      [" + table + "]\n");
            sb.Append("   WHERE\n");
            // Every condition ends with a trailing AND. That AND has to be removed by
            // GetConditionsSP_FindBy before the WHERE clause is valid.
            sb.Append(GetConditionsSP_FindBy(type, byRange).ToString());
            sb.Append("\n");
            sb.Append("GO\n");
            sb.Append("\n");
            sb.Append("SET QUOTED_IDENTIFIER OFF\n");
            sb.Append("GO\n");
            sb.Append("SET ANSI_NULLS ON\n");
            sb.Append("GO\n");

            return sb;
        }

        public override void eGetConditionsSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            string name = BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca);

            // A NULL parameter turns the filter off, so callers pass only the columns they want to
            // match.
            parameters.Append("      (@p" + name + " IS NULL OR " + table + ".[" + name + "] ");
            string dbtype = BuildCommonDeprecated.GetGenericDBType(ca.DBType);
            switch (dbtype)
            {
                case "NUMERIC":
                case "DATETIME":
                    parameters.Append("= @p" + name + ")");
                    break;
                case "STRING":
                    // The added int flag picks the match mode. A value of 1 gives an exact LIKE
                    // with no wildcards; NULL or anything else wraps the value in '%', so "ab"
                    // matches "xaby".
                    string like = "(CASE @p" + name + SufixAddedStringParam + " WHEN 1 THEN '' ELSE '%' END)";
                    parameters.Append("LIKE " + like + " + @p" + name + " + " + like + ")");
                    break;
                case "UNDEFINED":
                    parameters.Append("= @p" + name + ")");
                    break;
                // Generic types not listed here leave "(@p... IS NULL OR col " unclosed. Every
                // type a column can carry needs a case.
                default:
                    break;
            }
            parameters.Append("\n" + "       AND" + "\n");
        }

        public override StringBuilder GetParametersSP_FindBy(Type type, bool byRange)
        {
            StringBuilder sb = new StringBuilder("");
            MetaDeprecated meta = new MetaDeprecated();
            if (byRange)
            {
                // The callbacks are attached to static events for the length of one GetProperties
                // call and removed afterwards. An exception in between would leave them attached
                // and duplicate output on later runs.
                MetaDeprecated.FormatAttribute += new MetaDeprecated.FormatString(eGetParametersSP_FindByRange);
                MetaDeprecated.FormatIdentity += new MetaDeprecated.FormatString(eGetParametersSP_FindByRange);
            }
            else
            {
                MetaDeprecated.FormatAttribute += new MetaDeprecated.FormatString(eGetParametersSP_FindBy);
                MetaDeprecated.FormatIdentity += new MetaDeprecated.FormatString(eGetParametersSP_FindBy);
            }
            // Each callback appends a line ending in ",\n".
            meta.GetProperties("", "", sb, type, false);
            // Removes the comma before the final newline, leaving the last parameter without a
            // comma. This assumes at least one column was emitted; with none, the buffer is too
            // short for the removal.
            sb.Remove(sb.Length - 2, 1);
            if (byRange)
            {
                MetaDeprecated.FormatAttribute -= new MetaDeprecated.FormatString(eGetParametersSP_FindByRange);
                MetaDeprecated.FormatIdentity -= new MetaDeprecated.FormatString(eGetParametersSP_FindByRange);
            }
            else
            {
                MetaDeprecated.FormatAttribute -= new MetaDeprecated.FormatString(eGetParametersSP_FindBy);
                MetaDeprecated.FormatIdentity -= new MetaDeprecated.FormatString(eGetParametersSP_FindBy);
            }
            return sb;
        }

        public override void eGetParametersSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            string type_sp = BuildCommon.GetGenericDBType(ca.DBType);
            // String columns get an extra int flag parameter placed just before the value
            // parameter. The flag selects exact or wildcard matching in the WHERE clause.
            if (type_sp == "STRING")
                parameters.Append(
                    "   @p" + BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca) + SufixAddedStringParam + " " + BuildSQLCommonDeprecated.GetDBType(DbType.Int32) + " = NULL,\n");
            parameters.Append(
                "   @p" + BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca) + " " + BuildSQLCommonDeprecated.GetDBType(ca.DBType, ca.IsUnicode, ca.FixedLength) + BuildSQLCommonDeprecated.GetDBTypeLength(ca) + BuildCommonDeprecated.GetDBTypePrecisionScale(ca) + " = NULL,\n");
        }

        public override void eGetFieldsSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("      " + table + ".[" + BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca) + "],\n");
        }

        /// <summary>
        /// A range search on numeric or date columns: an exact parameter, when given, overrides the
        /// range. Otherwise the value is tested with BETWEEN when both bounds are set, &lt;= or
        /// &gt;= when only one is set, and any value passes when neither is set.
        /// </summary>
        public override void eGetConditionsSP_FindByRange(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            string name = BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca);

            string dbtype = BuildCommonDeprecated.GetGenericDBType(ca.DBType);
            switch (dbtype)
            {
                case "NUMERIC":
                case "DATETIME":
                    // AppendLine ends each piece with a newline, unlike the Append used by the
                    // string branch. The trailing " AND\n" therefore lands on its own line here.
                    parameters.AppendLine("      ((@p" + name + " IS NULL AND ");
                    parameters.AppendLine("         ((@p" + name + SufixRangeStart + " IS NOT NULL AND @p" + name + SufixRangeEnd + " IS NOT NULL AND " + table + ".[" + name + "] BETWEEN @p" + name + SufixRangeStart + " AND @p" + name + SufixRangeEnd + ") OR");
                    parameters.AppendLine("          (@p" + name + SufixRangeStart + " IS NULL AND @p" + name + SufixRangeEnd + " IS NOT NULL AND " + table + ".[" + name + "] <= @p" + name + SufixRangeEnd + ") OR");
                    parameters.AppendLine("          (@p" + name + SufixRangeStart + " IS NOT NULL AND @p" + name + SufixRangeEnd + " IS NULL AND " + table + ".[" + name + "] >= @p" + name + SufixRangeStart + ") OR");
                    parameters.AppendLine("          (@p" + name + SufixRangeStart + " IS NULL AND @p" + name + SufixRangeEnd + " IS NULL))) OR");
                    parameters.AppendLine("       (@p" + name + " IS NOT NULL AND " + table + ".[" + name + "] = @p" + name + "))");
                    break;
                case "STRING":
                    parameters.Append("      (@p" + name + " IS NULL OR " + table + ".[" + name + "] ");
                    string like = "(CASE @p" + name + SufixAddedStringParam + " WHEN 1 THEN '' ELSE '%' END)";
                    parameters.Append("LIKE " + like + " + @p" + name + " + " + like + ")");
                    break;
                case "UNDEFINED":
                    parameters.Append("      (@p" + name + " IS NULL OR " + table + ".[" + name + "] ");
                    parameters.Append("= @p" + name + ")");
                    break;
                default:
                    break;
            }

            parameters.Append(" AND\n");
        }

        public override void eGetParametersSP_FindByRange(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            string type_sp = BuildCommonDeprecated.GetGenericDBType(ca.DBType);
            // Only numeric and date columns get start and end bounds. The bounds use the column's
            // type without the Unicode or fixed-length options that the exact parameter passes.
            if (type_sp == "NUMERIC" || type_sp == "DATETIME")
            {
                parameters.Append(
                    "   @p" + BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca) + SufixRangeStart + " " + BuildSQLCommonDeprecated.GetDBType(ca.DBType) + BuildSQLCommonDeprecated.GetDBTypeLength(ca) + BuildCommonDeprecated.GetDBTypePrecisionScale(ca) + " = NULL,\n");
                parameters.Append(
                    "   @p" + BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca) + SufixRangeEnd + " " + BuildSQLCommonDeprecated.GetDBType(ca.DBType) + BuildSQLCommonDeprecated.GetDBTypeLength(ca) + BuildCommonDeprecated.GetDBTypePrecisionScale(ca) + " = NULL,\n");
            }
            else if (type_sp == "STRING")
            {
                parameters.Append(
                    "   @p" + BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca) + SufixAddedStringParam + " " + BuildSQLCommonDeprecated.GetDBType(DbType.Int32) + " = NULL,\n");
            }
            // Every column, including range columns, also gets its exact-match parameter. Callers
            // can then mix exact and range filters.
            parameters.Append(
                "   @p" + BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca) + " " + BuildSQLCommonDeprecated.GetDBType(ca.DBType, ca.IsUnicode, ca.FixedLength) + BuildSQLCommonDeprecated.GetDBTypeLength(ca) + BuildCommonDeprecated.GetDBTypePrecisionScale(ca) + " = NULL,\n");
        }
    }
}
