using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia;

namespace Evvizo.Framework.SQLGenerator
{
    /// <summary>
    /// Writes the Oracle package for one entity type: a specification declaring every procedure,
    /// then a body opened by the insert procedure and closed by the range lookup.
    /// </summary>
    public class BuildOracleStoredProcedure : BuildSPBase
    {
        public BuildOracleStoredProcedure(string assemblyPath)
            : base(assemblyPath)
        {
        }

        #region Generate Stored Procedure New
        public override StringBuilder GenerateSP_New(Type type)
        {
            StringBuilder declaration = new StringBuilder("");
            // The package is named pkg_ plus the table name, and the closing "end pkg_" lines must
            // use the same name.
            declaration.Append("\nCREATE OR REPLACE PACKAGE  pkg_" + BuildCommon.GetTable(type) + "\nIS\n");
            declaration.Append("type t_cursor is REF CURSOR;\n");
            // The declared t_cursor type is what every lookup procedure below returns its result
            // set through.
            declaration.Append("s varchar2(5);\n\n");
            declaration.Append("PROCEDURE f_" + BuildCommon.GetTable(type) + "_New");
            declaration.Append(GetParametersSP_New(type).ToString() + ";\n\n");
            declaration.Append("PROCEDURE f_" + BuildCommon.GetTable(type) + "_Update");
            declaration.Append(GetParametersSP_Update(type).ToString() + ";\n\n");
            declaration.Append("PROCEDURE f_" + BuildCommon.GetTable(type) + "_Delete");
            // The declarations must match the body signatures exactly, so parameter names and
            // types here follow the same rules the body generators use.
            declaration.Append("(\n    p" + BuildCommon.GetIdentity(type).Name + " IN " + BuildOracleCommon.GetDBType(BuildCommon.GetColumn(BuildCommon.GetIdentity(type)).DBType) + "\n);\n\n");
            declaration.Append("PROCEDURE f_" + BuildCommon.GetTable(type) + "_FindAll");
            declaration.Append("(\ncur_OUT in out t_cursor\n);\n\n");
            declaration.Append("PROCEDURE f_" + BuildCommon.GetTable(type) + "_FindById");
            declaration.Append("(\ncur_OUT in out t_cursor, p" + BuildCommon.GetIdentity(type).Name + " IN " + BuildOracleCommon.GetDBType(BuildCommon.GetColumn(BuildCommon.GetIdentity(type)).DBType) + "\n);\n\n");
            declaration.Append("PROCEDURE f_" + BuildCommon.GetTable(type) + "_FindBy");
            // The two FindBy declarations end with ";\n" instead of the blank line the others use,
            // so they print as adjacent lines.
            declaration.Append(GetParametersSP_FindBy(type, false).ToString() + ";\n");
            declaration.Append("PROCEDURE f_" + BuildCommon.GetTable(type) + "_FindByRange");
            declaration.Append(GetParametersSP_FindBy(type, true).ToString() + ";\n");
            declaration.Append("end pkg_" + BuildCommon.GetTable(type) + ";\n\n");
            // A lone slash makes SQL*Plus run the specification before the body is read.
            declaration.AppendLine("/");

            // Only the body header and the insert procedure are written here; the other procedures
            // are generated separately and appended, and the range lookup closes the body.
            declaration.Append("\nCREATE OR REPLACE PACKAGE BODY pkg_" + BuildCommon.GetTable(type) + "\nIS\n");

            declaration.Append("\nPROCEDURE  f_" + BuildCommon.GetTable(type) + "_New\n");
            declaration.Append(GetParametersSP_New(type).ToString());
            declaration.Append("\nIS\n");
            declaration.Append("BEGIN\n");
            declaration.Append("   INSERT INTO ");
            declaration.Append("  " + BuildCommon.GetTable(type) + "\n");
            declaration.Append(GetFieldsSP_New(type).ToString());
            declaration.Append("   VALUES\n");
            declaration.Append(GetValuesSP_New(type).ToString());
            declaration.AppendLine(";");

            // Reading CURRVAL needs the table's _sec sequence to have been used earlier in this
            // session, so this works only when the table was generated with the sequence and
            // insert trigger.
            declaration.AppendLine("SELECT " + BuildCommon.GetTable(type) + "_sec.CURRVAL INTO p" + BuildCommon.GetIdentity(type).Name + " FROM DUAL;");
            declaration.Append("\n END f_" + BuildCommon.GetTable(type) + "_New;\n");
            declaration.Append("\n");
            return declaration;
        }

