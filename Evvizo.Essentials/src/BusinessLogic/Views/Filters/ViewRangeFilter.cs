using Evvizo.Framework.Persistencia.Filters;

namespace Evvizo.Framework.BusinessLogic.Views.Filters {
	/// <summary>
	///	Implements a view filter to Range Filtering Entities.
	/// </summary>
	public class ViewRangeFilter :
	ViewFilter
	{
		/// <summary>
		/// Both bounds start null, so a bound that is never set reaches the RangeFilter as null.
		/// </summary>
		private object _rangeStart = null;
		private object _rangeFinish = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ViewRangeFilter() { }
		
		/// <summary>
		/// Gets or sets the Range Start.
		/// </summary>
		/// <value>The Range Start.</value>
		public object RangeStart
		{
			get { return this._rangeStart; }
			set { this._rangeStart = value; }
		}

		/// <summary>
		/// Gets or sets the Range Finish.
		/// </summary>
		/// <value>The Range Finish.</value>
		public object RangeFinish
		{
			get { return this._rangeFinish; }
			set { this._rangeFinish = value; }
		}

		/// <summary>
		/// Maps to entity filter.
		/// </summary>
		/// <returns>The entity filter mapped from the properties filled out into the filter.</returns>
		public override EntityFilter MapToEntity() {
			// Start is passed before finish; swapping the two properties changes which value the
			// RangeFilter treats as each bound.
			return new RangeFilter(this.PropertyName, this.RangeStart, this.RangeFinish);
		}
	}
}
