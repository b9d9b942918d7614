/*
 * Drives stored-procedure script generation for types loaded from an assembly. Generate writes a
 * header, then, for each type whose direct base is Entity or BasicView, appends the New, Update,
 * Delete, FindAll, FindById, FindBy and FindByRange fragments in that fixed order. Subclasses
 * supply the fragment text: New, Update and Delete default to empty builders, and the Find ones
 * are abstract. The Get* helpers build column, parameter and condition lists by attaching the
 * subclass's e* handlers to Meta's static FormatAttribute and FormatIdentity events. Each helper
 * then runs Meta.GetProperties into a StringBuilder, trims the last separator and detaches the
 * handlers again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia;

namespace Evvizo.Summit.Generator.Database
{
    public abstract class BuildSPBase
    {
        #region Const vars

        /// <summary>
        /// These suffixes, appended to pX, name the range bounds and the exact-match flag;
        /// parameter declarations and conditions both read them, so changing one renames both
        /// consistently. They are static and not readonly, so an assignment anywhere affects every
        /// generator instance.
        /// </summary>
        protected static string SufixRangeStart = "_Start";
        protected static string SufixRangeEnd = "_End";
        protected static string SufixAddedStringParam = "_ExactMatching";

        #endregion

        #region Protected vars

        /// <summary>
        /// Set once by the constructor and read by the parameterless Generate.
        /// </summary>
        protected Assembly _assembly;

        #endregion

        #region Enums

        protected enum TypeSP
        {
            New,
            Update,
            Delete,
            FindAll,
            FindById,
            FindBy,
            FindByRange
        }

        #endregion

        #region Abstract methods

        //SP for FindAll
        public abstract StringBuilder GenerateSP_FindAll(System.Type type);

        /// <summary>
        /// The e* handlers share Meta.FormatString's signature so they can be attached to Meta's
        /// events. Each one appends the text for one property to parameters.
        /// </summary>
        public abstract void eGetFieldsSP_FindAll(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca);


        //SP for FindById
        public abstract StringBuilder GenerateSP_FindById(System.Type type);

        public abstract void eGetFieldsSP_FindById(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca);

        //SP for FindBy: Generates FindBy and FindByRange StoreProcedures
        public abstract StringBuilder GenerateSP_FindBy(System.Type type, bool byRange);
        public abstract StringBuilder GetParametersSP_FindBy(Type type, bool byRange);
        public abstract void eGetParametersSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca);
        public abstract void eGetFieldsSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca);
        public abstract void eGetConditionsSP_FindBy(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca);
        public abstract void eGetConditionsSP_FindByRange(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca);
        public abstract void eGetParametersSP_FindByRange(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca);

        #endregion

        #region protected vars

        /// <summary>
        /// A SQL line comment made of 66 asterisks, used to frame the script header and each type's
        /// section.
        /// </summary>
        protected string LineSeparator = "--" + $"{new String('*', 66)}" + "\n";

        #endregion

        #region Constructors

        public BuildSPBase(string assemblyPath)
        {
            // Assembly.LoadFrom loads the file from its path, so a missing or invalid file throws
            // here, before any generation starts.
            _assembly = Assembly.LoadFrom(assemblyPath);
        }

        #endregion

        #region Methods

        public StringBuilder Generate()
        {
            // Assembly.GetTypes throws ReflectionTypeLoadException if any type cannot be loaded,
            // which stops the whole run.
            return Generate(_assembly.GetTypes());
        }

        public StringBuilder Generate(System.Type[] tipos)
        {
            StringBuilder sp = new StringBuilder(@"");

            sp.Append(LineSeparator);
            sp.Append("-- Evvizo.Framework.Generated\n");
            // The "g" format gives the short date and short time in the current culture, so the
            // header text varies with the machine's locale.
            sp.Append("-- Fecha:" + System.DateTime.Now.ToString("g") + "\n");
            sp.Append("--\n");
            sp.Append("-- STORED PROCEDURES\n");
            sp.Append(LineSeparator);
            sp.Append("\n");
            sp.Append("\n");

            // Types that fail the base-type test are skipped without output, so an empty or
            // unrelated array yields only the header.
            foreach (Type type in tipos)
            {
                // BaseType is null for interfaces and for System.Object, which are skipped.
                if (type.BaseType != null && (type.BaseType.ToString() == "Evvizo.Framework.Persistencia.Entity" ||
                   type.BaseType.ToString() == "Evvizo.Framework.Persistencia.BasicView"))
                {
                    sp.Append(LineSeparator);
                    sp.Append("-- Entity: [" + type.Name + "]\n");
                    sp.Append(LineSeparator);
                    sp.Append("\n");

                    // The order matters for subclasses that open a wrapper in GenerateSP_New and
                    // close it in the FindByRange call, as the Oracle package generator does.
                    sp.Append(GenerateSP_New(type).ToString());
                    sp.Append("\n");
                    sp.Append(GenerateSP_Update(type).ToString());
                    sp.Append("\n");
                    sp.Append(GenerateSP_Delete(type).ToString());
                    sp.Append("\n");
                    sp.Append(GenerateSP_FindAll(type).ToString());
                    sp.Append("\n");
                    sp.Append(GenerateSP_FindById(type).ToString());
                    sp.Append("\n");
                    sp.Append(GenerateSP_FindBy(type, false).ToString());
                    sp.Append("\n");
                    sp.Append(GenerateSP_FindBy(type, true).ToString());
                    sp.Append("\n");
                }
            }
            return sp;
        }

        //New
        public virtual StringBuilder GenerateSP_New(System.Type type)
        {
            // Returns an empty builder, so a subclass that does not override this contributes only
            // the blank line Generate adds.
            StringBuilder sp = new StringBuilder("");
            return sp;
        }

        public virtual StringBuilder GetParametersSP_New(Type type)
        {
            StringBuilder sp = new StringBuilder("");
            return sp;
        }
        public virtual void eGetParametersSP_New(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca) { }

        public StringBuilder GetFieldsSP_New(Type type)
        {
            StringBuilder sp = new StringBuilder("");
            Meta meta = new Meta();

            // Only FormatAttribute is subscribed, unlike in the Find helpers, so properties that
            // Meta reports through FormatIdentity produce no text here.
            Meta.FormatAttribute += new Meta.FormatString(eGetFieldsSP_New);
            sp.Append("(\n");
            meta.GetProperties("", "", sp, type);
            // The trim assumes each handler entry ends with a comma followed by one character, so
            // eGetFieldsSP_New overrides must keep that ",\n" shape.
            sp.Remove(sp.Length - 2, 1);
            sp.Append(")\n");
            Meta.FormatAttribute -= new Meta.FormatString(eGetFieldsSP_New);

            return sp;
        }
        public virtual void eGetFieldsSP_New(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca) { }

        public StringBuilder GetValuesSP_New(Type type)
        {
            StringBuilder sp = new StringBuilder("");
            Meta meta = new Meta();

            Meta.FormatAttribute += new Meta.FormatString(eGetValuesSP_New);
            sp.Append("(\n");
            meta.GetProperties("", "", sp, type);
            sp.Remove(sp.Length - 2, 1);
            sp.Append(")\n");
            Meta.FormatAttribute -= new Meta.FormatString(eGetValuesSP_New);

            return sp;
        }
        public virtual void eGetValuesSP_New(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca) { }

        //Update
        public virtual StringBuilder GenerateSP_Update(Type type)
        {
            StringBuilder sp = new StringBuilder("");
            return sp;
        }

        public StringBuilder GetFieldsSP_Update(Type type)
        {
            StringBuilder sp = new StringBuilder("");
            Meta meta = new Meta();

            Meta.FormatAttribute += new Meta.FormatString(eGetFieldsSP_Update);
            // The list is returned without the parentheses that GetFieldsSP_New adds around its
            // list.
            meta.GetProperties("", "", sp, type);
            sp.Remove(sp.Length - 2, 1); //Eliminates the last ','
            Meta.FormatAttribute -= new Meta.FormatString(eGetFieldsSP_Update);

            return sp;
        }
        public virtual void eGetFieldsSP_Update(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca) { }

        public StringBuilder GetParametersSP_Update(Type type)
        {
            StringBuilder sp = new StringBuilder("");
            Meta meta = new Meta();

            Meta.FormatAttribute += new Meta.FormatString(eGetParametersSP_Update);
            // Both events are subscribed, so the identity gets a parameter along with the
            // attribute columns.
            Meta.FormatIdentity += new Meta.FormatString(eGetParametersSP_Update);

            sp.Append("(\n");
            meta.GetProperties("", "", sp, type);
            sp.Remove(sp.Length - 2, 1);
            sp.Append(")\n");
            Meta.FormatAttribute -= new Meta.FormatString(eGetParametersSP_Update);
            Meta.FormatIdentity -= new Meta.FormatString(eGetParametersSP_Update);

            return sp;
        }
        public virtual void eGetParametersSP_Update(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca) { }

        //Delete
        public virtual StringBuilder GenerateSP_Delete(Type type)
        {
            StringBuilder sp = new StringBuilder("");
            return sp;
        }

        //FindAll
        public StringBuilder GetFieldsSP_FindAll(Type type)
        {
            StringBuilder sp = new StringBuilder("");
            Meta meta = new Meta();

            // The delegate binds through virtual dispatch, so the subclass's override of the
            // abstract handler is the one that runs.
            Meta.FormatAttribute += new Meta.FormatString(this.eGetFieldsSP_FindAll);
            Meta.FormatIdentity += new Meta.FormatString(this.eGetFieldsSP_FindAll);
            // If no property text is written, sp is empty, and Remove with a negative start throws
            // ArgumentOutOfRangeException; the type must map at least one column.
            meta.GetProperties("", "", sp, type);
            sp.Remove(sp.Length - 2, 1); //Eliminates the last ','
            Meta.FormatAttribute -= new Meta.FormatString(this.eGetFieldsSP_FindAll);
            Meta.FormatIdentity -= new Meta.FormatString(this.eGetFieldsSP_FindAll);

            return sp;
        }

        //FindById
        public StringBuilder GetFieldsSP_FindById(Type type)
        {
            StringBuilder sp = new StringBuilder("");
            Meta meta = new Meta();

            Meta.FormatAttribute += new Meta.FormatString(this.eGetFieldsSP_FindById);
            Meta.FormatIdentity += new Meta.FormatString(this.eGetFieldsSP_FindById);
            meta.GetProperties("", "", sp, type);
            sp.Remove(sp.Length - 2, 1); //Eliminates the last ','
            Meta.FormatAttribute -= new Meta.FormatString(this.eGetFieldsSP_FindById);
            Meta.FormatIdentity -= new Meta.FormatString(this.eGetFieldsSP_FindById);

            return sp;
        }

        //FindBy and FindByRange
        public StringBuilder GetConditionsSP_FindBy(Type type, bool byRange)
        {
            StringBuilder sp = new StringBuilder("");
            Meta meta = new Meta();

            // byRange picks which handler pair is attached. The same flag is tested again below so
            // that the pair detached is the pair that was attached.
            if (byRange)
            {
                Meta.FormatAttribute += new Meta.FormatString(eGetConditionsSP_FindByRange);
                Meta.FormatIdentity += new Meta.FormatString(eGetConditionsSP_FindByRange);
            }
            else
            {
                Meta.FormatAttribute += new Meta.FormatString(eGetConditionsSP_FindBy);
                Meta.FormatIdentity += new Meta.FormatString(eGetConditionsSP_FindBy);
            }
            // Passes false as the final argument, matching GetParametersSP_FindBy, so conditions
            // and parameters come from the same kind of property walk.
            meta.GetProperties("", "", sp, type, false);
            sp.Remove(sp.Length - 4, 4); //Eliminates the last 'AND\n'
            if (byRange)
            {
                Meta.FormatAttribute -= new Meta.FormatString(eGetConditionsSP_FindByRange);
                Meta.FormatIdentity -= new Meta.FormatString(eGetConditionsSP_FindByRange);
            }
            else
            {
                Meta.FormatAttribute -= new Meta.FormatString(eGetConditionsSP_FindBy);
                Meta.FormatIdentity -= new Meta.FormatString(eGetConditionsSP_FindBy);
            }

            return sp;
        }

        public StringBuilder GetFieldsSP_FindBy(Type type)
        {
            StringBuilder sp = new StringBuilder("");
            Meta meta = new Meta();

            Meta.FormatAttribute += new Meta.FormatString(this.eGetFieldsSP_FindBy);
            Meta.FormatIdentity += new Meta.FormatString(this.eGetFieldsSP_FindBy);
            // This select-list walk uses the four-argument overload, like FindAll and FindById,
            // rather than the false flag used by the parameter and condition walks.
            meta.GetProperties("", "", sp, type);
            sp.Remove(sp.Length - 2, 1); //Eliminates the last ','
            Meta.FormatAttribute -= new Meta.FormatString(this.eGetFieldsSP_FindBy);
            Meta.FormatIdentity -= new Meta.FormatString(this.eGetFieldsSP_FindBy);

            return sp;
        }

        #endregion
    }
}
