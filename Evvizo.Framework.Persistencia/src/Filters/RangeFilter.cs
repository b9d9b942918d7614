namespace Evvizo.Framework.Persistencia.Filters
{
    /// <summary>
    /// Inclusive range; a null end leaves that side open.
    /// </summary>
    public class RangeFilter : EntityFilter
    {
        private object _rangeStart;
        private object _rangeFinish;

        /// <summary>
        /// Neither end is checked for type or order, so a start above the finish is stored as
        /// given.
        /// </summary>
        public RangeFilter(string property, object rangeStart, object rangeFinish)
        {
            this.PropertyName = property;
            this.RangeStart = rangeStart;
            this.RangeFinish = rangeFinish;
        }

        public object RangeStart
        {
            get { return _rangeStart; }
            set { _rangeStart = value; }
        }

        public object RangeFinish
        {
            get { return _rangeFinish; }
            set { _rangeFinish = value; }
        }
    }
}
