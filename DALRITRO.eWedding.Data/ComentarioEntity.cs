using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	[Table("Comentario", Cacheable = false)]
	public class ComentarioEntity : Entity
	{
#region Propiedades

		private int _id;

		[Column(DBType = System.Data.DbType.Int32, IsIdentity = true)]
		public int Id
		{
			get { return _id; }
			// No IsModified here, unlike the other setters.
			set { _id = value; }
		}

		private UsuarioEntity _usuario;

		[Column(FKReference = true, FKName = "IdUsuario", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public UsuarioEntity Usuario
		{
			get
			{
				// The first read of a stub that has an id runs the lookup. The fetched row
				// replaces the stub and is flagged loaded, so the lookup runs once. If FindById
				// returns null, the next line throws.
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
				// Assignment adds the key to LoadedFKs even when value is null.
				_usuario = value;
				this.IsModified = true;

				this.LoadedFKs.Add("Usuario");
			}
		}

		private ProdSerEntity _prodSer;

		[Column(FKReference = true, FKName = "IdProdSer", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public ProdSerEntity ProdSer
		{
			get
			{
				if (_prodSer != null && _prodSer.HasId && !_prodSer.IsLoaded)
				{
					_prodSer = ProdSerEntity.FindById(_prodSer.Id);
					_prodSer.IsLoaded = true;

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

		private string _comentario;

		/// <summary>
		/// Length 500 is not enforced in the setter.
		/// </summary>
		[Column(DBType = System.Data.DbType.String, Length = 500, IsNullable = true)]
		public string Comentario
		{
			get { return _comentario; }
			set
			{
				_comentario = value;
				this.IsModified = true;
			}
		}

		private short _calificacion;

		/// <summary>
		/// Any short value is stored as given; no range is checked here.
		/// </summary>
		[Column(DBType = System.Data.DbType.Int16)]
		public short Calificacion
		{
			get { return _calificacion; }
			set
			{
				_calificacion = value;
				this.IsModified = true;
			}
		}
#endregion

#region consultores

		public static ComentarioEntity FindById(int id)
		{
			ComentarioEntity unaEntidad = new ComentarioEntity();
			return (ComentarioEntity)unaEntidad.ProtectedFindById(id);
		}

		public static List<ComentarioEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			ComentarioEntity unaEntidad = new ComentarioEntity();
			List<ComentarioEntity> listaNueva = new List<ComentarioEntity>();

			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((ComentarioEntity)obj);

			return listaNueva;
		}

		public static List<ComentarioEntity> FindAll(List<FieldOrder> orderList)
		{
			ComentarioEntity unaEntidad = new ComentarioEntity();
			List<ComentarioEntity> listaNueva = new List<ComentarioEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((ComentarioEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
