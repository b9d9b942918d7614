using System;
using System.Text;
using System.Collections.Specialized;
using System.IO;
using System.DirectoryServices;
using System.Configuration;
using Evvizo.Summit.BusinessLogic;
using Evvizo.Summit.BusinessLogic.Views;

namespace Evvizo.Summit.Generator.Code
{
	/// <summary>
	/// Template-driven generator for one entity source file; subclasses supply table name, base
	/// entity, static methods and base-class members through the virtual hooks.
	/// </summary>
	public abstract class AbstractEntities
	{
        protected static string CrearTags(AtributoView unAtributo)
        {
            string result = "[Column(";

            // FK, collection and entity reference are mutually exclusive in this order; an
            // attribute flagged as more than one gets only the first tag.
            if (unAtributo.EsFK == true)
            {
                // FK columns are always tagged Int64 regardless of TipoBD.
                result += "FKReference = true, FKName = \"" + unAtributo.NombreFK + "\", DBType = System.Data.DbType.Int64";
            }
            else if (unAtributo.EsColeccion.HasValue && unAtributo.EsColeccion.Value == true)
            {
                result += "CollectionReference = true";
            }
            //Hay que ver si tenemos un tipo de entidad
            else if (unAtributo.EsEntidadReferencia.HasValue && unAtributo.EsEntidadReferencia.Value == true)
            {
                result += "EntityReference = true";
            }
            else
            {
                // Enums are stored as Int16, so the tag ignores TipoBD for them.
                if (unAtributo.EsEnum == true)
                    result += "DBType = System.Data.DbType.Int16";
                else
                    result += "DBType = " + unAtributo.TipoBD;

                // Length and precision are matched against the full "System.Data.DbType.X" text,
                // so TipoBD must hold that exact form.
                if (unAtributo.TipoBD == "System.Data.DbType.String")
                    result += ", Length = " + unAtributo.LongitudCampoBD;

                if (unAtributo.TipoBD == "System.Data.DbType.Decimal")
                    result += ", Precision = " + unAtributo.Precision + ", Scale = " + unAtributo.Escala;

                if (unAtributo.EsIdentity)
                    result += ", IsIdentity = true";
            }

            // Logical key and nullable flags are appended for every kind, including FK and
            // collection tags.
            if (unAtributo.EsClaveLogica)
            {
                result += ", IsLogicalKey = true";
            }

            if (unAtributo.EsNullable)
                result += ", IsNullable = true";

            result += ")]";

            return result;
        }
		
		protected static string CrearPropiedades(ClaseView infoEntidad, ref System.Collections.Specialized.StringCollection colUsing)
		{
			string outProperties = "";
			
			// Attributes with a null or empty name are skipped entirely, so they add neither a
			// property nor a using.
			foreach (AtributoView unAtributo in infoEntidad.Atributos)
			{
				if(unAtributo.Nombre!=null && unAtributo.Nombre!="")
				{
					if (unAtributo.EsFK == true)
					{
						// Each namespace is added only once so the generated file gets no
						// duplicate using lines.
						if (unAtributo.NamespaceFK != null &&  unAtributo.NamespaceFK!="" && 
							!colUsing.Contains(unAtributo.NamespaceFK))
							colUsing.Add(unAtributo.NamespaceFK);
					}
					if (unAtributo.EsColeccion.HasValue && unAtributo.EsColeccion.Value == true)
					{
						if (unAtributo.NamespaceColeccion != null &&  unAtributo.NamespaceColeccion!="" && 
							!colUsing.Contains(unAtributo.NamespaceColeccion))
							colUsing.Add(unAtributo.NamespaceColeccion);
					}

					string property = CrearPropiedad(unAtributo);

					outProperties += property;
				}
			}

			return outProperties;			
		}

