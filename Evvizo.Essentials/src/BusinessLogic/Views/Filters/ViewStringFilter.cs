using Evvizo.Framework.Persistencia.Filters;

namespace Evvizo.Framework.BusinessLogic.Views.Filters {
	/// <summary>
	/// This matches a string property. ExactMatching reaches the procedure as a separate
	/// "_ExactMatching" parameter with value 1 or 0.
	/// </summary>
	public class ViewStringFilter : ViewFilter {
		private string _value;
		private bool _exactMatching;

		/// <summary>
		/// The only constructor requires all three values.
		/// </summary>
		public ViewStringFilter(string propertyName, string value, bool exactMatching) {
			PropertyName = propertyName;
			Value = value;
			ExactMatching = exactMatching;
		}

		public string Value {
			get { return _value; }
			set { _value = value; }
		}

		public bool ExactMatching {
			get { return _exactMatching; }
			set { _exactMatching = value; }
		}

		public override EntityFilter MapToEntity() {
			// The arguments are passed in the order the StringFilter constructor takes: name,
			// value, exact-match flag.
			return new StringFilter(PropertyName, Value, ExactMatching);
		}
	}
}
