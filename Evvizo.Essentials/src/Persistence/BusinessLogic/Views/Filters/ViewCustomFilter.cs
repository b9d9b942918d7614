using System.Data;

using Evvizo.Framework.Persistencia.Filters;

using Evvizo.Framework.BusinessLogic.Views.Filters;

namespace Evvizo.Framework.BusinessLogic.Views.Filters {
	/// <summary>
	/// Implements a view filter for custom sql strings
	/// </summary>
	public class ViewCustomFilter : ViewFilter {
		/// <summary>
		/// This filter is identified by the parameter name, not by the inherited PropertyName,
		/// which it never reads.
		/// </summary>
		private string _externParamName;
		/// <summary>
		/// Left unset by the default constructor, this holds the default DbType value, so callers
		/// using that constructor should set DBType before mapping.
		/// </summary>
		private DbType _dbType;
		private object _value;
		/// <summary>
		/// Initializes a new instance of the <see cref="Evvizo.Framework.BusinessLogic.Views.Filters.ViewCustomFilter"/> class.
		/// </summary>
		public ViewCustomFilter() {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Evvizo.Framework.BusinessLogic.Views.Filters.ViewCustomFilter"/> class.
		/// </summary>
		/// <param name="externParamName">The parameter name sent to the customFileter.</param>
		/// <param name="dbType">The database type.</param>
		/// <param name="value">The value of the parameter.</param>
		public ViewCustomFilter(string externParamName, DbType dbType, object value) {
			// PropertyName is not set by this constructor; only the parameter name, type and value
			// reach the entity filter.
			ExternParamName = externParamName;
			DBType = dbType;
			Value = value;
		}

		/// <summary>
		/// Gets or Sets the extern param name.
		/// </summary>
		/// <value>The extern param name.</value>
		public string ExternParamName { 
			get { return _externParamName; } 
			set { _externParamName = value; }
		}

		/// <summary>
		/// Gets or Sets the D B type.
		/// </summary>
		/// <value>The D B type.</value>
		public DbType DBType { 
			get { return _dbType; } 
			set { _dbType = value; }
		}

		/// <summary>
		/// Gets or Sets the value.
		/// </summary>
		/// <value>The value.</value>
		public object Value { 
			get { return _value; } 
			set { _value = value; }
		}

		/// <summary>
		/// Maps to entity filter.
		/// </summary>
		/// <returns>The entity filter mapped from the properties filled out into the filter.</returns>
		public override EntityFilter MapToEntity() {
			// Passes the parameter name, database type and value in the order the CustomFilter
			// constructor takes; the inherited PropertyName is not part of the result.
			return new CustomFilter(ExternParamName, DBType, Value);
		}
	}
}
