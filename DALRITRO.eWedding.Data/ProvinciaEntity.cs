using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	/// <summary>
	/// Province referenced by towns and providers. Assigning Id is not flagged as a change.
	/// </summary>
	[Table("Provincia", Cacheable = false)]
	public class ProvinciaEntity : Entity
	{
#region Propiedades

		private int _id;

		[Column(DBType = System.Data.DbType.Int32, IsIdentity = true)]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _nombre;

		/// <summary>
		/// The setter does not enforce the 100-character limit.
		/// </summary>
		[Column(DBType = System.Data.DbType.String, Length = 100, IsNullable = true)]
		public string Nombre
		{
			get { return _nombre; }
			set
			{
				_nombre = value;
				this.IsModified = true;
			}
		}
#endregion

#region consultores

		/// <summary>
		/// The helper instance only opens access to the protected finder; a null result passes
		/// through the cast.
		/// </summary>
		public static ProvinciaEntity FindById(int id)
		{
			ProvinciaEntity unaEntidad = new ProvinciaEntity();
			return (ProvinciaEntity)unaEntidad.ProtectedFindById(id);
		}

		public static List<ProvinciaEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			ProvinciaEntity unaEntidad = new ProvinciaEntity();
			List<ProvinciaEntity> listaNueva = new List<ProvinciaEntity>();

			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((ProvinciaEntity)obj);

			return listaNueva;
		}

		/// <summary>
		/// Always a new list. A null orderList is handed to the finder as is.
		/// </summary>
		public static List<ProvinciaEntity> FindAll(List<FieldOrder> orderList)
		{
			ProvinciaEntity unaEntidad = new ProvinciaEntity();
			List<ProvinciaEntity> listaNueva = new List<ProvinciaEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((ProvinciaEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
