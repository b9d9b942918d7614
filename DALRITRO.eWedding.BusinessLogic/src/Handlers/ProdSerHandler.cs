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
	/// Lookups over products and services, returned as ProdSerView objects.
	/// </summary>
	public class ProdSerHandler : AbstractHandler
	{
		public static ProdSerView FindById(int id)
		{
			// An unknown id gives null to the caller.
			ProdSerEntity entity = ProdSerEntity.FindById(id);
			if (entity == null)
				return null;
			return new ProdSerView(entity);
		}

		public static List<ProdSerView> FindBy(List<ViewFilter> filters)
		{
			return FindBy(filters, (List<ViewFieldOrder>) null);
		}

		public static List<ProdSerView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
		{
			// The single order goes into a one-element list even when it is null.
			List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
			orderList.Add(anOrder);
			return FindBy(filters, orderList);
		}

		public static List<ProdSerView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
		{
			List<ProdSerView> views = new List<ProdSerView>();
			// Filters and orders are translated to entity form before the query runs.
			List<ProdSerEntity> entities = ProdSerEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));
			foreach (ProdSerEntity entity in entities)
				views.Add(new ProdSerView(entity));
			return views;
		}

		public static List<ProdSerView> FindAll()
		{
			return FindAll((List<ViewFieldOrder>) null);
		}

		public static List<ProdSerView> FindAll(ViewFieldOrder anOrder)
		{
			// Same one-element wrapping, a null anOrder included.
			List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
			orderList.Add(anOrder);
			return FindAll(orderList);
		}

		public static List<ProdSerView> FindAll(List<ViewFieldOrder> orderList)
		{
			List<ProdSerView> views = new List<ProdSerView>();
			List<ProdSerEntity> entities = ProdSerEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));
			foreach (ProdSerEntity entity in entities)
				views.Add(new ProdSerView(entity));
			return views;
		}
	}
}
