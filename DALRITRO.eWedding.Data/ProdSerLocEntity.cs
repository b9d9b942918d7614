using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	/// <summary>
	/// Link row between a product or service and a town where it is offered.
	/// </summary>
	[Table("ProdSerLoc", Cacheable = false)]
	public class ProdSerLocEntity : Entity
	{
#region Propiedades

		private int _id;

		[Column(DBType = System.Data.DbType.Int32, IsIdentity = true)]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private ProdSerEntity _prodSer;

		/// <summary>
		/// ProdSerEntity.Localidades filters on the name "ProdSer", so renaming this property
		/// breaks that lookup.
		/// </summary>
		[Column(FKReference = true, FKName = "IdProdSer", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public ProdSerEntity ProdSer
		{
			get
			{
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

		private LocalidadEntity _localidad;

		/// <summary>
		/// A Localidad holding only an Id is swapped for the stored row on first read. It is then
		/// flagged loaded so it is fetched once.
		/// </summary>
		[Column(FKReference = true, FKName = "IdLocalidad", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public LocalidadEntity Localidad
		{
			get
			{
				if (_localidad != null && _localidad.HasId && !_localidad.IsLoaded)
				{
					_localidad = LocalidadEntity.FindById(_localidad.Id);
					_localidad.IsLoaded = true;

					this.LoadedFKs.Add("Localidad");
				}
				return _localidad;
			}
			set
			{
				_localidad = value;
				this.IsModified = true;

				// Any assignment, null included, marks the entity modified.
				this.LoadedFKs.Add("Localidad");
			}
		}
#endregion

#region consultores

		/// <summary>
		/// A null from the finder is returned as null.
		/// </summary>
		public static ProdSerLocEntity FindById(int id)
		{
			ProdSerLocEntity unaEntidad = new ProdSerLocEntity();
			return (ProdSerLocEntity)unaEntidad.ProtectedFindById(id);
		}

		/// <summary>
		/// The result list is new on each call. The cast throws InvalidCastException on an
		/// unexpected type.
		/// </summary>
		public static List<ProdSerLocEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			ProdSerLocEntity unaEntidad = new ProdSerLocEntity();
			List<ProdSerLocEntity> listaNueva = new List<ProdSerLocEntity>();

			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((ProdSerLocEntity)obj);

			return listaNueva;
		}

		public static List<ProdSerLocEntity> FindAll(List<FieldOrder> orderList)
		{
			ProdSerLocEntity unaEntidad = new ProdSerLocEntity();
			List<ProdSerLocEntity> listaNueva = new List<ProdSerLocEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((ProdSerLocEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
