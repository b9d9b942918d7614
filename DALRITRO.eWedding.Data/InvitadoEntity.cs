using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	/// <summary>
	/// Guest of a wedding. Id is the only property whose setter leaves IsModified alone.
	/// </summary>
	[Table("Invitado", Cacheable = false)]
	public class InvitadoEntity : Entity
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

		private string _mail;

		/// <summary>
		/// The setter checks neither the format nor the 100-character width.
		/// </summary>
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

		private BodaEntity _boda;

		/// <summary>
		/// On first read, a bare Id is replaced by the full wedding. A null reference stays null
		/// and runs no query.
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

					this.LoadedFKs.Add("Boda");
				}
				return _boda;
			}
			set
			{
				_boda = value;
				this.IsModified = true;

				// Recorded on every assignment, including null.
				this.LoadedFKs.Add("Boda");
			}
		}
#endregion

#region consultores

		/// <summary>
		/// If the finder returns null for a missing row, that null passes through the cast.
		/// </summary>
		public static InvitadoEntity FindById(int id)
		{
			InvitadoEntity unaEntidad = new InvitadoEntity();
			return (InvitadoEntity)unaEntidad.ProtectedFindById(id);
		}

		public static List<InvitadoEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			InvitadoEntity unaEntidad = new InvitadoEntity();
			List<InvitadoEntity> listaNueva = new List<InvitadoEntity>();

			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((InvitadoEntity)obj);

			return listaNueva;
		}

		/// <summary>
		/// A null orderList is passed straight to the finder.
		/// </summary>
		public static List<InvitadoEntity> FindAll(List<FieldOrder> orderList)
		{
			InvitadoEntity unaEntidad = new InvitadoEntity();
			List<InvitadoEntity> listaNueva = new List<InvitadoEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((InvitadoEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
