using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Evvizo.Summit.Generator.Code
{
    /// <summary>
    /// Generates the static lookup members and the base-entity metadata for an entity-subset view;
    /// table and base entity come from the view relation, not from the view class itself.
    /// </summary>
    public class EntitySubSetViews : AbstractEntities
    {
        private static string SALTOLINEA = "\r\n";
        private static string DOSTAB = "\t\t";
        private static string COMILLAS = "\"";

        public override string CrearMetodosEstaticos(Evvizo.Summit.BusinessLogic.Views.ClaseView infoEntidad)
        {
            StringBuilder texto = new StringBuilder();
            /////////FindById/////////////////
            texto.Append("public static " + infoEntidad.NombreEntidad + " FindById(long id)\r\n");
            texto.Append(FCommmon.TAB_ABREPAR_SL);
            texto.Append(FCommmon.TRESTAB + infoEntidad.NombreEntidad + " unaEntidad = new " + infoEntidad.NombreEntidad + "();\r\n");
            // The generated call names the stored procedure as the entity's runtime type name plus
            // "_FindById", so a class "ViewCliente" calls "ViewCliente_FindById"; the procedure
            // must exist with that exact name.
            texto.Append(FCommmon.TRESTAB + "return (" + infoEntidad.NombreEntidad + ")unaEntidad.ViewProtectedFindById(id,unaEntidad.GetType().Name +" + COMILLAS + "_FindById" + COMILLAS + ");\r\n");

            texto.Append(FCommmon.TAB_CIERRAPAR_SL + FCommmon.SALTOLINEA);

            /////////FindBy/////////////////
            texto.Append("\t\tpublic static List<" + infoEntidad.NombreEntidad + "> FindBy(List<EntityFilter> filters)\r\n");
            texto.Append(FCommmon.TAB_ABREPAR_SL);
            texto.Append(FCommmon.TRESTAB + "return CommonFindBy(null, filters, null);\r\n");
            texto.Append(FCommmon.TAB_CIERRAPAR_SL + FCommmon.SALTOLINEA);

            texto.Append("\t\tpublic static List<" + infoEntidad.NombreEntidad + "> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)\r\n");
            texto.Append(FCommmon.TAB_ABREPAR_SL);
            texto.Append(FCommmon.TRESTAB + "return CommonFindBy(null, filters, orderList);\r\n");
            texto.Append(FCommmon.TAB_CIERRAPAR_SL + FCommmon.SALTOLINEA);

            texto.Append("\t\tpublic static List<" + infoEntidad.NombreEntidad + "> FindBy(string spName, List<EntityFilter> filters)\r\n");
            texto.Append(FCommmon.TAB_ABREPAR_SL);
            texto.Append(FCommmon.TRESTAB + "return CommonFindBy(spName, filters, null);\r\n");
            texto.Append(FCommmon.TAB_CIERRAPAR_SL + FCommmon.SALTOLINEA);

            // Every FindBy overload funnels into this private method, so a null spName always
            // falls back to "<TypeName>_FindBy".
            texto.Append("\t\tprivate static List<" + infoEntidad.NombreEntidad + "> CommonFindBy(string spName, List<EntityFilter> filters, List<FieldOrder> orderList)\r\n");
            texto.Append(FCommmon.TAB_ABREPAR_SL);
            texto.Append(FCommmon.TRESTAB + infoEntidad.NombreEntidad + " unaEntidad = new " + infoEntidad.NombreEntidad + "();\r\n");
            texto.Append(FCommmon.TRESTAB + "List<object> lista;\r\n\r\n");

            texto.Append(FCommmon.TRESTAB + "if (spName == null)\r\n");
            texto.Append(FCommmon.TRESTAB + "\t   spName = unaEntidad.GetType().Name + " + COMILLAS + "_FindBy" + COMILLAS + ";\r\n");

            // The protected find returns untyped objects; the loop below casts each one, so any
            // row not of the view type throws InvalidCastException in the generated code.
            texto.Append(FCommmon.TRESTAB + "\tlista = unaEntidad.ViewProtectedFindBy(spName, filters,orderList);\r\n");
            texto.Append(FCommmon.TRESTAB + "List<" + infoEntidad.NombreEntidad + "> listaNueva = new List<" + infoEntidad.NombreEntidad + ">();\r\n\r\n");
            texto.Append(FCommmon.TRESTAB + "foreach (object obj in lista)\r\n");
            texto.Append(FCommmon.TRESTAB + "\tlistaNueva.Add((" + infoEntidad.NombreEntidad + ")obj);\r\n\r\n");
            texto.Append(DOSTAB + "\treturn listaNueva;" + SALTOLINEA);
            texto.Append(FCommmon.TAB_CIERRAPAR_SL + FCommmon.SALTOLINEA);


            /////////FindAll/////////////////
            texto.Append("\t\tpublic static List<" + infoEntidad.NombreEntidad + "> FindAll()\r\n");
            texto.Append(FCommmon.TAB_ABREPAR_SL);
            // Unlike the other members, FindAll ends without an extra blank line after its closing
            // brace.
            texto.Append("\t\t\treturn FindAll(null);\r\n");
            texto.Append(FCommmon.TAB_CIERRAPAR_SL);


            texto.Append("\t\tpublic static List<" + infoEntidad.NombreEntidad + "> FindAll(List<FieldOrder> orderList)\r\n");
            texto.Append(FCommmon.TAB_ABREPAR_SL);
            texto.Append("\t\t\t" + infoEntidad.NombreEntidad + " unaEntidad = new " + infoEntidad.NombreEntidad + "();\r\n");
            // FindAll calls "<TypeName>_FindAll" when no orderList is given; otherwise it goes through "<TypeName>_FindBy" with no filters and the orderList.
            texto.Append("\t\t\tList<object> lista = orderList == null ? unaEntidad.ViewProtectedFindAll(unaEntidad.GetType().Name + " + COMILLAS + "_FindAll" + COMILLAS + ") : unaEntidad.ViewProtectedFindBy(unaEntidad.GetType().Name + " + COMILLAS + "_FindBy" + COMILLAS + ", new List<EntityFilter>(), orderList);\r\n");
            texto.Append("\t\t\tList<" + infoEntidad.NombreEntidad + "> listaNueva = new List<" + infoEntidad.NombreEntidad + ">();\r\n\r\n");
            texto.Append("\t\t\tforeach (object obj in lista)\r\n");
            texto.Append("\t\t\t\tlistaNueva.Add((" + infoEntidad.NombreEntidad + ")obj);\r\n\r\n");
            texto.Append("\t\t\treturn listaNueva;\r\n");
            texto.Append(FCommmon.TAB_CIERRAPAR_SL);

            return texto.ToString();

        }

        public override string NombreTabla(Evvizo.Summit.BusinessLogic.Views.ClaseView infoEntidad)
        {
            // Returns an empty string when no view relation exists for this class id.
            return MetodosDeFormClases.TablaDeLaVista(infoEntidad.Id);
        }


        public override string NombreEntidadBase(Evvizo.Summit.BusinessLogic.Views.ClaseView infoEntidad)
        {
           return  MetodosDeFormClases.NombreEntidadBaseDeVista(infoEntidad.Id);
        }


        /// <summary>
        /// NombreEntidadBase and NombreTabla are baked into the generated source as string
        /// literals, so they must be regenerated if the base class is renamed or moved to another
        /// table.
        /// </summary>
        public override string DatosDeClaseBase(Evvizo.Summit.BusinessLogic.Views.ClaseView infoEntidad)
        {
            // Both lookups give "" on failure, which yields properties returning "" rather than a
            // generation error.
            string NombreEntidadBase = MetodosDeFormClases.NombreEntidadBaseDeVista(infoEntidad.Id);
            string nombreTabla = MetodosDeFormClases.TablaDeLaVista(infoEntidad.Id);
            StringBuilder parameters = new StringBuilder(400);
            parameters.Append(DOSTAB + "public string NombreEntidadBase" + SALTOLINEA);
            parameters.Append(FCommmon.TAB_ABREPAR_SL);
            parameters.Append(DOSTAB + DOSTAB + "get { return " + COMILLAS + NombreEntidadBase + COMILLAS + ";}" + SALTOLINEA);
            parameters.Append(FCommmon.TAB_CIERRAPAR_SL);
            parameters.Append(SALTOLINEA);
            parameters.Append(DOSTAB + "public string NombreTabla" + SALTOLINEA);
            parameters.Append(FCommmon.TAB_ABREPAR_SL);
            parameters.Append(DOSTAB + DOSTAB + "get { return " + COMILLAS + nombreTabla + COMILLAS + ";}" + SALTOLINEA);
            parameters.Append(FCommmon.TAB_CIERRAPAR_SL);
            parameters.Append(SALTOLINEA);
            parameters.Append(DOSTAB + "public virtual string GetEntidadBase()" + SALTOLINEA);
            parameters.Append(FCommmon.TAB_ABREPAR_SL);
            parameters.Append(DOSTAB + DOSTAB + "return NombreEntidadBase ;" + SALTOLINEA);
            parameters.Append(FCommmon.TAB_CIERRAPAR_SL);
            parameters.Append(SALTOLINEA);
            parameters.Append(DOSTAB + "public virtual string GetNombreTablaEntidadBase()" + SALTOLINEA);
            parameters.Append(FCommmon.TAB_ABREPAR_SL);
            parameters.Append(DOSTAB + DOSTAB + "return NombreTabla;" + SALTOLINEA);
            parameters.Append(FCommmon.TAB_CIERRAPAR_SL);
            parameters.Append(SALTOLINEA);
            // An entity-subset view reports false here and true below; the named-view generator is
            // expected to emit the opposite pair.
            parameters.Append(DOSTAB + "public virtual bool EsUnaNamedView()" + SALTOLINEA);
            parameters.Append(FCommmon.TAB_ABREPAR_SL);
            parameters.Append(DOSTAB + DOSTAB + "return false;" + SALTOLINEA);
            parameters.Append(FCommmon.TAB_CIERRAPAR_SL);
            parameters.Append(SALTOLINEA);
            parameters.Append(DOSTAB + "public virtual bool EsUnaEntitySubSetView()" + SALTOLINEA);
            parameters.Append(FCommmon.TAB_ABREPAR_SL);
            parameters.Append(DOSTAB + DOSTAB + "return true;" + SALTOLINEA);
            parameters.Append(FCommmon.TAB_CIERRAPAR_SL);
            parameters.Append(SALTOLINEA);
            return parameters.ToString();
        }

        private static void CrearComentarios()
        {
        }

    
    }
}
