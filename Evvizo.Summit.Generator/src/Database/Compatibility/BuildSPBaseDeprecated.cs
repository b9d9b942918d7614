using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;

namespace Evvizo.Summit.Generator.Database.Compatibility {
    /// <summary>
    /// This is the base for the database-specific generators. It walks the persistent classes of a
    /// loaded assembly and asks the subclass for the text of each procedure. The helper builders
    /// collect column text by attaching a handler to the static MetaDeprecated events and then
    /// calling GetProperties. Because those events are static, generators must not run at the same
    /// time.
    /// </summary>
    public abstract class BuildSPBaseDeprecated {

        #region Declarações da classe
        protected Assembly _assembly;
        /// <summary>
        /// Produces "--" followed by 66 asterisks, a SQL comment line 68 characters wide.
        /// </summary>
        protected string LineSeparator = "--" + new String('*', 66) + "\n";
        /// <summary>
        /// These suffixes are appended to a column's parameter name for the range search, for
        /// example Price_Start and Price_End.
        /// </summary>
        protected static string SufixRangeStart = "_Start";
        protected static string SufixRangeEnd = "_End";
        /// <summary>
        /// This suffix is appended to string parameters whose comparison is an exact match rather
        /// than a pattern.
        /// </summary>
        protected static string SufixAddedStringParam = "_ExactMatching";
        #endregion

        #region Métodos

