using System;
using Evvizo.Framework.EntityDefinitions.Views;

namespace Evvizo.Framework.CodeGenerator.Generador
{
	public class FuncionesComunes
	{
		/// <summary>
		/// Returns the name of the first identity attribute, or "" when there is none.
		/// </summary>
		public static string ObtenerCampoIdentidad(ClaseView infoEntidad)
		{ 
			string campoIdentidad = "";

            //encontra el campo que es identity para usar como id
			foreach(AtributoView unAtributo in infoEntidad.Atributos)
			{
				if(unAtributo.EsIdentity)
				{
					campoIdentidad = unAtributo.Nombre;
					break;
				}
			}

			return campoIdentidad;
		}

		/// <summary>
		/// The identity of a collection's item class, found among the project's classes by its
		/// view name; the owner's own when the item class is not in the project.
		/// </summary>
		public static string ObtenerCampoIdentidadColeccion(ClaseView infoEntidad, AtributoView coleccion)
		{
			foreach (ClaseView unaClase in infoEntidad.Proyecto.Clases)
				if (unaClase.NombreView == coleccion.NombreViewColeccion)
					return ObtenerCampoIdentidad(unaClase);
			return ObtenerCampoIdentidad(infoEntidad);
		}

		/// <summary>
		/// Maps a DbType name to a C# type; unknown names give "", or "?" alone when nullable.
		/// </summary>
		public static string TipoSegunTipoBD(string tipoBD, bool nullable)
		{
			string tipo = "";
			bool esClase = true;

			switch (tipoBD)
			{
				case "System.Data.DbType.Int16":
					tipo = "short";
					break;
				case "System.Data.DbType.Int32":
					tipo = "int";
					break;
				case "System.Data.DbType.Int64":
					tipo = "long";
					break;
				case "System.Data.DbType.String":
					tipo = "string";
					// string and byte[] are reference types and never get "?", e.g. Int32 nullable
					// gives "int?", String gives "string".
					esClase = false;
					break;
				case "System.Data.DbType.Boolean":
					tipo = "bool";
					break;
				case "System.Data.DbType.Decimal":
					tipo = "decimal";
					break;
				case "System.Data.DbType.DateTime":
					tipo = "DateTime";
					break;
				case "System.Data.DbType.Binary":
					tipo = "byte[]";
					esClase = false;
					break;
			}

			if (nullable && esClase)
				tipo += "?";

			return tipo;
		}
	}
}
