using System;
using System.Collections.Generic;
using System.Data;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;
using Evvizo.Framework.Persistencia.Attribute;

namespace Evvizo.Framework.EntityDefinitions.Entitys
{
	/// <summary>
	/// Entity class for Proyecto
	/// </summary>
	[Table("Proyecto", Cacheable=false)]
	public class ProyectoEntity : Entity
	{
		#region Private fields

		/// <summary>
		/// Id private field.
		/// Primary Key
		/// </summary>
		private int _id;

		/// <summary>
		/// Cliente private field.
		/// Foreign Key
		/// </summary>
		private ClienteEntity _cliente;
		
		/// <summary>
		/// Nombre private field.
		/// </summary>
		private string _nombre;
		
		/// <summary>
		/// Clases private field.
		/// </summary>
		private List<ClaseEntity> _clases;
		
		/// <summary>
		/// FechaCreacion private field.
		/// </summary>
		private DateTime _fechaCreacion;
		
		/// <summary>
		/// Path private field.
		/// </summary>
		private string _path;
		

		#endregion

		#region Constructors
        /// <summary>
        /// Static method to find an entity by it id
        /// </summary>
        /// <param name="id">Entity id</param>
        /// <returns>Entity</returns>
      public static ProyectoEntity FindById (int id)
        {
            // A new instance is needed because the lookup methods are instance members.
            ProyectoEntity entity = new ProyectoEntity();
            return (ProyectoEntity) entity.ProtectedFindById(id);
        }
        
		/// <summary>
		/// Static method to find a list of entities
		/// </summary>
		/// <param name="filters">List of Filters to filter the query</param>
		/// <returns>Entities</returns>
		/// <exception cref="BaseEntityException">Returns a BaseEntityException if something goes wrong.</exception>
		public static List<ProyectoEntity> FindBy(List<EntityFilter> filters)
		{
			return CommonFindBy(null,filters,null);
		}

		/// <summary>
		/// Static method to find a list of entities
		/// </summary>
		/// <param name="filters">List of Filters to filter the query</param>
		/// <param name="orderList">List of order to sort the results</param>
		/// <returns>Entities</returns>
		/// <exception cref="BaseEntityException">Returns a BaseEntityException if something goes wrong.</exception>
		public static List<ProyectoEntity> FindBy(List<EntityFilter> filters,List<FieldOrder> orderList)
		{
			return CommonFindBy(null,filters,orderList);
		}
		

        /// <summary>
        /// Static method to find a list of entities
        /// </summary>
        /// <param name="spName">Store procedure name.</param>
        /// <param name="filters">List of Filters to filter the query</param>
        /// <returns>Entities</returns>
        /// <exception cref="BaseEntityException">Returns a BaseEntityException if something goes wrong.</exception>
      public static List<ProyectoEntity> FindBy(string spName, List<EntityFilter> filters)
        {
            return CommonFindBy(spName,filters,null);
        }
			
        private static List<ProyectoEntity> CommonFindBy(string spName,List<EntityFilter> filters,
                                                        List<FieldOrder> orderList)
        {
            ProyectoEntity entity = new ProyectoEntity();
            List<Object> entityList;
            // A stored procedure name takes precedence, and on that path the order list is
            // ignored.
            if(spName!= null)
                entityList = entity.ProtectedFindBy(spName,filters);
            else
                entityList = entity.ProtectedFindBy(filters, orderList);
            List<ProyectoEntity> list = new List<ProyectoEntity>();
            // Each result is cast, so an item of another type throws InvalidCastException.
            foreach(Object ent in entityList)
                list.Add((ProyectoEntity)ent);
            return list;
        }


		/// <summary>
		/// Static method to find all entities
		/// </summary>
		/// <returns>Entities</returns>
		/// <exception cref="BaseEntityException">Returns a BaseEntityException if something goes wrong.</exception>
		public static List<ProyectoEntity> FindAll()
		{
			// A null order list is passed on, leaving the result order to the base lookup.
			return FindAll(null);
		}

