using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using Evvizo.Framework.Persistencia.Attribute;
using System.Data;

namespace Evvizo.Summit.Generator.Database
{
  public class BuildOracleStoredProcedure : BuildSPBase
  {
    public BuildOracleStoredProcedure(string assemblyPath) : base(assemblyPath)
    {

    }

    #region SP_New


    /// <summary>
    /// Writes the package spec, then the opening of the body with the New procedure. The remaining
    /// procedures are appended by the other Generate methods. GenerateSP_FindBy with byRange set
    /// closes the package, so it must be called last.
    /// </summary>
    public override StringBuilder GenerateSP_New(Type type)
    {

      StringBuilder result = new StringBuilder("");

      // The package is named "pkg_" plus the table name, and the procedures "f_" plus the table
      // name plus a suffix. The spec and the body have to agree on these names.
      result.Append("\nCREATE OR REPLACE PACKAGE  pkg_" + Meta.GetTable(type) + "\nIS\n");
      result.Append("type t_cursor is REF CURSOR;\n");
      result.Append("s varchar2(5);\n\n"); 
      result.Append("PROCEDURE f_" + Meta.GetTable(type) + "_New");
      result.Append(GetParametersSP_New(type).ToString() + ";\n\n");

      result.Append("PROCEDURE f_" + Meta.GetTable(type) + "_Update");
      result.Append(GetParametersSP_Update(type).ToString() + ";\n\n");

      result.Append("PROCEDURE f_" + Meta.GetTable(type) + "_Delete");
      // The Delete and FindById signatures here must match the ones written by GenerateSP_Delete
      // and GenerateSP_FindById, otherwise the package body will not compile against its spec.
      result.Append("(\n    p" + Meta.GetIdentity(type).Name + " IN " + BuildOracleCommon.GetDBType(BuildCommon.GetColumn(Meta.GetIdentity(type)).DBType) + "\n);\n\n");

      result.Append("PROCEDURE f_" + Meta.GetTable(type) + "_FindAll");
      result.Append("(\ncur_OUT in out t_cursor\n);\n\n");


      result.Append("PROCEDURE f_" + Meta.GetTable(type) + "_FindById");
      result.Append("(\ncur_OUT in out t_cursor, p" + Meta.GetIdentity(type).Name + " IN " + BuildOracleCommon.GetDBType(BuildCommon.GetColumn(Meta.GetIdentity(type)).DBType) + "\n);\n\n");

      result.Append("PROCEDURE f_" + Meta.GetTable(type) + "_FindBy");
      result.Append(GetParametersSP_FindBy(type, false).ToString() + ";\n");

      result.Append("PROCEDURE f_" + Meta.GetTable(type) + "_FindByRange");
      result.Append(GetParametersSP_FindBy(type, true).ToString() + ";\n");

      result.Append("end pkg_" + Meta.GetTable(type) + ";\n\n");
      result.AppendLine("/");

      result.Append("\nCREATE OR REPLACE PACKAGE BODY pkg_" + Meta.GetTable(type) + "\nIS\n");
      result.Append("\nPROCEDURE  f_" + Meta.GetTable(type) + "_New\n");
      result.Append(GetParametersSP_New(type).ToString());
      result.Append("\nIS\n");
      result.Append("BEGIN\n");

      result.Append("   INSERT INTO ");
      result.Append("  " + Meta.GetTable(type) + "\n");
      result.Append(GetFieldsSP_New(type).ToString());
      result.Append("   VALUES\n");
      result.Append(GetValuesSP_New(type).ToString());
      result.AppendLine(";");

      // The new key is read from the sequence named after the table with an "_sec" suffix. CURRVAL
      // only returns a value once a NEXTVAL has run in the session, so this relies on the insert
      // drawing from that sequence.
      result.AppendLine("SELECT " + Meta.GetTable(type) + "_sec.CURRVAL INTO p" + Meta.GetIdentity(type).Name + " FROM DUAL;");

      result.Append("\n END f_" + Meta.GetTable(type) + "_New;\n");

      result.Append("\n");

      return result;
    }

    public override StringBuilder GetParametersSP_New(Type type)
    {
      StringBuilder fields = new StringBuilder("");
      Meta meta = new Meta();

      // Meta.FormatAttribute is static, so the handler has to be detached after GetProperties
      // runs. If it were left attached, later generators would also write New parameters.
      Meta.FormatAttribute += new Meta.FormatString(eGetParametersSP_New);

      fields.Append("(\n");
      meta.GetProperties("", "", fields, type);
      // Each parameter line from the handler ends with ",\n". Removing only the last character
      // leaves the trailing comma in place, and the OUT identity parameter then follows it as the
      // final argument.
      fields.Remove(fields.Length - 1, 1);
      fields.Append("\n  p" + Meta.GetIdentity(type).Name + " OUT  " + BuildOracleCommon.GetDBType(BuildCommon.GetColumn(Meta.GetIdentity(type)).DBType) + " \n");
      fields.Append(")");

      Meta.FormatAttribute -= new Meta.FormatString(eGetParametersSP_New);

      return fields;
    }

