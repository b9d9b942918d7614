using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia.Attribute;
using System.Reflection;
using System.Text;
using Evvizo.Framework.Persistencia;

namespace Evvizo.Framework.SQLGenerator {
	/// <summary>
	/// Loads an assembly of entities and writes one SQL script with seven procedures per entity.
	/// Subclasses supply the database dialect through the e* callbacks, which are attached to
	/// Meta's static events only for the length of each Get* call.
	/// </summary>
	public abstract class BuildSPBase {

		protected Assembly _assembly;

		protected string LineSeparator = "--" +
			new string('*', 66) + "\n";

		public BuildSPBase(string assemblyPath) {
			_assembly = Assembly.LoadFrom(assemblyPath);
		}

		public StringBuilder Generate() {

			return Generate(_assembly.GetTypes());
		}

		public StringBuilder Generate(Type[] tipos) {

			StringBuilder miSQl = new StringBuilder("");

			miSQl.Append(LineSeparator);
			miSQl.Append("-- Evvizo.Framework.Generated\n");
			// The timestamp makes each run's output differ, even for identical input.
			miSQl.Append("-- Fecha:" + DateTime.Now.ToString("g") + "\n");
			miSQl.Append("--\n");
			miSQl.Append("-- STORED PROCEDURES\n");
			miSQl.Append(LineSeparator);
			miSQl.Append("\n");
			miSQl.Append("\n");
			foreach (Type tipo in tipos) {
				// Only direct subclasses of Entity qualify, matched by full type name; deeper
				// subclasses are skipped. A type with no base type, such as an interface, is
				// skipped too.
				if (tipo.BaseType != null && tipo.BaseType.ToString() ==
					"Evvizo.Framework.Persistencia.Entity") {
					miSQl.Append(LineSeparator);
					miSQl.Append("-- Entity: [" + tipo.Name + "]\n");
					miSQl.Append(LineSeparator);
					miSQl.Append("\n");
					// The procedure order within each entity block is fixed: new, update, delete,
					// find all, find by id, find by, find by range.
					miSQl.Append(GenerateSP_New(tipo).ToString());
					miSQl.Append("\n");
					miSQl.Append(GenerateSP_Update(tipo).ToString());
					miSQl.Append("\n");
					miSQl.Append(GenerateSP_Delete(tipo).ToString());
					miSQl.Append("\n");
					miSQl.Append(GenerateSP_FindAll(tipo).ToString());
					miSQl.Append("\n");
					miSQl.Append(GenerateSP_FindById(tipo).ToString());
					miSQl.Append("\n");
					miSQl.Append(GenerateSP_FindBy(tipo, false).ToString());
					miSQl.Append("\n");
					miSQl.Append(GenerateSP_FindBy(tipo, true).ToString());
					miSQl.Append("\n");
				}
			}
			return miSQl;
		}

		public abstract StringBuilder GenerateSP_New(Type type);
		public StringBuilder GetFieldsSP_New(Type type) {
			StringBuilder parameters = new StringBuilder("");
			Meta m = new Meta();
			// Handlers must be removed afterwards, because the events are static and a leftover
			// handler would also write into every later builder. Removal is skipped if
			// GetProperties throws.
			Meta.FormatAttribute += new Meta.FormatString(eGetFieldsSP_New);
			parameters.Append("(\n");
			m.GetProperties("", "", parameters, type);
			// Removes one character two positions from the end, assuming every handler ends its
			// item with a two-character separator such as ",\n". With "(\na,\nb,\n" the last comma
			// goes and the result is "(\na,\nb\n". If no column is emitted, Length is 2 and "("
			// itself is removed.
			parameters.Remove(parameters.Length - 2, 1);
			parameters.Append(")\n");
			Meta.FormatAttribute -= new Meta.FormatString(eGetFieldsSP_New);
			return parameters;
		}
		public StringBuilder GetValuesSP_New(Type type) {
			StringBuilder parameters = new StringBuilder("");
			Meta m = new Meta();
			Meta.FormatAttribute += new Meta.FormatString(eGetValuesSP_New);
			parameters.Append("(\n");
			m.GetProperties("", "", parameters, type);
			parameters.Remove(parameters.Length - 2, 1);
			parameters.Append(")\n");
			Meta.FormatAttribute -= new Meta.FormatString(eGetValuesSP_New);
			return parameters;
		}
		public abstract StringBuilder GetParametersSP_New(Type type);
		public abstract void eGetParametersSP_New(string table,
													  string namespaces,
													  Type type,
													  StringBuilder parameters,
													  PropertyInfo p,
													  ColumnAttribute ca);
		public abstract void eGetFieldsSP_New(string table,
													  string namespaces,
													  Type type,
													  StringBuilder parameters,
													  PropertyInfo p,
													  ColumnAttribute ca);
		public abstract void eGetValuesSP_New(string table,
													   string namespaces,
													   Type type,
													   StringBuilder parameters,
													   PropertyInfo p,
													   ColumnAttribute ca);

