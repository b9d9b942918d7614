using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	/// <summary>
	/// Product or service offered by a provider. It owns three lazily loaded child collections
	/// keyed by this entity's Id.
	/// </summary>
	[Table("ProdSer", Cacheable = false)]
	public class ProdSerEntity : Entity
	{
#region Propiedades

		private int _id;

		/// <summary>
		/// Changing Id does not set IsModified, unlike every other setter here.
		/// </summary>
		[Column(DBType = System.Data.DbType.Int32, IsIdentity = true)]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private TipoProdEntity _tipo;

		/// <summary>
		/// On first read, a stub carrying only an Id is replaced by the stored row and flagged
		/// loaded.
		/// </summary>
		[Column(FKReference = true, FKName = "IdTipo", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public TipoProdEntity Tipo
		{
			get
			{
				if (_tipo != null && _tipo.HasId && !_tipo.IsLoaded)
				{
					_tipo = TipoProdEntity.FindById(_tipo.Id);
					_tipo.IsLoaded = true;

					this.LoadedFKs.Add("Tipo");
				}
				return _tipo;
			}
			set
			{
				_tipo = value;
				this.IsModified = true;

				this.LoadedFKs.Add("Tipo");
			}
		}

		private decimal _precio;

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

		private short _categoria;

		/// <summary>
		/// Int16 column, so values must lie between -32768 and 32767.
		/// </summary>
		[Column(DBType = System.Data.DbType.Int16)]
		public short Categoria
		{
			get { return _categoria; }
			set
			{
				_categoria = value;
				this.IsModified = true;
			}
		}

		private string _descripcion;

		[Column(DBType = System.Data.DbType.String, Length = 500, IsNullable = true)]
		public string Descripcion
		{
			get { return _descripcion; }
			set
			{
				_descripcion = value;
				this.IsModified = true;
			}
		}

		private string _denominacion;

		[Column(DBType = System.Data.DbType.String, Length = 100, IsNullable = true)]
		public string Denominacion
		{
			get { return _denominacion; }
			set
			{
				_denominacion = value;
				this.IsModified = true;
			}
		}

		private ProveedorEntity _proveedor;

		[Column(FKReference = true, FKName = "IdProveedor", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public ProveedorEntity Proveedor
		{
			get
			{
				if (_proveedor != null && _proveedor.HasId && !_proveedor.IsLoaded)
				{
					_proveedor = ProveedorEntity.FindById(_proveedor.Id);
					_proveedor.IsLoaded = true;

					this.LoadedFKs.Add("Proveedor");
				}
				return _proveedor;
			}
			set
			{
				_proveedor = value;
				this.IsModified = true;

				this.LoadedFKs.Add("Proveedor");
			}
		}

		private List<ProdSerLocEntity> _localidades;

		/// <summary>
		/// Loaded once and cached after the first read, even when the list is empty. The database
		/// is not queried again until null is assigned.
		/// </summary>
		[Column(CollectionReference = true)]
		public List<ProdSerLocEntity> Localidades
		{
			get
			{
				if (_localidades == null)
				{
					List<EntityFilter> filtros = new List<EntityFilter>();

					CommonFilter unFiltro = new CommonFilter();
					// The filter names the child's ProdSer property, not the IdProdSer column.
					unFiltro.PropertyName = "ProdSer";
					// If this entity has no Id yet, the query runs with 0 and that result is
					// cached.
					unFiltro.Value = this.Id;

					filtros.Add(unFiltro);
					// No ordering is requested, so the list keeps whatever order the finder
					// returns.
					_localidades = ProdSerLocEntity.FindBy(filtros, null);

					// The backup key must equal the property name.
					this.BackupIds("Localidades", _localidades);
				}
				return _localidades;
			}
			set
			{
				// Replacing the list marks the entity modified; adding to or removing from the
				// returned list does not.
				_localidades = value;
				this.IsModified = true;
			}
		}

		private List<FotoEntity> _fotos;

		[Column(CollectionReference = true)]
		public List<FotoEntity> Fotos
		{
			get
			{
				if (_fotos == null)
				{
					List<EntityFilter> filtros = new List<EntityFilter>();

					CommonFilter unFiltro = new CommonFilter();
					unFiltro.PropertyName = "ProdSer";
					unFiltro.Value = this.Id;

					filtros.Add(unFiltro);
					// The same rules apply as for Localidades: cached on first read, filtered by
					// this Id.
					_fotos = FotoEntity.FindBy(filtros, null);

					this.BackupIds("Fotos", _fotos);
				}
				return _fotos;
			}
			set
			{
				_fotos = value;
				this.IsModified = true;
			}
		}

		private List<CaracteristicaEntity> _caracteristicas;

		[Column(CollectionReference = true)]
		public List<CaracteristicaEntity> Caracteristicas
		{
			get
			{
				if (_caracteristicas == null)
				{
					List<EntityFilter> filtros = new List<EntityFilter>();

					CommonFilter unFiltro = new CommonFilter();
					unFiltro.PropertyName = "ProdSer";
					unFiltro.Value = this.Id;

					filtros.Add(unFiltro);
					_caracteristicas = CaracteristicaEntity.FindBy(filtros, null);

					this.BackupIds("Caracteristicas", _caracteristicas);
				}
				return _caracteristicas;
			}
			set
			{
				_caracteristicas = value;
				this.IsModified = true;
			}
		}
#endregion

#region consultores

		public static ProdSerEntity FindById(int id)
		{
			ProdSerEntity unaEntidad = new ProdSerEntity();
			return (ProdSerEntity)unaEntidad.ProtectedFindById(id);
		}

		public static List<ProdSerEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			ProdSerEntity unaEntidad = new ProdSerEntity();
			List<ProdSerEntity> listaNueva = new List<ProdSerEntity>();

			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((ProdSerEntity)obj);

			return listaNueva;
		}

		public static List<ProdSerEntity> FindAll(List<FieldOrder> orderList)
		{
			ProdSerEntity unaEntidad = new ProdSerEntity();
			List<ProdSerEntity> listaNueva = new List<ProdSerEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((ProdSerEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
