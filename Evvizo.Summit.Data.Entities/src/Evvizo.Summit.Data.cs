using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using System.Data;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace Evvizo.Summit.Data.Entities
{
	/// <summary>
	/// Entidad generada automáticamente para representar la tabla ValoresEnum
	/// </summary>
	[TableAttribute("ValoresEnum",Cacheable=false)]
	public class ValoresEnumEntity : Entity
	{
		#region PRIVATE_FIELDS

		
		/// <summary>
		/// A ValoresEnum row holds a nullable numeric value and a name, and refers to its
		/// DefinicionEnum through the IdDefinicionEnum column.
		/// </summary>
		private Int64 _id;
		
		private Nullable<Int32> _valor;
		
		private String _nombre;
		
		private DefinicionEnumEntity _definicionEnum;
		
		#endregion
		
		#region PROPERTIES

		
		[ColumnAttribute(DBType=System.Data.DbType.Int64,IsIdentity=true)]
		public Int64 Id 
		{ 
			get 
			{ 
				return _id;
			}
			set 
			{
				// Unlike the other setters, assigning Id leaves IsModified unchanged.
				_id = value;
			}
		}
		
		[ColumnAttribute(DBType=System.Data.DbType.Int32,IsNullable=true)]
		public Nullable<Int32> Valor 
		{ 
			get 
			{ 
				return _valor;
			}
			set 
			{
				_valor = value;
				this.IsModified = true;
			}
		}
		
		/// <summary>
		/// The name column is mapped with length 50, while Cliente and Clase names use 100.
		/// </summary>
		[ColumnAttribute(DBType=System.Data.DbType.String,Length=50,IsNullable=true)]
		public String Nombre 
		{ 
			get 
			{ 
				return _nombre;
			}
			set 
			{
				_nombre = value;
				this.IsModified = true;
			}
		}
		
		[ColumnAttribute(FKReference=true,FKName="IdDefinicionEnum", DBType=System.Data.DbType.Int64)]
		public DefinicionEnumEntity DefinicionEnum 
		{ 
			// A reference that has an id but is not marked loaded is replaced by a full FindById
			// load on first read. A null reference, or one without an id, is returned as it is.
			get 
			{ 
				//Carga bajo demanda
				if ( _definicionEnum!=null && _definicionEnum.HasId && !_definicionEnum.IsLoaded )
				{
					//Ejecuta el findById de la entidad asociada al id que tiene la propiedad
					_definicionEnum = DefinicionEnumEntity.FindById(_definicionEnum.Id);
					// Marking the loaded instance stops later reads from querying again, so
					// DefinicionEnum is added to LoadedFKs only on that first load.
					_definicionEnum.IsLoaded=true;
					LoadedFKs.Add("DefinicionEnum");
				}
				return _definicionEnum; 
			}
			set 
			{
				_definicionEnum = value;
				this.IsModified = true;
				// An assigned entity that has an id but is not marked loaded is still swapped for
				// a fresh FindById result on the next read, and any unsaved changes on it are
				// lost. Assigning, even null, records DefinicionEnum in LoadedFKs just as a lazy
				// load does.
				LoadedFKs.Add("DefinicionEnum");
			}
		}
		
		#endregion
		
		#region CONSULTAS
		/// <summary>
		/// Busca y devuelve la entidad cuyo identificador coincida con el parámetro
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static ValoresEnumEntity FindById(long id)
		{
			// ProtectedFindById is an instance method, so a blank instance is built just to run
			// the lookup.
			ValoresEnumEntity newEnt = new ValoresEnumEntity();
			return (ValoresEnumEntity)newEnt.ProtectedFindById(id);
		}

		/// <summary>
		/// Busca los ValoresEnumEntity que concuerden con los filtros pasados como parámetro
		/// </summary>
		/// <param name="filters">Lista de filtros</param>
		/// <returns></returns>
		public static List<ValoresEnumEntity> FindBy(List<EntityFilter> filters )
		{
			return CommonFindBy(null,filters,null);
		}
		
		/// <summary>
		/// Busca los ValoresEnumEntity que concuerden con los filtros pasados como parámetro
		/// </summary>
		/// <param name="filters">Lista de filtros</param>
		/// <param name="orderList">Lista de ordenaciones por campo de la entidad</param>
		/// <returns></returns>
		public static List<ValoresEnumEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			return CommonFindBy(null,filters,orderList);
		}
		
		/// <summary>
		/// Busca los ValoresEnumEntity que concuerden con los filtros pasados como parámetro usando como base la consulta de un stored procedure
		/// </summary>
		/// <param name="spName">Nombre del SP de búsqueda</param>
		/// <param name="filters">Lista de filtros</param>
		/// <returns></returns>
		public static List<ValoresEnumEntity> FindBy(string spName, List<EntityFilter> filters )
		{
			// A null spName falls back to the plain filter search, without ordering.
			return CommonFindBy(spName,filters,null);
		}
		
		/// <summary>
		/// Método usado para generalizar la búsqueda por filtros y/o SP
		/// </summary>
		/// <param name="spName">Nombre del SP de búsqueda.Si no se usa un SP es el nulo</param>
		/// <param name="filters">Lista de filtros</param>
		/// <param name="orderList">Lista de ordenaciones por campo de la entidad</param>
		/// <returns></returns>
		private static List<ValoresEnumEntity> CommonFindBy(string spName, List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			ValoresEnumEntity newEnt = new ValoresEnumEntity();
			List<object> entities; 
			// Any non-null spName, including an empty one, takes the stored-procedure path, and
			// orderList is not used there.
			if ( spName != null )
				entities = newEnt.ProtectedFindBy(spName, filters);
			else
				entities = newEnt.ProtectedFindBy(filters, orderList);
			
			List<ValoresEnumEntity> resultado = new List<ValoresEnumEntity>();
			foreach ( object item in entities )
			{
				// Each returned object is cast, so an object of another type throws
				// InvalidCastException.
				resultado.Add((ValoresEnumEntity)item);
			}
			return resultado;
		}
		
		/// <summary>
		/// Recupera todos los ValoresEnumEntity
		/// </summary>
		/// <returns></returns>
		public static List<ValoresEnumEntity> FindAll( )
		{
			// Passes no ordering list to the ordered overload.
			return FindAll(null);
		}
		
		/// <summary>
		/// Recupera todos los ValoresEnumEntity
		/// </summary>
		/// <returns></returns>
		public static List<ValoresEnumEntity> FindAll(List<FieldOrder> orderList)
		{
			ValoresEnumEntity newEnt = new ValoresEnumEntity();
			// Passing a null orderList here is how FindAll() requests all rows without ordering.
			List<object> entities = newEnt.ProtectedFindAll(orderList);
				
			List<ValoresEnumEntity> resultado = new List<ValoresEnumEntity>();
			foreach (object item in entities)
			{
				resultado.Add((ValoresEnumEntity)item);
			}
			return resultado;
		}
		
		#endregion
				
	}
}




