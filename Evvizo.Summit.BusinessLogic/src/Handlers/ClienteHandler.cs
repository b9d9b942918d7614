using System.Collections.Generic;
using Evvizo.Summit.Data.Entities;
using Evvizo.Summit.Data;
using Evvizo.Summit.BusinessLogic;
using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Handlers;
using Evvizo.Framework.Exceptions;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;


namespace Evvizo.Summit.BusinessLogic.Handlers
{
	public class ClienteHandler : AbstractHandler
	{
		public static ClienteView FindById(long id)
		{
			// Returns null rather than an empty view when no entity matches the id.
			ClienteEntity cEntity = ClienteEntity.FindById(id);
			if (cEntity != null)
				return new ClienteView(cEntity);
			else
				return null;
		}


		public static List<ClienteView> FindBy(List<ViewFilter> filters)
		{
			// The cast picks the list overload; a bare null would be ambiguous between
			// ViewFieldOrder and the list.
			return FindBy(filters, (List<ViewFieldOrder>)null);
		}


		public static List<ClienteView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
		{
			// A null order is still added, giving a one-element list holding null, not a null
			// list.
			List<ViewFieldOrder> aList = new List<ViewFieldOrder>();
			aList.Add(anOrder);
			return FindBy(filters, aList);
		}


		/// <summary>
		/// Each matching entity is wrapped in its own view; no match gives an empty list, not null.
		/// </summary>
		public static List<ClienteView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
		{
			List<ClienteView> aList = new List<ClienteView>();
			List<ClienteEntity> resultListEntities = ClienteEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));

			foreach (ClienteEntity cUnaEntidad in resultListEntities)
				aList.Add(new ClienteView(cUnaEntidad));

			return aList;
		}


		public static List<ClienteView> FindAll()
		{
			// The cast selects the list overload, since a bare null matches both FindAll
			// overloads.
			return FindAll((List<ViewFieldOrder>)null);
		}


		public static List<ClienteView> FindAll(ViewFieldOrder anOrder)
		{
			List<ViewFieldOrder> aList = new List<ViewFieldOrder>();
			aList.Add(anOrder);
			return FindAll(aList);
		}


		/// <summary>
		/// Result order follows the mapped order list; views keep the entity order returned.
		/// </summary>
		public static List<ClienteView> FindAll(List<ViewFieldOrder> orderList)
		{
			List<ClienteView> aList = new List<ClienteView>();
			List<ClienteEntity> resultListEntities = ClienteEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));
			
			foreach (ClienteEntity cUnaEntidad in resultListEntities)
				aList.Add(new ClienteView(cUnaEntidad));

			return aList;
		}
	}
}
