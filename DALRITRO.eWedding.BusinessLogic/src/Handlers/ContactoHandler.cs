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
	/// Static lookups that wrap ContactoEntity results in ContactoView objects.
	/// </summary>
	public class ContactoHandler : AbstractHandler
	{
		/// <summary>
		/// Returns null instead of a view when no record has the id.
		/// </summary>
		public static ContactoView FindById(int id)
		{
			ContactoEntity Contacto = ContactoEntity.FindById(id);

			if (Contacto == null)
				return null;
			else
				return new ContactoView(Contacto);
		}


		/// <summary>
		/// Passes a null order list, which is mapped and handed to the entity query as is.
		/// </summary>
		public static List<ContactoView> FindBy(List<ViewFilter> filters)
		{
			return FindBy(filters, (List<ViewFieldOrder>)null);
		}

		/// <summary>
		/// A null anOrder still gets added, giving a one-element list holding null.
		/// </summary>
		public static List<ContactoView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
		{
			List<ViewFieldOrder> aux = new List<ViewFieldOrder>();

			aux.Add(anOrder);

			return FindBy(filters, aux);
		}

		/// <summary>
		/// Get a list of Contacto views
		/// </summary>
		/// <param name="filters"></param>
		/// <returns>A list of Contacto views</returns>
		public static List<ContactoView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
		{

			List<ContactoView> listContacto = new List<ContactoView>();

			List<ContactoEntity> listEntity =
				ContactoEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));

			foreach (ContactoEntity Contacto in listEntity)
			{
				listContacto.Add(new ContactoView(Contacto));
			}

			return listContacto;
		}


		/// <summary>
		/// Passes a null order list to the entity query as is.
		/// </summary>
		public static List<ContactoView> FindAll()
		{
			return FindAll((List<ViewFieldOrder>)null);
		}

		/// <summary>
		/// A null anOrder still gets added, giving a one-element list holding null.
		/// </summary>
		public static List<ContactoView> FindAll(ViewFieldOrder anOrder)
		{
			List<ViewFieldOrder> aux = new List<ViewFieldOrder>();

			aux.Add(anOrder);

			return FindAll(aux);
		}

		/// <summary>
		/// Get all contact views
		/// </summary>
		/// <returns>A list of contact views</returns>
		public static List<ContactoView> FindAll(List<ViewFieldOrder> orderList)
		{
			List<ContactoView> listContact = new List<ContactoView>();

			List<ContactoEntity> listEntity = ContactoEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));

			foreach (ContactoEntity Contacto in listEntity)
			{
				listContact.Add(new ContactoView(Contacto));
			}

			return listContact;
		}
	}
}
