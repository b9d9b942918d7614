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
    /// Cacheable is false, so every find goes to the table rather than a cache.
    /// </summary>
    [TableAttribute("AtributoDescripcion", Cacheable = false)]
    public class AtributoDescripcionEntity : Entity
    {
        #region Attributes

        private long _id;
        [ColumnAttribute(DBType = DbType.Int64, IsIdentity = true)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private AtributoEntity _atributo;
        [ColumnAttribute(FKReference = true, FKName = "IdAtributo", DBType = DbType.Int64)]
        public AtributoEntity Atributo
        {
            get
            {
                // Lazy load happens only when the reference carries an id but has not been loaded
                // yet. A reference with no id, or one already loaded, is returned as it stands.
                if (_atributo != null && _atributo.HasId && !_atributo.IsLoaded)
                {
                    // This swaps the placeholder, which may hold only the id, for a fresh instance
                    // read by that id.
                    _atributo = AtributoEntity.FindById(_atributo.Id);
                    _atributo.IsLoaded = true;
                    // Records that this foreign key now holds a full entity. The setter records
                    // the same thing on assignment.
                    LoadedFKs.Add("Atributo");
                }
                return _atributo;
            }
            set
            {
                // The value is stored as given. If it has an id but IsLoaded is false, the next
                // get still replaces it with a reloaded copy.
                _atributo = value;
                this.IsModified = true;
                LoadedFKs.Add("Atributo");
                
            }

        }

        private string _nombreclase;
        [ColumnAttribute(DBType = DbType.String, Length = 40)]
        public string nombreclase
        {
            get { return _nombreclase; }
            set { _nombreclase = value; this.IsModified = true; }
        }

        private string _nombreatributo;
        [ColumnAttribute(DBType = DbType.String, Length = 40)]
        public string nombreatributo
        {
            get { return _nombreatributo; }
            set { _nombreatributo = value; this.IsModified = true; }
        }

        private string _descripcionatributo;
        [ColumnAttribute(DBType = DbType.String, Length = 200, IsNullable=true)]
        public string descripcionatributo
        {
            get { return _descripcionatributo; }
            set { _descripcionatributo = value; this.IsModified = true; }
        }

        private string _tipodatoatributo;
        [ColumnAttribute(DBType = DbType.String, Length = 40, IsNullable=true)]
        public string tipodatoatributo
        {
            get { return _tipodatoatributo; }
            set { _tipodatoatributo = value; this.IsModified = true; }
        }

        #endregion 

        #region Methods
        public static AtributoDescripcionEntity FindById(long id)
        {
            // This instance exists only to reach the protected instance finder; its own fields are
            // never read.
            AtributoDescripcionEntity instance = new AtributoDescripcionEntity();
            return (AtributoDescripcionEntity)instance.ProtectedFindById(id);
        }
        public static List<AtributoDescripcionEntity> FindBy(List<EntityFilter> filters)
        {
            return CommonFindBy(null, filters, null);
        }

        public static List<AtributoDescripcionEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
        {
            return CommonFindBy(null, filters, orderList);
        }

        public static List<AtributoDescripcionEntity> FindBy(string spName, List<EntityFilter> filters)
        {
            return CommonFindBy(spName, filters, null);
        }

        private static List<AtributoDescripcionEntity> CommonFindBy(string spName, List<EntityFilter> filters, List<FieldOrder> orderList)
        {
            AtributoDescripcionEntity instance = new AtributoDescripcionEntity();
            List<object> entities;
            // A non-null procedure name takes the stored-procedure path. That path has no
            // ordering, so orderList is not used there.
            if (spName != null)
                entities = instance.ProtectedFindBy(spName, filters);
            else
                entities = instance.ProtectedFindBy(filters, orderList);
            List<AtributoDescripcionEntity> result = new List<AtributoDescripcionEntity>();
            // The base finders return plain objects, and each one is cast back to this type. An
            // empty result gives an empty list, not null.
            foreach (object o in entities)
                result.Add((AtributoDescripcionEntity)o);
            return result;
        }
        public static List<AtributoDescripcionEntity> FindAll()
        {
            // Passing a null order list means no ordering is requested.
            return FindAll(null);
        }
        public static List<AtributoDescripcionEntity> FindAll(List<FieldOrder> orderList)
        {
            AtributoDescripcionEntity instance = new AtributoDescripcionEntity();
            List<object> entities = instance.ProtectedFindAll(orderList);
            List<AtributoDescripcionEntity> result = new List<AtributoDescripcionEntity>();
            foreach (object o in entities)
                result.Add((AtributoDescripcionEntity)o);
            return result;
        }
        #endregion
    }
}
