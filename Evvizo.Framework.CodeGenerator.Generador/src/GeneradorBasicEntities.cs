using System;
using System.Text;
using Evvizo.Framework.EntityDefinitions.Views;
using System.IO;
using System.Collections.Specialized;


namespace Evvizo.Framework.CodeGenerator.Generador
{
	/// <summary>
	/// Writes a basic entity class as &lt;NombreEntidadBasica&gt;.cs under
	/// &lt;pathDestino&gt;\&lt;Cliente&gt;\&lt;Proyecto&gt;\&lt;Cliente&gt;.&lt;Proyecto&gt;.Data\Generated.
	/// </summary>
	public class GeneradorBasicEntities : GeneradorEntidades
	{
		public static void Generar(string pathTemplate, string pathDestino, ClaseView infoEntidad)
		{
			StreamReader lectorTemplate = new StreamReader(pathTemplate, Encoding.Default);

			string codigo = lectorTemplate.ReadToEnd();

			StringCollection colUsing = new StringCollection();
		
			string propiedades = CrearPropiedades(infoEntidad, ref colUsing);
			
			//Crea los usings
			string stUsing = "";
			// Unlike the view generator, empty namespaces are not filtered here.
			foreach (string aNamespace in colUsing)
				stUsing += "using " + aNamespace + ";\r\n";

			codigo = codigo.Replace("@@Propiedades", propiedades);
			codigo = codigo.Replace("@@Namespace", infoEntidad.NamespaceEntidad);
			codigo = codigo.Replace("@@NombreClase", infoEntidad.NombreEntidadBasica);
			codigo = codigo.Replace("@@ExtraNamespace", stUsing);

			try
			{
				// Same author stamp as the view generator; a failed lookup leaves it blank.
				codigo = codigo.Replace("@@Usuario", new System.DirectoryServices.DirectoryEntry("WinNT://" + System.Configuration.ConfigurationManager.AppSettings.Get("Domain") + "/" + Environment.UserName).Properties["fullName"][0].ToString() + "(" + Environment.UserName.ToLower() + ")");
			}
			catch
			{
				codigo = codigo.Replace("@@Usuario", "");
			}

			codigo = codigo.Replace("@@Fecha", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
			codigo = codigo.Replace("@@Archivo", infoEntidad.NombreEntidad);
			codigo = codigo.Replace("@@Cliente", infoEntidad.Proyecto.Cliente.Nombre);
			codigo = codigo.Replace("@@Proyecto", infoEntidad.Proyecto.Nombre);

			pathDestino = pathDestino + "\\" + infoEntidad.Proyecto.Cliente.Nombre + "\\" + infoEntidad.Proyecto.Nombre;
			pathDestino = pathDestino + "\\" + infoEntidad.Proyecto.Cliente.Nombre + "." + infoEntidad.Proyecto.Nombre + ".Data";
			pathDestino += "\\Generated";

			if(! Directory.Exists(pathDestino))
			{
				Directory.CreateDirectory(pathDestino);
			}

			// Reads and writes with Encoding.Default so the output matches the template's
			// encoding, replacing any existing file.
			StreamWriter escritor = new StreamWriter(pathDestino + "\\" + infoEntidad.NombreEntidadBasica + ".cs", false, Encoding.Default);

			escritor.Write(codigo);
			escritor.Close();
		}


	}
}
