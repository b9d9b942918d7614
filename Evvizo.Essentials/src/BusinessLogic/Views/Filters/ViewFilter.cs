using Evvizo.Framework.Persistencia.Filters;

namespace Evvizo.Framework.BusinessLogic.Views.Filters {
	/// <summary>
	/// Implements the common property to the view filters.
	/// </summary>
	public abstract class ViewFilter {
		/// <summary>
		/// Shared by every filter kind; each subclass decides whether the name is used when it maps
		/// itself to an entity filter.
		/// </summary>
		private string _propertyName;

		/// <summary>
		/// Maps to entity filter.
		/// </summary>
		/// <returns>The entity filter mapped from the properties filled out into the filter.</returns>
		public abstract EntityFilter MapToEntity();

		/// <summary>
		/// Gets or Sets the filter propertyName value.
		/// </summary>
		/// <value>The filter property name.</value>
		public string PropertyName { 
			get { return _propertyName; } 
			set { _propertyName = value; }
		}
	}
}