    public override void eGetParametersSP_New(string table, string namespaces, Type type, System.Text.StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      parameters.Append("  p" + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + " IN " + BuildOracleCommon.GetDBType(ca.DBType) + ",\n");
    }

    public override void eGetFieldsSP_New(string table, string namespaces, Type type, System.Text.StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      parameters.Append("    " + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
    }

    public override void eGetValuesSP_New(string table, string namespaces, Type type, System.Text.StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      parameters.Append("    p" + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
    }

    #endregion

    #region SP_Update

    public override StringBuilder GenerateSP_Update(Type type)
    {
      StringBuilder result = new StringBuilder("");

      result.Append("\nPROCEDURE  f_" + Meta.GetTable(type) + "_Update\n");
      result.Append(GetParametersSP_Update(type).ToString());
      result.Append("\nIS\nBEGIN\n");
      result.Append("\n");

      result.Append("   UPDATE\n");
      result.Append("      " + Meta.GetTable(type) + "\n");
      result.Append("   SET\n");

      result.Append(GetFieldsSP_Update(type).ToString());

      result.Append("   WHERE\n");
      // The update targets a single row by its identity column, and the key value itself is not
      // set. The SET list comes from field handlers that each end with a comma.
      result.Append("     " + Meta.GetIdentity(type).Name + " = p" + Meta.GetIdentity(type).Name + "\n");

      result.Append("\n");
      result.Append(";\n");
      result.Append("\n");
      result.Append("END f_" + Meta.GetTable(type) + "_Update;\n");

      return result;
    }

    public override void eGetFieldsSP_Update(string table, string namespaces, Type type, System.Text.StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      // A foreign-key column uses FKName for both the column and the parameter, so the parameter
      // names match those produced by eGetParametersSP_Update.
      parameters.Append("       " + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + " = p" + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
    }

    public override void eGetParametersSP_Update(string table, string namespaces, Type type, System.Text.StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      parameters.Append("    p" + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + " IN " + BuildOracleCommon.GetDBType(ca.DBType) + ",\n");
    }
    #endregion
    #region SP_Delete
    public override StringBuilder GenerateSP_Delete(Type type)
    {
      StringBuilder result = new StringBuilder("");

      result.Append("PROCEDURE f_" + Meta.GetTable(type) + "_Delete\n");
      result.Append("(\n    p" + Meta.GetIdentity(type).Name + " IN " + BuildOracleCommon.GetDBType(BuildCommon.GetColumn(Meta.GetIdentity(type)).DBType) + "\n)\n");
      result.Append("\nIS\nBEGIN\n");
      result.Append("\n");
      result.Append("   DELETE\n");
      result.Append("       " + Meta.GetTable(type) + "\n");
      result.Append("   WHERE\n");
      result.Append("       " + Meta.GetIdentity(type).Name + " = p" + Meta.GetIdentity(type).Name + " \n");
      result.Append(";\n");
      result.Append("\n");
      result.Append("END f_" + Meta.GetTable(type) + "_Delete;\n");

      return result;
    }
    #endregion

    #region SP_FindAll
    public override StringBuilder GenerateSP_FindAll(Type type)
    {
      StringBuilder result = new StringBuilder("");

      result.Append("PROCEDURE   f_" + Meta.GetTable(type) + "_FindAll\n");
      result.Append("(\ncur_OUT in out t_cursor\n)");
      result.Append("\nIS\nBEGIN\n");
      result.Append("OPEN cur_OUT FOR\n");
      result.Append("\n");
      result.Append("   SELECT\n");
      result.Append(GetFieldsSP_FindAll(type).ToString());
      result.Append("   FROM\n");
      result.Append("       " + Meta.GetTable(type) + "\n");
      result.Append("\n");
      result.Append(";\n");
      result.Append("\n");
      result.Append("END f_" + Meta.GetTable(type) + "_FindAll;\n");

      return result;
    }

    public override void eGetFieldsSP_FindAll(string table, string namespaces, Type type, System.Text.StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      parameters.Append("      " + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
    }
    #endregion

    #region SP_FindById

    public override StringBuilder GenerateSP_FindById(Type type)
    {
      StringBuilder result = new StringBuilder("");

      result.Append("PROCEDURE   f_" + Meta.GetTable(type) + "_FindById\n");
      result.Append("(\ncur_OUT in out t_cursor, p" + Meta.GetIdentity(type).Name + " IN " + BuildOracleCommon.GetDBType(BuildCommon.GetColumn(Meta.GetIdentity(type)).DBType) + "\n)");
      result.Append("\nIS\nBEGIN\n");
      result.Append("OPEN cur_OUT FOR\n");
      result.Append("\n");
      result.Append("   SELECT\n");
      result.Append(GetFieldsSP_FindById(type).ToString());

      result.Append("   FROM\n");
      result.Append("      " + Meta.GetTable(type) + " \n");

      result.Append("   WHERE\n");
      result.Append("       " + Meta.GetIdentity(type).Name + " = p" + Meta.GetIdentity(type).Name + "\n");
      result.Append("\n");
      result.Append(";\n");
      result.Append("\n");
      result.Append("END f_" + Meta.GetTable(type) + "_FindById;\n");

      return result;
    }

    public override void eGetFieldsSP_FindById(string table, string namespaces, Type type, System.Text.StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      parameters.Append("         " + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
    }

    #endregion

    #region SP_FindBy

    public override StringBuilder GenerateSP_FindBy(Type type, bool byRange)
    {
      StringBuilder result = new StringBuilder("");

      // The FindBy and FindByRange procedures share this builder and differ only in their
      // parameters and conditions.
      result.Append("PROCEDURE  f_" + Meta.GetTable(type) + "_FindBy" + (byRange ? "Range" : "") + "\n");
      result.Append(GetParametersSP_FindBy(type, byRange).ToString());
      result.Append("\nIS\nBEGIN\n");
      result.Append("OPEN cur_OUT FOR\n");

      result.Append("\n");
      result.Append("   SELECT\n");
      result.Append(GetFieldsSP_FindBy(type).ToString());

      result.Append("   FROM\n");
      result.Append("       " + Meta.GetTable(type) + "\n");

      result.Append("   WHERE\n");

      result.Append(GetConditionsSP_FindBy(type, byRange).ToString());
      result.Append("\n");
      result.Append(";\n");

      result.Append("\n");

      if (!byRange) result.Append("END f_" + Meta.GetTable(type) + "_FindBy;\n");
      else
      {
        // The range variant is the last procedure in the body, so it also closes the package and
        // adds the "/" terminator the script needs.
        result.Append("END f_" + Meta.GetTable(type) + "_FindByRange;\n");
        result.Append("END pkg_" + Meta.GetTable(type) + ";\n/");
      }

      return result;
    }

    public override void eGetConditionsSP_FindBy(string table, string namespaces, Type type, System.Text.StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      string field = (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca));
      // A NULL parameter switches this filter off, so a caller passes only the columns it wants to
      // filter on.
      parameters.Append("      (p" + field + " IS NULL OR " + field + " ");

      string genericType = BuildCommon.GetGenericDBType(ca.DBType);

      switch (genericType)
      {
        case "NUMERIC":
        case "DATETIME":
          parameters.Append("= p" + field + ")");
          break;
        case "STRING":
          // A string flag equal to 1 turns the match into an exact LIKE with no wildcards. Any
          // other value, including NULL, wraps the value in '%' on both sides. For example, pName
          // 'ab' with the flag NULL gives LIKE '%ab%'.
          string likeParam = "(CASE WHEN p" + field + BuildSPBase.SufixAddedStringParam + " = 1 THEN '' ELSE '%' END)";
          parameters.Append("LIKE " + likeParam + @"|| p" + field + @" ||" + likeParam + ")");
          break;
        case "UNDEFINED":
          parameters.Append("= p" + field + ")");
          break;
        default:
          break;
      }

      // Every condition ends in AND, including the last one. The text that follows the generated
      // WHERE block has to supply whatever keeps the final AND from being dangling.
      parameters.Append("\n       AND\n");
    }

    public override StringBuilder GetParametersSP_FindBy(Type type, bool byRange)
    {
      StringBuilder fields = new StringBuilder("");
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

      fields.Append("(cur_OUT in out t_cursor,\n");
      // Each parameter line ends with ",\n", so removing the character two from the end drops the
      // final comma and keeps the newline before the closing parenthesis. With no columns at all,
      // this would instead remove the comma after the cursor parameter.
      meta.GetProperties("", "", fields, type, false);
      fields.Remove(fields.Length - 2, 1);
      fields.Append(")\n");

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

      return fields;
    }

    public override void eGetParametersSP_FindBy(string table, string namespaces, Type type, System.Text.StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      string genericType = BuildCommon.GetGenericDBType(ca.DBType);
      // The string-only flag parameter is named like the filter parameter, using FKName when the
      // column is an FK reference. It is the parameter that the LIKE condition reads to choose
      // between an exact and a wildcard match.
      if (genericType == "STRING")
        parameters.Append("    p" + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + BuildSPBase.SufixAddedStringParam + " IN " + BuildOracleCommon.GetDBType(DbType.Int32) + " := NULL,\n"); ;

      // Every filter defaults to NULL, so callers may leave out any of them.
      parameters.Append("    p" + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + " IN " + BuildOracleCommon.GetDBType(ca.DBType) + " := NULL,\n");
    }

    public override void eGetFieldsSP_FindBy(string table, string namespaces, Type type, System.Text.StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      parameters.Append(" " + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
    }

    #endregion

    #region SP_FindByRange

    public override void eGetConditionsSP_FindByRange(string table, string namespaces, Type type, System.Text.StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      // Unlike the non-range condition, the parameter names here always use the resolved field name
      // and never FKName. The parameter names emitted by eGetParametersSP_FindByRange are built the
      // same way, so the two stay consistent. The column itself uses FKName for an FK reference.
      string field = BuildCommon.ResolveFieldName(namespaces, "_", p, ca);
      string column = (ca.FKReference ? ca.FKName : field);
      string genericType = BuildCommon.GetGenericDBType(ca.DBType);

      switch (genericType)
      {
        case "NUMERIC":
        case "DATETIME":
          // A non-NULL exact value takes precedence over the range. The range bounds apply only
          // when the exact value is NULL. If both bounds are NULL as well, the column is not
          // filtered.
          parameters.AppendLine("      ((p" + field + " IS NULL AND ");
          // BETWEEN includes both bounds. Start 5 and end 10 match 5 through 10, while start 10
          // and end 5 match nothing.
          parameters.AppendLine("         ((p" + field + BuildSPBase.SufixRangeStart + " IS NOT NULL AND p" + field + BuildSPBase.SufixRangeEnd + " IS NOT NULL AND " + column + " BETWEEN p" + field + BuildSPBase.SufixRangeStart + " AND  p" + field + BuildSPBase.SufixRangeEnd + ") OR");
          parameters.AppendLine("          (p" + field + BuildSPBase.SufixRangeStart + " IS NULL AND p" + field + BuildSPBase.SufixRangeEnd + " IS NOT NULL AND " + column + " <= p" + field + BuildSPBase.SufixRangeEnd + ") OR");
          parameters.AppendLine("          (p" + field + BuildSPBase.SufixRangeStart + " IS NOT NULL AND p" + field + BuildSPBase.SufixRangeEnd + " IS NULL AND " + column + " >= p" + field + BuildSPBase.SufixRangeStart + ") OR");
          parameters.AppendLine("          (p" + field + BuildSPBase.SufixRangeStart + " IS NULL AND p" + field + BuildSPBase.SufixRangeEnd + " IS NULL))) OR");
          parameters.AppendLine("       (p" + field + " IS NOT NULL AND " + column + " =  p" + field + "))");
          break;
        case "STRING":
          parameters.Append("      ( p" + field + " IS NULL OR " + column + " ");
          string likeParam = "(CASE WHEN p" + field + BuildSPBase.SufixAddedStringParam + " = 1 THEN '' ELSE '%' END)";
          parameters.Append("LIKE " + likeParam + @"|| p" + field + @" ||" + likeParam + ")");
          break;
        case "UNDEFINED":
          parameters.Append("      (p" + field + " IS NULL OR  " + column + " ");
          parameters.Append("= p" + field + ")");
          break;
        default:
          break;
      }

      // The trailing AND is added here for every column. Types that fall into the default case add
      // only " AND" with no condition before it.
      parameters.Append(" AND\n");
    }

    public override void eGetParametersSP_FindByRange(string table, string namespaces, Type type, System.Text.StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
    {
      string genericType = BuildCommon.GetGenericDBType(ca.DBType);

      switch (genericType)
      {
        case "NUMERIC":
        case "DATETIME":
          parameters.Append("    p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + BuildSPBase.SufixRangeStart + " IN " + BuildOracleCommon.GetDBType(ca.DBType) + " := NULL,\n");
          parameters.Append("    p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + BuildSPBase.SufixRangeEnd + " IN " + BuildOracleCommon.GetDBType(ca.DBType) + " := NULL,\n");
          break;
        case "STRING":
          parameters.Append("    p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + BuildSPBase.SufixAddedStringParam + " IN  " + BuildOracleCommon.GetDBType(DbType.Int32) + " := NULL,\n");
          break;
        default:
          break;
      }

      // Every type gets an exact-value parameter, including range and string types. Range types
      // get the start and end bounds in addition to it.
      parameters.Append("   p" + BuildCommon.ResolveFieldName(namespaces, "_", p, ca) + " IN " + BuildOracleCommon.GetDBType(ca.DBType) + " := NULL,\n");
    }

    #endregion
  }
}
