using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	/// <summary>
	/// Provider account with contact data, login fields, a location and two lazily loaded service
	/// lists.
	/// </summary>
	[Table("Proveedor", Cacheable = false)]
	public class ProveedorEntity : Entity
	{
#region Propiedades

		private int _id;

		/// <summary>
		/// Only the Id setter leaves IsModified untouched.
		/// </summary>
		[Column(DBType = System.Data.DbType.Int32, IsIdentity = true)]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _nombre;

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

		private string _direccion;

		[Column(DBType = System.Data.DbType.String, Length = 200, IsNullable = true)]
		public string Direccion
		{
			get { return _direccion; }
			set
			{
				_direccion = value;
				this.IsModified = true;
			}
		}

		private string _telefono;

		/// <summary>
		/// Stored as text of up to 50 characters, so leading zeros and symbols are kept. The setter
		/// checks no format.
		/// </summary>
		[Column(DBType = System.Data.DbType.String, Length = 50, IsNullable = true)]
		public string Telefono
		{
			get { return _telefono; }
			set
			{
				_telefono = value;
				this.IsModified = true;
			}
		}

		private string _mail;

		[Column(DBType = System.Data.DbType.String, Length = 100, IsNullable = true)]
		public string Mail
		{
			get { return _mail; }
			set
			{
				_mail = value;
				this.IsModified = true;
			}
		}

		private string _nombreUsuario;

		[Column(DBType = System.Data.DbType.String, Length = 50, IsNullable = true)]
		public string NombreUsuario
		{
			get { return _nombreUsuario; }
			set
			{
				_nombreUsuario = value;
				this.IsModified = true;
			}
		}

		private string _contrasenia;

		[Column(DBType = System.Data.DbType.String, Length = 50, IsNullable = true)]
		public string Contrasenia
		{
			get { return _contrasenia; }
			set
			{
				_contrasenia = value;
				this.IsModified = true;
			}
		}

		private string _nombreResp;

		[Column(DBType = System.Data.DbType.String, Length = 100, IsNullable = true)]
		public string NombreResp
		{
			get { return _nombreResp; }
			set
			{
				_nombreResp = value;
				this.IsModified = true;
			}
		}

		private string _apellidoResp;

		[Column(DBType = System.Data.DbType.String, Length = 100, IsNullable = true)]
		public string ApellidoResp
		{
			get { return _apellidoResp; }
			set
			{
				_apellidoResp = value;
				this.IsModified = true;
			}
		}

		private string _dNIResp;

		/// <summary>
		/// Up to 20 characters, not validated here.
		/// </summary>
		[Column(DBType = System.Data.DbType.String, Length = 20, IsNullable = true)]
		public string DNIResp
		{
			get { return _dNIResp; }
			set
			{
				_dNIResp = value;
				this.IsModified = true;
			}
		}

		private ProvinciaEntity _provincia;

		/// <summary>
		/// Provincia and Localidad are set and loaded independently. Nothing here checks that the
		/// town belongs to the province.
		/// </summary>
		[Column(FKReference = true, FKName = "IdProvincia", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public ProvinciaEntity Provincia
		{
			get
			{
				// Loads the province on first read when only its Id is known, then caches the
				// loaded instance.
				if (_provincia != null && _provincia.HasId && !_provincia.IsLoaded)
				{
					_provincia = ProvinciaEntity.FindById(_provincia.Id);
					_provincia.IsLoaded = true;

					this.LoadedFKs.Add("Provincia");
				}
				return _provincia;
			}
			set
			{
				_provincia = value;
				this.IsModified = true;

				this.LoadedFKs.Add("Provincia");
			}
		}

		private LocalidadEntity _localidad;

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

				this.LoadedFKs.Add("Localidad");
			}
		}

		private bool _activo;

		/// <summary>
		/// Non-nullable, so a new provider starts inactive.
		/// </summary>
		[Column(DBType = System.Data.DbType.Boolean)]
		public bool Activo
		{
			get { return _activo; }
			set
			{
				_activo = value;
				this.IsModified = true;
			}
		}

		private List<ProdSerEntity> _servicios;

		/// <summary>
		/// Cached after the first read, empty lists included. Assign null to force a reload.
		/// </summary>
		[Column(CollectionReference = true)]
		public List<ProdSerEntity> Servicios
		{
			get
			{
				if (_servicios == null)
				{
					List<EntityFilter> filtros = new List<EntityFilter>();

					CommonFilter unFiltro = new CommonFilter();
					// Matches ProdSerEntity's Proveedor property name, not the IdProveedor column.
					unFiltro.PropertyName = "Proveedor";
					// With no Id yet, the query uses 0 and caches that result.
					unFiltro.Value = this.Id;

					filtros.Add(unFiltro);
					_servicios = ProdSerEntity.FindBy(filtros, null);

					// The backup key equals the property name.
					this.BackupIds("Servicios", _servicios);
				}
				return _servicios;
			}
			set
			{
				_servicios = value;
				this.IsModified = true;
			}
		}

		private List<ProdSerEntity> _prodServicios;

		/// <summary>
		/// Runs the same query as Servicios but keeps a separate cache and backup key. The two
		/// lists can therefore differ after edits.
		/// </summary>
		[Column(CollectionReference = true)]
		public List<ProdSerEntity> ProdServicios
		{
			get
			{
				if (_prodServicios == null)
				{
					List<EntityFilter> filtros = new List<EntityFilter>();

					CommonFilter unFiltro = new CommonFilter();
					unFiltro.PropertyName = "Proveedor";
					unFiltro.Value = this.Id;

					filtros.Add(unFiltro);
					_prodServicios = ProdSerEntity.FindBy(filtros, null);

					this.BackupIds("ProdServicios", _prodServicios);
				}
				return _prodServicios;
			}
			set
			{
				// Setting the list flags the provider modified; editing the returned list in place
				// does not.
				_prodServicios = value;
				this.IsModified = true;
			}
		}
#endregion

#region consultores

		/// <summary>
		/// The helper instance only reaches the protected finder; a null result passes through the
		/// cast.
		/// </summary>
		public static ProveedorEntity FindById(int id)
		{
			ProveedorEntity unaEntidad = new ProveedorEntity();
			return (ProveedorEntity)unaEntidad.ProtectedFindById(id);
		}

		/// <summary>
		/// Returns a new list per call; an unexpected type throws InvalidCastException.
		/// </summary>
		public static List<ProveedorEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			ProveedorEntity unaEntidad = new ProveedorEntity();
			List<ProveedorEntity> listaNueva = new List<ProveedorEntity>();

			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((ProveedorEntity)obj);

			return listaNueva;
		}

		public static List<ProveedorEntity> FindAll(List<FieldOrder> orderList)
		{
			ProveedorEntity unaEntidad = new ProveedorEntity();
			List<ProveedorEntity> listaNueva = new List<ProveedorEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((ProveedorEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
