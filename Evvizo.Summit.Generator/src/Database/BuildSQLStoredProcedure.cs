using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using System.Reflection;

using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;

namespace Evvizo.Summit.Generator.Database
{
    public class BuildSQLStoredProcedure : BuildSPBase
    {
        public BuildSQLStoredProcedure(string assemblyPath)
            : base(assemblyPath)
        {
        }

        #region region Helper

        /// <summary>
        /// Builds the header placed in front of every procedure: a separator, a conditional drop,
        /// and the session settings. Each "GO" ends a batch, which CREATE PROCEDURE requires, since
        /// it must be the first statement in its batch.
        /// </summary>
        private StringBuilder DeleteSP(string table, TypeSP typeSP)
        {
            StringBuilder result = new StringBuilder("");

            result.Append(LineSeparator);

            // Dropping the procedure only if it exists lets the script be rerun. The name
            // "f_<table>_<TypeSP>" must match the name used in each CREATE PROCEDURE statement, or
            // the old procedure is left behind.
            result.Append("\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[f_" + table + "_" + typeSP.ToString() + "]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\n");
            result.Append("drop procedure [dbo].[f_" + table + "_" + typeSP.ToString() + "]\n");

            result.Append("GO\n");
            result.Append("\n");
            // QUOTED_IDENTIFIER and ANSI_NULLS are stored with each procedure as the values in
            // force when it is created, so they are set before the CREATE statement that follows.
            result.Append("SET QUOTED_IDENTIFIER ON\n");
            result.Append("GO\n");
            result.Append("SET ANSI_NULLS ON\n");
            result.Append("GO\n");
            result.Append("\n");

            return result;
        }

        #endregion

        #region "New"
        public override StringBuilder GenerateSP_New(Type type)
        {
            StringBuilder result = new StringBuilder("");

            result.Append(DeleteSP(Meta.GetTable(type), TypeSP.New));

            result.Append("\nCREATE PROCEDURE [dbo].[f_" + Meta.GetTable(type) + "_New]\n");

            result.Append(GetParametersSP_New(type).ToString());

            result.Append("\nAS\n");
            result.Append("   SET NOCOUNT ON\n");
            result.Append("\n");
            result.Append("   INSERT INTO\n");
            result.Append("      [" + Meta.GetTable(type) + "]\n");
            result.Append(GetFieldsSP_New(type).ToString());
            result.Append("   VALUES\n");
            result.Append(GetValuesSP_New(type).ToString());
            result.Append("\n");
            // SCOPE_IDENTITY() returns numeric. Casting it to the identity column's own type lets
            // the value fit the OUTPUT parameter declared in the New parameter list.
            result.Append("   SELECT @p" + Meta.GetIdentity(type).Name + " = CAST(SCOPE_IDENTITY() AS " + BuildSQLCommon.GetDBType(BuildCommon.GetColumn(Meta.GetIdentity(type)).DBType) + ")\n");

            result.Append("\nGO\n");
            result.Append("\n");
            result.Append("SET QUOTED_IDENTIFIER OFF\n");
            result.Append("GO\n");
            result.Append("SET ANSI_NULLS ON\n");
            result.Append("GO\n");
            return result;
        }
        
        public override StringBuilder GetParametersSP_New(Type type)
        {
            StringBuilder parameters = new StringBuilder("");
            Meta m = new Meta();
            // The handler is attached to a static event for the duration of one walk over the
            // properties and detached below. If an exception skips the removal, the handler stays
            // attached and later walks would append New parameters twice.
            Meta.FormatAttribute += new Meta.FormatString(eGetParametersSP_New);

            parameters.Append("(\n");
            m.GetProperties("", "", parameters, type);
            // Drops only the final "\n" of the last parameter's ",\n", so the comma stays. The
            // OUTPUT identity parameter appended next needs it to separate the two.
            parameters.Remove(parameters.Length - 1, 1);
            // The identity is appended separately as OUTPUT, so the property walk for New must not
            // emit it. Its name is the property name with no "Id" prefix.
            parameters.Append("\n @p" + Meta.GetIdentity(type).Name + " ");
            parameters.Append(BuildSQLCommon.GetDBType(BuildCommon.GetColumn(Meta.GetIdentity(type)).DBType) + " OUTPUT\n");
            parameters.Append(")");
            Meta.FormatAttribute -= new Meta.FormatString(eGetParametersSP_New);

            return parameters;
        }

