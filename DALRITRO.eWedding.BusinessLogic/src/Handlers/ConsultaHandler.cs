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
	/// Static lookups that wrap ConsultaEntity results in ConsultaView objects.
	/// </summary>
	public class ConsultaHandler : AbstractHandler
	{
		/// <summary>
		/// Returns null instead of a view when no record has the id.
		/// </summary>
		public static ConsultaView FindById(int id)
		{
			ConsultaEntity Consulta = ConsultaEntity.FindById(id);

			if (Consulta == null)
				return null;
			else
				return new ConsultaView(Consulta);
		}


		/// <summary>
		/// Passes a null order list, which is mapped and handed to the entity query as is.
		/// </summary>
		public static List<ConsultaView> FindBy(List<ViewFilter> filters)
		{
			return FindBy(filters, (List<ViewFieldOrder>)null);
		}

		/// <summary>
		/// A null anOrder still gets added, giving a one-element list holding null.
		/// </summary>
		public static List<ConsultaView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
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
		public static List<ConsultaView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
		{

			List<ConsultaView> listConsulta = new List<ConsultaView>();

			List<ConsultaEntity> listEntity = ConsultaEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));

			foreach (ConsultaEntity consulta in listEntity)
			{
				listConsulta.Add(new ConsultaView(consulta));
			}

			return listConsulta;
		}


		/// <summary>
		/// Passes a null order list to the entity query as is.
		/// </summary>
		public static List<ConsultaView> FindAll()
		{
			return FindAll((List<ViewFieldOrder>)null);
		}

		/// <summary>
		/// A null anOrder still gets added, giving a one-element list holding null.
		/// </summary>
		public static List<ConsultaView> FindAll(ViewFieldOrder anOrder)
		{
			List<ViewFieldOrder> aux = new List<ViewFieldOrder>();

			aux.Add(anOrder);

			return FindAll(aux);
		}

		/// <summary>
		/// Get all Consulta views
		/// </summary>
		/// <returns>A list of views</returns>
		public static List<ConsultaView> FindAll(List<ViewFieldOrder> orderList)
		{
			List<ConsultaView> listConsulta = new List<ConsultaView>();

			List<ConsultaEntity> listEntity = ConsultaEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));

			foreach (ConsultaEntity consulta in listEntity)
			{
				listConsulta.Add(new ConsultaView(consulta));
			}

			return listConsulta;
		}
	}
}
