using System;
using Evvizo.Summit.BusinessLogic.Views;

namespace Evvizo.Summit.Generator.Code
{
    public class FCommmon
    {
        public static string TAB_ABREPAR_SL = "\t\t{\r\n";
        public static string TAB_CIERRAPAR_SL = "\t\t}\r\n";
        public static string SALTOLINEA = "\r\n";
        public static string DOSTAB = "\t\t";
        public static string COMILLAS = "\"";
        public static string TRESTAB = "\t\t\t";

        /// <summary>
        /// Entrega el string que se tendrá que escribir en un .cs según el tipo que tiene en la base de datos
        /// </summary>
        /// <param name="tipoBD">Tipo de dato en la base de datos</param>
        /// <param name="nullable">Si tiene que tener el interrogante para que sea nullable</param>
        public static string TipoSegunTipoBD(string tipoBD, bool nullable)
        {
            string tipo = "";
            // string and byte[] are reference types, so they never get the "?" suffix.
            bool esNullable = true;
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
                    esNullable = false;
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
                    esNullable = false;
                    break;
            }
            // With ("System.Data.DbType.Int32", true) this returns "int?", and with
            // ("System.Data.DbType.String", true) it returns "string".
            if (nullable == true && esNullable == true)
                tipo += "?";
            return tipo;
        }
    }
}
