using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	[Table("Consulta", Cacheable = false)]
	public class ConsultaEntity : Entity
	{
#region Propiedades

		private int _id;

		[Column(DBType = System.Data.DbType.Int32, IsIdentity = true)]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private UsuarioEntity _usuario;

		[Column(FKReference = true, FKName = "IdUsuario", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public UsuarioEntity Usuario
		{
			get
			{
				// The first read of an unloaded stub with an id runs FindById and keeps the result
				// in place of the stub. A null result throws on the next line.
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
				// Even a null assignment adds Usuario to LoadedFKs.
				_usuario = value;
				this.IsModified = true;

				this.LoadedFKs.Add("Usuario");
			}
		}

		private ProdSerEntity _prodser;

		/// <summary>
		/// The column is IdProdser and the LoadedFKs key is Prodser, spelled as this property. It
		/// is a different string from the ProdSer key in the other entities.
		/// </summary>
		[Column(FKReference = true, FKName = "IdProdser", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public ProdSerEntity Prodser
		{
			get
			{
				if (_prodser != null && _prodser.HasId && !_prodser.IsLoaded)
				{
					_prodser = ProdSerEntity.FindById(_prodser.Id);
					_prodser.IsLoaded = true;

					this.LoadedFKs.Add("Prodser");
				}
				return _prodser;
			}
			set
			{
				_prodser = value;
				this.IsModified = true;

				this.LoadedFKs.Add("Prodser");
			}
		}

		private string _consulta;

		[Column(DBType = System.Data.DbType.String, Length = 500, IsNullable = true)]
		public string Consulta
		{
			get { return _consulta; }
			set
			{
				_consulta = value;
				this.IsModified = true;
			}
		}

		private string _respuesta;

		[Column(DBType = System.Data.DbType.String, Length = 500, IsNullable = true)]
		public string Respuesta
		{
			get { return _respuesta; }
			set
			{
				_respuesta = value;
				this.IsModified = true;
			}
		}

		private bool _respondido;

		/// <summary>
		/// Respondido is set on its own: writing Respuesta does not change it, and neither setter
		/// checks the other.
		/// </summary>
		[Column(DBType = System.Data.DbType.Boolean)]
		public bool Respondido
		{
			get { return _respondido; }
			set
			{
				_respondido = value;
				this.IsModified = true;
			}
		}

		private BodaEntity _boda;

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
#endregion

#region consultores

		public static ConsultaEntity FindById(int id)
		{
			ConsultaEntity unaEntidad = new ConsultaEntity();
			// The cast throws InvalidCastException if the lookup returns another type; a null
			// result passes through as null.
			return (ConsultaEntity)unaEntidad.ProtectedFindById(id);
		}

		public static List<ConsultaEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			ConsultaEntity unaEntidad = new ConsultaEntity();
			List<ConsultaEntity> listaNueva = new List<ConsultaEntity>();

			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((ConsultaEntity)obj);

			return listaNueva;
		}

		public static List<ConsultaEntity> FindAll(List<FieldOrder> orderList)
		{
			ConsultaEntity unaEntidad = new ConsultaEntity();
			List<ConsultaEntity> listaNueva = new List<ConsultaEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((ConsultaEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
