/*
 * Column mappings and lazy-loading accessors for ClaseEntity, the data half of the partial class
 * whose finders sit alongside it. Mapped setters raise IsModified so the base Entity sees the
 * change. The Proyecto foreign key and the Atributos collection fetch themselves on first read
 * through their own finders. Loaded foreign keys are tracked in LoadedFKs, and loaded collection
 * ids are tracked through BackupIds; both are state on the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Evvizo.Framework.Persistencia.Attribute;

namespace Evvizo.Framework.EntityDefinitions.Entitys
{
	public partial class ClaseEntity
    {
		#region members
		
		private int _id;
		/// <summary>
		/// May hold a stub that carries only an Id until the Proyecto getter replaces it with the
		/// fetched row.
		/// </summary>
		private ProyectoEntity _proyecto;
		private string _nombre;
		private bool _esEntidadBasica;
		private string _tablaPersistencia;
		private string _namespaceEntidad;
		private string _namespaceView;
		private string _namespaceHandler;
		private bool _esCacheable;
		/// <summary>
		/// Null means the list has not been fetched yet. The Atributos getter fills it once and
		/// keeps that list afterwards.
		/// </summary>
		private List<AtributoEntity> _atributos;
		private bool _crearEntity;
		private bool _crearView;
		private bool _crearHandler;
		private DateTime? _fechaGeneracion;
		private DateTime? _fechaEdicion;
		#endregion
		
		#region properties
		
		[ColumnAttribute(DBType = DbType.Int32, IsIdentity = true)]
		public int Id 
		{
			get { return _id; }
			// Unlike the other setters, this one leaves IsModified untouched.
			set { _id = value; }
		}
		[ColumnAttribute(FKName = "IdProyecto", DBType = DbType.Int32, FKReference = true)]
		public ProyectoEntity Proyecto 
		{
		    get
		    {
                // Loads only when a stub has an Id but is not marked loaded. A null reference or
                // an already loaded object is returned as is.
                if (_proyecto != null && _proyecto.HasId && !_proyecto.IsLoaded)
                {
                    // The stub is swapped for a newly fetched instance, so references held to the
                    // old stub no longer follow this property.
                    _proyecto = ProyectoEntity.FindById(_proyecto.Id);
                    _proyecto.IsLoaded = true;
                    LoadedFKs.Add("Proyecto");
                }
			    return _proyecto; 
		    }
		    set 
		    {
                _proyecto = value;
		        IsModified = true;
                // An assignment also counts as a loaded foreign key, even when value is null.
                LoadedFKs.Add("Proyecto");
		    }
		}
		[ColumnAttribute(DBType = DbType.String, Length = 100, IsNullable = true)]
		public string Nombre 
		{
			get { return _nombre; }
			set {
				// IsModified is raised on every assignment, even when the value is unchanged.
				_nombre = value; IsModified = true;
			}
		}
		[ColumnAttribute(DBType = DbType.Boolean)]
		public bool EsEntidadBasica 
		{
			get { return _esEntidadBasica; }
			set {
				_esEntidadBasica = value; IsModified = true;
			}
		}
		[ColumnAttribute(DBType = DbType.String, Length = 100, IsNullable = true)]
		public string TablaPersistencia 
		{
			get { return _tablaPersistencia; }
			set {
				_tablaPersistencia = value; IsModified = true;
			}
		}
		[ColumnAttribute(DBType = DbType.String, Length = 100, IsNullable = true)]
		public string NamespaceEntidad 
		{
			get { return _namespaceEntidad; }
			set {
				_namespaceEntidad = value; IsModified = true;
			}
		}
		[ColumnAttribute(DBType = DbType.String, Length = 100, IsNullable = true)]
		public string NamespaceView 
		{
			get { return _namespaceView; }
			set {
				_namespaceView = value; IsModified = true;
			}
		}
		[ColumnAttribute(DBType = DbType.String, Length = 100, IsNullable = true)]
		public string NamespaceHandler 
		{
			get { return _namespaceHandler; }
			set {
				_namespaceHandler = value; IsModified = true;
			}
		}
		[ColumnAttribute(DBType = DbType.Boolean)]
		public bool EsCacheable 
		{
			get { return _esCacheable; }
			set {
				_esCacheable = value; IsModified = true;
			}
		}
		[ColumnAttribute(CollectionReference = true)]
		public List<AtributoEntity> Atributos
        {
			get	
			{
				if (_atributos == null)
				{
			        Evvizo.Framework.Persistencia.Filters.EntityFilter filter;
			        List<Evvizo.Framework.Persistencia.Filters.EntityFilter> filters = new List<Evvizo.Framework.Persistencia.Filters.EntityFilter>();
					filter = new Evvizo.Framework.Persistencia.Filters.CommonFilter();
					// Child rows are matched on their Clase property against this entity's current
					// Id. An entity whose Id is still the default 0 therefore queries with 0.
					filter.PropertyName = "Clase";
					((Evvizo.Framework.Persistencia.Filters.CommonFilter)filter).Value = this.Id;
					filters.Add(filter);
					_atributos = AtributoEntity.FindBy(filters);
					// Records the ids of the fetched children, keyed by the property name.
					BackupIds("Atributos", _atributos);
				}
				return _atributos;
			}
			set { 
			// Assigning replaces the list without calling BackupIds. Assigning null makes the next
			// read query again.
			_atributos = value; IsModified = true;
			}
		}

		[ColumnAttribute(DBType = DbType.Boolean)]
		public bool CrearEntity 
		{
			get { return _crearEntity; }
			set {
				_crearEntity = value; IsModified = true;
			}
		}
		[ColumnAttribute(DBType = DbType.Boolean)]
		public bool CrearView 
		{
			get { return _crearView; }
			set {
				_crearView = value; IsModified = true;
			}
		}
		[ColumnAttribute(DBType = DbType.Boolean)]
		public bool CrearHandler 
		{
			get { return _crearHandler; }
			set {
				_crearHandler = value; IsModified = true;
			}
		}
		[ColumnAttribute(DBType = DbType.DateTime, IsNullable = true)]
		public DateTime? FechaGeneracion 
		{
			get { return _fechaGeneracion; }
			set {
				_fechaGeneracion = value; IsModified = true;
			}
		}
		[ColumnAttribute(DBType = DbType.DateTime, IsNullable = true)]
		public DateTime? FechaEdicion 
		{
			get { return _fechaEdicion; }
			set {
				_fechaEdicion = value; IsModified = true;
			}
		}
		
		
		#endregion
		
	}
}
