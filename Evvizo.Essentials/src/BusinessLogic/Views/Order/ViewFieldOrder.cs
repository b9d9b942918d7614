using Evvizo.Framework.Persistencia.Order;

namespace Evvizo.Framework.BusinessLogic.Views.Order
{
	/// <summary>
	/// View Field Order.
	/// </summary>
	public class ViewFieldOrder
	{
		private string _propertyName;
		/// <summary>
		/// Defaults to true, so the default and single-argument constructors both give ascending
		/// order unless Ascending is set later.
		/// </summary>
		private bool _ascending = true;

		/// <summary>
		/// Initializes a new instance of the <see cref="Evvizo.Framework.BusinessLogic.Views.Order.ViewFieldOrder"/> class.
		/// </summary>
		public ViewFieldOrder() {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Evvizo.Framework.BusinessLogic.Views.Order.ViewFieldOrder"/> class.
		/// </summary>
		/// <param name="propertyName">Property name.</param>
		public ViewFieldOrder(string propertyName) {
			// Ascending is left at its true default here.
			this.PropertyName = propertyName;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Evvizo.Framework.BusinessLogic.Views.Order.ViewFieldOrder"/> class.
		/// </summary>
		/// <param name="propertyName">Property name.</param>
		/// <param name="ascending">If set to <c>true</c> ascending.</param>
		public ViewFieldOrder(string propertyName, bool ascending) {
			this.PropertyName = propertyName;
			this.Ascending = ascending;
		}

		/// <summary>
		/// Gets or Sets the filter propertyName value.
		/// </summary>
		/// <value>The filter property name.</value>
		public string PropertyName { 
			get { return _propertyName; } 
			set { _propertyName = value; }
		}

		/// <summary>
		/// Gets or Sets the ascending order parameter.
		/// </summary>
		/// <value>If set to <c>true</c> ascending.</value>
		public bool Ascending { 
			get { return _ascending; } 
			set { _ascending = value; }
		}

		/// <summary>
		/// Maps to entity.
		/// </summary>
		/// <returns>The entity filter mapped from the properties filled out into the filter.</returns>
		public Evvizo.Framework.Persistencia.Order.FieldOrder MapToEntity()
		{
			// Builds a new FieldOrder on every call; later changes to this view object do not
			// reach a FieldOrder already mapped.
			return new Evvizo.Framework.Persistencia.Order.FieldOrder(PropertyName, Ascending);
		}
	}
}