        public BuildSPBaseDeprecated(string assemblyPath) {
            // LoadFrom locks the file and keeps the assembly loaded in the current AppDomain until
            // the process ends.
            _assembly = Assembly.LoadFrom(assemblyPath);
        }
        public StringBuilder Generate() {
            // GetTypes throws ReflectionTypeLoadException when any type in the assembly cannot be
            // loaded, so a missing dependency stops the whole run.
            Type[] tipos = _assembly.GetTypes();
            return this.Generate(tipos);
        }
        /// <summary>
        /// Método principal, responsável por gerar todos os stored procedures 
        /// de classes do tipo Entity ou BasicView
        /// </summary>
        public StringBuilder Generate(Type[] tipos) {
            StringBuilder sp = new StringBuilder("");

            sp.Append(LineSeparator);
            sp.Append("-- Evvizo.Framework.Generated" + "\n");
            // The "g" format depends on the current culture, so the header changes from one
            // machine to another and from one run to the next.
            sp.Append("-- Fecha:" + DateTime.Now.ToString("g") + "\n");
            sp.Append("--" + "\n");
            sp.Append("-- STORED PROCEDURES" + "\n");
            sp.Append(LineSeparator);
            sp.Append("\n");
            sp.Append("\n");

            foreach (Type type in tipos) {
                // Only direct subclasses are matched, and only by the full name of the base type.
                // A class deriving from an intermediate subclass of Entity is skipped. A type with
                // no base type, such as an interface, has a null BaseType and is skipped as well.
                if (type.BaseType != null && (type.BaseType.ToString() == "Evvizo.Framework.Persistencia.Entity" ||
                     type.BaseType.ToString() == "Evvizo.Framework.Persistencia.BasicView")) {
                    //Tipos de Stored Procedurers a serem gerados.
                    sp.Append(LineSeparator);
                    sp.Append("-- Entity: [" + type.Name + "]" + "\n");
                    sp.Append(LineSeparator);
                    sp.Append("\n");

                    // The order of the procedures in the script is fixed: New, Update, Delete,
                    // FindAll, FindById, FindBy, then FindByRange. The virtual bodies return empty
                    // text, so a subclass that does not override one leaves only a blank line.
                    sp.Append(this.GenerateSP_New(type).ToString());
                    sp.Append("\n");
                    sp.Append(this.GenerateSP_Update(type).ToString());
                    sp.Append("\n");
                    sp.Append(this.GenerateSP_Delete(type).ToString());
                    sp.Append("\n");
                    sp.Append(this.GenerateSP_FindAll(type).ToString());
                    sp.Append("\n");
                    sp.Append(this.GenerateSP_FindById(type).ToString());
                    sp.Append("\n");
                    sp.Append(this.GenerateSP_FindBy(type, false).ToString());
                    sp.Append("\n");
                    sp.Append(this.GenerateSP_FindBy(type, true).ToString());
                    sp.Append("\n");
                }
            }
            return sp;
        }
        /// <summary>
        /// StoreProcedure que insere um no novo registro no banco de dados
        /// </summary>
        public virtual StringBuilder GenerateSP_New(Type type) {
            StringBuilder sp = new StringBuilder("");
            return sp;
        }
        /// <summary>
        /// Método que gera o campos do parâmetro de New
        /// </summary>
        public virtual StringBuilder GetParametersSP_New(Type type) {
            StringBuilder sp = new StringBuilder("");
            return sp;
        }
        /// <summary>
        /// Método que gera as colunas no parâmetro do 
        /// Stored Procedure New.
        /// </summary>
        public virtual void eGetParametersSP_New(string table, string namespaces, Type type,
            StringBuilder parameters, PropertyInfo p, ColumnAttribute ca) {
        }
        /// <summary>
        /// Método que gera os campos do parâmetro do 
        /// Stored Procedure New.
        /// </summary>
        public StringBuilder GetFieldsSP_New(Type type) {
            StringBuilder sp = new StringBuilder("");
            MetaDeprecated meta = new MetaDeprecated();


            // FormatAttribute is a static event, so the handler is shared by every MetaDeprecated
            // instance and every generator. It must be detached after use, or later calls would
            // also run this handler and duplicate the text. An exception inside GetProperties
            // skips the detach, which leaves the handler attached.
            MetaDeprecated.FormatAttribute += new MetaDeprecated.FormatString(this.eGetFieldsSP_New);
            sp.Append("(\n");
            meta.GetProperties("", "", sp, type);

            // Removes one character just before the trailing one, which drops the last field's
            // comma but keeps its line break. This assumes every handler ends a field with ",\n".
            // A type whose handlers write nothing leaves only "(\n", so the opening parenthesis is
            // removed instead.
            sp.Remove(sp.Length - 2, 1);

            sp.Append(")" + "\n");

            MetaDeprecated.FormatAttribute -= new MetaDeprecated.FormatString(this.eGetFieldsSP_New);

            return sp;
        }
        /// <summary>
        /// Método que gera as colunos no SP_New.
        /// </summary>
        public virtual void eGetFieldsSP_New(string table, string namespaces, Type type,
            StringBuilder parameters, PropertyInfo p, ColumnAttribute ca) {
        }
        /// <summary>
        /// Método que gera os campos do parâmetro do 
        /// Stored Procedure Valores.
        /// </summary>
        public StringBuilder GetValuesSP_New(Type type) {
            StringBuilder sp = new StringBuilder("");
            MetaDeprecated meta = new MetaDeprecated();


            MetaDeprecated.FormatAttribute += new MetaDeprecated.FormatString(this.eGetValuesSP_New);
            sp.Append("(\n");
            meta.GetProperties("", "", sp, type);
            sp.Remove(sp.Length - 2, 1);
            sp.Append(")" + "\n");

            MetaDeprecated.FormatAttribute -= new MetaDeprecated.FormatString(this.eGetValuesSP_New);

            return sp;
        }
        /// <summary>
        /// Método que gera os valores no parâmetro do 
        /// Stored Procedure New.
        /// </summary>
        public virtual void eGetValuesSP_New(string table, string namespaces, Type type,
            StringBuilder parameters, PropertyInfo p, ColumnAttribute ca) {
        }
        /// <summary>
        /// StoreProcedure que atualiza um no registro no banco de dados.
        /// </summary>
        public virtual StringBuilder GenerateSP_Update(Type type) {
            StringBuilder sp = new StringBuilder("");
            return sp;
        }
        /// <summary>
        /// Método que gera os campos do parâmetro do 
        /// Stored Procedure Update.
        /// </summary>
        public StringBuilder GetFieldsSP_Update(Type type) {
            // No surrounding parentheses are added here, unlike the parameter lists, because this
            // text goes inside the SET clause.
            StringBuilder sp = new StringBuilder("");
            MetaDeprecated meta = new MetaDeprecated();

            MetaDeprecated.FormatAttribute += new MetaDeprecated.FormatString(this.eGetFieldsSP_Update);

            meta.GetProperties("", "", sp, type);

            sp.Remove(sp.Length - 2, 1);

            MetaDeprecated.FormatAttribute -= new MetaDeprecated.FormatString(this.eGetFieldsSP_Update);

            return sp;
        }
        /// <summary>
        /// Método que gera as colunas no parâmetro do 
        /// Stored Procedure Update.
        /// </summary>
        public virtual void eGetFieldsSP_Update(string table, string namespaces, Type type,
            StringBuilder parameters, PropertyInfo p, ColumnAttribute ca) {
        }
        /// <summary>
        /// Método que gera os parâmetros do Update
        /// </summary>
        public StringBuilder GetParametersSP_Update(Type type) {
            StringBuilder sp = new StringBuilder("");
            MetaDeprecated meta = new MetaDeprecated();

            MetaDeprecated.FormatAttribute += new MetaDeprecated.FormatString(this.eGetParametersSP_Update);
            // The same handler is attached to both events, so identity columns appear in the
            // Update parameter list next to the ordinary columns, because Update needs the key.
            MetaDeprecated.FormatIdentity += new MetaDeprecated.FormatString(this.eGetParametersSP_Update);

            sp.Append("(\n");
            meta.GetProperties("", "", sp, type);

            sp.Remove(sp.Length - 2, 1);
            sp.Append(")" + "\n");

            MetaDeprecated.FormatAttribute -= new MetaDeprecated.FormatString(this.eGetParametersSP_Update);
            MetaDeprecated.FormatIdentity -= new MetaDeprecated.FormatString(this.eGetParametersSP_Update);

            return sp;
        }
        /// <summary>
        /// Método que gera as colunas no parâmetro do 
        /// Stored Procedure Update.
        /// </summary>
        public virtual void eGetParametersSP_Update(string table, string namespaces, Type type,
            StringBuilder parameters, PropertyInfo p, ColumnAttribute ca) {
        }

