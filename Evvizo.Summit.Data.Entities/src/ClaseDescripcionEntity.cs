using System;
using System.Collections.Generic;
using System.Data;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Order;

namespace Evvizo.Summit.Data.Entities
{
    [Table("ClaseDescripcion", Cacheable = false)]
    public class ClaseDescripcionEntity : Entity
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

		private ClaseEntity _clase;
		[Column(FKReference=true,FKName="IdClase",DBType=DbType.Int64)]
        public ClaseEntity Clase
		{
			get
			{
                // The first read of a reference that holds only an id replaces it with the loaded
                // record, so it may query the database; null is returned unchanged.
                if (_clase != null && _clase.HasId && !_clase.IsLoaded)
                {
                    _clase = ClaseEntity.FindById(_clase.Id);
                    _clase.IsLoaded = true;
                    LoadedFKs.Add("Clase");
                }
                return _clase;
			}
			set
			{
                // Setting marks the entity modified and records the reference as set.
                _clase = value;
                IsModified = true;
                LoadedFKs.Add("Clase");
			}
		}

		private string _nombreClase;
		/// <summary>
		/// The class name is not nullable and is limited to 100 characters, while the description
		/// below allows null and up to 400.
		/// </summary>
		[Column(DBType = DbType.String, Length = 100)]
		public string nombreClase
		{
			get
			{
				return _nombreClase;
			}
			set
			{
				_nombreClase = value;
				IsModified = true;
			}
		}

		private string _descripcion;
		[Column(DBType = DbType.String, Length = 400, IsNullable=true)]
		public string descripcion
		{
			get
			{
				return _descripcion;
			}
			set
			{
				_descripcion = value;
				IsModified = true;
			}
		}

        public static ClaseDescripcionEntity FindById(long id)
        {
            ClaseDescripcionEntity e = new ClaseDescripcionEntity();
            return ((ClaseDescripcionEntity)e.ProtectedFindById(id));

        }

        public static List<ClaseDescripcionEntity> FindBy(List<Evvizo.Framework.Persistencia.Filters.EntityFilter> filters)
        {
            return CommonFindBy(null, filters, null);
        }

        public static List<ClaseDescripcionEntity> FindBy(List<Evvizo.Framework.Persistencia.Filters.EntityFilter> filters, List<FieldOrder> orderList)
        {
            return CommonFindBy(null, filters, orderList);
        }

        public static List<ClaseDescripcionEntity> FindBy(string spName, List<Evvizo.Framework.Persistencia.Filters.EntityFilter> filters)
        {
            return CommonFindBy(spName, filters, null);
        }

        private static List<ClaseDescripcionEntity> CommonFindBy(string spName, List<Evvizo.Framework.Persistencia.Filters.EntityFilter> filters, List<FieldOrder> orderList)
        {
            ClaseDescripcionEntity entity = new ClaseDescripcionEntity();
            List<object> entityList;
            // When a stored procedure name is given, the filters go to it and any ordering is
            // ignored.
            if (spName != null)
                entityList = entity.ProtectedFindBy(spName, filters);
            else
                entityList = entity.ProtectedFindBy(filters, orderList);

            // Each untyped result is cast; an item of another type throws InvalidCastException.
            List<ClaseDescripcionEntity> newEntityList = new List<ClaseDescripcionEntity>();
            foreach (object item in entityList)
            {
                newEntityList.Add((ClaseDescripcionEntity)item);
            }
            return newEntityList;
        }

        public static List<ClaseDescripcionEntity> FindAll()
        {
            return FindAll(null);
        }

        public static List<ClaseDescripcionEntity> FindAll(List<FieldOrder> orderList)
        {
            // An empty instance gives the mapping for the query; passing a null order list means
            // unsorted.
            ClaseDescripcionEntity usuario = new ClaseDescripcionEntity();
            List<object> entityList = ((ClaseDescripcionEntity)usuario).ProtectedFindAll(orderList);
            List<ClaseDescripcionEntity> UsuarioList = new List<ClaseDescripcionEntity>();
            foreach (ClaseDescripcionEntity us in entityList)
            {
                UsuarioList.Add(us);
            }
            return UsuarioList;
        }
    }
}
