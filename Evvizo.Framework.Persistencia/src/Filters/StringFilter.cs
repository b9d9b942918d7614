namespace Evvizo.Framework.Persistencia.Filters
{
    /// <summary>
    /// This class Represents a string filter.
    /// </summary>
    public class StringFilter : EntityFilter
    {
        /// <summary>
        /// Both flags default to false. The two-argument constructor therefore gives a filter that
        /// is neither exact nor case-sensitive, and the three-argument one leaves case sensitivity
        /// off.
        /// </summary>
        private string _value;
        private bool _exactMatching = false;
        private bool _caseSensitive = false;

        /// <summary>
        /// Creates a new instance of StringFilter.
        /// </summary>
        public StringFilter()
        {
        }

        /// <summary>
        /// Creates a new instance of StringFilter.
        /// </summary>
        /// <param name="property">Filter property.</param>
        /// <param name="value">Filter value.</param>
        public StringFilter(string property, string value)
        {
            this.PropertyName = property;
            this.Value = value;
        }

        /// <summary>
        /// Creates a new instance of StringFilter.
        /// </summary>
        /// <param name="property">Filter property.</param>
        /// <param name="value">Filter value.</param>
        /// <param name="exactMatching">Defines an exact matching of the value.</param>
        public StringFilter(string property, string value, bool exactMatching)
        {
            this.PropertyName = property;
            this.Value = value;
            this.ExactMatching = exactMatching;
        }

        /// <summary>
        /// Creates a new instance of StringFilter.
        /// </summary>
        /// <param name="property">Filter property.</param>
        /// <param name="value">Filter value.</param>
        /// <param name="exactMatching">Defines an exact matching of the value.</param>
        /// <param name="caseSensitive">Defines a case sensitive filtering.</param>
        public StringFilter(string property, string value, bool exactMatching, bool caseSensitive)
        {
            this.PropertyName = property;
            this.Value = value;
            this.ExactMatching = exactMatching;
            this.CaseSensitive = caseSensitive;
        }

        /// <summary>
        /// Gets or sets the filter value of current instance.
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Gets or sets the exact matching mode of current instance.
        /// </summary>
        public bool ExactMatching
        {
            get { return _exactMatching; }
            set { _exactMatching = value; }
        }

        /// <summary>
        /// Gets or sets the case sensity mode of current instance.
        /// </summary>
        public bool CaseSensitive
        {
            get { return _caseSensitive; }
            set { _caseSensitive = value; }
        }
    }
}