namespace Evvizo.Summit.Data.Entities
{
	/// <summary>
	/// Entidad generada automáticamente para representar la tabla Cliente
	/// </summary>
	[TableAttribute("Cliente",Cacheable=false)]
	public class ClienteEntity : Entity
	{
		#region PRIVATE_FIELDS

		
		/// <summary>
		/// A Cliente row. Its projects are not read with it but are loaded on the first read of
		/// Proyectos.
		/// </summary>
		private Int64 _id;
		
		private String _nombre;
		
		private List<ProyectoEntity> _proyectos;
		
		private Nullable<DateTime> _fechaCreacion;
		
		#endregion
		
		#region PROPERTIES

		
		[ColumnAttribute(DBType=System.Data.DbType.Int64,IsIdentity=true)]
		public Int64 Id 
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
		
		[ColumnAttribute(DBType=System.Data.DbType.String,Length=100,IsNullable=true)]
		public String Nombre 
		{ 
			get 
			{ 
				return _nombre;
			}
			set 
			{
				_nombre = value;
				this.IsModified = true;
			}
		}
		
		[ColumnAttribute(CollectionReference=true)]
		public List<ProyectoEntity> Proyectos 
		{ 
			get 
			{ 
				// Only a null field triggers the query. CommonFindBy always returns a list, so an
				// empty result is kept and not queried again. Assigning null through the setter
				// forces a reload on the next read.
				if ( _proyectos == null )
				{
					List<EntityFilter> filtros = new List<EntityFilter>();

					CommonFilter filtroproyectosclienteProyectos = new CommonFilter();
					// The property is named by a string, so renaming the client reference on
					// ProyectoEntity is not caught by the compiler.
					filtroproyectosclienteProyectos.PropertyName = "Cliente";
					// A client without an Id yet has 0 here, so the query filters on 0.
					filtroproyectosclienteProyectos.Value = this.Id;
					
					filtros.Add( filtroproyectosclienteProyectos );
					
					_proyectos = ProyectoEntity.FindBy( filtros );
								
					// The ids are backed up only on this lazy load. A list assigned through the
					// setter is not passed to BackupIds.
					this.BackupIds("Proyectos", _proyectos);
				}
				return _proyectos; 
			}
			set 
			{
				_proyectos = value;
				this.IsModified = true;
			}
		}
		
