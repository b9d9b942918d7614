using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using Evvizo.Framework.EntityDefinitions.Views;

namespace Evvizo.Framework.CodeGenerator.Generador
{
   /// <summary>
   /// Base for entity generators: builds the C# field, [Column] attribute and property text for
   /// each attribute of a class.
   /// </summary>
   public abstract class GeneradorEntidades
   {
      protected static string CrearTags(AtributoView unAtributo)
      {
         string res = "[Column(";

         // FK, collection and entity-reference branches are exclusive, and only plain columns get
         // DBType, Length, Precision or IsIdentity; a FK always maps to Int32.
         if (unAtributo.EsFK)
         {
            res += "FKReference = true, FKName = \"" + unAtributo.NombreFK + "\", DBType = System.Data.DbType.Int32";
         }
         else
            if (unAtributo.EsColeccion)
         {
            res += "CollectionReference = true";
         }
         else
            if (unAtributo.EsEntidadReferencia)
         {
            res += "EntityReference = true";
         }
         else
         {
            // Enums are stored as Int16 whatever TipoBD says.
            if (unAtributo.EsEnum)
               res += "DBType = System.Data.DbType.Int16";
            else
               res += "DBType = " + unAtributo.TipoBD;

            if (unAtributo.TipoBD == "System.Data.DbType.String")
               res = res + ", Length = " + unAtributo.LongitudCampoBD;

            if (unAtributo.TipoBD == "System.Data.DbType.Decimal")
               res = res + ", Precision = " + unAtributo.Precision + ", Scale = " + unAtributo.Escala;

            if (unAtributo.EsIdentity)
               res += ", IsIdentity = true";
         }
         // Logical key and nullable flags apply to every kind, so they are appended after the
         // branches.
         if (unAtributo.EsClaveLogica)
         {
            res += ", IsLogicalKey = true";
         }
         if (unAtributo.EsNullable)
            res += ", IsNullable = true";

         res += ")]";

         return res;
      }
      
      /// <summary>
      /// colUsing is updated in place so the caller can emit a using line for every namespace
      /// referenced by FKs or collections, each added once.
      /// </summary>
      protected static string CrearPropiedades(ClaseView infoEntidad, ref StringCollection colUsing)
      {
         string res = "";
         string s;
         foreach (AtributoView unAtributo in infoEntidad.Atributos)
         {
            // Attributes with a null or empty name produce no property, which also keeps
            // CrearPropiedad from indexing Nombre[0] on an empty string.
            if (unAtributo.Nombre != null && unAtributo.Nombre != "")
            {
               if (unAtributo.EsFK)
               {
                  if (unAtributo.NamespaceFK != null && unAtributo.NamespaceFK != "" && !colUsing.Contains(unAtributo.NamespaceFK)) colUsing.Add(unAtributo.NamespaceFK);
               }

               if (unAtributo.EsColeccion)
               {
                  if (unAtributo.NamespaceColeccion != null && unAtributo.NamespaceColeccion != "" && !colUsing.Contains(unAtributo.NamespaceColeccion)) colUsing.Add(unAtributo.NamespaceColeccion);
               }

               s = CrearPropiedad(unAtributo);
               res += s;
            }
         }

         return res;
      }
      