		protected static string CrearPropiedad(AtributoView unAtributo)
		{
			StringBuilder outProperty = new StringBuilder();

            // Same rule as BuildCommon.GetVariableName: "Cliente" becomes "_cliente".
            string nombreVariable = "_" + unAtributo.Nombre.Substring(0, 1).ToLower() + unAtributo.Nombre.Substring(1);

            String tag = CrearTags(unAtributo);

            bool addDefaultPropertyElements = false;

            if (unAtributo.EsFK)
            {
                outProperty.Append("\r\n\t\tprivate " + unAtributo.TipoEntidadFK + "Entity " + nombreVariable + ";\r\n\r\n");
                outProperty.Append("\t\t" + tag + "\r\n");
                outProperty.Append("\t\t" + unAtributo.Alcance + " " + unAtributo.TipoEntidadFK + "Entity " + unAtributo.Nombre + "\r\n");
                outProperty.Append("\t\t{\r\n");
                outProperty.Append("\t\t\tget\r\n");
                outProperty.Append("\t\t\t{\r\n");
                // The FK getter loads lazily: only a stub that has an Id and is not yet loaded
                // triggers FindById, and the name is recorded in LoadedFKs.
                outProperty.Append("\t\t\t\tif (" + nombreVariable + " != null && " + nombreVariable + ".HasId && !" + nombreVariable + ".IsLoaded)\r\n");
                outProperty.Append("\t\t\t\t{\r\n");
                outProperty.Append("\t\t\t\t\t" + nombreVariable + " = " + unAtributo.TipoEntidadFK + "Entity.FindById(" + nombreVariable + ".Id);\r\n");
                outProperty.Append("\t\t\t\t\t" + nombreVariable + ".IsLoaded = true;\r\n\r\n");
                outProperty.Append("\t\t\t\t\tthis.LoadedFKs.Add(\"" + unAtributo.Nombre + "\");\r\n");
                outProperty.Append("\t\t\t\t}\r\n");
                outProperty.Append("\t\t\t\treturn " + nombreVariable + ";\r\n");
                outProperty.Append("\t\t\t}\r\n");

                addDefaultPropertyElements = true;
            }
            else if (unAtributo.EsEntidadReferencia.HasValue && unAtributo.EsEntidadReferencia.Value == true)
            {
                outProperty.Append("\r\n\t\tprivate " + unAtributo.TipoEntidadReferencia + "Entity " + nombreVariable + ";\r\n\r\n");
                outProperty.Append("\t\t" + tag + "\r\n");
                outProperty.Append("\t\t" + unAtributo.Alcance + " " + unAtributo.TipoEntidadReferencia + "Entity " + unAtributo.Nombre + "\r\n");
                outProperty.Append("\t\t{\r\n");
                outProperty.Append("\t\t\tget { return " + nombreVariable + "; }\r\n");

                addDefaultPropertyElements = true;
            }
            else if (unAtributo.EsColeccion.HasValue && unAtributo.EsColeccion.Value == true)
            {
                outProperty.Append("\r\n\t\tprivate List<" + unAtributo.TipoEntidadColeccion + "Entity> " + nombreVariable + ";\r\n\r\n");

                outProperty.Append("\t\t" + tag + "\r\n");
                outProperty.Append("\t\t" + unAtributo.Alcance + " List<" + unAtributo.TipoEntidadColeccion + "Entity> " + unAtributo.Nombre + "\r\n");
                outProperty.Append("\t\t{\r\n");
                outProperty.Append("\t\t\tget\r\n");
                outProperty.Append("\t\t\t{\r\n");
                // The collection is fetched once, filtered by this entity's Id on
                // PropiedadFiltroDeColeccion, then its ids are backed up under the property name.
                outProperty.Append("\t\t\t\tif (" + nombreVariable + " == null)\r\n");
                outProperty.Append("\t\t\t\t{\r\n");
                outProperty.Append("\t\t\t\t\tList<EntityFilter> filtros = new List<EntityFilter>();\r\n\r\n");
                outProperty.Append("\t\t\t\t\tCommonFilter unFiltro = new CommonFilter();\r\n");
                outProperty.Append("\t\t\t\t\tunFiltro.PropertyName = \"" + unAtributo.PropiedadFiltroDeColeccion + "\";\r\n");
                outProperty.Append("\t\t\t\t\tunFiltro.Value = this.Id;\r\n\r\n");
                outProperty.Append("\t\t\t\t\tfiltros.Add(unFiltro);\r\n");

                outProperty.Append("\t\t\t\t\t" + nombreVariable + " = " + unAtributo.TipoEntidadColeccion + "Entity.FindBy(filtros);\r\n\r\n");

                outProperty.Append("\t\t\t\t\tthis.BackupIds(\"" + unAtributo.Nombre + "\", " + nombreVariable + ");\r\n");
                outProperty.Append("\t\t\t\t}\r\n");
                outProperty.Append("\t\t\t\treturn " + nombreVariable + ";\r\n");
                outProperty.Append("\t\t\t}\r\n");

                addDefaultPropertyElements = true;
            }
            else
            {
                if (unAtributo.EsEnum == true)
                    outProperty.Append("\r\n\t\tprivate " + FCommmon.TipoSegunTipoBD("System.Data.DbType.Int16", unAtributo.EsNullable) + " " + nombreVariable + ";\r\n\r\n");
                else
                    outProperty.Append("\r\n\t\tprivate " + FCommmon.TipoSegunTipoBD(unAtributo.TipoBD, unAtributo.EsNullable) + " " + nombreVariable + ";\r\n\r\n");

                outProperty.Append("\t\t" + tag + "\r\n");

                if (unAtributo.EsEnum == true)
                    outProperty.Append("\t\t" + unAtributo.Alcance + " " + FCommmon.TipoSegunTipoBD("System.Data.DbType.Int16", unAtributo.EsNullable) + " " + unAtributo.Nombre + "\r\n");
                else
                    outProperty.Append("\t\t" + unAtributo.Alcance + " " + FCommmon.TipoSegunTipoBD(unAtributo.TipoBD, unAtributo.EsNullable) + " " + unAtributo.Nombre + "\r\n");

                outProperty.Append("\t\t{\r\n");
                outProperty.Append("\t\t\tget { return " + nombreVariable + "; }\r\n");
                // Identity columns get a plain setter that does not mark the entity modified; all
                // others fall through to the shared setter below.
                if (unAtributo.EsIdentity)
                    outProperty.Append("\t\t\tset { " + nombreVariable + " = value; }\r\n");
                else
                    addDefaultPropertyElements = true;
            }

            // le agrego al default, cuando no es identity
            if (addDefaultPropertyElements)
            {
                outProperty.Append("\t\t\tset\r\n");
                outProperty.Append("\t\t\t{\r\n");
                outProperty.Append("\t\t\t\t" + nombreVariable + " = value;\r\n");
                outProperty.Append("\t\t\t\tthis.IsModified = true;\r\n");

                if (unAtributo.EsFK)
                    outProperty.Append("\r\n\t\t\t\tthis.LoadedFKs.Add(\"" + unAtributo.Nombre + "\");\r\n");

                outProperty.Append("\t\t\t}\r\n");
            }

            outProperty.Append("\t\t}\r\n");

            return outProperty.ToString();
		}

