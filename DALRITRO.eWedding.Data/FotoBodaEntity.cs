using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	/// <summary>
	/// Photo attached to a wedding. Only the Id setter skips the modified flag, so assigning the
	/// identity is not a change.
	/// </summary>
	[Table("FotoBoda", Cacheable = false)]
	public class FotoBodaEntity : Entity
	{
#region Propiedades

		private int _id;

		[Column(DBType = System.Data.DbType.Int32, IsIdentity = true)]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private byte[] _imagen;

		/// <summary>
		/// The setter keeps the array reference it is given. Editing that array's bytes in place
		/// later does not set IsModified.
		/// </summary>
		[Column(DBType = System.Data.DbType.Binary, IsNullable = true)]
		public byte[] Imagen
		{
			get { return _imagen; }
			set
			{
				_imagen = value;
				this.IsModified = true;
			}
		}

		private BodaEntity _boda;

		/// <summary>
		/// Reading loads the full wedding once, when only its Id is held. The loaded instance then
		/// replaces the stub.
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

				this.LoadedFKs.Add("Boda");
			}
		}

		private string _nombre;

		/// <summary>
		/// The setter does not check the 100-character column limit.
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
		/// A null from the base finder passes through the cast.
		/// </summary>
		public static FotoBodaEntity FindById(int id)
		{
			FotoBodaEntity unaEntidad = new FotoBodaEntity();
			return (FotoBodaEntity)unaEntidad.ProtectedFindById(id);
		}

		/// <summary>
		/// Each call returns a new list owned by the caller.
		/// </summary>
		public static List<FotoBodaEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			FotoBodaEntity unaEntidad = new FotoBodaEntity();
			List<FotoBodaEntity> listaNueva = new List<FotoBodaEntity>();

			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((FotoBodaEntity)obj);

			return listaNueva;
		}

		public static List<FotoBodaEntity> FindAll(List<FieldOrder> orderList)
		{
			FotoBodaEntity unaEntidad = new FotoBodaEntity();
			List<FotoBodaEntity> listaNueva = new List<FotoBodaEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((FotoBodaEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
