namespace Evvizo.Summit.BusinessLogic.MetaData
{
    /// <summary>
    /// One value of an enum as FormExtraInfo edits it: the row's id, its name and its number.
    /// </summary>
    public class ItemEnum
    {
        private long _id;
        private string _nombre;
        private short _valor;

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public short Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }
    }
}
