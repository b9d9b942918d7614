using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	/// <summary>
	/// Cacheable = false makes every find of users query the database; nothing is kept in the
	/// shared cache.
	/// </summary>
	[Table("Usuario", Cacheable = false)]
	public class UsuarioEntity : Entity
	{
#region Propiedades

		private int _id;

		/// <summary>
		/// After an insert the generated id is written here from the output parameter, and the
		/// value is unboxed as int because this property is Int32.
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

		private string _apellido;

		[Column(DBType = System.Data.DbType.String, Length = 100, IsNullable = true)]
		public string Apellido
		{
			get { return _apellido; }
			set
			{
				_apellido = value;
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

		private short _tipo;

		[Column(DBType = System.Data.DbType.Int16)]
		public short Tipo
		{
			get { return _tipo; }
			set
			{
				_tipo = value;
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

		private string _dNI;

		[Column(DBType = System.Data.DbType.String, Length = 20, IsNullable = true)]
		public string DNI
		{
			get { return _dNI; }
			set
			{
				_dNI = value;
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

		private ProvinciaEntity _provincia;

		/// <summary>
		/// The reference is stored as the id of the province and bound as "p" + FKName, here
		/// "pIdProvincia". A null reference binds null.
		/// </summary>
		[Column(FKReference = true, FKName = "IdProvincia", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public ProvinciaEntity Provincia
		{
			get
			{
				// An object that has an id but is not loaded is only a placeholder. The first read
				// replaces it with the full row, and IsLoaded stops later reads from querying
				// again.
				if (_provincia != null && _provincia.HasId && !_provincia.IsLoaded)
				{
					_provincia = ProvinciaEntity.FindById(_provincia.Id);
					_provincia.IsLoaded = true;

					// The name goes into LoadedFKs, so the modification walk in Entity skips this
					// reference from now on. Only Contains is read, so a repeated name does no
					// harm.
					this.LoadedFKs.Add("Provincia");
				}
				return _provincia;
			}
			set
			{
				_provincia = value;
				this.IsModified = true;

				// Assigning marks the reference as loaded. The assigned object is still saved
				// through PersistRelatedEntity when this user is saved.
				this.LoadedFKs.Add("Provincia");
			}
		}

		private LocalidadEntity _localidad;

		[Column(FKReference = true, FKName = "IdLocalidad", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public LocalidadEntity Localidad
		{
			get
			{
				// This uses the same lazy-load rule as Provincia: a placeholder with only an id is
				// replaced by the full row on first read.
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

		private BodaEntity _boda;

		[Column(FKReference = true, FKName = "IdBoda", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public BodaEntity Boda
		{
			get
			{
				// This uses the same lazy-load rule as Provincia, bound through the parameter
				// "pIdBoda".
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
				_boda = value;
				this.IsModified = true;

				this.LoadedFKs.Add("Boda");
			}
		}

		private short _tipoDNI;

		[Column(DBType = System.Data.DbType.Int16)]
		public short TipoDNI
		{
			get { return _tipoDNI; }
			set
			{
				_tipoDNI = value;
				this.IsModified = true;
			}
		}

		private short _sexo;

		[Column(DBType = System.Data.DbType.Int16)]
		public short Sexo
		{
			get { return _sexo; }
			set
			{
				_sexo = value;
				this.IsModified = true;
			}
		}

		private List<ContactoEntity> _amigos;

		/// <summary>
		/// Collection columns get no parameter in the insert or update command. Their items are
		/// saved after the row exists, and items missing since the last baseline are deleted on
		/// update.
		/// </summary>
		[Column(CollectionReference = true)]
		public List<ContactoEntity> Amigos
		{
			get
			{
				// The list is loaded once, on first access, with a filter on the contact's Usuario
				// property equal to this id. Later reads return the same list.
				if (_amigos == null)
				{
					List<EntityFilter> filtros = new List<EntityFilter>();

					CommonFilter unFiltro = new CommonFilter();
					unFiltro.PropertyName = "Usuario";
					unFiltro.Value = this.Id;

					filtros.Add(unFiltro);
					_amigos = ContactoEntity.FindBy(filtros, null);

					// The ids just loaded become the baseline, so a contact removed from the list
					// is deleted on the next update.
					this.BackupIds("Amigos", _amigos);
				}
				return _amigos;
			}
			set
			{
				// Assigning a list does not record a new baseline. The next update compares it
				// with the ids from the last load or save.
				_amigos = value;
				this.IsModified = true;
			}
		}
#endregion

#region consultores

		/// <summary>
		/// The result is null when no row matches or when the search policy swallows an error.
		/// </summary>
		public static UsuarioEntity FindById(int id)
		{
			UsuarioEntity unaEntidad = new UsuarioEntity();
			return (UsuarioEntity)unaEntidad.ProtectedFindById(id);
		}

		public static List<UsuarioEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			UsuarioEntity unaEntidad = new UsuarioEntity();
			List<UsuarioEntity> listaNueva = new List<UsuarioEntity>();

			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((UsuarioEntity)obj);

			return listaNueva;
		}

		public static List<UsuarioEntity> FindAll(List<FieldOrder> orderList)
		{
			UsuarioEntity unaEntidad = new UsuarioEntity();
			List<UsuarioEntity> listaNueva = new List<UsuarioEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((UsuarioEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
