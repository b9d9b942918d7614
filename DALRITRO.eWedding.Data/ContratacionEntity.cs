using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	/// <summary>
	/// Contract row between a wedding and a product or service. Every setter except Id flags the
	/// entity as modified, so assigning the identity value is not recorded as a change.
	/// </summary>
	[Table("Contratacion", Cacheable = false)]
	public class ContratacionEntity : Entity
	{
#region Propiedades

		private int _id;

		[Column(DBType = System.Data.DbType.Int32, IsIdentity = true)]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private BodaEntity _boda;

		/// <summary>
		/// On first read, a Boda holding only an Id and not yet loaded is swapped for the full
		/// stored row. It is then flagged loaded so later reads do not query again.
		/// </summary>
		[Column(FKReference = true, FKName = "IdBoda", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public BodaEntity Boda
		{
			get
			{
				if (_boda != null && _boda.HasId && !_boda.IsLoaded)
				{
					_boda = BodaEntity.FindById(_boda.Id);
					_boda.IsLoaded = true;

					// This key string matches the property name; keep the two in step if the
					// property is renamed.
					this.LoadedFKs.Add("Boda");
				}
				return _boda;
			}
			set
			{
				_boda = value;
				this.IsModified = true;

				// Any assignment counts as a change, even when the same instance is assigned
				// again.
				this.LoadedFKs.Add("Boda");
			}
		}

		private ProdSerEntity _prodSer;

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

		private decimal _precio;

		/// <summary>
		/// Precision 18 and scale 2 allow up to 16 digits before the point and 2 after, e.g.
		/// 9999999999999999.99.
		/// </summary>
		[Column(DBType = System.Data.DbType.Decimal, Precision = 18, Scale = 2)]
		public decimal Precio
		{
			get { return _precio; }
			set
			{
				_precio = value;
				this.IsModified = true;
			}
		}

		private bool _confirmBoda;

		/// <summary>
		/// Non-nullable, so a new contract starts with both confirmations false.
		/// </summary>
		[Column(DBType = System.Data.DbType.Boolean)]
		public bool ConfirmBoda
		{
			get { return _confirmBoda; }
			set
			{
				_confirmBoda = value;
				this.IsModified = true;
			}
		}

		private bool _confirmEmpresa;

		[Column(DBType = System.Data.DbType.Boolean)]
		public bool ConfirmEmpresa
		{
			get { return _confirmEmpresa; }
			set
			{
				_confirmEmpresa = value;
				this.IsModified = true;
			}
		}
#endregion

#region consultores

		/// <summary>
		/// The throwaway instance only gives access to the protected finder. A null from the finder
		/// passes through the cast unchanged.
		/// </summary>
		public static ContratacionEntity FindById(int id)
		{
			ContratacionEntity unaEntidad = new ContratacionEntity();
			return (ContratacionEntity)unaEntidad.ProtectedFindById(id);
		}

		/// <summary>
		/// Always returns a new list. The cast throws InvalidCastException if the finder yields
		/// another type.
		/// </summary>
		public static List<ContratacionEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			ContratacionEntity unaEntidad = new ContratacionEntity();
			List<ContratacionEntity> listaNueva = new List<ContratacionEntity>();

			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((ContratacionEntity)obj);

			return listaNueva;
		}

		public static List<ContratacionEntity> FindAll(List<FieldOrder> orderList)
		{
			ContratacionEntity unaEntidad = new ContratacionEntity();
			List<ContratacionEntity> listaNueva = new List<ContratacionEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((ContratacionEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
