using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	/// <summary>
	/// Request row with a proposed name, reason and category, linked to a provider. Assigning Id
	/// does not set IsModified.
	/// </summary>
	[Table("SolicitudDeTipo", Cacheable = false)]
	public class SolicitudDeTipoEntity : Entity
	{
#region Propiedades

		private int _id;

		[Column(DBType = System.Data.DbType.Int32, IsIdentity = true)]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _nombrePropuesto;

		[Column(DBType = System.Data.DbType.String, Length = 100, IsNullable = true)]
		public string NombrePropuesto
		{
			get { return _nombrePropuesto; }
			set
			{
				_nombrePropuesto = value;
				this.IsModified = true;
			}
		}

		private string _razon;

		/// <summary>
		/// Up to 500 characters, not checked by the setter.
		/// </summary>
		[Column(DBType = System.Data.DbType.String, Length = 500, IsNullable = true)]
		public string Razon
		{
			get { return _razon; }
			set
			{
				_razon = value;
				this.IsModified = true;
			}
		}

		private short _categPropuesta;

		/// <summary>
		/// Int16 column, so the value must fit -32768 to 32767. A new request starts at 0.
		/// </summary>
		[Column(DBType = System.Data.DbType.Int16)]
		public short CategPropuesta
		{
			get { return _categPropuesta; }
			set
			{
				_categPropuesta = value;
				this.IsModified = true;
			}
		}

		private ProveedorEntity _proveedor;

		/// <summary>
		/// Loads the provider on first read when only its Id is held. A null provider stays null
		/// without a query.
		/// </summary>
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

				// The key equals the property name; keep the two in step.
				this.LoadedFKs.Add("Proveedor");
			}
		}
#endregion

#region consultores

		/// <summary>
		/// A null from the finder passes through the cast.
		/// </summary>
		public static SolicitudDeTipoEntity FindById(int id)
		{
			SolicitudDeTipoEntity unaEntidad = new SolicitudDeTipoEntity();
			return (SolicitudDeTipoEntity)unaEntidad.ProtectedFindById(id);
		}

		/// <summary>
		/// Returns a new list per call; a result of another type throws InvalidCastException.
		/// </summary>
		public static List<SolicitudDeTipoEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			SolicitudDeTipoEntity unaEntidad = new SolicitudDeTipoEntity();
			List<SolicitudDeTipoEntity> listaNueva = new List<SolicitudDeTipoEntity>();

			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((SolicitudDeTipoEntity)obj);

			return listaNueva;
		}

		public static List<SolicitudDeTipoEntity> FindAll(List<FieldOrder> orderList)
		{
			SolicitudDeTipoEntity unaEntidad = new SolicitudDeTipoEntity();
			List<SolicitudDeTipoEntity> listaNueva = new List<SolicitudDeTipoEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((SolicitudDeTipoEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
