namespace Evvizo.Summit.Common.Preferencias
{
    /// <summary>
    /// Describes one environment: its name, its description and the id of its connection string.
    /// </summary>
    public class Entorno
    {
        #region Propiedades

        /// <summary>
        /// Contiene el nombre del entorno.
        /// </summary>
        private string _nombre;

        /// <summary>
        /// Contiene la descripcion del entorno.
        /// </summary>
        private string _descripcion;

        /// <summary>
        /// Contiene el identificador de cadena de conexion para el entorno.
        /// </summary>
        private string _idStringConexion;

        /// <summary>
        /// Obtiene o establece el nombre del entorno.
        /// </summary>
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        /// <summary>
        /// Obtiene o establece la descripcion del entorno.
        /// </summary>
        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }

        /// <summary>
        /// Obtiene o establece el identificador de la cadena de conexion.
        /// </summary>
        public string IdStringConexion
        {
            get { return _idStringConexion; }
            set { _idStringConexion = value; }
        }
        #endregion

        #region Constructor
        public Entorno()
        {
        }
        #endregion

        /// <summary>
        /// Este atributo es unciamente para los datasource
        /// </summary>
        public string Display
        {
            // Used as the display text for data sources. It shows only the description, and a null
            // description gives an empty string.
            get { return string.Format("{0}", _descripcion); }
        }
    }
}
