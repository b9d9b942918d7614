using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	[Table("Contacto", Cacheable = false)]
	public class ContactoEntity : Entity
	{
#region Propiedades

		private int _id;

		[Column(DBType = System.Data.DbType.Int32, IsIdentity = true)]
		public int Id
		{
			get { return _id; }
			// Unlike the other setters, Id does not set IsModified.
			set { _id = value; }
		}

		private UsuarioEntity _usuario;

		[Column(FKReference = true, FKName = "IdUsuario", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public UsuarioEntity Usuario
		{
			get
			{
				if (_usuario != null && _usuario.HasId && !_usuario.IsLoaded)
				{
					_usuario = UsuarioEntity.FindById(_usuario.Id);
					_usuario.IsLoaded = true;

					this.LoadedFKs.Add("Usuario");
				}
				return _usuario;
			}
			set
			{
				_usuario = value;
				this.IsModified = true;

				this.LoadedFKs.Add("Usuario");
			}
		}

		private UsuarioEntity _amigo;

		/// <summary>
		/// Amigo and Usuario both point to UsuarioEntity through separate columns, IdAmigo and
		/// IdUsuario. Nothing here stops them from naming the same user.
		/// </summary>
		[Column(FKReference = true, FKName = "IdAmigo", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public UsuarioEntity Amigo
		{
			get
			{
				// A stub with an id is replaced by the fetched row on first read, so the object
				// given to the setter is not the one read back. A null fetch throws below.
				if (_amigo != null && _amigo.HasId && !_amigo.IsLoaded)
				{
					_amigo = UsuarioEntity.FindById(_amigo.Id);
					_amigo.IsLoaded = true;

					this.LoadedFKs.Add("Amigo");
				}
				return _amigo;
			}
			set
			{
				_amigo = value;
				this.IsModified = true;

				this.LoadedFKs.Add("Amigo");
			}
		}
#endregion

#region consultores

		public static ContactoEntity FindById(int id)
		{
			ContactoEntity unaEntidad = new ContactoEntity();
			return (ContactoEntity)unaEntidad.ProtectedFindById(id);
		}

		public static List<ContactoEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			ContactoEntity unaEntidad = new ContactoEntity();
			List<ContactoEntity> listaNueva = new List<ContactoEntity>();

			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((ContactoEntity)obj);

			return listaNueva;
		}

		public static List<ContactoEntity> FindAll(List<FieldOrder> orderList)
		{
			ContactoEntity unaEntidad = new ContactoEntity();
			List<ContactoEntity> listaNueva = new List<ContactoEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((ContactoEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