        /// <summary>
        /// Builds the insert parameter list: one IN parameter per column from the metadata walk,
        /// then the identity as an OUT parameter.
        /// </summary>
        public override StringBuilder GetParametersSP_New(Type type)
        {
            StringBuilder parameters = new StringBuilder("");

            Meta metaData = new Meta();
            // The handler is registered on a static event, so it must be removed again before
            // returning, or later walks would also run this formatter.
            Meta.FormatAttribute += new Meta.FormatString(eGetParametersSP_New);

            parameters.Append("(\n");
            metaData.GetProperties("", "", parameters, type);
            // Drops the trailing newline from the last column line so the identity parameter
            // follows directly after its comma.
            parameters.Remove(parameters.Length - 1, 1);
            parameters.Append(
                "\n  p" + BuildCommon.GetIdentity(type).Name
                + " OUT  " + BuildOracleCommon.GetDBType(BuildCommon.GetColumn(BuildCommon.GetIdentity(type)).DBType)
                + " \n");
            parameters.Append(")");

            Meta.FormatAttribute -= new Meta.FormatString(eGetParametersSP_New);

            return parameters;
        }

        public override void eGetParametersSP_New(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            // Foreign key columns take their parameter name from FKName; other columns use the
            // name resolved from namespace and property.
            parameters.Append("  p" + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + " IN " + BuildOracleCommon.GetDBType(ca.DBType) + ",\n");
        }

