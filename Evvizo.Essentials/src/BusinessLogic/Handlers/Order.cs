using System.Collections.Generic;

using Evvizo.Framework.Persistencia.Order;
using Evvizo.Framework.BusinessLogic.Views.Order;

namespace Evvizo.Framework.BusinessLogic.Handlers {
	/// <summary>
	/// Implements the field order utilities.
	/// </summary>
	public class Order {
		/// <summary>
		/// Maps the view order fields as field orders.
		/// </summary>
		/// <param name="orderList">The field order list to be converted.</param>
		/// <returns>A list of field orders.</returns>
		public static List<Evvizo.Framework.Persistencia.Order.FieldOrder> MapViewOrderFieldsToFieldOrders(List<ViewFieldOrder> orderList) {
			// Null input yields null rather than an empty list, so callers can tell "no ordering
			// given" apart from an empty ordering.
			List<Evvizo.Framework.Persistencia.Order.FieldOrder> fieldOrders = null;

			if (orderList != null) {
				fieldOrders = new List<Evvizo.Framework.Persistencia.Order.FieldOrder>();
				Evvizo.Framework.BusinessLogic.Views.Order.ViewFieldOrder viewFieldOrder;

				// Each view order maps to one field order in the same position, so the sort
				// priority of the input list is kept.
				foreach (Evvizo.Framework.BusinessLogic.Views.Order.ViewFieldOrder viewFieldOrderIt in orderList) {
					viewFieldOrder = viewFieldOrderIt;
					fieldOrders.Add(viewFieldOrder.MapToEntity());
				}
			}

			return fieldOrders;
		}
	}
}
