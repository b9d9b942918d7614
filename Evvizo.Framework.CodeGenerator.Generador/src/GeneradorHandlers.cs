using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Text;
using System.DirectoryServices;
using Evvizo.Framework.EntityDefinitions.Views;

namespace Evvizo.Framework.CodeGenerator.Generador
{
	/// <summary>
	/// Fills a handler template that exposes view objects built from the entity's search methods,
	/// and writes it to the BusinessLogic Handlers\Generated folder.
	/// </summary>
	public class GeneradorHandlers
	{
		public static void Generar(string pathTemplate, string pathDestino, ClaseView infoEntidad)
		{
			StreamReader sr = new StreamReader(pathTemplate, Encoding.Default);
			String texto = sr.ReadToEnd();

			StringCollection extraNamespaces = new StringCollection();
			// The entity namespace always comes first; the view namespace is added only when it
			// differs, so no using line is repeated.
			extraNamespaces.Add(infoEntidad.NamespaceEntidad);
			if(!extraNamespaces.Contains(infoEntidad.NamespaceView))
				extraNamespaces.Add(infoEntidad.NamespaceView);

			string metodosStaticos = CrearMetodosEstaticos(infoEntidad);
			string extraNamespace = "";
			foreach (string str in extraNamespaces)
				if (str != "")
					extraNamespace += "using " + str + ";\r\n";


			texto = texto.Replace("@@NombreClase", infoEntidad.NombreHandler);
			texto = texto.Replace("@@ExtraNamespace", extraNamespace);
			texto = texto.Replace("@@Metodos", metodosStaticos);
			texto = texto.Replace("@@Namespace", infoEntidad.NamespaceHandler);
			try 
			{
				// Same domain lookup as the entity generator; if it fails for any reason the
				// author placeholder is left blank.
				texto = texto.Replace("@@Usuario", new DirectoryEntry("WinNT://" + ConfigurationManager.AppSettings.Get("Domain") + "/" + Environment.UserName).Properties["fullName"][0].ToString() + "(" + Environment.UserName.ToLower() + ")");  
			} 
			catch 
			{ 
				texto = texto.Replace("@@Usuario", "");  
			}
			texto = texto.Replace("@@Fecha", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
			texto = texto.Replace("@@Archivo", infoEntidad.NombreHandler);
			texto = texto.Replace("@@Cliente", infoEntidad.Proyecto.Cliente.Nombre);
			texto = texto.Replace("@@Proyecto", infoEntidad.Proyecto.Nombre);

			pathDestino += "\\" + infoEntidad.Proyecto.Cliente.Nombre + "\\" + infoEntidad.Proyecto.Nombre;
			// For client A and project B the final folder is
			// pathDestino\A\B\A.B.BusinessLogic\Handlers\Generated.
			pathDestino += "\\" + infoEntidad.Proyecto.Cliente.Nombre + "." + infoEntidad.Proyecto.Nombre + ".BusinessLogic";
			pathDestino += "\\Handlers\\Generated";

			if(!Directory.Exists(pathDestino))
			{
				Directory.CreateDirectory(pathDestino);
			}

			// Unlike the entity file, no encoding is given here, so the writer uses its default
			// encoding.
			StreamWriter f = new StreamWriter(pathDestino + "\\" + infoEntidad.NombreHandler + ".cs");
			f.Write(texto);
			f.Close();
		}

		private static string CrearMetodosEstaticos(ClaseView infoEntidad)
		{
			StringBuilder str = new StringBuilder();
			str.Append("public static " + infoEntidad.NombreView + " FindById(int id)\r\n");
			str.Append("		{\r\n");
			// The generated FindById relies on the entity class having a static FindById, as
			// GeneradorEntities produces.
			str.Append("			" + infoEntidad.NombreEntidad + " unaEntidad = " + infoEntidad.NombreEntidad + ".FindById(id);\r\n\r\n");
			str.Append("			if (unaEntidad == null)\r\n");
			str.Append("				return null;\r\n");
			str.Append("			else\r\n");
			str.Append("				return new " + infoEntidad.NombreView + "(unaEntidad);\r\n");
			str.Append("		}\r\n\r\n");

			str.Append("		public static List<" + infoEntidad.NombreView + "> FindBy(List<ViewFilter> filters)\r\n");
			str.Append("		{\r\n");

			// The cast to List<ViewFieldOrder> is needed in the generated code because a plain
			// null would match both the ViewFieldOrder and the list overloads, making the call
			// ambiguous.
			str.Append("			return FindBy(filters, (List<ViewFieldOrder>)null);\r\n");
			str.Append("		}\r\n\r\n");

			str.Append("		public static List<" + infoEntidad.NombreView + "> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)\r\n");
			str.Append("		{\r\n");
			str.Append("			List<ViewFieldOrder> anOrderList = new List<ViewFieldOrder>();\r\n");
			// A single order is wrapped in a one-item list and added even when it is null.
			str.Append("			anOrderList.Add(anOrder);\r\n\r\n");

			str.Append("			return FindBy(filters, anOrderList);\r\n");
			str.Append("		}\r\n\r\n");
			
			str.Append("		public static List<" + infoEntidad.NombreView + "> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)\r\n");
			str.Append("		{\r\n");
			str.Append("			List<" + infoEntidad.NombreView + "> listaViews = new List<" + infoEntidad.NombreView + ">();\r\n\r\n");
			// View filters and orders are mapped to entity filters and field orders, and each
			// entity found is wrapped in a new view.
			str.Append("			List<" + infoEntidad.NombreEntidad + "> listaEntitys = " + infoEntidad.NombreEntidad + ".FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));\r\n\r\n");
			str.Append("			foreach (" + infoEntidad.NombreEntidad + " unaEntity in listaEntitys)\r\n");
			str.Append("				listaViews.Add(new " + infoEntidad.NombreView + "(unaEntity));\r\n\r\n");
			str.Append("			return listaViews;\r\n");
			str.Append("		}\r\n\r\n");

			str.Append("		public static List<" + infoEntidad.NombreView + "> FindAll()\r\n");
			str.Append("		{\r\n");
			str.Append("			return FindAll((List<ViewFieldOrder>)null);\r\n");
			str.Append("		}\r\n\r\n");
						
		    str.Append("		public static List<" + infoEntidad.NombreView + "> FindAll(ViewFieldOrder anOrder)\r\n");
		    str.Append("		{\r\n");
			str.Append("			List<ViewFieldOrder> anOrderList = new List<ViewFieldOrder>();\r\n");
			str.Append("			anOrderList.Add(anOrder);\r\n");
			
			str.Append("			return FindAll(anOrderList);\r\n");
		    str.Append("		}\r\n\r\n");

		    str.Append("		public static List<" + infoEntidad.NombreView + "> FindAll(List<ViewFieldOrder> orderList)\r\n");
			str.Append("		{\r\n");
			str.Append("			List<" + infoEntidad.NombreView + "> listaViews = new List<" + infoEntidad.NombreView + ">();\r\n\r\n");
		    
			str.Append("			List<" + infoEntidad.NombreEntidad + "> listaEntitys = " + infoEntidad.NombreEntidad + ".FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));\r\n\r\n");
			str.Append("			foreach (" + infoEntidad.NombreEntidad + " unaEntity in listaEntitys)\r\n");
			str.Append("				listaViews.Add(new " + infoEntidad.NombreView + "(unaEntity));\r\n\r\n");
			str.Append("			return listaViews;\r\n");
			str.Append("		}\r\n\r\n");
			return str.ToString();
		}

	}
}
