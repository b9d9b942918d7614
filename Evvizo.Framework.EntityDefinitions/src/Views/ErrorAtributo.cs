/*
 * Holds four strings describing an attribute error, namely the class, attribute, type and error
 * text. They are plain settable properties with no validation, and each one is null until it is
 * set.
 */
namespace Evvizo.Framework.EntityDefinitions.Views
{
    public class ErrorAtributo
    {
        private string _clase;
        private string _atributo;
        private string _tipo;
        private string _error;
        
        public string Clase
        {
            set { _clase = value; }
            get { return _clase; }
        }
        public string Atributo
        {
            set { _atributo = value; }
            get { return _atributo; }
        }
        public string Error
        {
            set { _error = value; }
            get { return _error; }
        }
        public string Tipo
        {
            set { _tipo = value; }
            get { return _tipo; }
        }

    }
}
