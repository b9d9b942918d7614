/*
 * Pairs a property name with a value to filter on; the two-argument constructor sets both, and the
 * empty constructor leaves them unset.
 */
namespace Evvizo.Framework.Persistencia.Filters
{
    public class CommonFilter : EntityFilter
    {
        private object _value;

        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public CommonFilter() { }

        public CommonFilter(string property, object value) {
            this.PropertyName = property;
            this.Value = value;
        }


    }
}