		public void Generar (string pathTemplate, string pathDestino, ClaseView infoEntidad)
		{
			// Leo la información del template
			StreamReader sr = new StreamReader(pathTemplate, Encoding.Default);
			// The reader is never disposed here, so the template file stays open until the object
			// is collected.
			string tableEntity = sr.ReadToEnd();

			StringCollection colUsings = new StringCollection();

			string properties = CrearPropiedades(infoEntidad, ref colUsings);
			string usings = "";
			foreach (string extraUsing in colUsings)
				usings += "using " + extraUsing + ";\r\n";

			string metodosEstaticos = CrearMetodosEstaticos(infoEntidad);

			string datosBaseNamedView = DatosDeClaseBase(infoEntidad);

			// Every placeholder is replaced throughout the template; an absent placeholder is
			// simply left out.
			tableEntity = tableEntity.Replace("@@Propiedades", properties);
			tableEntity = tableEntity.Replace("@@Namespace", infoEntidad.NamespaceEntidad);
			tableEntity = tableEntity.Replace("@@NombreTabla", NombreTabla(infoEntidad));
			tableEntity = tableEntity.Replace("@@NombreClase", infoEntidad.NombreEntidad);
			tableEntity = tableEntity.Replace("@@NombreEntidadBase", NombreEntidadBase(infoEntidad));
            tableEntity = tableEntity.Replace("@@ExtraNamespace", usings);
			tableEntity = tableEntity.Replace("@@MetodosEstaticos", metodosEstaticos);
			tableEntity = tableEntity.Replace("@@DatosClaseBase", datosBaseNamedView);

            try
            {
                // The author's full name is read from the directory through the WinNT provider
                // using the configured "Domain"; any failure leaves @@Usuario empty.
                DirectoryEntry dirEntry = new DirectoryEntry("WinNT://" + ConfigurationManager.AppSettings.Get("Domain") + "/" + Environment.UserName);
                tableEntity = tableEntity.Replace("@@Usuario", dirEntry.Properties["fullName"][0].ToString() + "(" + Environment.UserName.ToLower() + ")");
            }
            catch
            {
                // No tenemos un active Directory para resoverlo
                tableEntity = tableEntity.Replace("@@Usuario", "");
            }
			// Day-first format, e.g. "05/03/2024 14:07:09".
			tableEntity = tableEntity.Replace("@@Fecha", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
			tableEntity = tableEntity.Replace("@@Archivo", infoEntidad.NombreEntidad);
			tableEntity = tableEntity.Replace("@@Cliente", infoEntidad.Proyecto.Cliente.Nombre);
			tableEntity = tableEntity.Replace("@@Proyecto", infoEntidad.Proyecto.Nombre);
			tableEntity = tableEntity.Replace("@@EsCacheable", infoEntidad.EsCacheable.ToString().ToLower());
			
			// Output goes to Destino\Cliente\Proyecto\Cliente.Proyecto.Data\Generated, e.g.
			// "C:\Out\Acme\Ventas\Acme.Ventas.Data\Generated".
			pathDestino = pathDestino + "\\" + infoEntidad.Proyecto.Cliente.Nombre + "\\" + infoEntidad.Proyecto.Nombre;
			pathDestino = pathDestino + "\\" + infoEntidad.Proyecto.Cliente.Nombre + "." + infoEntidad.Proyecto.Nombre + ".Data";
			
            pathDestino = pathDestino + "\\Generated";

			if (!Directory.Exists(pathDestino))
			{
				Directory.CreateDirectory(pathDestino);
			}

			// false overwrites any existing file of the same entity name.
			StreamWriter sw = new StreamWriter(pathDestino + "\\" + infoEntidad.NombreEntidad + ".cs", false, Encoding.Default);
			sw.Write(tableEntity);
			sw.Close();	
		}

		public virtual string CrearMetodosEstaticos(ClaseView infoEntidad)
		{
			return "";
		}

		public virtual string NombreTabla(ClaseView infoEntidad)
		{
			return "";
		}

		public virtual string NombreEntidadBase(ClaseView infoEntidad)
		{
			return "";
		}

		public virtual string DatosDeClaseBase(ClaseView infoEntidad)
		{
			return "";
		}

		public virtual bool EsUnaNamedView()
		{
			return false;
		}

		public virtual bool EsUnaEntitySubSetView()
		{
			return false;
		}
	}
}