		[ColumnAttribute(DBType=System.Data.DbType.DateTime,IsNullable=true)]
		public Nullable<DateTime> FechaCreacion 
		{ 
			get 
			{ 
				return _fechaCreacion;
			}
			set 
			{
				_fechaCreacion = value;
				this.IsModified = true;
			}
		}
		
		#endregion
		
		#region CONSULTAS
		/// <summary>
		/// Busca y devuelve la entidad cuyo identificador coincida con el parámetro
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static ClienteEntity FindById(long id)
		{
			ClienteEntity newEnt = new ClienteEntity();
			return (ClienteEntity)newEnt.ProtectedFindById(id);
		}

		/// <summary>
		/// Busca los ClienteEntity que concuerden con los filtros pasados como parámetro
		/// </summary>
		/// <param name="filters">Lista de filtros</param>
		/// <returns></returns>
		public static List<ClienteEntity> FindBy(List<EntityFilter> filters )
		{
			return CommonFindBy(null,filters,null);
		}
		
		/// <summary>
		/// Busca los ClienteEntity que concuerden con los filtros pasados como parámetro
		/// </summary>
		/// <param name="filters">Lista de filtros</param>
		/// <param name="orderList">Lista de ordenaciones por campo de la entidad</param>
		/// <returns></returns>
		public static List<ClienteEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			return CommonFindBy(null,filters,orderList);
		}
		
		/// <summary>
		/// Busca los ClienteEntity que concuerden con los filtros pasados como parámetro usando como base la consulta de un stored procedure
		/// </summary>
		/// <param name="spName">Nombre del SP de búsqueda</param>
		/// <param name="filters">Lista de filtros</param>
		/// <returns></returns>
		public static List<ClienteEntity> FindBy(string spName, List<EntityFilter> filters )
		{
			return CommonFindBy(spName,filters,null);
		}
		
		/// <summary>
		/// Método usado para generalizar la búsqueda por filtros y/o SP
		/// </summary>
		/// <param name="spName">Nombre del SP de búsqueda.Si no se usa un SP es el nulo</param>
		/// <param name="filters">Lista de filtros</param>
		/// <param name="orderList">Lista de ordenaciones por campo de la entidad</param>
		/// <returns></returns>
		private static List<ClienteEntity> CommonFindBy(string spName, List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			// Building a blank instance gives access to the instance search methods of Entity.
			ClienteEntity newEnt = new ClienteEntity();
			List<object> entities; 
			if ( spName != null )
				entities = newEnt.ProtectedFindBy(spName, filters);
			else
				entities = newEnt.ProtectedFindBy(filters, orderList);
			
			List<ClienteEntity> resultado = new List<ClienteEntity>();
			foreach ( object item in entities )
			{
				resultado.Add((ClienteEntity)item);
			}
			return resultado;
		}
		