        public override void eGetParametersSP_New(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            // Foreign-key columns are named "Id" plus the property name, not the resolved field
            // name. Each parameter must use the same rule as the matching column in the field and
            // value lists, or the INSERT columns and VALUES would not line up.
            parameters.Append(" @p" + (ca.FKReference ? "Id" + p.Name : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) +
                " " + BuildSQLCommon.GetDBType(ca.DBType, ca.IsUnicode, ca.FixedLength) + BuildSQLCommon.GetDBTypeLength(ca) + BuildCommon.GetDBTypePrecisionScale(ca) + ",\n");
        }

        public override void eGetFieldsSP_New(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("    " + table + ".[" + (ca.FKReference ? "Id" + p.Name : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + "],\n");
        }

        public override void eGetValuesSP_New(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("    @p" + (ca.FKReference ? "Id" + p.Name : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
        }

        #endregion

        #region "Update"

        public override StringBuilder GenerateSP_Update(Type type)
        {
            StringBuilder result = new StringBuilder("");

            result.Append(DeleteSP(Meta.GetTable(type), TypeSP.Update));

            result.Append("\nCREATE PROCEDURE [dbo].[f_" + Meta.GetTable(type) + "_Update]\n");

            result.Append(GetParametersSP_Update(type).ToString());

            result.Append("AS\n");
            result.Append("   SET NOCOUNT ON\n");
            result.Append("\n");
            result.Append("   UPDATE\n");
            result.Append("      [" + Meta.GetTable(type) + "]\n");
            result.Append("   SET\n");

            result.Append(GetFieldsSP_Update(type).ToString());

            result.Append("   WHERE\n");
            // Updates exactly one row, matched by identity. The identity property name serves both
            // as the column name and as the parameter suffix.
            result.Append("      [" + Meta.GetTable(type) + "].[" + Meta.GetIdentity(type).Name + "] = @p" + Meta.GetIdentity(type).Name + "\n");
            result.Append("\n");
            result.Append("GO\n");
            result.Append("\n");
            result.Append("SET QUOTED_IDENTIFIER OFF\n");
            result.Append("GO\n");
            result.Append("SET ANSI_NULLS ON\n");
            result.Append("GO\n");
            return result;
        }

        public override void eGetFieldsSP_Update(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("      " + table + ".[" + (ca.FKReference ?
                "Id" + p.Name : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) +
                "] = @p" + (ca.FKReference ? "Id" + p.Name : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) +
                ",\n");
        }

        public override void eGetParametersSP_Update(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("   @p" + (ca.FKReference ? "Id" + p.Name : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) +
                " " + BuildSQLCommon.GetDBType(ca.DBType,
                    ca.IsUnicode, ca.FixedLength) +
                BuildSQLCommon.GetDBTypeLength(ca) +
                BuildCommon.GetDBTypePrecisionScale(ca) + ",\n");
        }

        #endregion

        #region "Delete"

        public override StringBuilder GenerateSP_Delete(Type type)
        {
            StringBuilder result = new StringBuilder("");

            result.Append(DeleteSP(Meta.GetTable(type), TypeSP.Delete));

            result.Append("CREATE PROCEDURE [dbo].[f_" + Meta.GetTable(type) + "_Delete]\n");
            result.Append("(\n   @p" + Meta.GetIdentity(type).Name + " " + BuildSQLCommon.GetDBType(BuildCommon.GetColumn(Meta.GetIdentity(type)).DBType) + "\n)\n");
            result.Append("AS\n");
            result.Append("   SET NOCOUNT ON\n");
            result.Append("\n");
            result.Append("   DELETE\n");
            result.Append("      [" + Meta.GetTable(type) + "]\n");
            result.Append("   WHERE\n");
            result.Append("      [" + Meta.GetTable(type) + "].[" + Meta.GetIdentity(type).Name + "] = @p" + Meta.GetIdentity(type).Name + "\n");
            result.Append("GO\n");
            result.Append("\n");
            result.Append("SET QUOTED_IDENTIFIER OFF\n");
            result.Append("GO\n");
            result.Append("SET ANSI_NULLS ON\n");
            result.Append("GO\n");
            return result;
        }
        #endregion
        #region "FindAll"

        public override StringBuilder GenerateSP_FindAll(Type type)
        {
            StringBuilder result = new StringBuilder("");

            result.Append(DeleteSP(Meta.GetTable(type), TypeSP.FindAll));

            result.Append("CREATE PROCEDURE [dbo].[f_" + Meta.GetTable(type) + "_FindAll]\n");
            result.Append("AS\n");
            result.Append("   SET NOCOUNT ON\n");
            result.Append("\n");
            result.Append("   SELECT\n");
            result.Append(GetFieldsSP_FindAll(type).ToString());
            result.Append("   FROM\n");
            result.Append("      [" + Meta.GetTable(type) + "]\n");
            result.Append("\n");
            result.Append("GO\n");
            result.Append("\n");
            result.Append("SET QUOTED_IDENTIFIER OFF\n");
            result.Append("GO\n");
            result.Append("SET ANSI_NULLS ON\n");
            result.Append("GO\n");
            return result;
        }
        public override void eGetFieldsSP_FindAll(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("      " + table + ".[" + (ca.FKReference ? "Id" + p.Name : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + "],\n");
        }
        #endregion
        #region "FindById"

        public override StringBuilder GenerateSP_FindById(Type type)
        {
            StringBuilder result = new StringBuilder("");

            result.Append(DeleteSP(Meta.GetTable(type), TypeSP.FindById));

            result.Append("CREATE PROCEDURE [dbo].[f_" + Meta.GetTable(type) + "_FindById]\n");
            result.Append("(\n   @p" + Meta.GetIdentity(type).Name + " " + BuildSQLCommon.GetDBType(BuildCommon.GetColumn(Meta.GetIdentity(type)).DBType) + "\n)");
            result.Append("\nAS\n");
            result.Append("   SET NOCOUNT ON\n");
            result.Append("\n");
            result.Append("   SELECT\n");
            result.Append(GetFieldsSP_FindById(type).ToString());
            result.Append("   FROM\n");
            result.Append("      [" + Meta.GetTable(type) + "]\n");
            result.Append("   WHERE\n");
            result.Append("      [" + Meta.GetTable(type) + "].[" + Meta.GetIdentity(type).Name + "] = @p" + Meta.GetIdentity(type).Name + "\n");
            result.Append("\n");
            result.Append("GO\n");
            result.Append("\n");
            result.Append("SET QUOTED_IDENTIFIER OFF\n");
            result.Append("GO\n");
            result.Append("SET ANSI_NULLS ON\n");
            result.Append("GO\n");
            return result;
        }

        public override void eGetFieldsSP_FindById(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("      " + table + ".[" + (ca.FKReference ? "Id" + p.Name : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + "],\n");
        }

        #endregion

        #region "FindBy" & "FindByRange"

        public override StringBuilder GenerateSP_FindBy(Type type, bool byRange)
        {
            StringBuilder result = new StringBuilder("");

            // The byRange flag picks both the dropped name and the created name, and the two must
            // stay in step.
            result.Append(DeleteSP(Meta.GetTable(type), byRange ? TypeSP.FindByRange : TypeSP.FindBy));

            result.Append("CREATE PROCEDURE [dbo].[f_" + Meta.GetTable(type) + "_FindBy" + (byRange ? "Range" : "") + "]\n");

            result.Append(GetParametersSP_FindBy(type, byRange).ToString());

            result.Append("AS\n");
            result.Append("   SET NOCOUNT ON\n");
            result.Append("\n");
            result.Append("   SELECT\n");
            result.Append(GetFieldsSP_FindBy(type).ToString());
            result.Append("   FROM\n");
            result.Append("      [" + Meta.GetTable(type) + "]\n");
            result.Append("   WHERE\n");
            result.Append(GetConditionsSP_FindBy(type, byRange).ToString());
            result.Append("\n");
            result.Append("GO\n");
            result.Append("\n");
            result.Append("SET QUOTED_IDENTIFIER OFF\n");
            result.Append("GO\n");
            result.Append("SET ANSI_NULLS ON\n");
            result.Append("GO\n");
            return result;
        }

        public override void eGetConditionsSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            string fieldName = ca.FKReference ? "Id" + p.Name : BuildCommon.ResolveFieldName(namespaces, "_", p, ca);
            // A NULL parameter turns this column's filter off, so callers can pass any subset of
            // the columns. Every branch below must close the parenthesis opened here.
            parameters.Append("      (@p" + fieldName + " IS NULL OR " + table + ".[" + fieldName + "] ");
            switch (BuildCommon.GetGenericDBType(ca.DBType))
            {
                case "NUMERIC":
                case "DATETIME":
                    parameters.Append("= @p" + fieldName + ")");
                    break;
                case "STRING":
                    // The extra int parameter switches the LIKE wildcards. When it is 1 the
                    // pattern is the bare value, so the match is exact. When it is NULL or any
                    // other value, the value is wrapped in '%' on both sides, so "ab" matches
                    // "xaby".
                    string wildCard = "(CASE @p" + fieldName + BuildSPBase.SufixAddedStringParam + " WHEN 1 THEN '' ELSE '%' END)";
                    parameters.Append("LIKE " + wildCard + " + @p" + fieldName + " + " + wildCard + ")");
                    break;
                case "UNDEFINED":
                    parameters.Append("= @p" + fieldName + ")");
                    break;
                // Other generic types add nothing after the opening "(@p... IS NULL OR col ", so
                // the WHERE clause would be left unbalanced. Any new generic type needs a case
                // here.
                default:
                    break;
            }
            // Each condition ends with a trailing AND. Joining them with AND means a row must
            // satisfy every column that was given.
            parameters.Append("\n       AND\n");
        }

        public override StringBuilder GetParametersSP_FindBy(Type type, bool byRange)
        {
            StringBuilder parameters = new StringBuilder("");
            Meta m = new Meta();

            if (byRange)
            {
                Meta.FormatAttribute += new Meta.FormatString(eGetParametersSP_FindByRange);
                Meta.FormatIdentity += new Meta.FormatString(eGetParametersSP_FindByRange);
            }
            else
            {
                Meta.FormatAttribute += new Meta.FormatString(eGetParametersSP_FindBy);
                Meta.FormatIdentity += new Meta.FormatString(eGetParametersSP_FindBy);
            }

            // The extra false argument, together with the FormatIdentity handler, also emits the
            // identity column as a filter.
            m.GetProperties("", "", parameters, type, false);

            // Strips the comma from the last parameter's ",\n" at Length - 2 and keeps the
            // newline, because "AS" follows directly on the next line. The result ends "...=
            // NULL\n" with no parentheses, which is valid for a T-SQL parameter list.
            parameters.Remove(parameters.Length - 2, 1);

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
            // String columns get the exact-match switch parameter before their value parameter.
            // The switch name uses the same field name as the value parameter, including the
            // "Id" + name form used for foreign keys.
            if (BuildCommon.GetGenericDBType(ca.DBType) == "STRING")
            {
                parameters.Append("   @p" + (ca.FKReference ? "Id" + p.Name : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + BuildSPBase.SufixAddedStringParam +
                " " + BuildSQLCommon.GetDBType(DbType.Int32) +
                " = NULL,\n");
            }
            parameters.Append("   @p" + (ca.FKReference ? "Id" + p.Name : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) +
                " " + BuildSQLCommon.GetDBType(ca.DBType,
                    ca.IsUnicode, ca.FixedLength) +
                BuildSQLCommon.GetDBTypeLength(ca) +
                BuildCommon.GetDBTypePrecisionScale(ca) + " = NULL,\n");
        }

        public override void eGetFieldsSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("      " + table + ".[" + (ca.FKReference ? "Id" + p.Name : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + "],\n");
        }
        #endregion
        #region "FindByRange"
        public override void eGetConditionsSP_FindByRange(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            string fieldName = ca.FKReference ? "Id" + p.Name : BuildCommon.ResolveFieldName(namespaces, "_", p, ca);
            switch (BuildCommon.GetGenericDBType(ca.DBType))
            {
                case "NUMERIC":
                case "DATETIME":
                    //A third clause handles the case where a null value is passed for one side of the range only.
                    //For example Milestones 3 to null is legal. This needs to be instructed into a parameterized
                    //SQL call.
                    parameters.AppendLine("      ((@p" + fieldName + " IS NULL AND ");
                    // Both bounds given: BETWEEN includes both ends, so a range of 3 to 5 matches
                    // 3, 4 and 5. This branch applies only while the exact-value parameter is
                    // NULL.
                    parameters.AppendLine("         ((@p" + fieldName + BuildSPBase.SufixRangeStart + " IS NOT NULL AND @p" + fieldName + BuildSPBase.SufixRangeEnd + " IS NOT NULL AND " + table + ".[" + fieldName + "] BETWEEN @p" + fieldName + BuildSPBase.SufixRangeStart + " AND @p" + fieldName + BuildSPBase.SufixRangeEnd + ") OR");
                    // Only the end bound given: open below, so a range of null to 5 matches every
                    // value up to and including 5.
                    parameters.AppendLine("          (@p" + fieldName + BuildSPBase.SufixRangeStart + " IS NULL AND @p" + fieldName + BuildSPBase.SufixRangeEnd + " IS NOT NULL AND " + table + ".[" + fieldName + "] <= @p" + fieldName + BuildSPBase.SufixRangeEnd + ") OR");
                    // Only the start bound given: open above, so a range of 3 to null matches 3
                    // and every value above it.
                    parameters.AppendLine("          (@p" + fieldName + BuildSPBase.SufixRangeStart + " IS NOT NULL AND @p" + fieldName + BuildSPBase.SufixRangeEnd + " IS NULL AND " + table + ".[" + fieldName + "] >= @p" + fieldName + BuildSPBase.SufixRangeStart + ") OR");
                    // Neither bound given: this column does not filter the result. The closing ")
                    // OR" leads into the exact-match alternative, which wins whenever the
                    // exact-value parameter is set.
                    parameters.AppendLine("          (@p" + fieldName + BuildSPBase.SufixRangeStart + " IS NULL AND @p" + fieldName + BuildSPBase.SufixRangeEnd + " IS NULL))) OR");
                    // A non-NULL exact value ignores both range bounds and requires equality. Each
                    // call opens with "((" and closes with "))", so the OR stays inside this
                    // column's condition, and the caller's AND joins whole column conditions.
                    parameters.AppendLine("       (@p" + fieldName + " IS NOT NULL AND " + table + ".[" + fieldName + "] = @p" + fieldName + "))");
                    break;
                case "STRING":
                    parameters.Append("      (@p" + fieldName + " IS NULL OR " + table + ".[" + fieldName + "] ");
                    string wildCard = "(CASE @p" + fieldName + BuildSPBase.SufixAddedStringParam + " WHEN 1 THEN '' ELSE '%' END)";
                    parameters.Append("LIKE " + wildCard + " + @p" + fieldName + " + " + wildCard + ")");
                    break;
                case "UNDEFINED":
                    parameters.Append("      (@p" + fieldName + " IS NULL OR " + table + ".[" + fieldName + "] ");
                    parameters.Append("= @p" + fieldName + ")");
                    break;
                // Any other generic type emits no condition at all, but the " AND" below is still
                // appended.
                default:
                    break;
            }
            // Unlike FindBy, the separator keeps " AND" on the same line as the condition.
            parameters.Append(" AND\n");
        }

        public override void eGetParametersSP_FindByRange(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            switch (BuildCommon.GetGenericDBType(ca.DBType))
            {
                case "NUMERIC":
                case "DATETIME":
                    // Numeric and date columns get inclusive start and end bounds, defaulting to
                    // NULL. They are typed without the unicode or fixed-length flags, since those
                    // apply only to text types.
                    parameters.Append("   @p" + (ca.FKReference ? "Id" + p.Name : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + BuildSPBase.SufixRangeStart +
                        " " + BuildSQLCommon.GetDBType(ca.DBType) +
                        BuildSQLCommon.GetDBTypeLength(ca) +
                        BuildCommon.GetDBTypePrecisionScale(ca) + " = NULL,\n");
                    parameters.Append("   @p" + (ca.FKReference ? "Id" + p.Name : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + BuildSPBase.SufixRangeEnd +
                        " " + BuildSQLCommon.GetDBType(ca.DBType) +
                        BuildSQLCommon.GetDBTypeLength(ca) +
                        BuildCommon.GetDBTypePrecisionScale(ca) + " = NULL,\n");
                    break;
                case "STRING":
                    parameters.Append("   @p" + (ca.FKReference ? "Id" + p.Name : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + BuildSPBase.SufixAddedStringParam +
                    " " + BuildSQLCommon.GetDBType(DbType.Int32) +
                    " = NULL,\n");
                    break;
                default:
                    break;
            }
            // Every column also gets the plain exact-value parameter, including numeric and date
            // columns that also have range bounds. All of them default to NULL, so every parameter
            // is optional.
            parameters.Append("   @p" + (ca.FKReference ? "Id" + p.Name : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) +
                " " + BuildSQLCommon.GetDBType(ca.DBType,
                    ca.IsUnicode, ca.FixedLength) +
                BuildSQLCommon.GetDBTypeLength(ca) +
                BuildCommon.GetDBTypePrecisionScale(ca) + " = NULL,\n");
        }
        #endregion

    }
}