		/// <summary>
		/// Static method to find all entities ordered by a passed List of FieldOrder
		/// </summary>
		/// <returns>Entities</returns>
		/// <exception cref="BaseEntityException">Returns a BaseEntityException if something goes wrong.</exception>
		public static List<ProyectoEntity> FindAll(List<FieldOrder> orderList)
		{
            ProyectoEntity entity = new ProyectoEntity();
            List<Object> entityList;
            entityList = entity.ProtectedFindAll(orderList);
            List<ProyectoEntity> list = new List<ProyectoEntity>();
            foreach(Object ent in entityList)
                list.Add((ProyectoEntity)ent);
            return list;
		}
		#endregion Constructors

		#region Properties

		/// <summary>
		/// Primary key(auto-generated).
		/// </summary>
		/// <value>
		///	Id property.
		/// </value>
		[Column(DBType = DbType.Int32, IsIdentity=true)]
		public int Id
		{
			get { return _id; }
			// Unlike the other setters, this one does not set IsModified.
			set	{ _id = value; }
		}

		/// <summary>
		/// Foreign key.
		/// </summary>
		/// <value>
		///	Cliente property.
		/// </value>
		[Column(FKReference = true, FKName = "IdCliente", DBType = DbType.Int32)]
		public ClienteEntity Cliente
		{
            get { 
                  // The client is fetched only once. The field may hold a stub carrying just an
                  // id, and it is replaced by the full record fetched by that id. A null client,
                  // or one without an id, is returned as is.
                  if(_cliente != null && _cliente.HasId && !_cliente.IsLoaded)
                  {
                        this._cliente = ClienteEntity.FindById(_cliente.Id);
                        // Marks the fetched instance so that later reads return it without another
                        // query.
                        _cliente.IsLoaded = true;
                        // This key matches the property name, the same as in the setter.
                        this.LoadedFKs.Add("Cliente");
                  }
                  return _cliente;
            }
            set	{ 
                  _cliente = value; 
                  IsModified = true;
                  // Assigning any value, even null, marks the entity modified and records this
                  // foreign key as loaded.
                  this.LoadedFKs.Add("Cliente");
            }
		}


		/// <value>
		///	Nombre property.
		/// </value>
		[Column( DBType = DbType.String, Length = 100)]
		public string Nombre
		{
		   get { return _nombre; }
		   set { _nombre = value; IsModified = true; }
		}
		

		/// <summary>
		/// A list of ClaseEntity.
		/// </summary>
		/// <value>
		///	Clases property.
		/// </value>
		[Column( CollectionReference = true)]
		public List<ClaseEntity>  Clases
		{
		   get
		   {
                // The classes are queried only on first read, and after that the cached list is
                // returned even when empty. Assigning null makes the next read query again. The
                // filter matches each class whose Proyecto equals this Id, so read this after Id
                // is set.
                if (_clases == null)
                {
                    List<EntityFilter> Filters = new List<EntityFilter>();
                    CommonFilter Filter1 = new CommonFilter();
                    Filter1.PropertyName= "Proyecto";
                    Filter1.Value = Id;
                    Filters.Add(Filter1);
    
                    // The loaded ids are backed up only here, not when a list is assigned.
                    _clases = ClaseEntity.FindBy(Filters);
	               //Backup all ids
	               BackupIds("Clases",_clases);
                }
                return _clases;
		   }
		   // Assigning a list replaces it without backing up its ids.
		   set { _clases = value; IsModified = true; }
		}

        


		/// <value>
		///	FechaCreacion property.
		/// </value>
		[Column( DBType = DbType.DateTime)]
		public DateTime FechaCreacion
		{
		   get { return _fechaCreacion; }
		   set { _fechaCreacion = value; IsModified = true; }
		}

		/// <value>
		///	Path property.
		/// </value>
		[Column( DBType = DbType.String, Length = 500)]
		public string Path
		{
		   get { return _path; }
		   set { _path = value; IsModified = true; }
		}
		#endregion Properties
	}
}
