using System;
using System.Data;
using System.Text;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Summit.BusinessLogic;
using System.Reflection;

namespace Evvizo.Summit.Generator.Database.Compatibility
{
    public class BuildSQLStoredProcedureDeprecated : BuildSPBaseDeprecated
    {

	    public BuildSQLStoredProcedureDeprecated(string assemblyPath)
            : base(assemblyPath)
	    {
	    }
        #region DeleteSP

        /// <summary>
        /// Builds the header shared by every procedure: a conditional drop followed by the session
        /// settings.
        /// </summary>
        private StringBuilder DeleteSP(string table, TypeSP typeSP)
        {

            StringBuilder sb = new StringBuilder("");
            sb.Append(LineSeparator);
            // This procedure is dropped only if it already exists, which lets the script run both
            // on a fresh database and over an earlier deployment. Its name is "f_" + table + "_" +
            // the TypeSP name, and the CREATE statements must build the same name.
            sb.Append("\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[f_" + table + "_" + typeSP + "]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\n");
            sb.Append("drop procedure [dbo].[f_" + table + "_" + typeSP + "]\n");
            // GO ends the batch, which is required because CREATE PROCEDURE has to be the first
            // statement in its batch.
            sb.Append("GO\n");
            sb.Append("\n");
            // QUOTED_IDENTIFIER and ANSI_NULLS are stored with the procedure when it is created,
            // so they must be set before CREATE.
            sb.Append("SET QUOTED_IDENTIFIER ON\n");
            sb.Append("GO\n");
            sb.Append("SET ANSI_NULLS ON\n");
            sb.Append("GO\n");
            sb.Append("\n");
            return sb;
        }

        #endregion

        #region New

        /// <summary>
        /// Builds a script that drops and recreates the insert procedure. It takes one parameter
        /// per mapped column plus the identity as OUTPUT, and returns the new key through that
        /// parameter.
        /// </summary>
        public override StringBuilder GenerateSP_New(Type type)
        {
            StringBuilder sb = new StringBuilder("");

            // deletar Stored Procedure
            sb.Append(DeleteSP(MetaDeprecated.GetTable(type), TypeSP.New));

            // gerar Stored Procedure
            sb.Append("\nCREATE PROCEDURE [dbo].[f_" + MetaDeprecated.GetTable(type) + "_New]\n");

            // gerar parametros
            sb.Append(GetParametersSP_New(type).ToString());

            // gerar corpo da Stored Procedure
            sb.Append("\nAS\n");

            // SET NOCOUNT ON
            sb.Append("   SET NOCOUNT ON\n");
            sb.Append("\n");

            // INSERT
            sb.Append("   INSERT INTO\n");
            sb.Append("      [" + MetaDeprecated.GetTable(type) + "]\n");

            // fields
            sb.Append(GetFieldsSP_New(type).ToString());

            // values
            sb.Append("   VALUES\n");
            sb.Append(GetValuesSP_New(type).ToString());
            sb.Append("\n");
            // The OUTPUT parameter receives SCOPE_IDENTITY(), cast to the identity column's type.
            // SCOPE_IDENTITY() returns the value generated in this scope, so triggers inserting
            // into other tables do not change it.
            sb.Append("   SELECT @p" + MetaDeprecated.GetIdentity(type).Name + " = CAST(SCOPE_IDENTITY() AS " + BuildSQLCommonDeprecated.GetDBType(BuildCommonDeprecated.GetColumn(MetaDeprecated.GetIdentity(type)).DBType) + ")\n");
            sb.Append("\nGO\n");
            sb.Append("\n");
            sb.Append("SET QUOTED_IDENTIFIER OFF\n");
            sb.Append("GO\n");
            sb.Append("SET ANSI_NULLS ON\n");
            sb.Append("GO\n");

            // retorna string
            return sb;
        }

