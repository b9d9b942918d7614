/*
 * Maps the DefinicionEnum table to an entity whose setters, except Id's, flag the instance as
 * modified. The Proyecto reference is fetched by its id on first read, and the Valores collection
 * is queried on first read by filtering ValoresEnumEntity on this definition's Id. Each static
 * finder creates a throwaway instance to reach the protected query methods inherited from Entity,
 * then casts the returned objects to this type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;

namespace Evvizo.Summit.Data.Entities
{
    [Table("DefinicionEnum", Cacheable = false)]
    public class DefinicionEnumEntity : Entity
    {
        private long _id;
        private ProyectoEntity _proyecto;
        private string _nombre;
        private DateTime? _fechaGeneracion;
        private List<ValoresEnumEntity> _valores;
        private DateTime? _fechaEdicion;

        /// <summary>
        /// Unlike the other setters, assigning Id does not set IsModified.
        /// </summary>
        [Column(DBType = DbType.Int64, IsIdentity = true)]
        public long Id
        {
            get { return _id; }
            set {_id = value;}
        }

        [Column(FKReference = true,
        FKName = "IdProyecto",
        DBType = DbType.Int64,
        IsNullable = true)]
        public ProyectoEntity Proyecto
        {
            get
            {
                // A null reference is returned as is. A reference that carries an id but is not
                // yet loaded is swapped for the instance FindById returns. That instance is marked
                // loaded so later reads skip the query, and "Proyecto" is recorded in LoadedFKs.
                if(_proyecto != null && _proyecto.HasId && !_proyecto.IsLoaded)
                {
                    _proyecto = ProyectoEntity.FindById(_proyecto.Id);
                    _proyecto.IsLoaded = true;
                    LoadedFKs.Add("Proyecto");
                }
                return _proyecto;
            }
            set
            {
                // Assigning a reference counts as a change and also records the foreign key as
                // loaded.
                _proyecto = value;
                IsModified = true;
                LoadedFKs.Add("Proyecto");
            }
        }

        [Column(DBType = DbType.String, Length = 50, IsNullable = true)]
        public string Nombre
        {
            get { return _nombre; }
            set {_nombre = value;IsModified = true;}
        }

        [Column(DBType = DbType.DateTime, IsNullable = true)]
        public DateTime? FechaGeneracion
        {
            get { return _fechaGeneracion; }
            set {_fechaGeneracion = value;IsModified = true;}
        }

        [Column(CollectionReference = true)]
        public List<ValoresEnumEntity> Valores
        {
            get
            {
            	// The query runs only while the field is null, so a loaded list, even an empty
            	// one, is reused on every later read. Assigning null through the setter makes the
            	// next read query again.
            	if(_valores == null)
            	{
            	    List<EntityFilter> filters = new List<EntityFilter>();
            	    CommonFilter filterValores = new CommonFilter();
            	    // Selects the values whose DefinicionEnum property equals this entity's Id, so
            	    // Id should be set before the first read.
            	    filterValores.PropertyName = "DefinicionEnum";
            	    filterValores.Value = Id;
            	    filters.Add(filterValores);
            	    _valores = ValoresEnumEntity.FindBy(filters);
            	    // The loaded list is passed to BackupIds under the "Valores" key.
            	    BackupIds("Valores", _valores);
                }
                return _valores;
            }
            // A list assigned here is not passed to BackupIds, unlike one loaded by the getter.
            set {_valores = value;IsModified = true;}
        }

        [Column(DBType = DbType.DateTime, IsNullable = true)]
        public DateTime? FechaEdicion
        {
            get { return _fechaEdicion; }
            set {_fechaEdicion = value;IsModified = true;}
        }

        /// <summary>
        /// Search for an entity with the specified identifier
        /// </summary>
        /// <param name='id'>
        /// Primary key
        /// </param>
        public static DefinicionEnumEntity FindById(long id)
        {
            // The instance only gives access to the protected lookup, and the base result is cast
            // back to this type.
            DefinicionEnumEntity _entity = new DefinicionEnumEntity();
            return (DefinicionEnumEntity)_entity.ProtectedFindById(id);
        }

        /// <summary>
        /// Search all entities that match all filters
        /// </summary>
        /// <param name='filters'>
        /// List of filters
        /// </param>
        public static List<DefinicionEnumEntity> FindBy(List<EntityFilter> filters)
        {
            return CommonFindBy(null, filters, null);
        }

        public static List<DefinicionEnumEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
        {
            return CommonFindBy(null, filters, orderList);
        }

        public static List<DefinicionEnumEntity> FindBy(string spName, List<EntityFilter> filters)
        {
            return CommonFindBy(spName, filters, null);
        }

        private static List<DefinicionEnumEntity> CommonFindBy(string spName, List<EntityFilter> filters,
            List<FieldOrder> orderList)
        {
            DefinicionEnumEntity _entity = new DefinicionEnumEntity();
            List<object> _entities;

            // A non-null stored procedure name selects the procedure query, which takes no order
            // list. A null name runs the filter query with the optional ordering.
            if (spName != null)
                _entities = _entity.ProtectedFindBy(spName, filters);
            else
                _entities = _entity.ProtectedFindBy(filters, orderList);

            List<DefinicionEnumEntity> _entitiesCasted = new List<DefinicionEnumEntity>();

            // Each element is cast. An element of another entity type would raise
            // InvalidCastException.
            foreach (Entity _entityObj in _entities)
            {
                _entitiesCasted.Add((DefinicionEnumEntity)_entityObj);
            }

            return _entitiesCasted;
        }

        public static List<DefinicionEnumEntity> FindAll()
        {
            // A null order list requests all rows without an explicit ordering.
            return FindAll(null);
        }

        public static List<DefinicionEnumEntity> FindAll(List<FieldOrder> orderList)
        {
            DefinicionEnumEntity _entity = new DefinicionEnumEntity();
            // The same helper-instance and cast pattern as CommonFindBy, but over every row.
            List<object> _entities = _entity.ProtectedFindAll(orderList);
            List<DefinicionEnumEntity> _entitiesCasted = new List<DefinicionEnumEntity>();

            foreach (Entity _entityObj in _entities)
            {
                _entitiesCasted.Add((DefinicionEnumEntity)_entityObj);
            }

            return _entitiesCasted;
        }
    }
}