		public abstract StringBuilder GenerateSP_Update(Type type);
		public StringBuilder GetFieldsSP_Update(Type type) {
			StringBuilder parameters = new StringBuilder("");
			Meta m = new Meta();
			Meta.FormatAttribute += new Meta.FormatString(eGetFieldsSP_Update);
			// No enclosing parentheses here, so with no columns Length is 0 and Remove throws.
			m.GetProperties("", "", parameters, type);
			parameters.Remove(parameters.Length - 2, 1);
			Meta.FormatAttribute -= new Meta.FormatString(eGetFieldsSP_Update);
			return parameters;
		}
		public abstract void eGetFieldsSP_Update(string table,
														 string namespaces,
														 Type type,
														 StringBuilder parameters,
														 PropertyInfo p,
														 ColumnAttribute ca);
		public StringBuilder GetParametersSP_Update(Type type) {
			StringBuilder parameters = new StringBuilder("");
			Meta m = new Meta();
			Meta.FormatAttribute += new Meta.FormatString(eGetParametersSP_Update);
			// The same handler serves both events, so the identity column also becomes an update
			// parameter, which the update's key lookup needs.
			Meta.FormatIdentity += new Meta.FormatString(eGetParametersSP_Update);
			parameters.Append("(\n");
			m.GetProperties("", "", parameters, type);
			parameters.Remove(parameters.Length - 2, 1);
			parameters.Append(")\n");
			Meta.FormatAttribute -= new Meta.FormatString(eGetParametersSP_Update);
			Meta.FormatIdentity -= new Meta.FormatString(eGetParametersSP_Update);
			return parameters;
		}
		public abstract void eGetParametersSP_Update(string table,
															string namespaces,
															Type type,
															StringBuilder parameters,
															PropertyInfo p,
															ColumnAttribute ca);

		public abstract StringBuilder GenerateSP_Delete(Type type);

		public abstract StringBuilder GenerateSP_FindAll(Type type);
		public StringBuilder GetFieldsSP_FindAll(Type type) {
			StringBuilder parameters = new StringBuilder("");
			Meta m = new Meta();
			Meta.FormatAttribute += new Meta.FormatString(eGetFieldsSP_FindAll);
			// The identity column is included in the selected field list.
			Meta.FormatIdentity += new Meta.FormatString(eGetFieldsSP_FindAll);
			m.GetProperties("", "", parameters, type);
			parameters.Remove(parameters.Length - 2, 1);
			Meta.FormatAttribute -= new Meta.FormatString(eGetFieldsSP_FindAll);
			Meta.FormatIdentity -= new Meta.FormatString(eGetFieldsSP_FindAll);
			return parameters;
		}
		public abstract void eGetFieldsSP_FindAll(string table,
															 string namespaces,
															 Type type,
															 StringBuilder parameters,
															 PropertyInfo p,
															 ColumnAttribute ca);
		public abstract StringBuilder GenerateSP_FindById(Type type);
		public StringBuilder GetFieldsSP_FindById(Type type) {
			StringBuilder parameters = new StringBuilder("");
			Meta m = new Meta();
			Meta.FormatAttribute += new Meta.FormatString(eGetFieldsSP_FindById);
			Meta.FormatIdentity += new Meta.FormatString(eGetFieldsSP_FindById);
			m.GetProperties("", "", parameters, type);
			parameters.Remove(parameters.Length - 2, 1);
			Meta.FormatAttribute -= new Meta.FormatString(eGetFieldsSP_FindById);
			Meta.FormatIdentity -= new Meta.FormatString(eGetFieldsSP_FindById);
			return parameters;
		}
		public abstract void eGetFieldsSP_FindById(string table,
															string namespaces,
															Type type,
															StringBuilder parameters,
															PropertyInfo p,
															ColumnAttribute ca);
		/// <summary>
		/// Suffixes appended to parameter names by subclasses: the range pair for find-by-range,
		/// and an extra flag for string matching.
		/// </summary>
		protected static string SufixRangeStart = "_Start";
		protected static string SufixRangeEnd = "_End";
		protected static string SufixAddedStringParam = "_ExactMatching";