        public override StringBuilder GetParametersSP_New(Type type)
        {
            StringBuilder parameters = new StringBuilder("");
            MetaDeprecated meta = new MetaDeprecated();

            // seta chamada para recupearar parametros
            MetaDeprecated.FormatAttribute += new MetaDeprecated.FormatString(this.eGetParametersSP_New);

            // formA string de parametros
            parameters.Append("(\n");
            meta.GetProperties("", "", parameters, type);

            // remove a ultima virgula e inclui o parametro identidade
            parameters.Remove(parameters.Length - 1, 1);
            parameters.Append("\n @p" + MetaDeprecated.GetIdentity(type).Name + " ");
            parameters.Append(BuildSQLCommonDeprecated.GetDBType(BuildCommonDeprecated.GetColumn(MetaDeprecated.GetIdentity(type)).DBType) + " OUTPUT\n");
            parameters.Append(")");

            // remove chamada para recuperar parametros
            MetaDeprecated.FormatAttribute -= new MetaDeprecated.FormatString(this.eGetParametersSP_New);

            // retorna string
            return parameters;
        }

        public override void eGetParametersSP_New(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            // A foreign key column is named "Id" + property name. Every other column goes through
            // ResolveFieldName, and the parameter, field and value handlers must resolve the same
            // name.
            parameters.Append(" @p" + (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca)) + " " + BuildSQLCommonDeprecated.GetDBType(ca.DBType, ca.IsUnicode, ca.FixedLength) + BuildSQLCommonDeprecated.GetDBTypeLength(ca) + BuildCommonDeprecated.GetDBTypePrecisionScale(ca) + ",\n");
        }

