using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;

namespace Evvizo.Framework.SQLGenerator
{
  /// <summary>
  /// GeneratoBase 
  /// </summary>
  public abstract class TableBase : Common
  {
    /// <summary>
    /// The separator line is "--" followed by 66 asterisks.
    /// </summary>
    private string LineSeparator = "--" + new string('*', 66) + "\n";

    private Assembly _assembly;
    private StringBuilder _foreignKey;

    protected StringBuilder ForeignKey
    {
      get { return _foreignKey; }
      set { _foreignKey = value; }
    }

    /// <summary>
    /// Loads the assembly right away. The foreign-key builder is shared, and Generate_Table appends
    /// to it.
    /// </summary>
    public TableBase(string assemblyPath, StringBuilder ForeignKeyAux)
	  {
      _assembly = System.Reflection.Assembly.LoadFrom(assemblyPath);
      ForeignKey = ForeignKeyAux;
	  }
    
    public StringBuilder Generate(Boolean foreignKeyCheck)
    {
      return Generate(_assembly.GetTypes(), foreignKeyCheck);
    }
    /// <summary>
    /// Foreign-key statements are added only after all tables, so every referenced table already
    /// exists.
    /// </summary>
    public StringBuilder Generate(Type[] tipos, Boolean foreignKeyCheck)
    {
      StringBuilder retorno = new StringBuilder("");

      retorno.Append(LineSeparator);
      retorno.Append("-- Evvizo.Framework.Generated\n");
      retorno.Append("-- Fecha:" + DateTime.Now.ToString("g") + "\n");
      retorno.Append("--\n");
      retorno.Append("-- TABLES\n");
      retorno.Append(LineSeparator);
      retorno.Append("\n");
      retorno.Append("\n");

      foreach (Type type in tipos)
      {
        // Only types whose direct base is Entity are generated; deeper subclasses are skipped.
        if (type.BaseType != null && type.BaseType.ToString() == "Evvizo.Framework.Persistencia.Entity")
        {
          retorno.Append(LineSeparator);
          retorno.Append("-- Entity: [" + type.Name + "]\n");
          retorno.Append(LineSeparator);
          retorno.Append("\n");
          retorno.Append(this.Generate_Table(type).ToString());
          retorno.Append("\n");
        }
      }

      if (foreignKeyCheck)
        retorno.Append(ForeignKey.ToString());

      return retorno;
    }

    public abstract StringBuilder Generate_Table(Type type);

    public abstract void eGetEntityFields(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca);

    public StringBuilder GetEntityFields(Type type)
    {
      StringBuilder retorno = new StringBuilder("");

      Meta classeBase = new Meta();
      // The handlers are static events, so they must be removed after use or the next call would
      // add the fields twice.
      Meta.FormatAttribute += new Meta.FormatString(eGetEntityFields);
      Meta.FormatIdentity += new Meta.FormatString(eGetEntityFields);

      retorno.Append("(\n");
      classeBase.GetProperties("", "", retorno, type);

      // Removes the final comma. The last field ends with ",\n", so Length-2 is the comma.
      retorno = retorno.Remove(retorno.Length - 2, 1);
      retorno.Append(")\n");

      Meta.FormatAttribute -= new Meta.FormatString(eGetEntityFields);
      Meta.FormatIdentity -= new Meta.FormatString(eGetEntityFields);

      return retorno;
    }
  }
}
