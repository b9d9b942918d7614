using System.Text;
using Evvizo.Summit.BusinessLogic;
using Evvizo.Summit.BusinessLogic.Views;

namespace Evvizo.Summit.Generator.Code
{
	/// <summary>
	/// Generator for named views: lookup methods go through the view's stored procedures, and
	/// base-class members report the view's table.
	/// </summary>
	public class NamedViews : AbstractEntities
	{
		private static string TAB_ABREPAR_SL = "\t\t{\r\n";
		private static string TAB_CIERRAPAR_SL = "\t\t}\r\n";

		private static string SALTOLINEA = "\r\n";
		private static string DOSTAB = "\t\t";
		private static string COMILLAS = "\"";
		private static string TRESTAB = "\t\t\t";

		public override string CrearMetodosEstaticos(ClaseView infoEntidad)
		{
			StringBuilder outBody = new StringBuilder();

			// Inserto el StorePorcedure FindBy
			outBody.Append("\t\tpublic static List<" + infoEntidad.NombreEntidad + "> FindBy" + "(List<EntityFilter> filters)" + "\r\n");
			outBody.Append(TAB_ABREPAR_SL);
            // En esta llamada, como el query se construye a partir de parámetros, no son necesarios explícitamente, por lo tanto van en null hasta tener un FindBy con parámetros
			outBody.Append("\t\t\treturn CommonFindBy(null, filters, null);\r\n");
			outBody.Append(TAB_CIERRAPAR_SL + SALTOLINEA);

			outBody.Append("\t\tpublic static List<" + infoEntidad.NombreEntidad + "> FindBy" + "(List<EntityFilter> filters, List<FieldOrder> orderList)" + "\r\n");
			outBody.Append(TAB_ABREPAR_SL);
			outBody.Append("\t\t\treturn CommonFindBy(null, filters, orderList);\r\n");
			outBody.Append(TAB_CIERRAPAR_SL + SALTOLINEA);		

            outBody.Append("\t\tpublic static List<" + infoEntidad.NombreEntidad + "> FindBy(string spName"  + ", List<EntityFilter> filters)\r\n");
			outBody.Append(TAB_ABREPAR_SL);
			outBody.Append("\t\t\treturn CommonFindBy(spName"  + ", filters, null);\r\n");
			outBody.Append(TAB_CIERRAPAR_SL + SALTOLINEA);
			
			outBody.Append("\t\tprivate static List<" + infoEntidad.NombreEntidad + "> CommonFindBy"  + "(string spName"  + ", List<EntityFilter> filters, List<FieldOrder> orderList)\r\n");
			outBody.Append(TAB_ABREPAR_SL);
			outBody.Append("\t\t\t" + infoEntidad.NombreEntidad + " unaEntidad = new " + infoEntidad.NombreEntidad + "();\r\n");
			outBody.Append("\t\t\tList<object> lista;\r\n\r\n");
			outBody.Append("\t\t\tif (spName == null)\r\n");
			// The default procedure is "<TypeName>_FindBy", taken from the runtime type of a new
			// instance.
			outBody.Append("\t\t\t\t   spName = unaEntidad.GetType().Name + " + COMILLAS + "_FindBy" + COMILLAS + ";\r\n");

			outBody.Append("\t\t\t\tlista = unaEntidad.ViewProtectedFindBy(spName, filters,orderList);\r\n");			

			outBody.Append("\t\t\tList<" + infoEntidad.NombreEntidad + "> listaNueva = new List<" + infoEntidad.NombreEntidad + ">();\r\n\r\n");
			outBody.Append("\t\t\tforeach (object obj in lista)\r\n");
			// Results come back as objects and are cast one by one; an element of another type
			// throws InvalidCastException.
			outBody.Append("\t\t\t\tlistaNueva.Add((" + infoEntidad.NombreEntidad + ")obj);\r\n\r\n");

			outBody.Append(DOSTAB + "\treturn listaNueva;" + SALTOLINEA);
			outBody.Append(TAB_CIERRAPAR_SL + SALTOLINEA);
		
			// Hacemos el FindAll
			outBody.Append("\t\tpublic static List<" + infoEntidad.NombreEntidad + "> FindAll()\r\n");
			outBody.Append(TAB_ABREPAR_SL);
			outBody.Append("\t\t\treturn FindAll(null);\r\n");
			outBody.Append(TAB_CIERRAPAR_SL);

			outBody.Append("\t\tpublic static List<" + infoEntidad.NombreEntidad + "> FindAll(List<FieldOrder> orderList)\r\n");
			outBody.Append(TAB_ABREPAR_SL);
            outBody.Append("\t\t\t" + infoEntidad.NombreEntidad + " unaEntidad = new " + infoEntidad.NombreEntidad + "();\r\n");
			// FindAll calls "<TypeName>_FindAll" when no orderList is given; otherwise it goes through "<TypeName>_FindBy" with no filters and the orderList.
			outBody.Append("\t\t\tList<object> lista = orderList == null ? unaEntidad.ViewProtectedFindAll(unaEntidad.GetType().Name + " + COMILLAS + "_FindAll" + COMILLAS + ") : unaEntidad.ViewProtectedFindBy(unaEntidad.GetType().Name + " + COMILLAS + "_FindBy" + COMILLAS + ", new List<EntityFilter>(), orderList);\r\n");
			outBody.Append("\t\t\tList<" + infoEntidad.NombreEntidad + "> listaNueva = new List<" + infoEntidad.NombreEntidad + ">();\r\n\r\n");
			outBody.Append("\t\t\tforeach (object obj in lista)\r\n");
			outBody.Append("\t\t\t\tlistaNueva.Add((" + infoEntidad.NombreEntidad + ")obj);\r\n\r\n");
			outBody.Append("\t\t\treturn listaNueva;\r\n");
			outBody.Append(TAB_CIERRAPAR_SL);

			return outBody.ToString();
		}