        public override void eGetFieldsSP_New(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("    " + table + ".[" + (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca)) + "],\n");
        }

        public override void eGetValuesSP_New(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("    @p" + (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
        }

        #endregion

        #region Update

        public override StringBuilder GenerateSP_Update(Type type)
        {
            StringBuilder sb = new StringBuilder("");

            // deletar Stored Procedure
            sb.Append(DeleteSP(MetaDeprecated.GetTable(type), TypeSP.Update));

            // gerar Stored Procedure
            sb.Append("\nCREATE PROCEDURE [dbo].[f_" + MetaDeprecated.GetTable(type) + "_Update]\n");

            // gerar parametros
            sb.Append(GetParametersSP_Update(type).ToString());

            // gerar corpo da Stored Procedure
            sb.Append("AS\n");

            // SET NOCOUNT ON
            sb.Append("   SET NOCOUNT ON\n");
            sb.Append("\n");

            // UPDATE
            sb.Append("   UPDATE\n");
            sb.Append("      [" + MetaDeprecated.GetTable(type) + "]\n");
            sb.Append("   SET\n");

            // fields
            sb.Append(GetFieldsSP_Update(type).ToString());

            // where
            sb.Append("   WHERE\n");
            // The row is matched on the identity column, which is not among the SET fields that
            // come from GetProperties.
            sb.Append("      [" + MetaDeprecated.GetTable(type) + "].[" + MetaDeprecated.GetIdentity(type).Name + "] = @p" + MetaDeprecated.GetIdentity(type).Name + "\n");
            sb.Append("\n");
            sb.Append("GO\n");
            sb.Append("\n");
            sb.Append("SET QUOTED_IDENTIFIER OFF\n");
            sb.Append("GO\n");
            sb.Append("SET ANSI_NULLS ON\n");
            sb.Append("GO\n");

            // retorna string
            return sb;
        }

        public override void eGetFieldsSP_Update(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            // The column and parameter names are resolved the same way, so each SET pairs a column
            // with its own parameter.
            parameters.Append("      " + table + ".[" + (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca)) + "] = @p" + (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca)) + ",\n");
        }

        public override void eGetParametersSP_Update(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("   @p" + (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca)) + " " + BuildSQLCommonDeprecated.GetDBType(ca.DBType, ca.IsUnicode, ca.FixedLength) + BuildSQLCommonDeprecated.GetDBTypeLength(ca) + BuildCommonDeprecated.GetDBTypePrecisionScale(ca) + ",\n");
        }

        #endregion

        #region Delete

        public override StringBuilder GenerateSP_Delete(Type type)
        {
            StringBuilder sb = new StringBuilder("");

            // deletar Stored Procedure
            sb.Append(DeleteSP(MetaDeprecated.GetTable(type), TypeSP.Delete));

            // gerar Stored Procedure
            sb.Append("CREATE PROCEDURE [dbo].[f_" + MetaDeprecated.GetTable(type) + "_Delete]\n");
            // The procedure takes a single parameter, the identity typed from its column, and
            // deletes at most one row.
            sb.Append("(\n   @p" + MetaDeprecated.GetIdentity(type).Name + " " + BuildSQLCommonDeprecated.GetDBType(BuildCommonDeprecated.GetColumn(MetaDeprecated.GetIdentity(type)).DBType) + "\n)\n");

            // gerar corpo da Stored Procedure
            sb.Append("AS\n");

            // SET NOCOUNT ON
            sb.Append("   SET NOCOUNT ON\n");
            sb.Append("\n");

            // DELETE
            sb.Append("   DELETE\n");
            sb.Append("      [" + MetaDeprecated.GetTable(type) + "]\n");
            sb.Append("   WHERE\n");
            sb.Append("      [" + MetaDeprecated.GetTable(type) + "].[" + MetaDeprecated.GetIdentity(type).Name + "] = @p" + MetaDeprecated.GetIdentity(type).Name + "\n");

            sb.Append("GO\n");
            sb.Append("\n");
            sb.Append("SET QUOTED_IDENTIFIER OFF\n");
            sb.Append("GO\n");
            sb.Append("SET ANSI_NULLS ON\n");
            sb.Append("GO\n");

            // retorna string
            return sb;
        }

        #endregion

        #region FindAll

        public override StringBuilder GenerateSP_FindAll(Type type)
        {
            StringBuilder sb = new StringBuilder("");

            // deletar Stored Procedure
            sb.Append(DeleteSP(MetaDeprecated.GetTable(type), TypeSP.FindAll));

            // gerar Stored Procedure
            sb.Append("CREATE PROCEDURE [dbo].[f_" + MetaDeprecated.GetTable(type) + "_FindAll]\n");

            // gerar corpo da Stored Procedure
            sb.Append("AS\n");

            // SET NOCOUNT ON
            sb.Append("   SET NOCOUNT ON\n");
            sb.Append("\n");

            // SELECT
            sb.Append("   SELECT\n");

            // fields
            sb.Append(GetFieldsSP_FindAll(type).ToString());

            sb.Append("   FROM\n");
            sb.Append("      [" + MetaDeprecated.GetTable(type) + "]\n");

            sb.Append("\n");
            sb.Append("GO\n");
            sb.Append("\n");
            sb.Append("SET QUOTED_IDENTIFIER OFF\n");
            sb.Append("GO\n");
            sb.Append("SET ANSI_NULLS ON\n");
            sb.Append("GO\n");

            // retorna string
            return sb;
        }

        public override void eGetFieldsSP_FindAll(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("      " + table + ".[" + (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca)) + "],\n");
        }

        #endregion

        #region FindById

        public override StringBuilder GenerateSP_FindById(Type type)
        {
            StringBuilder sb = new StringBuilder("");

            // deletar Stored Procedure
            sb.Append(DeleteSP(MetaDeprecated.GetTable(type), TypeSP.FindById));

            // gerar Stored Procedure
            sb.Append("CREATE PROCEDURE [dbo].[f_" + MetaDeprecated.GetTable(type) + "_FindById]\n");
            sb.Append("(\n   @p" + MetaDeprecated.GetIdentity(type).Name + " " + BuildSQLCommonDeprecated.GetDBType(BuildCommonDeprecated.GetColumn(MetaDeprecated.GetIdentity(type)).DBType) + "\n)");

            // gerar corpo da Stored Procedure
            sb.Append("\nAS\n");

            // SET NOCOUNT ON
            sb.Append("   SET NOCOUNT ON\n");
            sb.Append("\n");

            // SELECT
            sb.Append("   SELECT\n");

            // fields
            sb.Append(GetFieldsSP_FindById(type).ToString());

            sb.Append("   FROM\n");
            sb.Append("      [" + MetaDeprecated.GetTable(type) + "]\n");

            sb.Append("   WHERE\n");
            sb.Append("      [" + MetaDeprecated.GetTable(type) + "].[" + MetaDeprecated.GetIdentity(type).Name + "] = @p" + MetaDeprecated.GetIdentity(type).Name + "\n");

            sb.Append("\n");
            sb.Append("GO\n");
            sb.Append("\n");
            sb.Append("SET QUOTED_IDENTIFIER OFF\n");
            sb.Append("GO\n");
            sb.Append("SET ANSI_NULLS ON\n");
            sb.Append("GO\n");

            // retorna string
            return sb;
        }

        public override void eGetFieldsSP_FindById(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("      " + table + ".[" + (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca)) + "],\n");
        }

        #endregion

        #region FindBy

        /// <summary>
        /// A single builder makes both FindBy and FindByRange, and byRange chooses the procedure
        /// name, the parameters and the conditions. The two TypeSP values keep the drop and create
        /// names in step.
        /// </summary>
        public override StringBuilder GenerateSP_FindBy(Type type, bool byRange)
        {
            StringBuilder sb = new StringBuilder("");

            // deletar Stored Procedure
            sb.Append(DeleteSP(MetaDeprecated.GetTable(type), byRange ? TypeSP.FindByRange : TypeSP.FindBy));

            // gerar Stored Procedure
            sb.Append("CREATE PROCEDURE [dbo].[f_" + MetaDeprecated.GetTable(type) + "_FindBy" + (byRange ? "Range" : "") + "]\n");

            // gerar parametros
            sb.Append(GetParametersSP_FindBy(type, byRange).ToString());

            // gerar corpo da Stored Procedure
            sb.Append("AS\n");

            // SET NOCOUNT ON
            sb.Append("   SET NOCOUNT ON\n");
            sb.Append("\n");

            // SELECT
            sb.Append("   SELECT\n");

            // fields
            sb.Append(GetFieldsSP_FindBy(type).ToString());

            sb.Append("   FROM\n");
            sb.Append("      [" + MetaDeprecated.GetTable(type) + "]\n");

            sb.Append("   WHERE\n");
            sb.Append(GetConditionsSP_FindBy(type, byRange).ToString());
            sb.Append("\n");

            sb.Append("GO\n");
            sb.Append("\n");
            sb.Append("SET QUOTED_IDENTIFIER OFF\n");
            sb.Append("GO\n");
            sb.Append("SET ANSI_NULLS ON\n");
            sb.Append("GO\n");

            // retorna string
            return sb;
        }

        public override void eGetConditionsSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            string fieldContext = (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca));

            // null
            parameters.Append("      (@p" + fieldContext + " IS NULL OR " + table + ".[" + fieldContext + "] ");

            // valor informado
            switch (BuildCommonDeprecated.GetGenericDBType(ca.DBType))
            {
                case "NUMERIC":
                case "DATETIME":
                    parameters.Append("= @p" + fieldContext + ")");
                    break;

                case "STRING":
                    // The CASE expression is built once and used on both sides of the LIKE, so the
                    // companion flag parameter switches both wildcards together. With the flag at
                    // 1 the pattern is the exact value; any other value, including NULL, gives '%'
                    // + value + '%', a contains match.
                    string sufixBegin = "(CASE @p" + fieldContext + SufixAddedStringParam + " WHEN 1 THEN '' ELSE '%' END)";
                    parameters.Append("LIKE " + sufixBegin + " + @p" + fieldContext + " + " + sufixBegin + ")");
                    break;

                case "UNDEFINED":
                    parameters.Append("= @p" + fieldContext + ")");
                    break;
            }
            // Every condition ends with "AND" and nothing here removes the last one.
            // GenerateSP_FindBy appends the text right after WHERE as it stands.
            parameters.Append("\n       AND\n");
        }

        public override StringBuilder GetParametersSP_FindBy(Type type, bool byRange)
        {
            StringBuilder parameters = new StringBuilder("");
            MetaDeprecated meta = new MetaDeprecated();
            if (byRange)
            {
                // The handlers are attached to static events for the duration of GetProperties and
                // detached right after, so the same events can later serve another procedure type.
                // Also hooking FormatIdentity makes the identity column a filter parameter as
                // well.
                MetaDeprecated.FormatAttribute += new MetaDeprecated.FormatString(this.eGetParametersSP_FindByRange);
                MetaDeprecated.FormatIdentity += new MetaDeprecated.FormatString(this.eGetParametersSP_FindByRange);
            }
            else
            {
                MetaDeprecated.FormatAttribute += new MetaDeprecated.FormatString(this.eGetParametersSP_FindBy);
                MetaDeprecated.FormatIdentity += new MetaDeprecated.FormatString(this.eGetParametersSP_FindBy);
            }

            // formA string de parametros
            meta.GetProperties("", "", parameters, type, false);
            // Each parameter line ends in ",\n", so the comma sits second from the end; removing
            // one character at Length - 2 drops it and keeps the newline before "AS". If no
            // property produced a parameter, this throws or cuts into the buffer.
            parameters.Remove(parameters.Length - 2, 1); // remove a ultima virgula

            // remove chamada para recuperar parametros
            if (byRange)
            {
                MetaDeprecated.FormatAttribute -= new MetaDeprecated.FormatString(this.eGetParametersSP_FindByRange);
                MetaDeprecated.FormatIdentity -= new MetaDeprecated.FormatString(this.eGetParametersSP_FindByRange);
            }
            else
            {
                MetaDeprecated.FormatAttribute -= new MetaDeprecated.FormatString(this.eGetParametersSP_FindBy);
                MetaDeprecated.FormatIdentity -= new MetaDeprecated.FormatString(this.eGetParametersSP_FindBy);
            }

            // retorna string
            return parameters;
        }

        public override void eGetParametersSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            string DBType = BuildCommonDeprecated.GetGenericDBType(ca.DBType);
            // For text columns, a companion Int32 flag defaulting to NULL is declared before the
            // value parameter. The LIKE condition reads that flag to choose exact or contains
            // matching, so its suffix must match SufixAddedStringParam in eGetConditionsSP_FindBy.
            if (DBType == "STRING")
                parameters.Append("   @p" + (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca)) + SufixAddedStringParam + " " + BuildSQLCommonDeprecated.GetDBType(DbType.Int32) + " = NULL,\n");
            parameters.Append("   @p" + (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca)) + " " + BuildSQLCommonDeprecated.GetDBType(ca.DBType, ca.IsUnicode, ca.FixedLength) + BuildSQLCommonDeprecated.GetDBTypeLength(ca) + BuildCommonDeprecated.GetDBTypePrecisionScale(ca) + " = NULL,\n");
        }

        public override void eGetFieldsSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("      " + table + ".[" + (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca)) + "],\n");
        }

        #endregion

        #region FindByRange

        public override void eGetConditionsSP_FindByRange(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            string fieldContext = (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca));
            string DBType = BuildCommonDeprecated.GetGenericDBType(ca.DBType);

            // valor informado
            switch (DBType)
            {
                case "NUMERIC":
                case "DATETIME":

                    // valor exato nulo: checa inicio e final do periodo
                    parameters.AppendLine("      ((@p" + fieldContext + " IS NULL AND ");
                    parameters.AppendLine("         ((@p" + fieldContext + SufixRangeStart + " IS NOT NULL AND @p" + fieldContext + SufixRangeEnd + " IS NOT NULL AND " + table + ".[" + fieldContext + "] BETWEEN @p" + fieldContext + SufixRangeStart + " AND @p" + fieldContext + SufixRangeEnd + ") OR");

                    // checa se tem valor apenas no final do periodo
                    parameters.AppendLine("          (@p" + fieldContext + SufixRangeStart + " IS NULL AND @p" + fieldContext + SufixRangeEnd + " IS NOT NULL AND " + table + ".[" + fieldContext + "] <= @p" + fieldContext + SufixRangeEnd + ") OR");

                    // checa se tem valor apenas no inicio do periodo
                    parameters.AppendLine("          (@p" + fieldContext + SufixRangeStart + " IS NOT NULL AND @p" + fieldContext + SufixRangeEnd + " IS NULL AND " + table + ".[" + fieldContext + "] >= @p" + fieldContext + SufixRangeStart + ") OR");

                    // checa se inicio e final do periodo estao sem valor
                    parameters.AppendLine("          (@p" + fieldContext + SufixRangeStart + " IS NULL AND @p" + fieldContext + SufixRangeEnd + " IS NULL))) OR");

                    // se o valor exato for informado
                    parameters.AppendLine("       (@p" + fieldContext + " IS NOT NULL AND " + table + ".[" + fieldContext + "] = @p" + fieldContext + "))");
                    break;

                case "STRING":
                    parameters.Append("      (@p" + fieldContext + " IS NULL OR " + table + ".[" + fieldContext + "] ");
                    string sufixBegin = "(CASE @p" + fieldContext + SufixAddedStringParam + " WHEN 1 THEN '' ELSE '%' END)";
                    parameters.Append("LIKE " + sufixBegin + " + @p" + fieldContext + " + " + sufixBegin + ")");
                    break;

                case "UNDEFINED":
                    parameters.Append("      (@p" + fieldContext + " IS NULL OR " + table + ".[" + fieldContext + "] ");
                    parameters.Append("= @p" + fieldContext + ")");
                    break;
            }
            // Every range condition ends with "AND" and nothing here removes the last one.
            // GenerateSP_FindBy appends the text right after WHERE as it stands.
            parameters.Append(" AND\n");
        }

        public override void eGetParametersSP_FindByRange(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            string DBType = BuildCommonDeprecated.GetGenericDBType(ca.DBType);
            if (DBType == "NUMERIC" || DBType == "DATETIME")
            {
                // The range bounds call GetDBType without the unicode and fixed-length flags used
                // for the exact parameter below. Only numeric and datetime columns reach this
                // branch.
                parameters.Append("   @p" + (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca)) + SufixRangeStart + " " + BuildSQLCommonDeprecated.GetDBType(ca.DBType) + BuildSQLCommonDeprecated.GetDBTypeLength(ca) + BuildCommonDeprecated.GetDBTypePrecisionScale(ca) + " = NULL,\n");
                parameters.Append("   @p" + (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca)) + SufixRangeEnd + " " + BuildSQLCommonDeprecated.GetDBType(ca.DBType) + BuildSQLCommonDeprecated.GetDBTypeLength(ca) + BuildCommonDeprecated.GetDBTypePrecisionScale(ca) + " = NULL,\n");
            }
            else if (DBType == "STRING")
            {
                // This flag name uses the "Id" + p.Name form for a foreign key, the same way the
                // condition builder derives its name from fieldContext, so the two names agree.
                parameters.Append("   @p" + (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca)) + SufixAddedStringParam + " " + BuildSQLCommonDeprecated.GetDBType(DbType.Int32) + " = NULL,\n");
            }
            parameters.Append("   @p" + (ca.FKReference ? "Id" + p.Name : BuildCommonDeprecated.ResolveFieldName(namespaces, "_", p, ca)) + " " + BuildSQLCommonDeprecated.GetDBType(ca.DBType, ca.IsUnicode, ca.FixedLength) + BuildSQLCommonDeprecated.GetDBTypeLength(ca) + BuildCommonDeprecated.GetDBTypePrecisionScale(ca) + " = NULL,\n");
        }

        #endregion
    }
}
