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
	/// Same lookup pattern as the contract handler, applied to activities.
	/// </summary>
	public class ActividadHandler : AbstractHandler
	{
		public static ActividadView FindById(int id)
		{
			// No activity with this id gives null, not an exception.
			ActividadEntity entity = ActividadEntity.FindById(id);
			if (entity == null)
				return null;
			return new ActividadView(entity);
		}

		public static List<ActividadView> FindBy(List<ViewFilter> filters)
		{
			// A null order list is handed on as is.
			return FindBy(filters, (List<ViewFieldOrder>) null);
		}

		public static List<ActividadView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
		{
			// A null anOrder is wrapped too, giving a list with one null entry instead of no
			// order.
			List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
			orderList.Add(anOrder);
			return FindBy(filters, orderList);
		}

		public static List<ActividadView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
		{
			List<ActividadView> views = new List<ActividadView>();
			// Each entity found is wrapped in its own view; the foreach needs a non-null list.
			List<ActividadEntity> entities = ActividadEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));
			foreach (ActividadEntity entity in entities)
				views.Add(new ActividadView(entity));
			return views;
		}

		public static List<ActividadView> FindAll()
		{
			return FindAll((List<ViewFieldOrder>) null);
		}

		public static List<ActividadView> FindAll(ViewFieldOrder anOrder)
		{
			// Wraps the single order like FindBy does, null included.
			List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
			orderList.Add(anOrder);
			return FindAll(orderList);
		}

		public static List<ActividadView> FindAll(List<ViewFieldOrder> orderList)
		{
			List<ActividadView> views = new List<ActividadView>();
			List<ActividadEntity> entities = ActividadEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));
			foreach (ActividadEntity entity in entities)
				views.Add(new ActividadView(entity));
			return views;
		}
	}
}
