using System;
using System.Configuration;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using Evvizo.Framework.CodeGenerator.Generador;
using Evvizo.Framework.EntityDefinitions.Views;
using System.DirectoryServices;

namespace Evvizo.Framework.CodeGenerator.Generador
{
	/// <summary>
	/// Fills an entity template and writes it as Generated\&lt;NombreEntidad&gt;.cs under the
	/// client and project data folder; the file is overwritten each run.
	/// </summary>
	public class GeneradorEntities:GeneradorEntidades
	{
		public static void Generar(string pathTemplate, string pathDestino, ClaseView infoEntidad)
		{
			StreamReader sr = new StreamReader( pathTemplate, Encoding.Default);
			String texto = sr.ReadToEnd();

			StringCollection extraNamespaces = new StringCollection();
			// CrearPropiedades may add namespaces to extraNamespaces, so it must run before the
			// using lines are built from that collection.
			string propiedades = CrearPropiedades(infoEntidad, ref extraNamespaces);
			string extraNamespace = "";
			foreach (string str in extraNamespaces)
				extraNamespace += "using " + str + ";\r\n";

			string metodosStaticos = CrearMetodosEstaticos(infoEntidad);

			// Replacements run in order on the whole text, so a placeholder value that contains
			// another placeholder still pending would be replaced too.
			texto = texto.Replace("@@Propiedades", propiedades);
			texto = texto.Replace("@@Namespace",  infoEntidad.NamespaceEntidad);
			texto = texto.Replace("@@NombreTabla",  infoEntidad.TablaPersistencia);
			// This runs after @@NombreTabla, so a table name containing "@@NombreClase" would also
			// be replaced with the class name.
			texto = texto.Replace("@@NombreClase",  infoEntidad.NombreEntidad);
			texto = texto.Replace("@@ExtraNamespace", extraNamespace);
			texto = texto.Replace("@@MetodosEstaticos", metodosStaticos);

			try 
			{
				// Looks up the full name of the current Windows user in the domain given by the
				// "Domain" app setting; for user jdoe the result reads "<fullName>(jdoe)".
				texto = texto.Replace("@@Usuario", new DirectoryEntry("WinNT://" + ConfigurationManager.AppSettings.Get("Domain") + "/" + Environment.UserName).Properties["fullName"][0].ToString() + "(" + Environment.UserName.ToLower() + ")");  
			} 
			catch 
			{ 
				// A failed lookup of any kind leaves the author blank rather than stopping
				// generation.
				texto = texto.Replace("@@Usuario", "");  
			}
			texto = texto.Replace("@@Fecha", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
			texto = texto.Replace("@@Archivo",  infoEntidad.NombreEntidad);
			texto = texto.Replace("@@Cliente",  infoEntidad.Proyecto.Cliente.Nombre);
			texto = texto.Replace("@@Proyecto",  infoEntidad.Proyecto.Nombre);
			// bool.ToString gives "True" or "False", so it is lowered to match the C# literals
			// true and false.
			texto = texto.Replace("@@EsCacheable",  infoEntidad.EsCacheable.ToString().ToLower());

			pathDestino += "\\" + infoEntidad.Proyecto.Cliente.Nombre + "\\" + infoEntidad.Proyecto.Nombre;
			// For client A and project B the final folder is pathDestino\A\B\A.B.Data\Generated.
			pathDestino += "\\" + infoEntidad.Proyecto.Cliente.Nombre + "." + infoEntidad.Proyecto.Nombre + ".Data";
			pathDestino += "\\Generated";


			if(!Directory.Exists(pathDestino))
			{
				Directory.CreateDirectory(pathDestino);
			}

			// Written with Encoding.Default, the same encoding used to read the template.
			StreamWriter f = new StreamWriter(pathDestino + "\\" + infoEntidad.NombreEntidad + ".cs", false, Encoding.Default);
			f.Write(texto);
			f.Close();
		}

		/// <summary>
		/// Crea el codigo de los metodos estaticos de busqueda (FindById, FindBy, FindAll)
		/// de la entidad.
		/// </summary>
		/// <param name="infoEntidad">informacion de la clase</param>
		/// <returns></returns>
		private static string CrearMetodosEstaticos(ClaseView infoEntidad)
		{
			StringBuilder str = new StringBuilder();
			str.Append("public static " + infoEntidad.NombreEntidad + " FindById(int id)\r\n");
			str.Append("		{\r\n");
			str.Append("			" + infoEntidad.NombreEntidad + " unaEntidad = new " + infoEntidad.NombreEntidad + "();\r\n");
			str.Append("			return (" + infoEntidad.NombreEntidad + ")unaEntidad.ProtectedFindById(id);\r\n");
			str.Append("		}\r\n\r\n");

			str.Append("		public static List<" + infoEntidad.NombreEntidad + "> FindBy(List<EntityFilter> filters)\r\n");
			str.Append("		{\r\n");
			str.Append("			return CommonFindBy(null, filters, null);\r\n");
			str.Append("		}\r\n\r\n");

			str.Append("		public static List<" + infoEntidad.NombreEntidad + "> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)\r\n");
			str.Append("		{\r\n");
			str.Append("			return CommonFindBy(null, filters, orderList);\r\n");
			str.Append("		}\r\n\r\n");

			str.Append("		public static List<" + infoEntidad.NombreEntidad + "> FindBy(string spName, List<EntityFilter> filters)\r\n");
			str.Append("		{\r\n");
			str.Append("			return CommonFindBy(spName, filters, null);\r\n");
			str.Append("		}\r\n\r\n");

			str.Append("		private static List<" + infoEntidad.NombreEntidad + "> CommonFindBy(string spName, List<EntityFilter> filters, List<FieldOrder> orderList)\r\n");
		    str.Append("		{\r\n");
		    str.Append("			" + infoEntidad.NombreEntidad + " unaEntidad = new " + infoEntidad.NombreEntidad + "();\r\n");
			str.Append("			List<object> lista;\r\n\r\n");
			// In the generated CommonFindBy, a non-null spName selects the stored-procedure search
			// and orderList is then not used.
			str.Append("			if (spName != null)\r\n");
			str.Append("				lista = unaEntidad.ProtectedFindBy(spName, filters);\r\n");
			str.Append("			else\r\n");
		    str.Append("				lista = unaEntidad.ProtectedFindBy(filters, orderList);\r\n\r\n");
		    
		    str.Append("			List<" + infoEntidad.NombreEntidad + "> listaNueva = new List<" + infoEntidad.NombreEntidad + ">();\r\n\r\n");
			str.Append("			foreach (object obj in lista)\r\n");
			str.Append("				listaNueva.Add((" + infoEntidad.NombreEntidad + ")obj);\r\n\r\n");
			str.Append("			return listaNueva;\r\n");
			str.Append("		}\r\n\r\n");
			
			str.Append("		public static List<" + infoEntidad.NombreEntidad + "> FindAll()\r\n");
			str.Append("		{\r\n");
			str.Append("			return FindAll(null);\r\n");
			str.Append("		}\r\n");

			str.Append("		public static List<" + infoEntidad.NombreEntidad + "> FindAll(List<FieldOrder> orderList)\r\n");
			str.Append("		{\r\n");
			str.Append("			" + infoEntidad.NombreEntidad + " unaEntidad = new " + infoEntidad.NombreEntidad + "();\r\n");

			str.Append("			List<object> lista = unaEntidad.ProtectedFindAll(orderList);\r\n");
			str.Append("			List<" + infoEntidad.NombreEntidad + "> listaNueva = new List<" + infoEntidad.NombreEntidad + ">();\r\n\r\n");
			str.Append("			foreach (object obj in lista)\r\n");
			str.Append("				listaNueva.Add((" + infoEntidad.NombreEntidad + ")obj);\r\n\r\n");
			str.Append("			return listaNueva;\r\n");
			str.Append("		}\r\n");
			return str.ToString();
		}
        
		private static void CrearComentarios()
		{

		}
	}
}
