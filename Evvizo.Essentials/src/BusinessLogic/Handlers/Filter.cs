using System.Collections.Generic;

using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.BusinessLogic.Views.Filters;

namespace Evvizo.Framework.BusinessLogic.Handlers {
	/// <summary>
	/// Implements the connection filter utilities.
	/// </summary>
	public class Filter {
		/// <summary>
		/// Maps the view filters as entity filters.
		/// </summary>
		/// <param name="filters">The filter list to be converted.</param>
		/// <returns>A list of entity filters.</returns>
		public static List<EntityFilter> MapViewFiltersToEntityFilters(List<ViewFilter> filters) {
			// The result keeps the order of the input list, one entity filter per view filter; an
			// empty input gives an empty list. A null input is not checked here and fails in the
			// loop.
			List<EntityFilter> entityFilters = new List<EntityFilter>();

			Evvizo.Framework.BusinessLogic.Views.Filters.ViewFilter viewFilter;

			foreach (Evvizo.Framework.BusinessLogic.Views.Filters.ViewFilter viewFilterIt in filters) {
				viewFilter = viewFilterIt;
				entityFilters.Add(viewFilter.MapToEntity());
			}

			return entityFilters;
		}
	}
}
