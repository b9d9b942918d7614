using Evvizo.Framework.Persistencia.Filters;

namespace Evvizo.Framework.BusinessLogic.Views.Filters {
	/// <summary>
	/// Filter that matches one property against one value; a null value is passed through to the
	/// entity filter unchanged.
	/// </summary>
	public class ViewCommonFilter : ViewFilter {
		private object _value;
		/// <summary>
		/// Initializes a new instance of the <see cref="Evvizo.Framework.BusinessLogic.Views.Filters.ViewCommonFilter"/> class.
		/// </summary>
		public ViewCommonFilter() {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Evvizo.Framework.BusinessLogic.Views.Filters.ViewCommonFilter"/> class.
		/// </summary>
		/// <param name="propertyName">The Property name used to make a filter.</param>
		/// <param name="value">The value used to make a filter.</param>
		public ViewCommonFilter(string propertyName, object value) {
			// The property is set through the base class, so the name comes back from the
			// inherited PropertyName.
			PropertyName = propertyName;
			Value = value;
		}

		/// <summary>
		/// Gets or Sets the filter value.
		/// </summary>
		/// <value>The filter value.</value>
		public object Value { 
			get { return _value; } 
			set { _value = value; }
		}

		/// <summary>
		/// Maps to entity filter.
		/// </summary>
		/// <returns>The entity filter mapped from the properties filled out into the filter.</returns>
		public override EntityFilter MapToEntity() {
			// Property name first, then value, in the argument order the CommonFilter constructor
			// takes.
			return new CommonFilter(PropertyName, Value);
		}
	}
}
