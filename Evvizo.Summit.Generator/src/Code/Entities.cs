using System.Collections.Generic;
using System.Text;
using Evvizo.Framework;
using Evvizo.Summit.BusinessLogic.Views;

namespace Evvizo.Summit.Generator.Code
{
    /// <summary>
    /// Generator for entities backed by a persistence table: emits typed static lookup methods and
    /// reports the class's table as the table name.
    /// </summary>
    public class Entities : AbstractEntities
    {
        /// <summary>
        /// Returns C# text meant to sit inside the generated class body. The first line has no
        /// leading tabs because the caller places it; every later member is indented with two tabs
        /// to match.
        /// </summary>
        public override string CrearMetodosEstaticos(ClaseView infoEntidad)
        {
            StringBuilder s = new StringBuilder();
            s.Append("public static " + infoEntidad.NombreEntidad + " FindById(long id)\r\n");
            s.Append("\t\t{\r\n");
            s.Append("\t\t\t" + infoEntidad.NombreEntidad + " unaEntidad = new " + infoEntidad.NombreEntidad + "();\r\n");
            s.Append("\t\t\treturn (" + infoEntidad.NombreEntidad + ")unaEntidad.ProtectedFindById(id);\r\n");
            s.Append("\t\t}\r\n\r\n");
            s.Append("\t\tpublic static List<" + infoEntidad.NombreEntidad + "> FindBy(List<EntityFilter> filters)\r\n");
            s.Append("\t\t{\r\n");
            s.Append("\t\t\treturn CommonFindBy(null, filters, null);\r\n");
            s.Append("\t\t}\r\n\r\n");
            s.Append("\t\tpublic static List<" + infoEntidad.NombreEntidad + "> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)\r\n");
            s.Append("\t\t{\r\n");
            s.Append("\t\t\treturn CommonFindBy(null, filters, orderList);\r\n");
            s.Append("\t\t}\r\n\r\n");
            s.Append("\t\tpublic static List<" + infoEntidad.NombreEntidad + "> FindBy(string spName, List<EntityFilter> filters)\r\n");
            s.Append("\t\t{\r\n");
            s.Append("\t\t\treturn CommonFindBy(spName, filters, null);\r\n");
            s.Append("\t\t}\r\n\r\n");
            s.Append("\t\tprivate static List<" + infoEntidad.NombreEntidad + "> CommonFindBy(string spName, List<EntityFilter> filters, List<FieldOrder> orderList)\r\n");
            s.Append("\t\t{\r\n");
            // Each generated finder creates a throwaway instance only to reach the protected
            // instance lookups, then casts the untyped results back to the entity type.
            s.Append("\t\t\t" + infoEntidad.NombreEntidad + " unaEntidad = new " + infoEntidad.NombreEntidad + "();\r\n");
            s.Append("\t\t\tList<object> lista;\r\n\r\n");
            // A non-null stored-procedure name wins and the order list is ignored; with no name,
            // filters and ordering go to the default lookup.
            s.Append("\t\t\tif (spName != null)\r\n");
            s.Append("\t\t\t\tlista = unaEntidad.ProtectedFindBy(spName, filters);\r\n");
            s.Append("\t\t\telse\r\n");
            s.Append("\t\t\t\tlista = unaEntidad.ProtectedFindBy(filters, orderList);\r\n\r\n");
            s.Append("\t\t\tList<" + infoEntidad.NombreEntidad + "> listaNueva = new List<" + infoEntidad.NombreEntidad + ">();\r\n\r\n");
            // The cast copy yields a new typed list, so callers never see the List<object>
            // returned by the base lookup. An empty result gives an empty list.
            s.Append("\t\t\tforeach (object obj in lista)\r\n");
            s.Append("\t\t\t\tlistaNueva.Add((" + infoEntidad.NombreEntidad + ")obj);\r\n\r\n");
            s.Append("\t\t\treturn listaNueva;\r\n");
            s.Append("\t\t}\r\n\r\n");
            s.Append("\t\tpublic static List<" + infoEntidad.NombreEntidad + "> FindAll()\r\n");
            s.Append("\t\t{\r\n");
            // The parameterless FindAll passes a null order list, so ordering is whatever the base
            // lookup does when given null.
            s.Append("\t\t\treturn FindAll(null);\r\n");
            s.Append("\t\t}\r\n");
            s.Append("\t\tpublic static List<" + infoEntidad.NombreEntidad + "> FindAll(List<FieldOrder> orderList)\r\n");
            s.Append("\t\t{\r\n");
            s.Append("\t\t\t" + infoEntidad.NombreEntidad + " unaEntidad = new " + infoEntidad.NombreEntidad + "();\r\n");
            s.Append("\t\t\tList<object> lista = unaEntidad.ProtectedFindAll(orderList);\r\n");
            s.Append("\t\t\tList<" + infoEntidad.NombreEntidad + "> listaNueva = new List<" + infoEntidad.NombreEntidad + ">();\r\n\r\n");
            s.Append("\t\t\tforeach (object obj in lista)\r\n");
            s.Append("\t\t\t\tlistaNueva.Add((" + infoEntidad.NombreEntidad + ")obj);\r\n\r\n");
            s.Append("\t\t\treturn listaNueva;\r\n");
            s.Append("\t\t}\r\n");
            return (s.ToString());
        }

        /// <summary>
        /// The table name comes straight from the persistence metadata, with no defaulting.
        /// </summary>
        public override string NombreTabla(ClaseView infoEntidad)
        {
            return infoEntidad.TablaPersistencia;
        }

        public override string NombreEntidadBase(ClaseView infoEntidad)
        {
            return infoEntidad.NombreEntidad;
        }

        public override string DatosDeClaseBase(ClaseView infoEntidad)
        {
            return base.DatosDeClaseBase(infoEntidad);
        }

        private static void CrearComentarios()
        {
        }
    }
}
