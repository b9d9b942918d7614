using System.Collections.Generic;

using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Handlers;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;

using DALRITRO.eWedding.BusinessLogic.Views;
using DALRITRO.eWedding.Data.Entities;

namespace DALRITRO.eWedding.BusinessLogic.Handlers
{
	/// <summary>
	/// Static lookups that wrap UsuarioEntity results in UsuarioView objects.
	/// </summary>
	public class UsuarioHandler : AbstractHandler
	{
		/// <summary>
		/// Returns null instead of a view when no record has the id.
		/// </summary>
		public static UsuarioView FindById(int id)
		{
			UsuarioEntity Usuario = UsuarioEntity.FindById(id);

			if (Usuario == null)
				return null;
			else
				return new UsuarioView(Usuario);
		}


		/// <summary>
		/// Passes a null order list, which is mapped and handed to the entity query as is.
		/// </summary>
		public static List<UsuarioView> FindBy(List<ViewFilter> filters)
		{
			return FindBy(filters, (List<ViewFieldOrder>)null);
		}

		/// <summary>
		/// A null anOrder still gets added, giving a one-element list holding null.
		/// </summary>
		public static List<UsuarioView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
		{
			List<ViewFieldOrder> aux = new List<ViewFieldOrder>();

			aux.Add(anOrder);

			return FindBy(filters, aux);
		}

		/// <summary>
		/// Get a list of views related with the entity
		/// </summary>
		/// <param name="filters"></param>
		/// <returns>A list of views</returns>
		public static List<UsuarioView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
		{

			List<UsuarioView> listUsuario = new List<UsuarioView>();

			List<UsuarioEntity> listEntity = UsuarioEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));

			foreach (UsuarioEntity Usuario in listEntity)
			{
				listUsuario.Add(new UsuarioView(Usuario));
			}

			return listUsuario;
		}


		/// <summary>
		/// Passes a null order list to the entity query as is.
		/// </summary>
		public static List<UsuarioView> FindAll()
		{
			return FindAll((List<ViewFieldOrder>)null);
		}

		/// <summary>
		/// A null anOrder still gets added, giving a one-element list holding null.
		/// </summary>
		public static List<UsuarioView> FindAll(ViewFieldOrder anOrder)
		{
			List<ViewFieldOrder> aux = new List<ViewFieldOrder>();

			aux.Add(anOrder);

			return FindAll(aux);
		}

		/// <summary>
		/// Get all Usuario views
		/// </summary>
		/// <returns>A list of views</returns>
		public static List<UsuarioView> FindAll(List<ViewFieldOrder> orderList)
		{
			List<UsuarioView> listUsuario = new List<UsuarioView>();

			List<UsuarioEntity> listEntity = UsuarioEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));

			foreach (UsuarioEntity Usuario in listEntity)
			{
				listUsuario.Add(new UsuarioView(Usuario));
			}

			return listUsuario;
		}
	}
}