		/// <summary>
		/// Recupera todos los ClienteEntity
		/// </summary>
		/// <returns></returns>
		public static List<ClienteEntity> FindAll( )
		{
			return FindAll(null);
		}
		
		/// <summary>
		/// Recupera todos los ClienteEntity
		/// </summary>
		/// <returns></returns>
		public static List<ClienteEntity> FindAll(List<FieldOrder> orderList)
		{
			ClienteEntity newEnt = new ClienteEntity();
			List<object> entities = newEnt.ProtectedFindAll(orderList);
				
			List<ClienteEntity> resultado = new List<ClienteEntity>();
			foreach (object item in entities)
			{
				resultado.Add((ClienteEntity)item);
			}
			return resultado;
		}
		
		#endregion
				
	}
}




namespace Evvizo.Summit.Data.Entities
{
	/// <summary>
	/// Entidad generada automáticamente para representar la tabla Clase
	/// </summary>
	[TableAttribute("Clase",Cacheable=false)]
	public class ClaseEntity : Entity
	{
		#region PRIVATE_FIELDS

		
		/// <summary>
		/// A Clase row refers to its project through the IdProyecto column. It carries nullable
		/// flags and namespace strings, and its Atributos are loaded on first read.
		/// </summary>
		private Int64 _id;
		
		private ProyectoEntity _proyecto;
		
		private String _nombre;
		
		private Nullable<Boolean> _esEntidadBasica;
		
		private String _tablaPersistencia;
		
		private String _namespaceEntidad;
		
		private String _namespaceView;
		
		private String _namespaceHandler;
		
		private Nullable<Boolean> _esCacheable;
		
		private Nullable<Boolean> _crearEntity;
		
		private Nullable<Boolean> _crearView;
		
		private Nullable<Boolean> _crearHandler;
		
		private Nullable<DateTime> _fechaGeneracion;
		
		private List<AtributoEntity> _atributos;
		
		private Nullable<DateTime> _fechaEdicion;
		
		#endregion
		
		#region PROPERTIES

		
		[ColumnAttribute(DBType=System.Data.DbType.Int64,IsIdentity=true)]
		public Int64 Id 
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
		
		[ColumnAttribute(FKReference=true,FKName="IdProyecto", DBType=System.Data.DbType.Int64)]
		public ProyectoEntity Proyecto 
		{ 
			// This follows the same rule as ValoresEnumEntity.DefinicionEnum: only a reference
			// with an id that is not marked loaded is reloaded through ProyectoEntity.FindById.
			get 
			{ 
				//Carga bajo demanda
				if ( _proyecto!=null && _proyecto.HasId && !_proyecto.IsLoaded )
				{
					//Ejecuta el findById de la entidad asociada al id que tiene la propiedad
					_proyecto = ProyectoEntity.FindById(_proyecto.Id);
					// After this, later reads return the cached project without a query.
					_proyecto.IsLoaded=true;
					LoadedFKs.Add("Proyecto");
				}
				return _proyecto; 
			}
			set 
			{
				_proyecto = value;
				this.IsModified = true;
				// An assigned project with an id but not marked loaded is replaced by a fresh load
				// on the next read.
				LoadedFKs.Add("Proyecto");
			}
		}
		
		[ColumnAttribute(DBType=System.Data.DbType.String,Length=100,IsNullable=true)]
		public String Nombre 
		{ 
			get 
			{ 
				return _nombre;
			}
			set 
			{
				_nombre = value;
				this.IsModified = true;
			}
		}
		
