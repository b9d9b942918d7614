namespace Evvizo.Summit.Common.Extensiones
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Extensiones genericas para enums.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Obtiene el valor del attribute de un enum.
        /// </summary>
        /// <param name="value">Valor Enum</param>
        /// <returns>Valor del attribute</returns>
        public static string GetStringValue(this Enum value)
        {
            Type type = value.GetType();
            // The field is looked up by the value's name, so a value that matches no single member
            // (a combined flags value or an undefined number) gives no field here.
            FieldInfo fieldInfo = type.GetField(value.ToString());

            // Only attributes declared directly on the field are read; when several are present
            // the first one wins.
            StringValueAttribute[] attribs = fieldInfo.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
            // A member without the attribute yields null rather than its name.
            return attribs.Length > 0 ? attribs[0].StringValue : null;
        }

        /// <summary>
        /// Metodo para encontrar enum por el attribute.
        /// </summary>
        /// <param name="enType">Tipo de enum</param>
        /// <param name="attribute">Attributo del enum</param>
        /// <returns>Enum</returns>
        public static Enum GetEnumFromAttribute(Type enType, string attribute)
        {
            Enum Dbreturn = null;
            // Values are scanned in the order Enum.GetValues returns them, so if two members share
            // a text the first one found is returned.
            Array val = Enum.GetValues(enType);

            foreach (Enum en in val)
            {
                string v = GetStringValue(en);
                // The match is ordinal and case-sensitive; a null text matches a member that has
                // no attribute.
                if (string.Equals(v, attribute))
                {
                    Dbreturn = en;
                    break;
                }
            }

            // Null when no member carries the given text.
            return Dbreturn;
        }
    }
}