		public override string NombreTabla(ClaseView infoEntidad)
		{
			// The table name comes from the view's Id, not from the entity name.
			return MetodosDeFormClases.TablaDeLaVista(infoEntidad.Id);
		}

		public override string DatosDeClaseBase(ClaseView infoEntidad)
		{
			// Creo las propiedades de la clase base
			string tablaEntidadBase = MetodosDeFormClases.TablaDeLaVista(infoEntidad.Id);
            StringBuilder outDatosBase = new StringBuilder(400);

			outDatosBase.Append(DOSTAB + "public string NombreEntidadBase" + SALTOLINEA);
			outDatosBase.Append(TAB_ABREPAR_SL);
			// NombreEntidadBase is fixed to "NamedView" for every generated view.
			outDatosBase.Append(DOSTAB + DOSTAB + "get { return " + COMILLAS + "NamedView" + COMILLAS + ";}" + SALTOLINEA);
			outDatosBase.Append(TAB_CIERRAPAR_SL);

			outDatosBase.Append(SALTOLINEA);

			outDatosBase.Append(DOSTAB + "public string NombreTabla" + SALTOLINEA);
			outDatosBase.Append(TAB_ABREPAR_SL);
			outDatosBase.Append(DOSTAB + DOSTAB + "get { return " + COMILLAS + tablaEntidadBase + COMILLAS + ";}" + SALTOLINEA);
			outDatosBase.Append(TAB_CIERRAPAR_SL);

			outDatosBase.Append(SALTOLINEA);
			
			outDatosBase.Append(DOSTAB + "public virtual string GetEntidadBase()" + SALTOLINEA);
			outDatosBase.Append(TAB_ABREPAR_SL);
			outDatosBase.Append(DOSTAB + DOSTAB + "return NombreEntidadBase;" + SALTOLINEA);
			outDatosBase.Append(TAB_CIERRAPAR_SL);
			
			outDatosBase.Append(SALTOLINEA);

			outDatosBase.Append(DOSTAB + "public virtual string GetNombreTablaEntidadBase()" + SALTOLINEA);
			outDatosBase.Append(TAB_ABREPAR_SL);
			outDatosBase.Append(DOSTAB + DOSTAB + "return NombreTabla;" + SALTOLINEA);
			outDatosBase.Append(TAB_CIERRAPAR_SL);
			
			outDatosBase.Append(SALTOLINEA);

			outDatosBase.Append(DOSTAB + "public virtual bool EsUnaNamedView()" + SALTOLINEA);
			outDatosBase.Append(TAB_ABREPAR_SL);
			// Generated views report true here and false for EsUnaEntitySubSetView, unlike the
			// AbstractEntities defaults.
			outDatosBase.Append(DOSTAB + DOSTAB + "return true;" + SALTOLINEA);
			outDatosBase.Append(TAB_CIERRAPAR_SL);
			
			outDatosBase.Append(SALTOLINEA);

			outDatosBase.Append(DOSTAB + "public virtual bool EsUnaEntitySubSetView()" + SALTOLINEA);
			outDatosBase.Append(TAB_ABREPAR_SL);
			outDatosBase.Append(DOSTAB + DOSTAB + "return false;" + SALTOLINEA);
			outDatosBase.Append(TAB_CIERRAPAR_SL);

			outDatosBase.Append(SALTOLINEA);

			return outDatosBase.ToString();
		}

		private static void CrearComentarios ()
		{
		}
	}
}
