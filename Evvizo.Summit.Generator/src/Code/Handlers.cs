using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Evvizo.Summit.BusinessLogic.Views;

namespace Evvizo.Summit.Generator.Code
{
	/// <summary>
	/// Builds the generated handler source for one entity from a text template and writes it under
	/// a client/project folder tree.
	/// </summary>
	public class Handlers
	{
		/// <summary>
		/// The template is read with the system's default ANSI encoding, so a UTF-8 template with
		/// non-ASCII text may come out altered.
		/// </summary>
		public static void Generar(string pathTemplate, string pathDestino, ClaseView infoEntidad)
		{
			StreamReader lectorStream = new StreamReader(pathTemplate, System.Text.Encoding.Default);
			String contenidoTemplate = lectorStream.ReadToEnd();
			//Agarro los namespaces de las entidades
            System.Collections.Specialized.StringCollection namespaces = new System.Collections.Specialized.StringCollection();
            // The entity namespace is always listed first; the view namespace is added only when
            // it differs, so no duplicate using line is emitted.
            namespaces.Add(infoEntidad.NamespaceEntidad);
            if (!namespaces.Contains(infoEntidad.NamespaceView))
                namespaces.Add(infoEntidad.NamespaceView);
			//Metodos Estaticos
			String metodos = CrearMetodosEstaticos(infoEntidad);
			// Empty namespace entries are skipped below, so an entity without a namespace yields
			// no "using ;" line.
			String namespaceStrings = "";
			
			//Hago los reemplazos de las constantes
			
			foreach (String unNamespace in namespaces)
				if (unNamespace != "")
					namespaceStrings += "using " + unNamespace + ";\r\n";
			
			// The placeholders are replaced in this order. "@@Namespace" has to come after
			// "@@NombreClase", "@@ExtraNamespace" and "@@Metodos", because a plain replace of
			// "@@Namespace" would also hit the front of "@@ExtraNamespace" and leave "Extra" in
			// the output.
			contenidoTemplate = contenidoTemplate.Replace("@@NombreClase", infoEntidad.NombreHandler);
			contenidoTemplate = contenidoTemplate.Replace("@@ExtraNamespace", namespaceStrings);
			contenidoTemplate = contenidoTemplate.Replace("@@Metodos", metodos);			
			contenidoTemplate = contenidoTemplate.Replace("@@Namespace", infoEntidad.NamespaceHandler);
			try
			{
				// Looks up the current user's full name in the directory under the "Domain" app
				// setting. A missing domain, an unreachable directory or an empty fullName throws,
				// and the catch below then leaves the author blank.
				contenidoTemplate = contenidoTemplate.Replace("@@Usuario", new System.DirectoryServices.DirectoryEntry("WinNT://" + System.Configuration.ConfigurationManager.AppSettings.Get("Domain") + "/" + System.Environment.UserName).Properties["fullName"][0].ToString() + "("+System.Environment.UserName.ToLower()+")");
			}
			catch
			{
				contenidoTemplate = contenidoTemplate.Replace("@@Usuario", "");
			}
			// The timestamp is local time, with a four-digit year and a 24-hour clock.
			contenidoTemplate = contenidoTemplate.Replace("@@Fecha", System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
			contenidoTemplate = contenidoTemplate.Replace("@@Archivo", infoEntidad.NombreHandler);
			contenidoTemplate = contenidoTemplate.Replace("@@Cliente", infoEntidad.Proyecto.Cliente.Nombre);
			contenidoTemplate = contenidoTemplate.Replace("@@Proyecto", infoEntidad.Proyecto.Nombre);
			StreamWriter escritorStream;
			//Creo el stream
			pathDestino += @"\" + infoEntidad.Proyecto.Cliente.Nombre + @"\" + infoEntidad.Proyecto.Nombre;
			pathDestino += @"\" + infoEntidad.Proyecto.Cliente.Nombre + @"." + infoEntidad.Proyecto.Nombre + ".BusinessLogic";
			pathDestino += @"\Handlers\Generated";
			//Chequeo que el directorio exista
			if(!Directory.Exists(pathDestino))
			{
				// CreateDirectory also creates any missing parent folders.
				Directory.CreateDirectory(pathDestino);
			}
			// An existing file with the same handler name is overwritten. If Write throws, the
			// stream is never closed.
			escritorStream = new StreamWriter(pathDestino + @"\" + infoEntidad.NombreHandler + ".cs");
			//Escribo
			escritorStream.Write(contenidoTemplate);
			//Cierro
			escritorStream.Close();
		}
		
		private static String CrearMetodosEstaticos(ClaseView infoEntidad)
		{
			StringBuilder texto = new StringBuilder();
			
			texto.Append("public static "+ infoEntidad.NombreView +" FindById(long id)"+"\r\n");
			texto.Append(FCommmon.TAB_ABREPAR_SL);
			texto.Append(FCommmon.TRESTAB+infoEntidad.NombreEntidad+" unaEntidad = "+infoEntidad.NombreEntidad+".FindById(id);"+"\r\n\r\n");
			texto.Append(FCommmon.TRESTAB+"if (unaEntidad == null)"+"\r\n");
			texto.Append(FCommmon.TRESTAB+"\t"+"return null;"+"\r\n");
			texto.Append(FCommmon.TRESTAB+"else"+"\r\n");
			texto.Append(FCommmon.TRESTAB+"\t"+"return new "+infoEntidad.NombreView+"(unaEntidad);"+"\r\n");
			texto.Append(FCommmon.TAB_CIERRAPAR_SL+FCommmon.SALTOLINEA);
			
			// The one-argument overloads pass a typed null so the call resolves to the List
			// overload and not to the single-order one.
			texto.Append("\t\tpublic static List<"+ infoEntidad.NombreView +"> FindBy(List<ViewFilter> filters)"+"\r\n");
			texto.Append("\t\t{\r\n");
			texto.Append("\t\t\treturn FindBy(filters, (List<ViewFieldOrder>)null);\r\n");
			texto.Append("\t\t}\r\n\r\n");
			
			texto.Append("\t\tpublic static List<"+ infoEntidad.NombreView +"> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)"+"\r\n");
			texto.Append("\t\t{\r\n");
			texto.Append("\t\t\tList<ViewFieldOrder> anOrderList = new List<ViewFieldOrder>();"+"\r\n");
			// A null anOrder is still added, which gives a list holding one null element rather
			// than a null list.
			texto.Append("\t\t\tanOrderList.Add(anOrder);"+"\r\n\r\n");
			texto.Append("\t\t\treturn FindBy(filters, anOrderList);\r\n");
			texto.Append("\t\t}\r\n\r\n");
			
			texto.Append("\t\tpublic static List<"+ infoEntidad.NombreView +"> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)"+"\r\n");
			texto.Append("\t\t{\r\n");			
			texto.Append("\t\t\tList<"+ infoEntidad.NombreView +"> listaViews = new List<"+ infoEntidad.NombreView +">();"+"\r\n\r\n");			
			texto.Append("\t\t\tList<"+infoEntidad.NombreEntidad+"> listaEntitys = "+infoEntidad.NombreEntidad+".FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));"+"\r\n\r\n");
			texto.Append("\t\t\tforeach ("+ infoEntidad.NombreEntidad +" unaEntity in listaEntitys)"+"\r\n");
			texto.Append("\t\t\t\tlistaViews.Add(new "+ infoEntidad.NombreView +"(unaEntity));"+"\r\n\r\n");
			texto.Append("\t\t\treturn listaViews;" +"\r\n");			
			texto.Append("\t\t}\r\n\r\n");
			
			texto.Append("\t\tpublic static List<"+ infoEntidad.NombreView +"> FindAll()"+"\r\n");
			texto.Append("\t\t{\r\n");
			texto.Append("\t\t\treturn FindAll((List<ViewFieldOrder>)null);\r\n");
			texto.Append("\t\t}\r\n\r\n");
			
			texto.Append("\t\tpublic static List<"+ infoEntidad.NombreView +"> FindAll(ViewFieldOrder anOrder)"+"\r\n");
			texto.Append("\t\t{\r\n");
			texto.Append("\t\t\tList<ViewFieldOrder> anOrderList = new List<ViewFieldOrder>();" +"\r\n");
			texto.Append("\t\t\tanOrderList.Add(anOrder);" +"\r\n");
			texto.Append("\t\t\treturn FindAll(anOrderList);" +"\r\n");
			texto.Append("\t\t}\r\n\r\n");
			
			texto.Append("\t\tpublic static List<"+ infoEntidad.NombreView +"> FindAll(List<ViewFieldOrder> orderList)"+"\r\n");
			texto.Append("\t\t{\r\n");			
			texto.Append("\t\t\tList<"+ infoEntidad.NombreView +"> listaViews = new List<"+ infoEntidad.NombreView +">();"+"\r\n\r\n");			
			texto.Append("\t\t\tList<"+infoEntidad.NombreEntidad+"> listaEntitys = "+infoEntidad.NombreEntidad+".FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));"+"\r\n\r\n");
			texto.Append("\t\t\tforeach ("+ infoEntidad.NombreEntidad +" unaEntity in listaEntitys)"+"\r\n");
			texto.Append("\t\t\t\tlistaViews.Add(new "+ infoEntidad.NombreView +"(unaEntity));"+"\r\n\r\n");
			texto.Append("\t\t\treturn listaViews;" +"\r\n");
			texto.Append("\t\t}\r\n\r\n");
			
			return texto.ToString();
		}
	}
}
