/*
 * Describes one sort key as a property name plus a direction.
 */
namespace Evvizo.Framework.Persistencia.Order
{
    public class FieldOrder
    {
        private string _propertyName;
        /// <summary>
        /// True by default, so the parameterless constructor gives an ascending order with no
        /// property name set.
        /// </summary>
        private bool _ascending = true;

        public FieldOrder() : base() { }
        public FieldOrder(string propertyName, bool ascending) {
            PropertyName = propertyName;
            Ascending = ascending;
        }

        public string PropertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; }
        }
        public bool Ascending
        {
            get { return _ascending; }
            set { _ascending = value; }
        }
    }
}