        /// <summary>
        /// StoreProcedure que exclui um no registro no banco de dados.
        /// </summary>
        public virtual StringBuilder GenerateSP_Delete(Type type) {
            StringBuilder sp = new StringBuilder("");
            return sp;
        }
        /// <summary>
        /// Atributos da busca do método FindAll
        /// </summary>
        public abstract StringBuilder GenerateSP_FindAll(Type type);
        /// <summary>
        /// Método que gera os campos do 
        /// Stored Procedure FindAll.
        /// </summary>
        public StringBuilder GetFieldsSP_FindAll(Type type) {
            StringBuilder sp = new StringBuilder("");
            MetaDeprecated meta = new MetaDeprecated();

            MetaDeprecated.FormatAttribute += new MetaDeprecated.FormatString(this.eGetFieldsSP_FindAll);
            // Attaching to FormatIdentity as well puts the key columns in the select list. The
            // Insert builders attach only FormatAttribute, so identity columns are left out of the
            // insert.
            MetaDeprecated.FormatIdentity += new MetaDeprecated.FormatString(this.eGetFieldsSP_FindAll);

            meta.GetProperties("", "", sp, type);

            sp.Remove(sp.Length - 2, 1);

            MetaDeprecated.FormatAttribute -= new MetaDeprecated.FormatString(this.eGetFieldsSP_FindAll);
            MetaDeprecated.FormatIdentity -= new MetaDeprecated.FormatString(this.eGetFieldsSP_FindAll);
            return sp;

        }
        /// <summary>
        /// Método que gera a parte do select do Stored Procedure FindAll
        /// </summary>
        public abstract void eGetFieldsSP_FindAll(string table, string namespaces, Type type,
        StringBuilder parameters, PropertyInfo p, ColumnAttribute ca);

        /// <summary>
        /// Atributos da busca do método FindById
        /// </summary>
        public abstract StringBuilder GenerateSP_FindById(Type type);
        /// <summary>
        /// Método que gera os campos do parâmetro do 
        /// Stored Procedure Buscar.
        /// </summary>
        public StringBuilder GetFieldsSP_FindById(Type type) {
            StringBuilder sp = new StringBuilder("");
            MetaDeprecated meta = new MetaDeprecated();

            MetaDeprecated.FormatAttribute += new MetaDeprecated.FormatString(this.eGetFieldsSP_FindById);
            MetaDeprecated.FormatIdentity += new MetaDeprecated.FormatString(this.eGetFieldsSP_FindById);

            meta.GetProperties("", "", sp, type);

            sp.Remove(sp.Length - 2, 1);

            MetaDeprecated.FormatAttribute -= new MetaDeprecated.FormatString(this.eGetFieldsSP_FindById);
            MetaDeprecated.FormatIdentity -= new MetaDeprecated.FormatString(this.eGetFieldsSP_FindById);

            return sp;

        }
        /// <summary>
        /// Método que gera a parte do select do Stored Procedure FindById
        /// </summary>
        public abstract void eGetFieldsSP_FindById(string table,string namespaces,Type type,
            StringBuilder parameters,PropertyInfo p,ColumnAttribute ca);

