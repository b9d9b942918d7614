using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	/// <summary>
	/// Town belonging to a province. Assigning Id does not flag a change.
	/// </summary>
	[Table("Localidad", Cacheable = false)]
	public class LocalidadEntity : Entity
	{
#region Propiedades

		private int _id;

		[Column(DBType = System.Data.DbType.Int32, IsIdentity = true)]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private ProvinciaEntity _provincia;

		/// <summary>
		/// The province is fetched on first read, only when the held instance has an Id and is not
		/// yet loaded. After that the cached instance is returned.
		/// </summary>
		[Column(FKReference = true, FKName = "IdProvincia", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public ProvinciaEntity Provincia
		{
			get
			{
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

				// Setting counts as a change even if the same province is assigned again.
				this.LoadedFKs.Add("Provincia");
			}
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
#endregion

#region consultores

		/// <summary>
		/// The helper instance exists only to call the protected finder; a null result is returned
		/// as null.
		/// </summary>
		public static LocalidadEntity FindById(int id)
		{
			LocalidadEntity unaEntidad = new LocalidadEntity();
			return (LocalidadEntity)unaEntidad.ProtectedFindById(id);
		}

		public static List<LocalidadEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			LocalidadEntity unaEntidad = new LocalidadEntity();
			List<LocalidadEntity> listaNueva = new List<LocalidadEntity>();

			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((LocalidadEntity)obj);

			return listaNueva;
		}

		/// <summary>
		/// Returns a fresh list on each call.
		/// </summary>
		public static List<LocalidadEntity> FindAll(List<FieldOrder> orderList)
		{
			LocalidadEntity unaEntidad = new LocalidadEntity();
			List<LocalidadEntity> listaNueva = new List<LocalidadEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((LocalidadEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
