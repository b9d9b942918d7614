/*
 * Generates the C# source of a view class for one entity by filling the @@ placeholders of a text
 * template and writing the result under the client and project folders. Generar reads the template
 * and derives the name of the private field that holds the wrapped entity. It hands that name to
 * the private builders, each of which returns the code for one placeholder: properties,
 * constructors, mappings, collection synchronization and enums. CrearPropiedades also adds to a
 * shared collection the namespaces that FK and collection properties need, so it must run before
 * the using block is built. Every generated property reads or writes through the wrapped entity.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using Evvizo.Framework.EntityDefinitions.Views;
using System.IO;

namespace Evvizo.Framework.CodeGenerator.Generador
{
	public class GeneradorViews
	{
		public static void Generar(string pathTemplate, string pathDestino, ClaseView infoEntidad)
		{
			StreamReader lectorTemplate = new StreamReader(pathTemplate, Encoding.Default);

			string codigo = lectorTemplate.ReadToEnd();

			// Field name is an underscore plus the entity name with its first letter lowercased,
			// e.g. "Cliente" gives "_cliente" and "A" gives "_a"; an empty Nombre would throw on
			// [0].
			string nombreVarEntity = "_" + infoEntidad.Nombre[0].ToString().ToLower() + infoEntidad.Nombre.Substring(1, infoEntidad.Nombre.Length - 1);

			StringCollection colUsing = new StringCollection();
			// The entity's own namespace always comes first; CrearPropiedades appends FK and
			// collection namespaces after it.
			colUsing.Add(infoEntidad.NamespaceEntidad);

			string varPrivadas = "private " + infoEntidad.NombreEntidad + " " + nombreVarEntity + ";";
			
			// Must run before the using loop below, because it adds to colUsing through the ref
			// parameter.
			string propiedades = CrearPropiedades(nombreVarEntity, infoEntidad, ref colUsing);			
			string constructor = CrearConstructores(nombreVarEntity, infoEntidad);
			string mapeo = CrearMapeos(nombreVarEntity, infoEntidad);
			string syncroCollection = CrearSincroColeccion(nombreVarEntity, infoEntidad);
			string enumeradores = CrearEnums(infoEntidad);

			// Empty namespaces are dropped; e.g. entries "A.B" and "" yield only "using A.B;\r\n".
			string stUsing = "";
			foreach (string aNamespace in colUsing)
				if (aNamespace != "")
					stUsing += "using " + aNamespace + ";\r\n";

			// Replace substitutes every occurrence of a placeholder; one that is absent from the
			// template has no effect, and any placeholder not listed here is left as text.
			codigo = codigo.Replace("@@NombreClase", infoEntidad.NombreView);
			codigo = codigo.Replace("@@ExtraNamespace", stUsing);
			codigo = codigo.Replace("@@Constructores", constructor);
			codigo = codigo.Replace("@@Mapeos", mapeo);
			codigo = codigo.Replace("@@Syncro", syncroCollection);
			codigo = codigo.Replace("@@VarPrivadas", varPrivadas);
			codigo = codigo.Replace("@@Propiedades", propiedades);
			codigo = codigo.Replace("@@Namespace", infoEntidad.NamespaceView);


			try
			{
				// Looks up the current Windows user through the WinNT directory provider, using
				// the domain from the "Domain" app setting, and inserts the user's full name
				// followed by the lowercased login in parentheses. Any failure in the lookup, such
				// as a missing setting or property, falls through to the catch.
				codigo = codigo.Replace("@@Usuario", new System.DirectoryServices.DirectoryEntry("WinNT://" + System.Configuration.ConfigurationManager.AppSettings.Get("Domain") + "/" + Environment.UserName).Properties["fullName"][0].ToString() + "(" + Environment.UserName.ToLower() + ")");
			}
			catch
			{
				// On failure the author placeholder is removed, so generation does not stop.
				codigo = codigo.Replace("@@Usuario", "");
			}

			// Day/month/year with a 24-hour clock, e.g. 05/03/2021 14:07:09.
			codigo = codigo.Replace("@@Fecha", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
			codigo = codigo.Replace("@@Archivo", infoEntidad.NombreView);
			codigo = codigo.Replace("@@Cliente", infoEntidad.Proyecto.Cliente.Nombre);
			codigo = codigo.Replace("@@Proyecto", infoEntidad.Proyecto.Nombre);
			codigo = codigo.Replace("@@Enumeradores", enumeradores);

			// E.g. destination "C:\Out", client "Cli" and project "Pry" give
			// "C:\Out\Cli\Pry\Cli.Pry.BusinessLogic\Views\Generated".
			pathDestino = pathDestino + "\\" + infoEntidad.Proyecto.Cliente.Nombre + "\\" + infoEntidad.Proyecto.Nombre;
			pathDestino = pathDestino + "\\" + infoEntidad.Proyecto.Cliente.Nombre + "." + infoEntidad.Proyecto.Nombre + ".BusinessLogic";
			pathDestino += "\\Views\\Generated";

			if (!Directory.Exists(pathDestino))
			{
				// CreateDirectory also creates any missing parent folders of the path.
				Directory.CreateDirectory(pathDestino);
			}


			// The file is named after the view, so an existing file with that name is overwritten.
			StreamWriter escritor = new StreamWriter(pathDestino + "\\" + infoEntidad.NombreView + ".cs");

			escritor.Write(codigo);
			escritor.Close();
		}


		#region "Privados"

		/// <summary>
		/// Concatenates one property per attribute, skipping attributes with a null or empty name,
		/// which CrearPropiedad could not handle because it reads Nombre[0]. The Contains checks
		/// keep a namespace from being added twice, so no using line repeats, including one equal
		/// to the entity namespace added first.
		/// </summary>
		private static string CrearPropiedades(string nombreVarEntity, ClaseView infoEntidad, 
			ref StringCollection colUsing)
		{
			string codigo = "";
			string codAtributo;

			foreach (AtributoView anAtributo in infoEntidad.Atributos)
			{
				if (anAtributo.Nombre != null && anAtributo.Nombre != "")
				{
                    if (anAtributo.EsFK)
                    {
                        if (anAtributo.NamespaceFK != null && anAtributo.NamespaceFK != "" && !colUsing.Contains(anAtributo.NamespaceFK))
                            colUsing.Add(anAtributo.NamespaceFK);
                    }
                    if (anAtributo.EsColeccion)
                    {
                        if (anAtributo.NamespaceColeccion != null && anAtributo.NamespaceColeccion != "" && !colUsing.Contains(anAtributo.NamespaceColeccion))
                            colUsing.Add(anAtributo.NamespaceColeccion);
                    }

					codAtributo = CrearPropiedad(nombreVarEntity, anAtributo);

					codigo += codAtributo;
				}
			}

			return codigo;
		}

		/// <summary>
		/// Emits three constructors. The parameterless one and the bool one both go through
		/// CrearVista, which creates a fresh entity. The third wraps an existing entity instead.
		/// </summary>
		private static string CrearConstructores(string nombreVarEntity, ClaseView datosEntidad)
		{
			StringBuilder codigo = new StringBuilder();
		
			codigo.Append("\r\n");
			codigo.Append("\t\tpublic " + datosEntidad.NombreView + "()\r\n");
			codigo.Append("\t\t{\r\n");
			codigo.Append("\t\t\tCrearVista(false);\r\n");
			codigo.Append("\t\t}\r\n\r\n");
			codigo.Append("\t\tpublic " + datosEntidad.NombreView + "(bool createRelatedViews)\r\n");
			codigo.Append("\t\t{\r\n");
			codigo.Append("\t\t\tCrearVista(createRelatedViews);\r\n");
			codigo.Append("\t\t}\r\n\r\n");
			codigo.Append("\t\tprivate void CrearVista(bool createRelatedViews)\r\n");
			codigo.Append("\t\t{\r\n");
			codigo.Append("\t\t\tthis." + nombreVarEntity + " = new " + datosEntidad.NombreEntidad + "();\r\n\r\n");
			// The block only receives assignments for FK and reference-entity attributes. They go
			// through the generated property setters, which store value.MapToEntity() in the new
			// entity and rewrap it.
			codigo.Append("\t\t\tif (createRelatedViews)\r\n\r\n");
			codigo.Append("\t\t\t{\r\n\r\n");

			foreach (AtributoView unAtributo in datosEntidad.Atributos)
			{
				if (unAtributo.EsFK)
				{
					// Related views are built with (false), so only one level of related views is
					// created and circular references cannot recurse.
					codigo.Append("\t\t\t\tthis." + unAtributo.Nombre + " = new " + unAtributo.NombreViewFK+ "(false);\r\n\r\n");
				}
				
				if (unAtributo.EsEntidadReferencia)
				{
					codigo.Append("\t\t\t\tthis." + unAtributo.Nombre + " = new " + unAtributo.NombreViewER + "(false);\r\n\r\n");
				}
			}

			codigo.Append("\t\t\t}\r\n\r\n");
			codigo.Append("\t\t}\r\n\r\n");

			// Wraps a given entity; with a null argument the private field is left unassigned.
			codigo.Append("\t\tpublic " + datosEntidad.NombreView + "(" + datosEntidad.NombreEntidad + " unaEntidad)\r\n");
			codigo.Append("\t\t{\r\n");
			codigo.Append("\t\t\tif (unaEntidad != null)\r\n");
			codigo.Append("\t\t\t\tthis." + nombreVarEntity + " = unaEntidad;\r\n\r\n");
			codigo.Append("\t\t}\r\n\r\n");

			return codigo.ToString();
		}

		/// <summary>
		/// For each collection attribute, emits code that reconciles the entity's list with the
		/// view's list. It first removes entity items whose identity no view has, then adds views
		/// not yet saved.
		/// </summary>
		private static string CrearSincroColeccion(string nombreVarEntity, ClaseView datoEntidad)
		{
			StringBuilder codigo = new StringBuilder();
			string campoIdentidad;

			foreach (AtributoView unAtributo in datoEntidad.Atributos)
			{
				if (unAtributo.EsColeccion)
				{
					codigo.Append("\t\t\t//search for deleted items\r\n");
					// After RemoveAt the emitted i-- keeps the loop from skipping the next item:
					// with [A,B,C] and only C among the views, A is removed at i=0, i becomes -1
					// then 0, and B is checked next.
					codigo.Append("\t\t\tfor (int i = 0; i < this." + nombreVarEntity + "." + unAtributo.Nombre + ".Count; i++)\r\n");
					codigo.Append("\t\t\t{\r\n");
					codigo.Append("\t\t\t\t" + unAtributo.TipoEntidadColeccion + " anEntity = this." + nombreVarEntity + "." + unAtributo.Nombre + "[i];\r\n");
					codigo.Append("\t\t\t\tbool found = false;\r\n\r\n");
					codigo.Append("\t\t\t\tforeach (" + unAtributo.NombreViewColeccion + " aView in this." + unAtributo.Nombre + ")\r\n");
					codigo.Append("\t\t\t\t{\r\n");
					// Items are matched on the identity field of the collection's item class.
					campoIdentidad = FuncionesComunes.ObtenerCampoIdentidadColeccion(datoEntidad, unAtributo);
					codigo.Append("\t\t\t\t\tif (anEntity." + campoIdentidad + " == aView." + campoIdentidad + ")\r\n");
					codigo.Append("\t\t\t\t\t{\r\n");
					codigo.Append("\t\t\t\t\t\tfound = true;\r\n");
					codigo.Append("\t\t\t\t\t\tbreak;\r\n");
					codigo.Append("\t\t\t\t\t}\r\n");
					codigo.Append("\t\t\t\t}\r\n\r\n");
					codigo.Append("\t\t\t\tif (!found)\r\n");
					codigo.Append("\t\t\t\t{\r\n");
					codigo.Append("\t\t\t\t\tthis." + nombreVarEntity + "." + unAtributo.Nombre + ".RemoveAt(i);\r\n");
					codigo.Append("\t\t\t\t\ti--;\r\n");
					codigo.Append("\t\t\t\t}\r\n");
					codigo.Append("\t\t\t}\r\n\r\n");
					codigo.Append("\t\t\t//search for added items\r\n");
					// Runs after the removal loop, so new items are appended after the kept ones.
					codigo.Append("\t\t\tfor (int i = 0; i < this." + unAtributo.Nombre + ".Count; i++)\r\n");
					codigo.Append("\t\t\t{\r\n");
					codigo.Append("\t\t\t\t" + unAtributo.NombreViewColeccion + " aView = this." + unAtributo.Nombre + "[i];\r\n\r\n");
					// An identity of 0 marks a view not yet saved; only those are added, once.
					codigo.Append("\t\t\t\tif (aView." + campoIdentidad + " == 0 && !this." + nombreVarEntity + "." + unAtributo.Nombre + ".Contains(aView.MapToEntity()))\r\n");
					codigo.Append("\t\t\t\t\tthis." + nombreVarEntity + "." + unAtributo.Nombre + ".Add(aView.MapToEntity());\r\n");
					codigo.Append("\t\t\t}\r\n");
				}
			}

			StringBuilder retorno = new StringBuilder();
			// With no collection attribute the method is not emitted at all and @@Syncro becomes
			// empty.
			if (codigo.ToString() != "")
			{
				retorno.Append("public override void SynchronizeCollections()\r\n");
				retorno.Append("\t\t{\r\n");
				retorno.Append(codigo.ToString());
				retorno.Append("\t\t}\r\n\r\n");
			}
			return retorno.ToString();
		}

		/// <summary>
		/// The generated MapToEntity returns the wrapped field itself, so edits made through the
		/// view's simple, enum and FK properties are already in the entity it returns.
		/// </summary>
		private static string CrearMapeos(string nombreVarEntity, ClaseView datoEntidad)
		{
			StringBuilder codigo = new StringBuilder();

			codigo.Append("\r\n");
			codigo.Append("\t\tpublic " + datoEntidad.NombreEntidad + " MapToEntity()\r\n");
			codigo.Append("\t\t{\r\n");
			codigo.Append("\t\t\treturn this." + nombreVarEntity + ";\r\n");
			codigo.Append("\t\t}\r\n\r\n");

			// The MapToBaseEntity override is emitted only for entities not marked as basic.
			if (!datoEntidad.EsEntidadBasica)
			{
				codigo.Append("\t\tpublic override Entity MapToBaseEntity()\r\n");
				codigo.Append("\t\t{\r\n");
				codigo.Append("\t\t\treturn MapToEntity();\r\n");
				codigo.Append("\t\t}\r\n\r\n");
			}

			return codigo.ToString();
		}

		/// <summary>
		/// Emits one enum type per enum attribute, with values written as "Nombre = Valor,". The
		/// whole set is wrapped in a single Enums region.
		/// </summary>
		private static string CrearEnums(ClaseView datoEntidad)
		{
			StringBuilder enums = new StringBuilder();
			
			foreach (AtributoView unAtributo in datoEntidad.Atributos)
			{
				if (unAtributo.EsEnum)
				{
					// The region is opened only before the first enum, because the builder is
					// still empty at that point.
					if (enums.Length == 0)
					{
						enums.Append("\n\t\t#region Enums\r\n\n");
					}

					enums.Append("\t\t" + unAtributo.Alcance + " enum  " + unAtributo.DefEnum.Nombre + "\r\n");
					enums.Append("\t\t{\n");

					foreach(ValorEnumView unValor in unAtributo.DefEnum.Valores)
					{
						enums.Append("\t\t\t" + unValor.Nombre + " = " + unValor.Valor + ",\r\n");
					}
					
					enums.Append("\t\t}\r\n\n");
				}
			}

			// Closes the region only if it was opened; with no enums the result is empty.
			if (enums.Length != 0)
			{
				enums.Append("\t\t#endregion\n");
			}
			
			return enums.ToString();		
		}

		/// <summary>
		/// Genera la definici?n de una propiedad
		/// </summary>
		/// <param name="nombreVarEntity">variable privada que guarda la entidad</param>
		/// <param name="unAtributo">El atributo ya con la informaci?n procesada</param>
		/// <returns>Definici?n de una propiedad</returns>
		private static string CrearPropiedad(string nombreVarEntity, AtributoView unAtributo)
		{
			StringBuilder codigoPropiedad = new StringBuilder();

			codigoPropiedad.Append("\r\n");

			// Backing field name for the property, e.g. "Pais" gives "_pais".
			string nombrePrivado = "_" + unAtributo.Nombre[0].ToString().ToLower() + unAtributo.Nombre.Substring(1, unAtributo.Nombre.Length - 1);

			// FK and reference-entity attributes are checked first, so an attribute flagged both
			// this way and as a collection or enum gets a view-typed property.
			if (unAtributo.EsFK || unAtributo.EsEntidadReferencia)
			{
				string tipoDeEntidad = (unAtributo.EsFK) ? unAtributo.NombreViewFK : unAtributo.NombreViewER;

				codigoPropiedad.Append("\t\tprivate " + tipoDeEntidad + " " + nombrePrivado + " = null;\r\n");
				codigoPropiedad.Append("\t\t" + unAtributo.Alcance + " " + tipoDeEntidad + " " + unAtributo.Nombre + "\r\n");

				codigoPropiedad.Append("\t\t{\r\n");
				codigoPropiedad.Append("\t\t\tget\r\n");

				codigoPropiedad.Append("\t\t\t{\r\n");
				// The generated getter wraps the entity's related object lazily and caches the
				// wrapper, so a null related object leaves the property null until it is set.
				codigoPropiedad.Append("\t\t\t\tif (this." + nombrePrivado +" == null)\r\n");
				codigoPropiedad.Append("\t\t\t\t{\r\n");
				codigoPropiedad.Append("\t\t\t\t\tif (this." + nombreVarEntity + "." + unAtributo.Nombre + " != null)\r\n");
				codigoPropiedad.Append("\t\t\t\t\t\tthis." + nombrePrivado + " = new " + tipoDeEntidad + "(this." + nombreVarEntity + "." + unAtributo.Nombre + ");\r\n");
				codigoPropiedad.Append("\t\t\t\t}\r\n");
				codigoPropiedad.Append("\t\t\t\treturn " + nombrePrivado + ";\r\n");
				codigoPropiedad.Append("\t\t\t}\r\n");
				codigoPropiedad.Append("\t\t\tset\r\n");
				codigoPropiedad.Append("\t\t\t{\r\n");
				// The generated setter keeps entity and cache in step: a value stores its mapped
				// entity and rewraps it, and null clears both.
				codigoPropiedad.Append("\t\t\t\tif (value != null)\r\n");
				codigoPropiedad.Append("\t\t\t\t{\r\n");
				codigoPropiedad.Append("\t\t\t\t\tthis." + nombreVarEntity + "." + unAtributo.Nombre + " = value.MapToEntity();\r\n");
				codigoPropiedad.Append("\t\t\t\t\tthis." + nombrePrivado + " = new " + tipoDeEntidad + "(this." + nombreVarEntity + "." + unAtributo.Nombre + ");\r\n");
				codigoPropiedad.Append("\t\t\t\t}\r\n");
				codigoPropiedad.Append("\t\t\t\telse\r\n");
				codigoPropiedad.Append("\t\t\t\t{\r\n");
				codigoPropiedad.Append("\t\t\t\t\tthis." + nombreVarEntity + "." + unAtributo.Nombre + " = null;\r\n");
				codigoPropiedad.Append("\t\t\t\t\tthis." + nombrePrivado + " = null;\r\n");
				codigoPropiedad.Append("\t\t\t\t}\r\n");
				codigoPropiedad.Append("\t\t\t}\r\n");
			}
			else if (unAtributo.EsColeccion)
			{
				// Collection attributes become a List of item views cached in the private field.
				codigoPropiedad.Append("\r\nprivate List<" + unAtributo.NombreViewColeccion + "> " + nombrePrivado + ";\r\n");
				codigoPropiedad.Append("\t\t" + unAtributo.Alcance + " List<" + unAtributo.NombreViewColeccion + "> " + unAtributo.Nombre + "\r\n");

				codigoPropiedad.Append("\t\t{\r\n");
				codigoPropiedad.Append("\t\t\tget\r\n");

				codigoPropiedad.Append("\t\t\t{\r\n");
				// The generated getter builds the view list once from the entity's list. Later
				// adds or removals on that list reach the entity only through
				// SynchronizeCollections or by assigning the property.
				codigoPropiedad.Append("\t\t\t\tif (" + nombrePrivado + " == null)\r\n");
				codigoPropiedad.Append("\t\t\t\t{\r\n");
				codigoPropiedad.Append("\t\t\t\t\tList<" + unAtributo.TipoEntidadColeccion + "> listaEntidades = this." + nombreVarEntity + "." + unAtributo.Nombre + ";\r\n\r\n");
				codigoPropiedad.Append("\t\t\t\t\tthis." + nombrePrivado + " = new List<" + unAtributo.NombreViewColeccion + ">();\r\n\r\n");
				codigoPropiedad.Append("\t\t\t\t\tforeach (" + unAtributo.TipoEntidadColeccion + " unaEntidad in listaEntidades)\r\n\r\n");
				codigoPropiedad.Append("\t\t\t\t\t\tthis." + nombrePrivado + ".Add(new " + unAtributo.NombreViewColeccion + "(unaEntidad));\r\n\r\n");
				codigoPropiedad.Append("\t\t\t\t}\r\n");
				codigoPropiedad.Append("\t\t\t\treturn " + nombrePrivado + ";\r\n");
				codigoPropiedad.Append("\t\t\t}\r\n");
				codigoPropiedad.Append("\t\t\tset\r\n");
				codigoPropiedad.Append("\t\t\t{\r\n");
				codigoPropiedad.Append("\t\t\t\tthis." + nombrePrivado + " = value;\r\n");
				// The generated setter rebuilds the entity's list from the views' MapToEntity
				// results; null clears the entity's list.
				codigoPropiedad.Append("\t\t\t\tif (value != null)\r\n");
				codigoPropiedad.Append("\t\t\t\t{\r\n");
				codigoPropiedad.Append("\t\t\t\t\tList<" + unAtributo.TipoEntidadColeccion + "> listaEntidades = new List<" + unAtributo.TipoEntidadColeccion + ">();\r\n\r\n");
				codigoPropiedad.Append("\t\t\t\t\tforeach (" + unAtributo.NombreViewColeccion + " unaView in value)\r\n\r\n");
				codigoPropiedad.Append("\t\t\t\t\t\tlistaEntidades.Add(unaView.MapToEntity());\r\n\r\n");
				codigoPropiedad.Append("\t\t\t\t\tthis." + nombreVarEntity + "." + unAtributo.Nombre + " = listaEntidades;\r\n\r\n");
				codigoPropiedad.Append("\t\t\t\t}\r\n");
				codigoPropiedad.Append("\t\t\t\telse\r\n");
				codigoPropiedad.Append("\t\t\t\t{\r\n");
				codigoPropiedad.Append("\t\t\t\t\tthis." + nombreVarEntity + "." + unAtributo.Nombre + " = null;\r\n\r\n");
				codigoPropiedad.Append("\t\t\t\t}\r\n");
				codigoPropiedad.Append("\t\t\t}\r\n");
			}
			else if (unAtributo.EsEnum)
			{
				// The entity stores the enum as a short, so the generated getter casts to the enum
				// type and the setter casts back to short.
				codigoPropiedad.Append("\t\t" + unAtributo.Alcance + " " + unAtributo.DefEnum.Nombre + " " + unAtributo.Nombre + "\r\n");
				codigoPropiedad.Append("\t\t{\r\n");
				codigoPropiedad.Append("\t\t\tget { return (" + unAtributo.DefEnum.Nombre + ")this." + nombreVarEntity + "." + unAtributo.Nombre + "; }\r\n");
				codigoPropiedad.Append("\t\t\tset { this." + nombreVarEntity + "." + unAtributo.Nombre + " = (short)value; }\r\n");
			}
			else
			{
				// Plain attributes map their database type through TipoSegunTipoBD, e.g. Int32
				// nullable gives "int?", while String stays "string".
				codigoPropiedad.Append("\t\t" + unAtributo.Alcance + " " + FuncionesComunes.TipoSegunTipoBD(unAtributo.TipoBD,unAtributo.EsNullable) + " " + unAtributo.Nombre + "\r\n");
				codigoPropiedad.Append("\t\t{\r\n");
				codigoPropiedad.Append("\t\t\tget { return this." + nombreVarEntity + "." + unAtributo.Nombre + "; }\r\n");
				codigoPropiedad.Append("\t\t\tset { this." + nombreVarEntity + "." + unAtributo.Nombre + " = value; }\r\n");
			}

			// Closes whichever property body the branch above opened.
			codigoPropiedad.Append("\t\t}\r\n");

			return codigoPropiedad.ToString();
		}

		#endregion "Privados"
	}
}
