/*
 * Maps the Cliente table, declared with Cacheable=false, onto an Entity subclass whose setters,
 * other than Id's, set IsModified. Its Proyectos collection is filled on first read by querying
 * ProyectoEntity for rows whose Cliente matches this Id, and the loaded list is handed to
 * BackupIds. The static finders follow the same pattern as AtributoEntity's but add overloads that
 * pass a FieldOrder list through to the base queries.
 */
using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
namespace Evvizo.Framework.EntityDefinitions.Entitys
{
	[Table("Cliente", Cacheable=false)]
	public class ClienteEntity : Entity
	{
#region Propiedades

		private Int32 _id;
		[Column(DBType=System.Data.DbType.Int32, IsIdentity=true)]
		public Int32 Id 
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}
		private String _nombre;
		[Column(DBType=System.Data.DbType.String, Length=100)]
		public String Nombre 
		{
			get
			{
				return _nombre;
			}
			set
			{
				_nombre = value;
				IsModified = true;
			}
		}
		private DateTime _fechaCreacion;
		[Column(DBType=System.Data.DbType.DateTime)]
		public DateTime FechaCreacion 
		{
			get
			{
				return _fechaCreacion;
			}
			set
			{
				_fechaCreacion = value;
				IsModified = true;
			}
		}
		private List<ProyectoEntity> _proyectos = null;
		[Column(CollectionReference=true)]
		public List<ProyectoEntity> Proyectos
		{
			get
			{
				// colecci√≥n una vinculada
				if (_proyectos == null)
				{
					var filterList = new List<Evvizo.Framework.Persistencia.Filters.EntityFilter>();
					var filtro = new Evvizo.Framework.Persistencia.Filters.CommonFilter();
					filtro.PropertyName = "Cliente";
					// Id is read at first access, so on an instance whose Id is still 0 the filter
					// value is 0; set Id before reading Proyectos.
					filtro.Value = this.Id;
					filterList.Add(filtro);
					_proyectos = ProyectoEntity.FindBy(filterList);
					// The loaded projects are recorded under "Proyectos" only on this lazy path;
					// the setter does not call BackupIds.
					BackupIds("Proyectos", _proyectos);
				}
				return _proyectos;
			}
			set 
			{
				_proyectos = value;
				IsModified = true;
			}
		}
		#endregion
		#region m√©todos est√°ticos de busqueda
		public static ClienteEntity FindById(Int32 id)
		{
			ClienteEntity entity = new ClienteEntity();
			return (ClienteEntity)entity.ProtectedFindById(id);
		}
		public static List<ClienteEntity> FindBy(List<Evvizo.Framework.Persistencia.Filters.EntityFilter> filters)
		{
			return CommonFindBy(null, filters, null);
		}
		public static List<ClienteEntity> FindBy(List<Evvizo.Framework.Persistencia.Filters.EntityFilter> filters, List<Evvizo.Framework.Persistencia.Order.FieldOrder> orderList)
		{
			return CommonFindBy(null, filters, orderList);
		}
		public static List<ClienteEntity> FindBy(String spName, List<Evvizo.Framework.Persistencia.Filters.EntityFilter> filters)
		{
			return CommonFindBy(spName, filters, null);
		}
		/// <summary>
		/// When spName is non-null, orderList is not passed on, so results fetched by spName cannot
		/// be ordered here; otherwise filters and orderList go to ProtectedFindBy together.
		/// </summary>
		private static List<ClienteEntity> CommonFindBy(String spName, List<Evvizo.Framework.Persistencia.Filters.EntityFilter> filters, List<Evvizo.Framework.Persistencia.Order.FieldOrder> orderList)
		{
			ClienteEntity entity = new ClienteEntity();
			List<Object> lista;
			if (spName != null)
				lista = entity.ProtectedFindBy(spName, filters);
			else
				lista = entity.ProtectedFindBy(filters, orderList);
			List<ClienteEntity> castedList = new List<ClienteEntity>();
			foreach (Entity ent in lista)
				castedList.Add((ClienteEntity)ent);
			return castedList;				
		}
		public static List<ClienteEntity> FindAll()
		{
			// Forwards a null orderList, the same default that FindBy(filters) uses.
			return FindAll(null);
		}
		public static List<ClienteEntity> FindAll(List<Evvizo.Framework.Persistencia.Order.FieldOrder> orderList)
		{
			ClienteEntity entity = new ClienteEntity();
			List<Object> lista = entity.ProtectedFindAll(orderList);
			List<ClienteEntity> castedList = new List<ClienteEntity>();
			foreach (Entity ent in lista)
				castedList.Add((ClienteEntity)ent);
			return castedList;				
		}
		#endregion
	}
}
