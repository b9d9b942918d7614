using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	/// <summary>
	/// Cacheable = false makes DataLoader run the query on every find of this type and never store
	/// the result.
	/// </summary>
	[Table("TipoProd", Cacheable = false)]
	public class TipoProdEntity : Entity
	{
#region Propiedades

		private int _id;

		[Column(DBType = System.Data.DbType.Int32, IsIdentity = true)]
		public int Id
		{
			get { return _id; }
			// The id setter leaves IsModified alone, so assigning only an id does not cause the
			// next Persist to write the row.
			set { _id = value; }
		}

		private string _tipo;

		[Column(DBType = System.Data.DbType.String, Length = 100, IsNullable = true)]
		public string Tipo
		{
			get { return _tipo; }
			set
			{
				_tipo = value;
				// Every column setter flags the entity as modified, and an update is written only
				// when that flag, or one in a referenced entity, is set.
				this.IsModified = true;
			}
		}

		private short _categoria;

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
#endregion

#region consultores

		public static TipoProdEntity FindById(int id)
		{
			// A blank instance exists only to reach the protected finders, which take the table
			// and procedure names from its runtime type.
			TipoProdEntity unaEntidad = new TipoProdEntity();
			// The result is null when no row matches or when the search policy swallows an error.
			return (TipoProdEntity)unaEntidad.ProtectedFindById(id);
		}

		public static List<TipoProdEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			TipoProdEntity unaEntidad = new TipoProdEntity();
			List<TipoProdEntity> listaNueva = new List<TipoProdEntity>();

			// Results arrive as plain objects and are cast one by one into a typed list.
			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((TipoProdEntity)obj);

			return listaNueva;
		}

		public static List<TipoProdEntity> FindAll(List<FieldOrder> orderList)
		{
			TipoProdEntity unaEntidad = new TipoProdEntity();
			List<TipoProdEntity> listaNueva = new List<TipoProdEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((TipoProdEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
