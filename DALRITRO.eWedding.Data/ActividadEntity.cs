using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	[Table("Actividad", Cacheable = false)]
	public class ActividadEntity : Entity
	{
#region Propiedades

		private int _id;

		/// <summary>
		/// Id's setter leaves IsModified alone, unlike every other property here.
		/// </summary>
		[Column(DBType = System.Data.DbType.Int32, IsIdentity = true)]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private BodaEntity _boda;

		[Column(FKReference = true, FKName = "IdBoda", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public BodaEntity Boda
		{
			get
			{
				// Only a stub that has an id and is not loaded is fetched. The fetched copy
				// replaces the stub, so later reads skip the lookup. A null result from FindById
				// throws on the next line.
				if (_boda != null && _boda.HasId && !_boda.IsLoaded)
				{
					_boda = BodaEntity.FindById(_boda.Id);
					_boda.IsLoaded = true;

					this.LoadedFKs.Add("Boda");
				}
				return _boda;
			}
			set
			{
				// Assigning marks the key as loaded but not the entity, so a stub with an id is
				// still fetched on the next read.
				_boda = value;
				this.IsModified = true;

				this.LoadedFKs.Add("Boda");
			}
		}

		private TipoProdEntity _tipoProd;

		[Column(FKReference = true, FKName = "IdTipoProd", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public TipoProdEntity TipoProd
		{
			get
			{
				if (_tipoProd != null && _tipoProd.HasId && !_tipoProd.IsLoaded)
				{
					_tipoProd = TipoProdEntity.FindById(_tipoProd.Id);
					_tipoProd.IsLoaded = true;

					this.LoadedFKs.Add("TipoProd");
				}
				return _tipoProd;
			}
			set
			{
				_tipoProd = value;
				this.IsModified = true;

				this.LoadedFKs.Add("TipoProd");
			}
		}
#endregion

#region consultores

		public static ActividadEntity FindById(int id)
		{
			ActividadEntity unaEntidad = new ActividadEntity();
			return (ActividadEntity)unaEntidad.ProtectedFindById(id);
		}

		public static List<ActividadEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			ActividadEntity unaEntidad = new ActividadEntity();
			List<ActividadEntity> listaNueva = new List<ActividadEntity>();

			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((ActividadEntity)obj);

			return listaNueva;
		}

		public static List<ActividadEntity> FindAll(List<FieldOrder> orderList)
		{
			ActividadEntity unaEntidad = new ActividadEntity();
			List<ActividadEntity> listaNueva = new List<ActividadEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((ActividadEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
