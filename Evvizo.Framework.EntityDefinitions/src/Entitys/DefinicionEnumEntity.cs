/*
 * Maps the DefinicionEnum table to an entity with an identity Id, a Nombre logical key and a
 * lazily loaded list of ValorEnumEntity rows. Every static finder creates a temporary instance
 * only to reach the inherited protected query methods. It then casts each returned object to
 * DefinicionEnumEntity, so those base methods must yield instances of this type. Valores is filled
 * on its first read by querying values whose Definicion matches this Id, so Id must be set before
 * that read.
 */
using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using System.Data;
using Evvizo.Framework.Persistencia.Filters;

namespace Evvizo.Framework.EntityDefinitions.Entitys
{
    [TableAttribute("DefinicionEnum", Cacheable = false)]
    public class DefinicionEnumEntity : Entity
    {
        #region Atributos

        private int _id;
        private string _nombre;
        private List<ValorEnumEntity> _valores;

        #endregion

        #region Métodos

        public static DefinicionEnumEntity FindById(int id)
        {
            // A fresh instance is needed because ProtectedFindById is an instance member, and
            // casting a null result would still give null.
            DefinicionEnumEntity temp = new DefinicionEnumEntity();
            return (DefinicionEnumEntity)temp.ProtectedFindById(id);
        }

        public static List<DefinicionEnumEntity> FindBy(
            List<EntityFilter> filters)
        {
            // A null stored-procedure name makes CommonFindBy use the filter query with no
            // ordering.
            return CommonFindBy(null, filters, null);
        }

        public static List<DefinicionEnumEntity> FindBy(
            List<EntityFilter> filters, 
            List<Evvizo.Framework.Persistencia.Order.FieldOrder> orderList)
        {
            return CommonFindBy(null, filters, orderList);
        }

         public static List<DefinicionEnumEntity> FindBy(
            string spName,
            List<EntityFilter> filters)
        {
            // A non-null spName routes to the stored-procedure query, which takes no ordering
            // list.
            return CommonFindBy(spName, filters, null);
        }
      
        /// <summary>
        /// Hace un find by dependiendo de como los parametros
        /// que se le pasen
        /// </summary>
        private static List<DefinicionEnumEntity> CommonFindBy(
            string spName,
            List<EntityFilter> filters,
            List<Evvizo.Framework.Persistencia.Order.FieldOrder> orderList)
        {
            DefinicionEnumEntity temp = new DefinicionEnumEntity();
            List<object> elements;
            // Only a null spName selects the filter-and-order query, so orderList is ignored
            // whenever a procedure name is given.
            if (spName != null)
                elements = temp.ProtectedFindBy(spName, filters);
            else
                elements = temp.ProtectedFindBy(filters, orderList);

            List<DefinicionEnumEntity> toReturn = new List<DefinicionEnumEntity>();

            // Copies into a typed list, and an element of another type would throw
            // InvalidCastException here.
            foreach (object element in elements)
            {
                toReturn.Add((DefinicionEnumEntity)element);
            }
            return toReturn;

        }

        public static List<DefinicionEnumEntity> FindAll()
        {
            // The null order list is forwarded to ProtectedFindAll, which leaves the ordering to
            // the base class.
            return FindAll(null);
        }

        public static List<DefinicionEnumEntity> FindAll(List<Evvizo.Framework.Persistencia.Order.FieldOrder> orderList)
        {
            DefinicionEnumEntity temp = new DefinicionEnumEntity();
            List<object> beans = temp.ProtectedFindAll(orderList);

            List<DefinicionEnumEntity> toReturn = new List<DefinicionEnumEntity>();
            foreach (object bean in beans)
            {
                toReturn.Add((DefinicionEnumEntity)bean);
            }
            return toReturn;
        }
        #endregion
        #region Properties

        #region Id
        [ColumnAttribute(IsIdentity=true, DBType= DbType.Int32)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        #endregion

        #region Nombre
        [ColumnAttribute(Length=50, IsLogicalKey=true, DBType= DbType.String)]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; IsModified = true; }
        }
        #endregion

        #region Valores
        [ColumnAttribute(CollectionReference = true)]
        public List<ValorEnumEntity> Valores
        {
            get 
            {
                // The query runs only while the field is null, so after the first read, or after
                // the setter assigns a list, no query runs, and assigning null makes the next read
                // query again.
                if (_valores == null)
                {
                    List<EntityFilter> listFilterDefinicion = new List<EntityFilter>();

                    CommonFilter filterDefinicion = new CommonFilter();
                    // Filters ValorEnumEntity on its Definicion property using this Id, for
                    // example Id 7 returns the values whose Definicion refers to 7.
                    filterDefinicion.PropertyName = "Definicion";
                    filterDefinicion.Value = this.Id;
                    listFilterDefinicion.Add(filterDefinicion);

                    this._valores = ValorEnumEntity.FindBy(listFilterDefinicion);
                    // BackupIds is called only on this lazy load, so a list assigned through the
                    // setter is not passed to it.
                    BackupIds("Valores", _valores);
                }

                return _valores;
            }
            set { _valores = value; IsModified = true; }
        }
        #endregion

        #endregion
    }
}
