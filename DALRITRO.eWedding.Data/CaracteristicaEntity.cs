using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	[Table("Caracteristica", Cacheable = false)]
	public class CaracteristicaEntity : Entity
	{
#region Propiedades

		private int _id;

		[Column(DBType = System.Data.DbType.Int32, IsIdentity = true)]
		public int Id
		{
			get { return _id; }
			// Id is the identity column; setting it does not mark the entity modified.
			set { _id = value; }
		}

		private string _nombre;

		/// <summary>
		/// Length 100 is not checked in the setter; any string, or null, is held as given.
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

		private string _detalle;

		[Column(DBType = System.Data.DbType.String, Length = 500, IsNullable = true)]
		public string Detalle
		{
			get { return _detalle; }
			set
			{
				_detalle = value;
				this.IsModified = true;
			}
		}

		private ProdSerEntity _prodSer;

		[Column(FKReference = true, FKName = "IdProdSer", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public ProdSerEntity ProdSer
		{
			get
			{
				// After the first read, the getter returns a fetched copy instead of the object
				// passed to the setter, if that object had an id and was not loaded.
				if (_prodSer != null && _prodSer.HasId && !_prodSer.IsLoaded)
				{
					_prodSer = ProdSerEntity.FindById(_prodSer.Id);
					_prodSer.IsLoaded = true;

					this.LoadedFKs.Add("ProdSer");
				}
				return _prodSer;
			}
			set
			{
				_prodSer = value;
				this.IsModified = true;

				this.LoadedFKs.Add("ProdSer");
			}
		}
#endregion

#region consultores

		public static CaracteristicaEntity FindById(int id)
		{
			CaracteristicaEntity unaEntidad = new CaracteristicaEntity();
			return (CaracteristicaEntity)unaEntidad.ProtectedFindById(id);
		}

		public static List<CaracteristicaEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			CaracteristicaEntity unaEntidad = new CaracteristicaEntity();
			List<CaracteristicaEntity> listaNueva = new List<CaracteristicaEntity>();

			// Each result is cast, so anything the base lookup returns that is not a
			// CaracteristicaEntity throws InvalidCastException.
			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((CaracteristicaEntity)obj);

			return listaNueva;
		}

		public static List<CaracteristicaEntity> FindAll(List<FieldOrder> orderList)
		{
			CaracteristicaEntity unaEntidad = new CaracteristicaEntity();
			List<CaracteristicaEntity> listaNueva = new List<CaracteristicaEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((CaracteristicaEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
