/*
 * Walks a type's public properties by reflection and passes each property mapped by a single
 * ColumnAttribute to one of three static event handlers: class, attribute or identity. Each
 * handler appends text to a shared StringBuilder. Entity-reference properties are first recursed
 * into, so the referenced type's columns are emitted before the handler for the reference itself.
 * Because the handlers are static and shared by all instances, they must be subscribed before
 * GetProperties is called. The table-aware overload also carries a bracketed table name and an
 * underscore-joined prefix of reference names, and can skip byte arrays and non-persistable
 * columns.
 */
using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia.Attribute;
using System.Reflection;
using System.Text;
using Evvizo.Framework.Persistencia;
using System.Runtime.CompilerServices;

namespace Evvizo.Framework.SQLGenerator {
  public class Meta {

    /// <summary>
    /// All three events share this signature; the overload without a table passes empty strings for
    /// table and namespaces.
    /// </summary>
    public delegate void FormatString(string table,
                                      string namespaces,
                                      Type type,
                                      StringBuilder parameters,
                                      PropertyInfo p,
                                      ColumnAttribute ca);

    private static FormatString _formatClass;
    public static event FormatString FormatClass {
      // Synchronized on a static accessor serializes concurrent subscriptions and removals on the
      // type.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        _formatClass += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        _formatClass -= value;
      }
    }

    private static FormatString _formatAttribute;
    public static event FormatString FormatAttribute {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        _formatAttribute += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        _formatAttribute -= value;
      }
    }

    private static FormatString _formatIdentity;
    public static event FormatString FormatIdentity {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        _formatIdentity += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        _formatIdentity -= value;
      }
    }

    /// <summary>
    /// Properties with these names are skipped even when they carry a ColumnAttribute.
    /// </summary>
    private List<string> PropertiesOfBasicEntity() {
      List<string> propertiesBasic = new List<string>();
      propertiesBasic.Add("ContextoTransaccion");
      propertiesBasic.Add("IsLoaded");
      propertiesBasic.Add("HasId");
      return propertiesBasic;
    }

    /// <summary>
    /// Returns null unless exactly one ColumnAttribute is found, inherited ones included, and
    /// callers treat null as an unmapped property.
    /// </summary>
    protected ColumnAttribute GetColumn(PropertyInfo property) {
      object[] tcAll = property.GetCustomAttributes(
        typeof(ColumnAttribute), true);
      if (tcAll.Length == 1)
        return tcAll[0] as ColumnAttribute;
      else
        return null;
    }

    /// <summary>
    /// Returns null unless exactly one TableAttribute is present.
    /// </summary>
    protected string GetTable(Type type) {
      object[] tAll = type.GetCustomAttributes(
        typeof(TableAttribute), true);
      if (tAll.Length == 1)
        return (tAll[0] as TableAttribute).Name;
      else
        return null;
    }

    /// <summary>
    /// Unlike the table-aware overload, this one does not check Persistable, does not filter byte
    /// arrays and builds no prefix.
    /// </summary>
    public void GetProperties(StringBuilder parameters, Type type) {

      PropertyInfo p;
      ColumnAttribute ca;
      foreach (PropertyInfo info in type.GetProperties()) {
        p = info;
        if (PropertiesOfBasicEntity().Contains(p.Name) || GetColumn(p) == null ||
            GetColumn(p).CollectionReference)
          continue;
        ca = GetColumn(p);
        if (!(ca.IsIdentity)) {
          if (ca.EntityReference) {
            GetProperties(parameters, p.PropertyType);
            if (_formatClass != null) _formatClass("", "", type, parameters, p, ca);
          } else {
            if (_formatAttribute != null) _formatAttribute("", "", type, parameters, p, ca);
          }
        } else {
          if (_formatIdentity != null) _formatIdentity("", "", type, parameters, p, ca);
        }
      }
    }

    public void GetProperties(string table,
                              string namespaces,
                              StringBuilder parameters,
                              Type type) {
      GetProperties(table, namespaces, parameters, type, true);
    }

    public void GetProperties(string table,
                              string namespaces,
                              StringBuilder parameters,
                              Type type,
                              bool acceptByteArray) {
      PropertyInfo p;
      ColumnAttribute ca;
      // Only an empty table is resolved, so recursive calls keep the outer table name; an unmapped
      // type gives "[]".
      if (table == "") {
        table = "[" + this.GetTable(type) + "]";
      }
      foreach (PropertyInfo info in type.GetProperties()) {
        p = info;
        if (PropertiesOfBasicEntity().Contains(p.Name) || GetColumn(p) == null ||
            GetColumn(p).CollectionReference)
          continue;
        if (!acceptByteArray) {
          // Matches on the type name, so only single-dimension byte arrays are skipped.
          if (p.PropertyType.Name.Equals("Byte[]"))
            continue;
        }
        ca = GetColumn(p);
        if (ca.Persistable) {
          if (!(ca.IsIdentity)) {
            if (ca.EntityReference) {
              string previousNamespaces = namespaces;
              // For example, a Direccion reference reached through a Cliente reference gets the
              // prefix "Cliente_Direccion".
              if (namespaces == "") namespaces = p.Name; else namespaces += "_" + p.Name;
              // This call takes the four-argument overload, so byte arrays are accepted again
              // inside nested types.
              GetProperties(table, namespaces, parameters, p.PropertyType);
              if (_formatClass != null) _formatClass(table, namespaces, type, parameters, p, ca);
              // Undoes the prefix added above.
              namespaces = previousNamespaces;
            } else {
              if (_formatAttribute != null) _formatAttribute(table, namespaces, type, parameters, p, ca);
            }
          } else {
            if (_formatIdentity != null) _formatIdentity(table, namespaces, type, parameters, p, ca);
          }
        }
      }
    }
  }
}