		[ColumnAttribute(DBType=System.Data.DbType.Boolean,IsNullable=true)]
		public Nullable<Boolean> EsEntidadBasica 
		{ 
			get 
			{ 
				return _esEntidadBasica;
			}
			set 
			{
				_esEntidadBasica = value;
				this.IsModified = true;
			}
		}
		
		[ColumnAttribute(DBType=System.Data.DbType.String,Length=100,IsNullable=true)]
		public String TablaPersistencia 
		{ 
			get 
			{ 
				return _tablaPersistencia;
			}
			set 
			{
				_tablaPersistencia = value;
				this.IsModified = true;
			}
		}
		
		[ColumnAttribute(DBType=System.Data.DbType.String,Length=100,IsNullable=true)]
		public String NamespaceEntidad 
		{ 
			get 
			{ 
				return _namespaceEntidad;
			}
			set 
			{
				_namespaceEntidad = value;
				this.IsModified = true;
			}
		}
		
		[ColumnAttribute(DBType=System.Data.DbType.String,Length=100,IsNullable=true)]
		public String NamespaceView 
		{ 
			get 
			{ 
				return _namespaceView;
			}
			set 
			{
				_namespaceView = value;
				this.IsModified = true;
			}
		}
		
		[ColumnAttribute(DBType=System.Data.DbType.String,Length=100,IsNullable=true)]
		public String NamespaceHandler 
		{ 
			get 
			{ 
				return _namespaceHandler;
			}
			set 
			{
				_namespaceHandler = value;
				this.IsModified = true;
			}
		}
		
		[ColumnAttribute(DBType=System.Data.DbType.Boolean,IsNullable=true)]
		public Nullable<Boolean> EsCacheable 
		{ 
			get 
			{ 
				return _esCacheable;
			}
			set 
			{
				_esCacheable = value;
				this.IsModified = true;
			}
		}
		
		[ColumnAttribute(DBType=System.Data.DbType.Boolean,IsNullable=true)]
		public Nullable<Boolean> CrearEntity 
		{ 
			get 
			{ 
				return _crearEntity;
			}
			set 
			{
				_crearEntity = value;
				this.IsModified = true;
			}
		}
		
		[ColumnAttribute(DBType=System.Data.DbType.Boolean,IsNullable=true)]
		public Nullable<Boolean> CrearView 
		{ 
			get 
			{ 
				return _crearView;
			}
			set 
			{
				_crearView = value;
				this.IsModified = true;
			}
		}
		
		[ColumnAttribute(DBType=System.Data.DbType.Boolean,IsNullable=true)]
		public Nullable<Boolean> CrearHandler 
		{ 
			get 
			{ 
				return _crearHandler;
			}
			set 
			{
				_crearHandler = value;
				this.IsModified = true;
			}
		}
		
		[ColumnAttribute(DBType=System.Data.DbType.DateTime,IsNullable=true)]
		public Nullable<DateTime> FechaGeneracion 
		{ 
			get 
			{ 
				return _fechaGeneracion;
			}
			set 
			{
				_fechaGeneracion = value;
				this.IsModified = true;
			}
		}
		
		[ColumnAttribute(CollectionReference=true)]
		public List<AtributoEntity> Atributos 
		{ 
			get 
			{ 
				// As with ClienteEntity.Proyectos, an empty result is cached. Only a null field,
				// set by the setter or never loaded, causes a new query.
				if ( _atributos == null )
				{
					List<EntityFilter> filtros = new List<EntityFilter>();

					CommonFilter filtroatributosclaseAtributos = new CommonFilter();
					// The filter matches AtributoEntity by the property name "Clase" given as a
					// string.
					filtroatributosclaseAtributos.PropertyName = "Clase";
					// On a Clase not yet saved, Id is 0 and the query filters on 0.
					filtroatributosclaseAtributos.Value = this.Id;
					
					filtros.Add( filtroatributosclaseAtributos );
					
					_atributos = AtributoEntity.FindBy( filtros );
								
					// Only lazily loaded lists are passed to BackupIds. Lists assigned through the
					// setter are not.
					this.BackupIds("Atributos", _atributos);
				}
				return _atributos; 
			}
			set 
			{
				_atributos = value;
				this.IsModified = true;
			}
		}
		
