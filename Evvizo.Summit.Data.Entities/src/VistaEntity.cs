using System;
using System.Collections.Generic;
using System.Data;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Order;


namespace Evvizo.Summit.Data.Entities
{
    [Table("Vista", Cacheable = false)]
    public class VistaEntity : Entity
    {
        private long _id;
        [Column(DBType = DbType.Int64, IsIdentity = true)]
        public long Id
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

        private ClaseEntity _claseBase;
        [Column(FKReference = true, FKName = "IdClaseBase", DBType = DbType.Int64)]
        public ClaseEntity ClaseBase
        {
            get
            {
                // A reference that holds only an id is replaced by the full record on first read,
                // so the first access may hit the database; a null reference is returned as is.
                if (_claseBase != null && _claseBase.HasId && !_claseBase.IsLoaded)
                {
                    _claseBase = ClaseEntity.FindById(_claseBase.Id);
                    // The load is marked on the fetched instance so later reads return it without
                    // querying again.
                    _claseBase.IsLoaded = true;
                    // The name recorded here is the property name, matching what the setter
                    // records.
                    LoadedFKs.Add("ClaseBase");
                }
                return _claseBase;
            }
            set
            {
                // Assigning marks the entity modified and the reference as set, so a later read
                // loads it only if the assigned object has an id and is not yet loaded.
                _claseBase = value;
                IsModified = true;
                LoadedFKs.Add("ClaseBase");
            }
        }

        private ClaseEntity _claseVista;
        [Column(FKReference = true, FKName = "IdClaseVista", DBType = DbType.Int64)]
        public ClaseEntity ClaseVista
        {
            get
            {
                // Same lazy load as the base class; the two references are cached separately.
                if (_claseVista != null && _claseVista.HasId && !_claseVista.IsLoaded)
                {
                    _claseVista = ClaseEntity.FindById(_claseVista.Id);
                    _claseVista.IsLoaded = true;
                    LoadedFKs.Add("ClaseVista");
                }
                return _claseVista;
            }
            set
            {
                _claseVista = value;
                IsModified = true;
                LoadedFKs.Add("ClaseVista");
            }
        }

        private string _comentarios;
        /// <summary>
        /// Remarks may be null and are limited to 140 characters.
        /// </summary>
        [Column(DBType = DbType.String, Length = 140, IsNullable = true)]
        public string Comentarios
        {
            get
            {
                return _comentarios;
            }
            set
            {
                _comentarios = value;
                IsModified = true;
            }
        }

        private DateTime _fechageneracion;
        [Column(DBType = DbType.DateTime)]
        public DateTime Fechageneracion
        {
            get
            {
                return _fechageneracion;
            }
            set
            {
                _fechageneracion = value;
                IsModified = true;
            }
        }
        private DateTime _fechaEdicion;
        [Column(DBType = DbType.DateTime)]
        public DateTime FechaEdicion
        {
            get
            {
                return _fechaEdicion;
            }
            set
            {
                _fechaEdicion = value;
                IsModified = true;
            }
        }

        private bool _boolAux;
        [Column(DBType = DbType.Boolean)]
        public bool BoolAux
        {
            get
            {
                return _boolAux;
            }
            set
            {
                _boolAux = value;
                IsModified = true;
            }
        }

        public static VistaEntity FindById(long id)
        {
            // A blank instance only carries the mapping; the record found is a different object.
            VistaEntity e = new VistaEntity();
            return ((VistaEntity)e.ProtectedFindById(id));
        }

        public static List<VistaEntity> FindBy(List<Evvizo.Framework.Persistencia.Filters.EntityFilter> filters)
        {
            return CommonFindBy(null, filters, null);
        }

        public static List<VistaEntity> FindBy(List<Evvizo.Framework.Persistencia.Filters.EntityFilter> filters, List<FieldOrder> orderList)
        {
            return CommonFindBy(null, filters, orderList);
        }

        public static List<VistaEntity> FindBy(string spName, List<Evvizo.Framework.Persistencia.Filters.EntityFilter> filters)
        {
            return CommonFindBy(spName, filters, null);
        }

        /// <summary>
        /// Shared by the FindBy overloads: a non-null stored procedure name takes precedence, and
        /// the sort order is then never passed on.
        /// </summary>
        private static List<VistaEntity> CommonFindBy(string spName, List<Evvizo.Framework.Persistencia.Filters.EntityFilter> filters, List<FieldOrder> orderList)
        {
            VistaEntity entity = new VistaEntity();
            List<object> entityList;
            if (spName != null)
                entityList = entity.ProtectedFindBy(spName, filters);
            else
                entityList = entity.ProtectedFindBy(filters, orderList);

            // The base finder returns untyped objects, so each is cast here; an item of another
            // type throws InvalidCastException.
            List<VistaEntity> newEntityList = new List<VistaEntity>();
            foreach (object item in entityList)
            {
                newEntityList.Add((VistaEntity)item);
            }
            return newEntityList;
        }

        public static List<VistaEntity> FindAll()
        {
            return FindAll(null);
        }

        /// <summary>
        /// A null order list is passed straight through, which is how the parameterless overload
        /// asks for no sorting.
        /// </summary>
        public static List<VistaEntity> FindAll(List<FieldOrder> orderList)
        {
            VistaEntity usuario = new VistaEntity();
            List<object> entityList = ((VistaEntity)usuario).ProtectedFindAll(orderList);
            List<VistaEntity> UsuarioList = new List<VistaEntity>();
            // The foreach casts each element to VistaEntity implicitly, so a mismatched item
            // throws here.
            foreach (VistaEntity us in entityList)
            {
                UsuarioList.Add(us);
            }
            return UsuarioList;
        }
    }
}
