using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	/// <summary>
	/// Photo of a product or service. Assigning Id does not set IsModified; every other setter
	/// does.
	/// </summary>
	[Table("Foto", Cacheable = false)]
	public class FotoEntity : Entity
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

		private string _descripcion;

		/// <summary>
		/// Up to 500 characters, but the setter does not enforce the limit.
		/// </summary>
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

		private ProdSerEntity _prodSer;

		/// <summary>
		/// Read lazily: a stub with an Id that is not yet loaded is exchanged for the stored row on
		/// first access.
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

					// "ProdSer" must match this property's name, which ProdSerEntity.Fotos also
					// uses as its filter name.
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

		private byte[] _imagen;

		/// <summary>
		/// Stored by reference, so changing the bytes in place leaves IsModified untouched.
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
#endregion

#region consultores

		/// <summary>
		/// The temporary instance exists only to reach the protected finder.
		/// </summary>
		public static FotoEntity FindById(int id)
		{
			FotoEntity unaEntidad = new FotoEntity();
			return (FotoEntity)unaEntidad.ProtectedFindById(id);
		}

		/// <summary>
		/// Every result is cast, and a row of another type would throw InvalidCastException.
		/// </summary>
		public static List<FotoEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			FotoEntity unaEntidad = new FotoEntity();
			List<FotoEntity> listaNueva = new List<FotoEntity>();

			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((FotoEntity)obj);

			return listaNueva;
		}

		public static List<FotoEntity> FindAll(List<FieldOrder> orderList)
		{
			FotoEntity unaEntidad = new FotoEntity();
			List<FotoEntity> listaNueva = new List<FotoEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((FotoEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