		[ColumnAttribute(DBType=System.Data.DbType.DateTime,IsNullable=true)]
		public Nullable<DateTime> FechaEdicion 
		{ 
			get 
			{ 
				return _fechaEdicion;
			}
			set 
			{
				_fechaEdicion = value;
				this.IsModified = true;
			}
		}
		
		#endregion
		
		#region CONSULTAS
		/// <summary>
		/// Busca y devuelve la entidad cuyo identificador coincida con el parámetro
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static ClaseEntity FindById(long id)
		{
			ClaseEntity newEnt = new ClaseEntity();
			return (ClaseEntity)newEnt.ProtectedFindById(id);
		}

		/// <summary>
		/// Busca los ClaseEntity que concuerden con los filtros pasados como parámetro
		/// </summary>
		/// <param name="filters">Lista de filtros</param>
		/// <returns></returns>
		public static List<ClaseEntity> FindBy(List<EntityFilter> filters )
		{
			return CommonFindBy(null,filters,null);
		}
		
		/// <summary>
		/// Busca los ClaseEntity que concuerden con los filtros pasados como parámetro
		/// </summary>
		/// <param name="filters">Lista de filtros</param>
		/// <param name="orderList">Lista de ordenaciones por campo de la entidad</param>
		/// <returns></returns>
		public static List<ClaseEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			return CommonFindBy(null,filters,orderList);
		}
		
		/// <summary>
		/// Busca los ClaseEntity que concuerden con los filtros pasados como parámetro usando como base la consulta de un stored procedure
		/// </summary>
		/// <param name="spName">Nombre del SP de búsqueda</param>
		/// <param name="filters">Lista de filtros</param>
		/// <returns></returns>
		public static List<ClaseEntity> FindBy(string spName, List<EntityFilter> filters )
		{
			return CommonFindBy(spName,filters,null);
		}
		
		/// <summary>
		/// Método usado para generalizar la búsqueda por filtros y/o SP
		/// </summary>
		/// <param name="spName">Nombre del SP de búsqueda.Si no se usa un SP es el nulo</param>
		/// <param name="filters">Lista de filtros</param>
		/// <param name="orderList">Lista de ordenaciones por campo de la entidad</param>
		/// <returns></returns>
		private static List<ClaseEntity> CommonFindBy(string spName, List<EntityFilter> filters, List<FieldOrder> orderList)
		{
			ClaseEntity newEnt = new ClaseEntity();
			List<object> entities; 
			// Any non-null spName selects the stored-procedure search and ignores orderList.
			if ( spName != null )
				entities = newEnt.ProtectedFindBy(spName, filters);
			else
				entities = newEnt.ProtectedFindBy(filters, orderList);
			
			List<ClaseEntity> resultado = new List<ClaseEntity>();
			foreach ( object item in entities )
			{
				resultado.Add((ClaseEntity)item);
			}
			return resultado;
		}
		
		/// <summary>
		/// Recupera todos los ClaseEntity
		/// </summary>
		/// <returns></returns>
		public static List<ClaseEntity> FindAll( )
		{
			return FindAll(null);
		}
		
		/// <summary>
		/// Recupera todos los ClaseEntity
		/// </summary>
		/// <returns></returns>
		public static List<ClaseEntity> FindAll(List<FieldOrder> orderList)
		{
			ClaseEntity newEnt = new ClaseEntity();
			List<object> entities = newEnt.ProtectedFindAll(orderList);
				
			List<ClaseEntity> resultado = new List<ClaseEntity>();
			foreach (object item in entities)
			{
				resultado.Add((ClaseEntity)item);
			}
			return resultado;
		}
		
		#endregion
				
	}
}