		protected enum TypeSP {
			New,
			Update,
			Delete,
			FindAll,
			FindById,
			FindBy,
			FindByRange
		}
		public abstract StringBuilder GenerateSP_FindBy(Type type, bool byRange);
		public StringBuilder GetConditionsSP_FindBy(Type type, bool byRange) {
			StringBuilder parameters = new StringBuilder("");
			Meta m = new Meta();
			if (byRange) {
				Meta.FormatAttribute += new Meta.FormatString(eGetConditionsSP_FindByRange);
				Meta.FormatIdentity += new Meta.FormatString(eGetConditionsSP_FindByRange);
			} else {
				Meta.FormatAttribute += new Meta.FormatString(eGetConditionsSP_FindBy);
				Meta.FormatIdentity += new Meta.FormatString(eGetConditionsSP_FindBy);
			}
			// Byte-array columns are excluded from search conditions.
			m.GetProperties("", "", parameters, type, false);
			// Drops the last four characters, assuming each condition handler ends with a
			// four-character joiner such as " AND". This throws if fewer than four characters were
			// written.
			parameters.Remove(parameters.Length - 4, 4);
			if (byRange) {
				Meta.FormatAttribute -= new Meta.FormatString(eGetConditionsSP_FindByRange);
				Meta.FormatIdentity -= new Meta.FormatString(eGetConditionsSP_FindByRange);
			} else {
				Meta.FormatAttribute -= new Meta.FormatString(eGetConditionsSP_FindBy);
				Meta.FormatIdentity -= new Meta.FormatString(eGetConditionsSP_FindBy);

			}
			return parameters;
		}
		public abstract StringBuilder GetParametersSP_FindBy(Type type, bool byRange);

		public abstract void eGetConditionsSP_FindBy(string table,
															  string namespaces,
															  Type type,
															  StringBuilder parameters,
															  PropertyInfo p,
															  ColumnAttribute ca);
		public abstract void eGetParametersSP_FindBy(string table,
															  string namespaces,
															  Type type,
															  StringBuilder parameters,
															  PropertyInfo p,
															  ColumnAttribute ca);
		public StringBuilder GetFieldsSP_FindBy(Type type) {
			StringBuilder parameters = new StringBuilder("");
			Meta m = new Meta();
			Meta.FormatAttribute += new Meta.FormatString(eGetFieldsSP_FindBy);
			Meta.FormatIdentity += new Meta.FormatString(eGetFieldsSP_FindBy);
			m.GetProperties("", "", parameters, type);
			parameters.Remove(parameters.Length - 2, 1);
			Meta.FormatAttribute -= new Meta.FormatString(eGetFieldsSP_FindBy);
			Meta.FormatIdentity -= new Meta.FormatString(eGetFieldsSP_FindBy);
			return parameters;
		}
		public abstract void eGetFieldsSP_FindBy(string table,
														  string namespaces,
														  Type type,
														  StringBuilder parameters,
														  PropertyInfo p,
														  ColumnAttribute ca);
		public abstract void eGetConditionsSP_FindByRange(string table,
																   string namespaces,
																   Type type,
																   StringBuilder parameters,
																   PropertyInfo p,
																   ColumnAttribute ca);
		public abstract void eGetParametersSP_FindByRange(string table,
																   string namespaces,
																   Type type,
																   StringBuilder parameters,
																   PropertyInfo p,
																   ColumnAttribute ca);
	}
}
