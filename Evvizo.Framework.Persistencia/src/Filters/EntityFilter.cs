namespace Evvizo.Framework.Persistencia.Filters
{
    /// <summary>
    /// Base of every entity filter: the property path the filter applies to.
    /// </summary>
    public abstract class EntityFilter
    {
        private string _propertyName;

        public string PropertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; }
        }
    }
}
