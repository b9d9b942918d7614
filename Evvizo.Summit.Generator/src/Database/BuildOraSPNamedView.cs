/*
 * Generates Oracle PL/SQL text for read-only access to a mapped type: a package whose spec
 * declares _FindAll, _FindById, _FindBy and _FindByRange procedures returning a REF CURSOR,
 * followed by a body that implements them. Each Generate method returns one fragment.
 * BuildSPBase.Generate joins them in the order New, Update, Delete, FindAll, FindById, FindBy,
 * FindByRange. That order is required, because GenerateSP_New opens the body and GenerateSP_FindBy
 * with byRange true closes it. Column lists, parameters and WHERE clauses come from the e*
 * handlers, which are attached to Meta's static FormatAttribute and FormatIdentity events for the
 * span of one GetProperties call. Update and Delete are not overridden here, so they add only
 * blank lines between fragments.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Data;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia;

namespace Evvizo.Summit.Generator.Database
{
    /// <summary>
    /// Every procedure written here returns its rows through the in out parameter cur_OUT of the
    /// package type t_cursor, so each procedure text has to be emitted inside the package that
    /// GenerateSP_New opens.
    /// </summary>
    public class BuildOraSPNamedView : BuildSPBase
    {
        #region Constructors

        /// <summary>
        /// The base constructor loads the assembly at assemblyPath; Generate takes its types from
        /// that assembly or from the array passed to it.
        /// </summary>
        public BuildOraSPNamedView(string assemblyPath) : base(assemblyPath) { }

        #endregion

        #region Insert

        /// <summary>
        /// Writes the package spec and then opens the package body. Both the spec and the body
        /// are named after the type, and the END that closes the body is
        /// written by GenerateSP_FindBy when byRange is true.
        /// </summary>
        public override StringBuilder GenerateSP_New(Type type)
        {
            StringBuilder sp = new StringBuilder("");
            string table = Meta.GetTable(type);
            string name_view = type.Name;

            // Spec and body are both named pkg_ plus the type's short Name. Two types with the
            // same Name in different namespaces therefore write the same package, and because of
            // CREATE OR REPLACE the later one replaces the earlier when the script runs.
            sp.Append("\nCREATE OR REPLACE PACKAGE  pkg_" + name_view + "\nIS\n");
            sp.Append("type t_cursor is REF CURSOR;\n");
            sp.Append("s varchar2(5);\n\n");
            sp.Append("PROCEDURE " + name_view + "_FindAll");
            sp.Append("(\ncur_OUT in out t_cursor\n);\n\n");
            sp.Append("PROCEDURE " + name_view + "_FindById");
            // The id parameter is p plus the identity property's name, typed by mapping that
            // property's column DbType to an Oracle type. GenerateSP_FindById builds the same
            // text, which keeps the spec and body signatures equal, as Oracle requires.
            sp.Append("(\ncur_OUT in out t_cursor, p" + Meta.GetIdentity(type).Name + " IN " + BuildOracleCommon.GetDBType(BuildCommon.GetColumn(Meta.GetIdentity(type)).DBType) + "\n);\n\n");
            sp.Append("PROCEDURE " + name_view + "_FindBy");
            // The FindBy and FindByRange signatures come from the same GetParametersSP_FindBy that
            // GenerateSP_FindBy uses in the body, so changing a parameter handler changes both
            // sides together. The returned text already ends with ")\n", so only the semicolon is
            // added.
            sp.Append(this.GetParametersSP_FindBy(type, false).ToString() + ";\n");
            sp.Append("PROCEDURE " + name_view + "_FindByRange");
            sp.Append(this.GetParametersSP_FindBy(type, true).ToString() + ";\n");
            sp.Append("end pkg_" + name_view + ";\n\n");
            // The slash on its own line ends the spec as a separate statement for Oracle script
            // runners before the body begins.
            sp.AppendLine("/");

            // Only the body header is written here. The procedures come from the later generate
            // calls, and the END pkg_ line with its closing slash comes from GenerateSP_FindBy
            // with byRange true.
            sp.Append("\nCREATE OR REPLACE PACKAGE BODY pkg_" + name_view + "\nIS\n");

            return sp;
        }

        #endregion

        #region FindAll

        public override StringBuilder GenerateSP_FindAll(Type type)
        {
            StringBuilder sp = new StringBuilder("");

            string table = Meta.GetTable(type);
            string name_view = type.Name;

            // Opens cur_OUT over every column the FindAll handlers emit, with no WHERE clause. The
            // table name comes from Meta.GetTable, not from the type Name used for the procedure.
            sp.Append("PROCEDURE    " + name_view + "_FindAll\n");
            sp.Append("(\ncur_OUT in out t_cursor\n)");
            sp.Append("\nIS\nBEGIN\n");
            sp.Append("OPEN cur_OUT FOR\n");
            sp.Append("\n");
            sp.Append("   SELECT\n");
            // GetFieldsSP_FindAll collects one line per attribute and identity property through
            // eGetFieldsSP_FindAll, then trims the final comma.
            sp.Append(this.GetFieldsSP_FindAll(type).ToString());
            sp.Append("   FROM\n");
            sp.Append("       " + Meta.GetTable(type) + "\n");
            sp.Append("\n");
            sp.Append(";\n");
            sp.Append("\n");
            sp.Append("END " + name_view + "_FindAll;\n");

            return sp;
        }

        public override void eGetFieldsSP_FindAll(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            // A foreign-key property is selected under ca.FKName, and any other under the name
            // ResolveFieldName builds with "_" as separator. Each line ends ",\n" because the
            // caller trims the comma at Length - 2.
            parameters.Append("      " + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
        }

        #endregion

        #region FindById

        public override StringBuilder GenerateSP_FindById(Type type)
        {
            StringBuilder sp = new StringBuilder("");
            string table = Meta.GetTable(type);
            string name_view = type.Name;

            sp.Append("PROCEDURE   " + name_view + "_FindById\n");
            // Built exactly like the FindById declaration in GenerateSP_New; if the text differed,
            // the body would no longer match its declaration in the spec.
            sp.Append("(\ncur_OUT in out t_cursor, p" + Meta.GetIdentity(type).Name + " IN " + BuildOracleCommon.GetDBType(BuildCommon.GetColumn(Meta.GetIdentity(type)).DBType) + "\n)");
            sp.Append("\nIS\nBEGIN\n");
            sp.Append("OPEN cur_OUT FOR\n");
            sp.Append("\n");
            sp.Append("   SELECT\n");
            sp.Append(this.GetFieldsSP_FindById(type).ToString());
            sp.Append("   FROM\n");
            sp.Append("      " + table + " \n");
            sp.Append("   WHERE\n");
            // Uses the identity property's name as the column and compares it with the p-prefixed
            // parameter, so for identity X the clause reads X = pX.
            sp.Append("       " + Meta.GetIdentity(type).Name + " = p" + Meta.GetIdentity(type).Name + "\n");
            sp.Append("\n");
            sp.Append(";\n");
            sp.Append("\n");
            sp.Append("END " + name_view + "_FindById;\n");

            return sp;
        }

        public override void eGetFieldsSP_FindById(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            // Names FK and other columns the same way as the FindAll handler, only with deeper
            // indentation.
            parameters.Append("         " + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
        }

        #endregion

        #region FindBy and FindByRange

        /// <summary>
        /// The procedure is named &lt;type&gt;_FindBy[Range], as the spec declares
        /// &lt;type&gt;_FindBy[Range]. Both depend on type.Name.
        /// </summary>
        public override StringBuilder GenerateSP_FindBy(Type type, bool byRange)
        {
            StringBuilder sp = new StringBuilder("");
            string table = Meta.GetTable(type);
            string name_view = type.Name;

            // byRange adds the Range suffix here; the parameter list, the WHERE clause and the
            // closing lines differ with it as well.
            sp.Append("PROCEDURE  " + name_view + "_FindBy" + (byRange ? "Range" : "") + "\n");
            sp.Append(this.GetParametersSP_FindBy(type, byRange).ToString());
            sp.Append("\nIS\nBEGIN\n");
            sp.Append("OPEN cur_OUT FOR\n");
            sp.Append("\n");
            sp.Append("   SELECT\n");
            // The select list uses the FindBy field handler, which names columns the same way
            // FindAll does: FKName for a foreign key, the resolved name otherwise.
            sp.Append(this.GetFieldsSP_FindBy(type).ToString());
            sp.Append("   FROM\n");
            sp.Append("       " + Meta.GetTable(type) + "\n");
            sp.Append("   WHERE\n");
            // GetConditionsSP_FindBy joins one clause per property with AND and cuts the last AND.
            // For the NUMERIC, DATETIME, STRING and UNDEFINED kinds a clause passes when its
            // parameters are NULL, so a call that omits every filter returns all rows.
            sp.Append(this.GetConditionsSP_FindBy(type, byRange).ToString());
            sp.Append("\n");
            sp.Append(";\n");
            sp.Append("\n");
            // FindByRange is the last fragment Generate writes for a type, so it also ends the
            // package body that GenerateSP_New opened; emitting it earlier would close the body
            // before the remaining procedures.
            if (!byRange)
                sp.Append("END " + name_view + "_FindBy;\n");
            else
            {
                sp.Append("END " + name_view + "_FindByRange;\n");
                sp.Append("END pkg_" + name_view + ";\n/");
            }

            return sp;
        }

        public override void eGetConditionsSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            // For a foreign key, both the parameter and the column take FKName, matching what
            // eGetParametersSP_FindBy declares. The exact-match flag below keeps the resolved
            // name, because that handler declares it under that name.
            string field_name = ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca);

            // The clause opens with "pX IS NULL OR X", so leaving the parameter NULL switches this
            // filter off. The switch below completes the comparison and the closing parenthesis.
            parameters.Append("      (p" + field_name + " IS NULL OR " + field_name + " ");
            string db_type = BuildCommon.GetGenericDBType(ca.DBType);
            if (db_type != null)
                switch (db_type)
                {
                    case "NUMERIC":
                    case "DATETIME":
                        parameters.Append("= p" + field_name + ")");
                        break;
                    case "STRING":
                        // With pX_ExactMatching = 1 the pattern gets no added wildcards; any other
                        // value, NULL included, wraps it in %. For pX 'ab' and a NULL flag the
                        // test is X LIKE '%ab%', a substring match; with flag 1 it is X LIKE 'ab'.
                        string pre_rif = "(CASE WHEN p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + SufixAddedStringParam + " = 1 THEN '' ELSE '%' END)";
                        parameters.Append("LIKE " + pre_rif + "|| p" + field_name + " ||" + pre_rif + ")");
                        break;
                    case "UNDEFINED":
                        parameters.Append("= p" + field_name + ")");
                        break;
                    default:
                        break;
                }

            // Every clause ends with this AND line; GetConditionsSP_FindBy strips the last four
            // characters, "AND\n", after the final property.
            parameters.Append("\n       AND\n");
        }


        public override StringBuilder GetParametersSP_FindBy(Type type, bool byRange)
        {
            StringBuilder sp = new StringBuilder("");
            // FormatAttribute and FormatIdentity are static events, so the handlers added here
            // receive every property that any GetProperties call walks until they are removed
            // below. Calls must therefore not overlap.
            Meta meta = new Meta();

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
            // The cursor parameter comes first, and each property handler then appends lines
            // ending ",\n".
            sp.Append("(cur_OUT in out t_cursor,\n");
            // Passes false as the final argument, as GetConditionsSP_FindBy does, so parameters
            // and conditions come from the same kind of property walk.
            meta.GetProperties("", "", sp, type, false);
            // Removes the comma just before the final newline. If no property lines were added, it
            // removes the comma after t_cursor instead, leaving a cursor-only list.
            sp.Remove(sp.Length - 2, 1);
            sp.Append(")\n");
            if (byRange)
            {
                // Removing a newly created delegate works because delegates compare equal by
                // target and method, so this detaches the one added above.
                Meta.FormatAttribute -= new Meta.FormatString(eGetParametersSP_FindByRange);
                Meta.FormatIdentity -= new Meta.FormatString(eGetParametersSP_FindByRange);
            }
            else
            {
                Meta.FormatAttribute -= new Meta.FormatString(eGetParametersSP_FindBy);
                Meta.FormatIdentity -= new Meta.FormatString(eGetParametersSP_FindBy);
            }

            return sp;
        }

        public override void eGetParametersSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            string db_type = BuildCommon.GetGenericDBType(ca.DBType);

            // A string property gets an extra parameter pX_ExactMatching, typed as the Oracle
            // mapping of Int32 and declared before pX. The conditions treat 1 as exact match and
            // any other value as contains.
            if (db_type == "STRING")
                parameters.Append("    p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + SufixAddedStringParam +
                                                    " IN " + BuildOracleCommon.GetDBType(DbType.Int32) + " := NULL,\n");

            // Every parameter defaults to NULL, so callers pass only the filters they want. A
            // foreign key's parameter is named after FKName, like its column.
            parameters.Append("    p" + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) +
                                                   " IN " + BuildOracleCommon.GetDBType(ca.DBType) + " := NULL,\n");
        }

        public override void eGetFieldsSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append(" " + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
        }

        /// <summary>
        /// For a numeric or date field an exact pX takes priority; otherwise the _Start and _End
        /// bounds give a closed, lower-only or upper-only range, or no filter at all. Start 10 with
        /// End null matches X &gt;= 10.
        /// </summary>
        public override void eGetConditionsSP_FindByRange(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            string field_name = BuildCommon.ResolveFieldName(namespaces, "_", p, ca);
            // The parameters keep the resolved name; the column is FKName for an FK, as the selects
            // name it.
            string column = ca.FKReference ? ca.FKName : field_name;

            if (BuildCommon.GetGenericDBType(ca.DBType) != null)
                switch (BuildCommon.GetGenericDBType(ca.DBType))
                {
                    case "NUMERIC":
                    case "DATETIME":
                        // When pX is NULL, whichever bounds are set apply; when pX is set, X = pX
                        // is required and the bounds are ignored. For Start 10 and End 20 with pX
                        // NULL the test is X BETWEEN 10 AND 20, which includes both ends; for pX 5
                        // it is X = 5 whatever the bounds are.
                        parameters.AppendLine("      ((p" + field_name + " IS NULL AND ");
                        parameters.AppendLine("         ((p" + field_name + SufixRangeStart + " IS NOT NULL AND p" + field_name + SufixRangeEnd + " IS NOT NULL AND " + column + " BETWEEN p" + field_name + SufixRangeStart + " AND  p" + field_name + SufixRangeEnd + ") OR");
                        parameters.AppendLine("          (p" + field_name + SufixRangeStart + " IS NULL AND p" + field_name + SufixRangeEnd + " IS NOT NULL AND " + column + " <= p" + field_name + SufixRangeEnd + ") OR");
                        parameters.AppendLine("          (p" + field_name + SufixRangeStart + " IS NOT NULL AND p" + field_name + SufixRangeEnd + " IS NULL AND " + column + " >= p" + field_name + SufixRangeStart + ") OR");
                        parameters.AppendLine("          (p" + field_name + SufixRangeStart + " IS NULL AND p" + field_name + SufixRangeEnd + " IS NULL))) OR");
                        parameters.AppendLine("       (p" + field_name + " IS NOT NULL AND " + column + " =  p" + field_name + "))");
                        break;
                    case "STRING":
                        parameters.Append("      ( p" + field_name + " IS NULL OR " + column + " ");

                        // The exact-match flag works as in eGetConditionsSP_FindBy, but here the
                        // parameter and the flag both use the resolved name, while the column may
                        // be FKName.
                        string pre_rif = "(CASE WHEN p" + field_name + SufixAddedStringParam + " = 1 THEN '' ELSE '%' END)";
                        parameters.Append("LIKE " + pre_rif + "|| p" + field_name + " ||" + pre_rif + ")");
                        break;
                    case "UNDEFINED":
                        parameters.Append("      (p" + field_name + " IS NULL OR  " + column + " ");
                        parameters.Append("= p" + field_name + ")");
                        break;
                    default:
                        break;
                }

            // Each clause ends with " AND\n". GetConditionsSP_FindBy cuts its last four
            // characters, which leaves a trailing space after the final clause.
            parameters.Append(" AND\n");
        }

        public override void eGetParametersSP_FindByRange(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            string db_type = BuildCommon.GetGenericDBType(ca.DBType);

            // Numeric and date properties get _Start and _End bounds of the property's own Oracle
            // type, declared before pX. Strings get the exact-match flag instead, and other kinds
            // get only pX.
            if ((db_type == "NUMERIC") || (db_type == "DATETIME"))
            {
                parameters.Append("    p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + SufixRangeStart + " IN "
                   + BuildOracleCommon.GetDBType(ca.DBType) + " := NULL,\n");
                parameters.Append("    p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + SufixRangeEnd + " IN " + BuildOracleCommon.GetDBType(ca.DBType) + " := NULL,\n");
            }
            else if (db_type == "STRING")
                parameters.Append("    p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + SufixAddedStringParam
                                                    + " IN  " + BuildOracleCommon.GetDBType(DbType.Int32) + " := NULL,\n");

            // Unlike in eGetParametersSP_FindBy, pX here takes the resolved name even for a
            // foreign key, which matches how eGetConditionsSP_FindByRange names its parameters.
            parameters.Append("   p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + " IN " + BuildOracleCommon.GetDBType(ca.DBType) + " := NULL,\n");
        }

        #endregion
    }
}
