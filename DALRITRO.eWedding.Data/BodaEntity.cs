using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace DALRITRO.eWedding.Data.Entities
{
	[Table("Boda", Cacheable = false)]
	public class BodaEntity : Entity
	{
#region Propiedades

		private int _id;

		[Column(DBType = System.Data.DbType.Int32, IsIdentity = true)]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private UsuarioEntity _usuario1;

		[Column(FKReference = true, FKName = "IdUsuario1", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public UsuarioEntity Usuario1
		{
			get
			{
				// Reading Usuario1 or Usuario2 can hit the store once. A stub with an id is
				// swapped for the row FindById returns, and a null result throws on the next line.
				if (_usuario1 != null && _usuario1.HasId && !_usuario1.IsLoaded)
				{
					_usuario1 = UsuarioEntity.FindById(_usuario1.Id);
					_usuario1.IsLoaded = true;

					this.LoadedFKs.Add("Usuario1");
				}
				return _usuario1;
			}
			set
			{
				_usuario1 = value;
				this.IsModified = true;

				this.LoadedFKs.Add("Usuario1");
			}
		}

		private UsuarioEntity _usuario2;

		[Column(FKReference = true, FKName = "IdUsuario2", DBType = System.Data.DbType.Int32, IsNullable = true)]
		public UsuarioEntity Usuario2
		{
			get
			{
				if (_usuario2 != null && _usuario2.HasId && !_usuario2.IsLoaded)
				{
					_usuario2 = UsuarioEntity.FindById(_usuario2.Id);
					_usuario2.IsLoaded = true;

					this.LoadedFKs.Add("Usuario2");
				}
				return _usuario2;
			}
			set
			{
				_usuario2 = value;
				this.IsModified = true;

				this.LoadedFKs.Add("Usuario2");
			}
		}

		/// <summary>
		/// If never set, Fecha stays DateTime.MinValue, the struct's default.
		/// </summary>
		private DateTime _fecha;

		[Column(DBType = System.Data.DbType.DateTime)]
		public DateTime Fecha
		{
			get { return _fecha; }
			set
			{
				_fecha = value;
				this.IsModified = true;
			}
		}

		private List<ContratacionEntity> _contrataciones;

		[Column(CollectionReference = true)]
		public List<ContratacionEntity> Contrataciones
		{
			get
			{
				// Loaded once: an empty list is kept and not queried again, and only assigning
				// null makes the next read query. The filter names the child's property Boda, not
				// the column IdBoda, and uses this.Id, so an unsaved wedding with Id 0 queries for
				// id 0.
				if (_contrataciones == null)
				{
					List<EntityFilter> filtros = new List<EntityFilter>();

					CommonFilter unFiltro = new CommonFilter();
					unFiltro.PropertyName = "Boda";
					unFiltro.Value = this.Id;

					filtros.Add(unFiltro);
					_contrataciones = ContratacionEntity.FindBy(filtros, null);

					// The loaded ids go to BackupIds under the property name. The setter does not
					// call it, so an assigned list leaves the backed-up ids as they were.
					this.BackupIds("Contrataciones", _contrataciones);
				}
				return _contrataciones;
			}
			set
			{
				_contrataciones = value;
				this.IsModified = true;
			}
		}

		private List<ConsultaEntity> _consultas;

		[Column(CollectionReference = true)]
		public List<ConsultaEntity> Consultas
		{
			get
			{
				if (_consultas == null)
				{
					List<EntityFilter> filtros = new List<EntityFilter>();

					CommonFilter unFiltro = new CommonFilter();
					unFiltro.PropertyName = "Boda";
					unFiltro.Value = this.Id;

					filtros.Add(unFiltro);
					_consultas = ConsultaEntity.FindBy(filtros, null);

					this.BackupIds("Consultas", _consultas);
				}
				return _consultas;
			}
			set
			{
				_consultas = value;
				this.IsModified = true;
			}
		}

		private List<ActividadEntity> _actividades;

		[Column(CollectionReference = true)]
		public List<ActividadEntity> Actividades
		{
			get
			{
				if (_actividades == null)
				{
					List<EntityFilter> filtros = new List<EntityFilter>();

					CommonFilter unFiltro = new CommonFilter();
					unFiltro.PropertyName = "Boda";
					unFiltro.Value = this.Id;

					filtros.Add(unFiltro);
					// Same lazy load as Contrataciones, keyed on the Boda property of
					// ActividadEntity.
					_actividades = ActividadEntity.FindBy(filtros, null);

					this.BackupIds("Actividades", _actividades);
				}
				return _actividades;
			}
			set
			{
				_actividades = value;
				this.IsModified = true;
			}
		}

		private List<InvitadoEntity> _invitados;

		[Column(CollectionReference = true)]
		public List<InvitadoEntity> Invitados
		{
			get
			{
				if (_invitados == null)
				{
					List<EntityFilter> filtros = new List<EntityFilter>();

					CommonFilter unFiltro = new CommonFilter();
					unFiltro.PropertyName = "Boda";
					unFiltro.Value = this.Id;

					filtros.Add(unFiltro);
					_invitados = InvitadoEntity.FindBy(filtros, null);

					this.BackupIds("Invitados", _invitados);
				}
				return _invitados;
			}
			set
			{
				_invitados = value;
				this.IsModified = true;
			}
		}

		private List<FotoBodaEntity> _fotos;

		[Column(CollectionReference = true)]
		public List<FotoBodaEntity> Fotos
		{
			get
			{
				if (_fotos == null)
				{
					List<EntityFilter> filtros = new List<EntityFilter>();

					CommonFilter unFiltro = new CommonFilter();
					unFiltro.PropertyName = "Boda";
					unFiltro.Value = this.Id;

					filtros.Add(unFiltro);
					_fotos = FotoBodaEntity.FindBy(filtros, null);

					this.BackupIds("Fotos", _fotos);
				}
				return _fotos;
			}
			set
			{
				_fotos = value;
				this.IsModified = true;
			}
		}
#endregion

#region consultores

		public static BodaEntity FindById(int id)
		{
			BodaEntity unaEntidad = new BodaEntity();
			// The new instance only serves to reach the protected lookup; the returned entity is a
			// different object.
			return (BodaEntity)unaEntidad.ProtectedFindById(id);
		}

		public static List<BodaEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			BodaEntity unaEntidad = new BodaEntity();
			List<BodaEntity> listaNueva = new List<BodaEntity>();

			foreach (object obj in unaEntidad.ProtectedFindBy(filters, orderList))
				listaNueva.Add((BodaEntity)obj);

			return listaNueva;
		}

		public static List<BodaEntity> FindAll(List<FieldOrder> orderList)
		{
			BodaEntity unaEntidad = new BodaEntity();
			List<BodaEntity> listaNueva = new List<BodaEntity>();

			foreach (object obj in unaEntidad.ProtectedFindAll(orderList))
				listaNueva.Add((BodaEntity)obj);

			return listaNueva;
		}
#endregion
	}
}
