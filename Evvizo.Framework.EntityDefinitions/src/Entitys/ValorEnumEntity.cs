/*
 * Maps the ValoresEnum table to one named enumeration value with an identity Id, a 16-bit Valor, a
 * Nombre logical key and a foreign key to its DefinicionEnumEntity. The static finders mirror
 * those of DefinicionEnumEntity, creating a temporary instance to reach the protected queries and
 * casting each result. The Definicion getter replaces a not-yet-loaded reference that carries an
 * Id with the full row on first read. It is the reverse side of the link that
 * DefinicionEnumEntity.Valores queries through a filter on Definicion.
 */
using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia.Attribute;
using System.Data;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Filters;

namespace Evvizo.Framework.EntityDefinitions.Entitys
{
    [TableAttribute("ValoresEnum", Cacheable = false)]
    public class ValorEnumEntity : Entity
    {
        #region Atributos
        private int _id;
        private short _valor;
        private string _nombre;
        private DefinicionEnumEntity _definicion;
        #endregion
        #region Métodos

        public static ValorEnumEntity FindById(int id)
        {
            ValorEnumEntity temp = new ValorEnumEntity();
            return (ValorEnumEntity)temp.ProtectedFindById(id);
        }

        public static List<ValorEnumEntity> FindBy(
            List<EntityFilter> filters)
        {
            // With a null spName this uses the filter query with no ordering, and it is the
            // overload DefinicionEnumEntity.Valores calls.
            return CommonFindBy(null, filters, null);
        }

        public static List<ValorEnumEntity> FindBy(
            List<EntityFilter> filters, 
            List<Evvizo.Framework.Persistencia.Order.FieldOrder> orderList)
        {
            return CommonFindBy(null, filters, orderList);
        }

         public static List<ValorEnumEntity> FindBy(
            string spName,
            List<EntityFilter> filters)
        {
            return CommonFindBy(spName, filters, null);
        }
      
        /// <summary>
        /// Hace un find by dependiendo de como los parametros
        /// que se le pasen
        /// </summary>
        private static List<ValorEnumEntity> CommonFindBy(
            string spName,
            List<EntityFilter> filters,
            List<Evvizo.Framework.Persistencia.Order.FieldOrder> orderList)
        {
            ValorEnumEntity temp = new ValorEnumEntity();
            List<object> elements;
            // Only a null spName selects the filter-and-order query, so orderList is ignored when
            // a procedure name is given.
            if (spName != null)
                elements = temp.ProtectedFindBy(spName, filters);
            else
                elements = temp.ProtectedFindBy(filters, orderList);

            List<ValorEnumEntity> toReturn = new List<ValorEnumEntity>();

            foreach (object element in elements)
            {
                toReturn.Add((ValorEnumEntity)element);
            }
            return toReturn;

        }

        public static List<ValorEnumEntity> FindAll()
        {
            return FindAll(null);
        }

        public static List<ValorEnumEntity> FindAll(List<Evvizo.Framework.Persistencia.Order.FieldOrder> orderList)
        {
            ValorEnumEntity temp = new ValorEnumEntity();
            List<object> beans = temp.ProtectedFindAll(orderList);

            List<ValorEnumEntity> toReturn = new List<ValorEnumEntity>();
            foreach (object bean in beans)
            {
                toReturn.Add((ValorEnumEntity)bean);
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

        #region Valor
        /// <summary>
        /// Held as a short, so Valor ranges from -32768 to 32767.
        /// </summary>
        [ColumnAttribute(DBType= DbType.Int16)]
        public short Valor
        {
            get { return _valor; }
            set { _valor = value; IsModified = true; }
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

        #region Definicion
        /// <summary>
        /// The foreign key column name comes from FKName rather than from the property name.
        /// </summary>
        [ColumnAttribute(FKReference=true, FKName="IdDefincion"
            , DBType= DbType.Int32)]
        public DefinicionEnumEntity Definicion
        {
            get
            {
                // Reloads only a reference that has an id and is not yet loaded, for example one
                // holding just Id 3 is replaced by FindById(3), while a null or already loaded
                // reference is returned as is.
                if (_definicion != null && _definicion.HasId && !_definicion.IsLoaded)
                {
                    _definicion = DefinicionEnumEntity.FindById(_definicion.Id);
                    // Marking IsLoaded stops later reads from querying again, and this line
                    // dereferences the result, so it would throw NullReferenceException if
                    // FindById returned null.
                    _definicion.IsLoaded = true;
                    // The key is recorded both on lazy load and in the setter, so either path
                    // marks Definicion as loaded.
                    LoadedFKs.Add("Definicion");
                }

                return _definicion;
            }
            // The setter does not touch IsLoaded, so an assigned entity that has an id but
            // IsLoaded false is still reloaded on the next read.
            set { _definicion = value; IsModified = true; LoadedFKs.Add("Definicion"); }
        }
        #endregion

        #endregion
    }
}