      protected static string CrearPropiedad(AtributoView unAtributo)
      {
         StringBuilder sb = new StringBuilder();
         // Backing field name is "_" plus the name with its first letter lowered, e.g. "Cliente"
         // becomes "_cliente".
         string nombre = "_" + unAtributo.Nombre[0].ToString().ToLower() + unAtributo.Nombre.Substring(1, unAtributo.Nombre.Length - 1);
         string tags = CrearTags(unAtributo);
         // fin marks properties whose setter must also set IsModified; the brace-closing line is
         // appended after in every case.
         bool fin = false;

         if (unAtributo.EsFK)
         {
            sb.Append("\r\n\t\tprivate " + unAtributo.TipoEntidadFK + " " + nombre + ";\r\n\r\n");
            sb.Append("\t\t" + tags + "\r\n");
            sb.Append("\t\t" + unAtributo.Alcance + " " + unAtributo.TipoEntidadFK + " " + unAtributo.Nombre + "\r\n");
            sb.Append("\t\t{\r\n");
            sb.Append("\t\t\tget\r\n");
            sb.Append("\t\t\t{\r\n");
            // Lazy load: a FK holding only an Id is replaced by the fully loaded entity on first
            // read, and the name is recorded in LoadedFKs.
            sb.Append("\t\t\t\tif (" + nombre + " != null && " + nombre + ".HasId && !" + nombre + ".IsLoaded)\r\n");
            sb.Append("\t\t\t\t{\r\n");
            sb.Append("\t\t\t\t\t" + nombre + " = " + unAtributo.TipoEntidadFK + ".FindById(" + nombre + ".Id);\r\n");
            sb.Append("\t\t\t\t\t" + nombre + ".IsLoaded = true;\r\n\r\n");
            sb.Append("\t\t\t\t\tthis.LoadedFKs.Add(\"" + unAtributo.Nombre + "\");\r\n");
            sb.Append("\t\t\t\t}\r\n");
            sb.Append("\t\t\t\treturn " + nombre + ";\r\n");
            sb.Append("\t\t\t}\r\n");
            fin = true;
         }
         else
            if (unAtributo.EsEntidadReferencia)
         {
            sb.Append("\r\n\t\tprivate " + unAtributo.TipoEntidadReferencia + " " + nombre + ";\r\n\r\n");
            sb.Append("\t\t" + tags + "\r\n");
            sb.Append("\t\t" + unAtributo.Alcance + " " + unAtributo.TipoEntidadReferencia + " " + unAtributo.Nombre + "\r\n");
            sb.Append("\t\t{\r\n");
            sb.Append("\t\t\tget { return " + nombre + "; }\r\n");
            fin = true;
         }
         else if (unAtributo.EsColeccion)
         {
            sb.Append("\r\n\t\tprivate List<" + unAtributo.TipoEntidadColeccion + "> " + nombre + ";\r\n\r\n");
            sb.Append("\t\t" + tags + "\r\n");
            sb.Append("\t\t" + unAtributo.Alcance + " List<" + unAtributo.TipoEntidadColeccion + "> " + unAtributo.Nombre + "\r\n");
            sb.Append("\t\t{\r\n");
            sb.Append("\t\t\tget\r\n");
            sb.Append("\t\t\t{\r\n");
            // The collection is queried once, filtered by this entity's Id on
            // PropiedadFiltroDeColeccion; BackupIds then records the loaded ids under the property
            // name.
            sb.Append("\t\t\t\tif (" + nombre + " == null)\r\n");
            sb.Append("\t\t\t\t{\r\n");
            sb.Append("\t\t\t\t\tList<EntityFilter> filtros = new List<EntityFilter>();\r\n\r\n");
            sb.Append("\t\t\t\t\tCommonFilter unFiltro = new CommonFilter();\r\n");
            sb.Append("\t\t\t\t\tunFiltro.PropertyName = \"" + unAtributo.PropiedadFiltroDeColeccion + "\";\r\n");
            sb.Append("\t\t\t\t\tunFiltro.Value = this.Id;\r\n\r\n");
            sb.Append("\t\t\t\t\tfiltros.Add(unFiltro);\r\n");
            sb.Append("\t\t\t\t\t" + nombre + " = " + unAtributo.TipoEntidadColeccion + ".FindBy(filtros);\r\n\r\n");
            sb.Append("\t\t\t\t\tthis.BackupIds(\"" + unAtributo.Nombre + "\", " + nombre + ");\r\n");
            sb.Append("\t\t\t\t}\r\n");
            sb.Append("\t\t\t\treturn " + nombre + ";\r\n");
            sb.Append("\t\t\t}\r\n");
            fin = true;
         }
         else
         {
            if (unAtributo.EsEnum)
               sb.Append("\r\n\t\tprivate " + FuncionesComunes.TipoSegunTipoBD("System.Data.DbType.Int16", unAtributo.EsNullable) + " " + nombre + ";\r\n\r\n");
            else
               sb.Append("\r\n\t\tprivate " + FuncionesComunes.TipoSegunTipoBD(unAtributo.TipoBD, unAtributo.EsNullable) + " " + nombre + ";\r\n\r\n");

            sb.Append("\t\t" + tags + "\r\n");

            if (unAtributo.EsEnum)
               sb.Append("\t\t" + unAtributo.Alcance + " " + FuncionesComunes.TipoSegunTipoBD("System.Data.DbType.Int16", unAtributo.EsNullable) + " " + unAtributo.Nombre + "\r\n");
            else
               sb.Append("\t\t" + unAtributo.Alcance + " " + FuncionesComunes.TipoSegunTipoBD(unAtributo.TipoBD, unAtributo.EsNullable) + " " + unAtributo.Nombre + "\r\n");

            sb.Append("\t\t{\r\n");
            sb.Append("\t\t\tget { return " + nombre + "; }\r\n");
            // Identity columns get a plain setter that leaves IsModified untouched; every other
            // plain column falls through to the tracking setter.
            if (unAtributo.EsIdentity)
               sb.Append("\t\t\tset { " + nombre + " = value; }\r\n");
            else
               fin = true;
         }
         //Agrego el set y el Modified
         if (fin)
         {
            sb.Append("\t\t\tset\r\n");
            sb.Append("\t\t\t{\r\n");
            sb.Append("\t\t\t\t" + nombre + " = value;\r\n");
            sb.Append("\t\t\t\tthis.IsModified = true;\r\n");
            if (unAtributo.EsFK)
               sb.Append("\r\n\t\t\t\tthis.LoadedFKs.Add(\"" + unAtributo.Nombre + "\");\r\n");
            sb.Append("\t\t\t}\r\n");
         }

         sb.Append("\t\t}\r\n");

         return sb.ToString();
      }
   }
}