        public override void eGetFieldsSP_New(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("    " + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
        }

        public override void eGetValuesSP_New(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("    p" + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
        }
        #endregion

        #region Generate Stored Procedure Update
        /// <summary>
        /// The update procedure sets every column the metadata walk yields, matching the row by the
        /// identity column.
        /// </summary>
        public override StringBuilder GenerateSP_Update(Type type)
        {
            StringBuilder declaration = new StringBuilder("");
            declaration.Append("\nPROCEDURE  f_" + BuildCommon.GetTable(type) + "_Update\n");
            declaration.Append(GetParametersSP_Update(type).ToString());

            declaration.Append("\nIS\nBEGIN\n");

            declaration.Append("\n");
            declaration.Append("   UPDATE\n");
            declaration.Append("      " + BuildCommon.GetTable(type) + "\n");
            declaration.Append("   SET\n");
            declaration.Append(GetFieldsSP_Update(type).ToString());
            declaration.Append("   WHERE\n");
            // The WHERE clause uses the identity property name directly as the column name, not
            // the resolved field name.
            declaration.Append(
                "     " + BuildCommon.GetIdentity(type).Name
                + " = p" + BuildCommon.GetIdentity(type).Name + "\n");
            declaration.Append("\n");
            declaration.Append(";\n");
            declaration.Append("\n");
            declaration.Append("END f_" + BuildCommon.GetTable(type) + "_Update;\n");
            return declaration;
        }

        public override void eGetFieldsSP_Update(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            // Each SET line ends with a comma, so the field list produced by GetFieldsSP_Update
            // must remove the last one before WHERE is appended.
            parameters.Append("       " + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + " = p" + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
        }

        public override void eGetParametersSP_Update(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("    p" + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + " IN " + BuildOracleCommon.GetDBType(ca.DBType) + ",\n");
        }
        #endregion

        #region Generate Stored Procedure Delete
        public override StringBuilder GenerateSP_Delete(Type type)
        {
            StringBuilder declaration = new StringBuilder("");
            // The parameter list here must match the Delete declaration in the package
            // specification exactly.
            declaration.Append("PROCEDURE f_" + BuildCommon.GetTable(type) + "_Delete\n");
            declaration.Append(
                "(\n    p" + BuildCommon.GetIdentity(type).Name
                + " IN " + BuildOracleCommon.GetDBType(BuildCommon.GetColumn(BuildCommon.GetIdentity(type)).DBType)
                + "\n)\n");

            declaration.Append("\nIS\nBEGIN\n");

            declaration.Append("\n");
            declaration.Append("   DELETE\n");
            declaration.Append("       " + BuildCommon.GetTable(type) + "\n");
            declaration.Append("   WHERE\n");
            declaration.Append(
                "       " + BuildCommon.GetIdentity(type).Name
                + " = p" + BuildCommon.GetIdentity(type).Name+ " \n");
            declaration.Append(";\n");
            declaration.Append("\n");
            declaration.Append("END f_" + BuildCommon.GetTable(type) + "_Delete;\n");
            return declaration;
        }
        #endregion

        #region Generate Stored Procedure FindAll
        /// <summary>
        /// FindAll returns every column of every row through the cursor, with no filter.
        /// </summary>
        public override StringBuilder GenerateSP_FindAll(Type type)
        {
            StringBuilder declaration = new StringBuilder("");
                declaration.Append("PROCEDURE   f_" + BuildCommon.GetTable(type) + "_FindAll\n");
                declaration.Append("(\ncur_OUT in out t_cursor\n)");
            declaration.Append("\nIS\nBEGIN\n");
            declaration.Append("OPEN cur_OUT FOR\n");
            declaration.Append("\n");
            declaration.Append("   SELECT\n");
            declaration.Append(GetFieldsSP_FindAll(type).ToString());
            declaration.Append("   FROM\n");
            declaration.Append("       " + BuildCommon.GetTable(type) + "\n");
            declaration.Append("\n");
            declaration.Append(";\n");
            declaration.Append("\n");
            declaration.Append("END f_" + BuildCommon.GetTable(type) + "_FindAll;\n");
            return declaration;
        }

        public override void eGetFieldsSP_FindAll(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("      " + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
        }
        #endregion

        #region Generate Stored Procedure FindById
        /// <summary>
        /// FindById takes the cursor first and then the identity value, the same order as in the
        /// specification.
        /// </summary>
        public override StringBuilder GenerateSP_FindById(Type type)
        {
            StringBuilder declaration = new StringBuilder("");

                declaration.Append("PROCEDURE   f_" + BuildCommon.GetTable(type) + "_FindById\n");
                declaration.Append(
                    "(\ncur_OUT in out t_cursor, p" + BuildCommon.GetIdentity(type).Name
                    + " IN " + BuildOracleCommon.GetDBType(BuildCommon.GetColumn(BuildCommon.GetIdentity(type)).DBType)
                    + "\n)");

            declaration.Append("\nIS\nBEGIN\n");
            declaration.Append("OPEN cur_OUT FOR\n");

            declaration.Append("\n");
            declaration.Append("   SELECT\n");

            declaration.Append(GetFieldsSP_FindById(type).ToString());

            declaration.Append("   FROM\n");
            declaration.Append("      " + BuildCommon.GetTable(type) + " \n");
            declaration.Append("   WHERE\n");
            declaration.Append(
                "       " + BuildCommon.GetIdentity(type).Name
                + " = p" + BuildCommon.GetIdentity(type).Name+ "\n");
            declaration.Append("\n");
            declaration.Append(";\n");
            declaration.Append("\n");
            declaration.Append("END f_" + BuildCommon.GetTable(type) + "_FindById;\n");
            return declaration;
        }

        public override void eGetFieldsSP_FindById(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("         " + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
        }
        #endregion

        #region Generate Stored Procedure FindBy
        /// <summary>
        /// With byRange true this is the last procedure in the body, so it also writes the package
        /// END and the slash that ends the body.
        /// </summary>
        public override StringBuilder GenerateSP_FindBy(Type type, bool byRange)
        {
            StringBuilder declaration = new StringBuilder("");
            declaration.Append("PROCEDURE  f_" + BuildCommon.GetTable(type) + "_FindBy" + (byRange == true ? "Range" : "") + "\n");
            declaration.Append(GetParametersSP_FindBy(type, byRange).ToString());
            declaration.Append("\nIS\nBEGIN\n");
            declaration.Append("OPEN cur_OUT FOR\n");
            declaration.Append("\n");
            declaration.Append("   SELECT\n");
            declaration.Append(GetFieldsSP_FindBy(type).ToString());
            declaration.Append("   FROM\n");
            declaration.Append("       " + BuildCommon.GetTable(type) + "\n");
            declaration.Append("   WHERE\n");
            declaration.Append(GetConditionsSP_FindBy(type, byRange).ToString());
            declaration.Append("\n");
            declaration.Append(";\n");
            declaration.Append("\n");
            if (!byRange)
                declaration.Append("END f_" + BuildCommon.GetTable(type) + "_FindBy;\n");
            else
            {
                declaration.Append("END f_" + BuildCommon.GetTable(type) + "_FindByRange;\n");
                declaration.Append("END pkg_" + BuildCommon.GetTable(type) + ";\n/");
            }
            return declaration;
        }

        /// <summary>
        /// Each WHERE condition is true when its parameter is NULL, so leaving a parameter unset
        /// removes that filter.
        /// </summary>
        public override void eGetConditionsSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            string fieldName = (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca));
            parameters.Append("      (p" + fieldName + " IS NULL OR " + fieldName + " ");
            switch (BuildCommon.GetGenericDBType(ca.DBType))
            {
                case "NUMERIC":
                case "DATETIME":
                    parameters.Append("= p" + fieldName + ")");
                    break;
                case "STRING":
                    {
                        // The extra numeric parameter decides the match: 1 gives an exact LIKE
                        // without wildcards; any other value, NULL included, wraps the value in %
                        // for a contains match. For example, a value of abc with the flag left
                        // NULL becomes '%abc%'.
                        string sufixforFind = "(CASE WHEN p" + fieldName + BuildSPBase.SufixAddedStringParam + " = 1 THEN '' ELSE '%' END)";
                        parameters.Append("LIKE " + sufixforFind + "|| p" + fieldName + " ||" + sufixforFind + ")");
                    }
                        break;
                case "UNDEFINED":
                        parameters.Append("= p" + fieldName + ")");
                        break;
            }
            // Every condition ends in AND, so the condition builder has to strip the last one
            // before the statement is closed.
            parameters.Append("\n       AND\n");
        }

        /// <summary>
        /// Builds the parameter list for FindBy or FindByRange; the identity column is included as
        /// well, through the FormatIdentity handler.
        /// </summary>
        public override StringBuilder GetParametersSP_FindBy(Type type, bool byRange)
        {
            StringBuilder parameters = new StringBuilder("");

            Meta metaData = new Meta();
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

            parameters.Append("(cur_OUT in out t_cursor,\n");
            metaData.GetProperties("", "", parameters, type, false);
            // Removes the comma before the final newline, keeping the newline, so that "(...)"
            // closes the list properly.
            parameters.Remove(parameters.Length - 2, 1);
            parameters.Append(")\n");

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
            // String columns get an extra Int32 flag parameter before the value parameter, used
            // for the exact or partial match.
            if (BuildCommon.GetGenericDBType(ca.DBType) == "STRING")
                parameters.Append("    p" + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + BuildSPBase.SufixAddedStringParam + " IN " + BuildOracleCommon.GetDBType(System.Data.DbType.Int32) + " := NULL,\n");

            parameters.Append("    p" + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + " IN " + BuildOracleCommon.GetDBType(ca.DBType) + " := NULL,\n");
        }

        public override void eGetFieldsSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append(" " + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
        }

        /// <summary>
        /// For numeric and date columns, an exact value wins when given; otherwise the start and
        /// end parameters make a closed, open-ended or unbounded range. For example, start 10 with
        /// end NULL matches values &gt;= 10.
        /// </summary>
        public override void eGetConditionsSP_FindByRange(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            // Unlike the plain FindBy condition, the parameters always use the resolved field name
            // and never FKName; the column follows the same rule as the plain FindBy condition.
            string fieldName = BuildCommon.ResolveFieldName(namespaces, "_", p, ca);
            string columnName = (ca.FKReference ? ca.FKName : fieldName);
            switch (BuildCommon.GetGenericDBType(ca.DBType))
            {
                case "NUMERIC":
                case "DATETIME":
                    #region
                    parameters.AppendLine(
                        "      ((p" + fieldName + " IS NULL AND ");
                    parameters.AppendLine(
                        "         ((p" + fieldName + BuildSPBase.SufixRangeStart + " IS NOT NULL AND p" + fieldName + BuildSPBase.SufixRangeEnd + " IS NOT NULL AND " + columnName + " BETWEEN p" + fieldName + BuildSPBase.SufixRangeStart + " AND  p" + fieldName + BuildSPBase.SufixRangeEnd + ") OR");
                    parameters.AppendLine(
                        "          (p" + fieldName + BuildSPBase.SufixRangeStart + " IS NULL AND p" + fieldName + BuildSPBase.SufixRangeEnd + " IS NOT NULL AND " + columnName + " <= p" + fieldName + BuildSPBase.SufixRangeEnd + ") OR");
                    parameters.AppendLine(
                        "          (p" + fieldName + BuildSPBase.SufixRangeStart + " IS NOT NULL AND p" + fieldName + BuildSPBase.SufixRangeEnd + " IS NULL AND " + columnName + " >= p" + fieldName + BuildSPBase.SufixRangeStart + ") OR");
                    parameters.AppendLine(
                        "          (p" + fieldName + BuildSPBase.SufixRangeStart + " IS NULL AND p" + fieldName + BuildSPBase.SufixRangeEnd + " IS NULL))) OR");
                    parameters.AppendLine(
                        "       (p" + fieldName + " IS NOT NULL AND " + columnName + " =  p" + fieldName + "))");
                    break;
                    #endregion
                case "STRING":
                    parameters.Append(
                        "      ( p" + fieldName + " IS NULL OR " + columnName + " ");
                    {
                    string sufixforFind = "(CASE WHEN p" + fieldName + BuildSPBase.SufixAddedStringParam + " = 1 THEN '' ELSE '%' END)";
                    parameters.Append("LIKE " + sufixforFind + "|| p" + fieldName + " ||" + sufixforFind + ")");
                    }
                    break;
                case "UNDEFINED":
                    parameters.Append(
                        "      (p" + fieldName + " IS NULL OR  " + columnName + " ");
                    parameters.Append("= p" + fieldName + ")");
                    break;
            }
            parameters.Append(" AND\n");
        }

        /// <summary>
        /// Numeric and date columns get start and end parameters, and string columns get the match
        /// flag; every column also gets its value parameter, all defaulting to NULL.
        /// </summary>
        public override void eGetParametersSP_FindByRange(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {

            if (BuildCommon.GetGenericDBType(ca.DBType) == "NUMERIC" || BuildCommon.GetGenericDBType(ca.DBType) == "DATETIME")
                {
                    parameters.Append("    p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + BuildSPBase.SufixRangeStart + " IN " + BuildOracleCommon.GetDBType(ca.DBType) + " := NULL,\n");
                    parameters.Append("    p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + BuildSPBase.SufixRangeEnd + " IN " + BuildOracleCommon.GetDBType(ca.DBType) + " := NULL,\n");
                }
                else
                {
                    if (BuildCommon.GetGenericDBType(ca.DBType) == "STRING")
                        parameters.Append("    p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + BuildSPBase.SufixAddedStringParam + " IN  " + BuildOracleCommon.GetDBType(System.Data.DbType.Int32) + " := NULL,\n");
                }

            parameters.Append("   p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + " IN " + BuildOracleCommon.GetDBType(ca.DBType) + " := NULL,\n");
        }
        #endregion

    }
}
