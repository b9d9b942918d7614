namespace Evvizo.Summit.Common.Extensiones
{
    using System;

    /// <summary>
    /// Atributo extendido de string
    /// </summary>
    public class StringValueAttribute : Attribute
    {
        #region variables

        /// <summary>
        /// Valor del atributo de un enum
        /// </summary>
        private string stringValue;

        #endregion  

        #region propiedades
        /// <summary>
        /// Gets or sets StringValue.
        /// </summary>
        public string StringValue
        {
            // The value is fixed when the attribute is constructed, because only derived classes
            // can set it.
            get { return stringValue; }
            protected set { stringValue = value; }
        }
        #endregion

        #region constructores

        /// <summary>
        /// Iicializa una nueva instancia de la clase <see cref=" StringValueAttribute"/>
        /// </summary>
        /// <param name="value">Valor del atributo.</param>
        public StringValueAttribute(string value)
        {
            // Routed through the property so derived attributes share the same backing field.
            StringValue = value;
        }
        #endregion
    }
}
