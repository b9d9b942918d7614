using System.Collections.Generic;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace Evvizo.Framework.BusinessLogic {
	/// <summary>
	/// Saves and deletes views through the entities they wrap.
	/// </summary>
	public abstract class AbstractHandler {
		public static void Persist<T>(T view) where T : AbstractView {
			view.SynchronizeCollections();
			Entity.Persist(view.MapToBaseEntity());
		}

		public static void Delete(AbstractView view) {
			view.SynchronizeCollections();
			Entity.Delete(view.MapToBaseEntity());
		}

		// Handlers map their view filters and orders through these as inherited members.
		protected static List<EntityFilter> MapViewFiltersToEntityFilters(List<ViewFilter> filters) {
			return Handlers.Filter.MapViewFiltersToEntityFilters(filters);
		}

		protected static List<FieldOrder> MapViewOrderFieldsToFieldOrders(List<ViewFieldOrder> orderList) {
			return Handlers.Order.MapViewOrderFieldsToFieldOrders(orderList);
		}
	}
}
