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
	public class TipoProdHandler : AbstractHandler
	{
		public static TipoProdView FindById(int id)
		{
			TipoProdEntity entity = TipoProdEntity.FindById(id);
			if (entity == null)
				return null;
			return new TipoProdView(entity);
		}

		public static List<TipoProdView> FindBy(List<ViewFilter> filters)
		{
			return FindBy(filters, (List<ViewFieldOrder>) null);
		}

		public static List<TipoProdView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
		{
			List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
			orderList.Add(anOrder);
			return FindBy(filters, orderList);
		}

		public static List<TipoProdView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
		{
			List<TipoProdView> views = new List<TipoProdView>();
			List<TipoProdEntity> entities = TipoProdEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));
			foreach (TipoProdEntity entity in entities)
				views.Add(new TipoProdView(entity));
			return views;
		}

		public static List<TipoProdView> FindAll()
		{
			return FindAll((List<ViewFieldOrder>) null);
		}

		public static List<TipoProdView> FindAll(ViewFieldOrder anOrder)
		{
			List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
			orderList.Add(anOrder);
			return FindAll(orderList);
		}

		public static List<TipoProdView> FindAll(List<ViewFieldOrder> orderList)
		{
			List<TipoProdView> views = new List<TipoProdView>();
			List<TipoProdEntity> entities = TipoProdEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));
			foreach (TipoProdEntity entity in entities)
				views.Add(new TipoProdView(entity));
			return views;
		}
	}
}
