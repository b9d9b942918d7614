using System.Collections.Generic;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Handlers;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;
using DALRITRO.eWedding.BusinessLogic.Views;
using DALRITRO.eWedding.Data.Entities;
using Filter = Evvizo.Framework.BusinessLogic.Handlers.Filter;

namespace DALRITRO.eWedding.BusinessLogic.Handlers
{
	/// <summary>
	/// Static lookups that turn contract entities into views; each list method returns a new list
	/// holding one view per entity found.
	/// </summary>
	public class ContratacionHandler : AbstractHandler
	{
		/// <summary>
		/// Returns null rather than throwing when no contract has this id.
		/// </summary>
		public static ContratacionView FindById(int id)
		{
			ContratacionEntity entity = ContratacionEntity.FindById(id);
			if (entity == null)
				return null;
			return new ContratacionView(entity);
		}

		public static List<ContratacionView> FindBy(List<ViewFilter> filters)
		{
			// Passing a null order list leaves ordering to Order.MapViewOrderFieldsToFieldOrders
			// and the entity query.
			return FindBy(filters, (List<ViewFieldOrder>) null);
		}

		public static List<ContratacionView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
		{
			// A null anOrder is still added, so the mapped list then holds a single null element
			// rather than being null.
			List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
			orderList.Add(anOrder);
			return FindBy(filters, orderList);
		}

		public static List<ContratacionView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
		{
			List<ContratacionView> views = new List<ContratacionView>();
			// The result is walked with foreach, so FindBy must return a list, not null.
			List<ContratacionEntity> entities = ContratacionEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));
			foreach (ContratacionEntity entity in entities)
				views.Add(new ContratacionView(entity));
			return views;
		}

		public static List<ContratacionView> FindAll()
		{
			return FindAll((List<ViewFieldOrder>) null);
		}

		public static List<ContratacionView> FindAll(ViewFieldOrder anOrder)
		{
			// Same wrapping as FindBy: a null anOrder becomes a one-element list containing null.
			List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
			orderList.Add(anOrder);
			return FindAll(orderList);
		}

		public static List<ContratacionView> FindAll(List<ViewFieldOrder> orderList)
		{
			List<ContratacionView> views = new List<ContratacionView>();
			List<ContratacionEntity> entities = ContratacionEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));
			foreach (ContratacionEntity entity in entities)
				views.Add(new ContratacionView(entity));
			return views;
		}
	}
}