        /// <summary>
        /// Atributos da busca do método FindBy
        /// Atributos da busca do método FindByRange
        /// </summary>
        public abstract StringBuilder GenerateSP_FindBy(Type type, bool byRange);
        /// <summary>
        /// Método que gera as condições do 
        /// Stored Procedure FindBy ou FindByRange.
        /// </summary>
        public StringBuilder GetConditionsSP_FindBy( Type type, bool byRange) {
            StringBuilder sp = new StringBuilder("");
            MetaDeprecated meta = new MetaDeprecated();

            if (byRange) {
                MetaDeprecated.FormatAttribute += new MetaDeprecated.FormatString(this.eGetConditionsSP_FindByRange);
                MetaDeprecated.FormatIdentity += new MetaDeprecated.FormatString(this.eGetConditionsSP_FindByRange);

                // The extra false argument is passed only by the condition builders. Its meaning
                // is defined by MetaDeprecated.GetProperties.
                meta.GetProperties("", "", sp, type, false);
                // Trims the last four characters, the separator the condition handlers leave after
                // the final column, such as " AND". The handlers must end every condition with
                // exactly four characters, and a type with no conditions throws an
                // ArgumentOutOfRangeException here.
                sp.Remove(sp.Length - 4, 4);

                MetaDeprecated.FormatAttribute -= new MetaDeprecated.FormatString(this.eGetConditionsSP_FindByRange);
                MetaDeprecated.FormatIdentity -= new MetaDeprecated.FormatString(this.eGetConditionsSP_FindByRange);
            } else {
                MetaDeprecated.FormatAttribute += new MetaDeprecated.FormatString(this.eGetConditionsSP_FindBy);
                MetaDeprecated.FormatIdentity += new MetaDeprecated.FormatString(this.eGetConditionsSP_FindBy);

                meta.GetProperties("", "", sp, type, false);
                sp.Remove(sp.Length - 4, 4);

                MetaDeprecated.FormatAttribute -= new MetaDeprecated.FormatString(this.eGetConditionsSP_FindBy);
                MetaDeprecated.FormatIdentity -= new MetaDeprecated.FormatString(this.eGetConditionsSP_FindBy);
            }

            return sp;
        }
        /// <summary>
        /// Método que gera os parâmetros do Stored Procedure
        /// de busca, tanto do FindBy e FindByRange;
        /// </summary>
        public abstract StringBuilder GetParametersSP_FindBy(Type type, bool byRange);
        /// <summary>
        /// Método que gera os parâmetros do Stored Procedure FindBy
        /// </summary>
        public abstract void eGetParametersSP_FindBy(string table, string namespaces, Type type,
            StringBuilder parameters, PropertyInfo p, ColumnAttribute ca);
        /// <summary>
        /// Método que gera os campos do parâmetro do 
        /// Stored Procedure Buscar.
        /// </summary>
        public StringBuilder GetFieldsSP_FindBy(Type type) {
            StringBuilder sp = new StringBuilder("");
            MetaDeprecated meta = new MetaDeprecated();

            MetaDeprecated.FormatAttribute += new MetaDeprecated.FormatString(this.eGetFieldsSP_FindBy);
            MetaDeprecated.FormatIdentity += new MetaDeprecated.FormatString(this.eGetFieldsSP_FindBy);

            meta.GetProperties("", "", sp, type);

            sp.Remove(sp.Length - 2, 1);

            MetaDeprecated.FormatAttribute -= new MetaDeprecated.FormatString(this.eGetFieldsSP_FindBy);
            MetaDeprecated.FormatIdentity -= new MetaDeprecated.FormatString(this.eGetFieldsSP_FindBy);

            return sp;

        }
        /// <summary>
        /// Método que gera a parte do select do Stored Procedure FindBy
        /// </summary>
        public abstract void eGetFieldsSP_FindBy(string table, string namespaces, Type type,
            StringBuilder parameters, PropertyInfo p, ColumnAttribute ca);
        /// <summary>
        /// Método que gera as condições do 
        /// Stored Procedure FindBy.
        /// </summary>
        public abstract void eGetConditionsSP_FindBy(string table,string namespaces,Type type,
            StringBuilder parameters,PropertyInfo p,ColumnAttribute ca);
        /// <summary>
        /// Método que gera as condições do Stored Procedure FindByRange
        /// </summary>
        public abstract void eGetConditionsSP_FindByRange(string table, string namespaces, Type type,
            StringBuilder parameters, PropertyInfo p, ColumnAttribute ca);
        /// <summary>
        /// Método que gera os parâmetros do Stored Procedure FindByRange
        /// </summary>
        public abstract void eGetParametersSP_FindByRange(string table, string namespaces, Type type,
            StringBuilder parameters, PropertyInfo p, ColumnAttribute ca);
        #endregion

        #region Enum
        /// <summary>
        /// The numeric values follow the order in which Generate emits the procedures.
        /// </summary>
        protected enum TypeSP {
            New = 0,
            Update = 1,
            Delete = 2,
            FindAll = 3,
            FindById = 4,
            FindBy = 5,
            FindByRange = 6
        }
        #endregion
    }
}
