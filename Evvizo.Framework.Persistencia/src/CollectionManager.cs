using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Evvizo.Framework.Persistencia
{
    /// <summary>
    /// Gestiona las carga de ids y eliminaciones de objetos de las colecciones internas de
    /// las entidades que gestiona.
    /// </summary>
    public class CollectionManager
    {
        private Hashtable _collectionIds;


        public CollectionManager()
        {
            this.CollectionIds = new Hashtable();
        }

        #region Properties

        private Hashtable CollectionIds
        {
            get { return _collectionIds; }
            set { _collectionIds = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Carga los ids en la colleción en curso.
        /// </summary>
        public void LoadOriginalIds(string collectionName, IEnumerable list)
        {

            // Removing first lets a reload replace the earlier snapshot, since Hashtable.Add
            // throws on an existing key.
            this.CollectionIds.Remove(collectionName);

            List<long> idList = new List<long>();
            // Every item must be an Entity, and its id must convert to long, or the load throws.
            foreach (Entity item in list)
            {
                PropertyInfo info = EntityManager.GetIdFieldProperty(item.GetType());
                long id = Convert.ToInt64(info.GetValue(item, null));
                idList.Add(id);
            }

            this.CollectionIds.Add(collectionName, idList);

        }

        /// <summary>
        /// Devuelve la lista de ids de los objetos que estaban en la colección original y que no se
        /// encuentran en la colección actual.
        /// </summary>
        public List<long> GetDeletedEntityIds(string collectionName, IEnumerable updatedList)
        {
            List<long> deleted = new List<long>();

            // Returns null when no snapshot was loaded for this name.
            List<long> original = (List<long>)this.CollectionIds[collectionName];

            // Without a snapshot, nothing counts as deleted and an empty list is returned.
            if (original != null)
            {
                foreach (long origId in original)
                {
                    bool found = false;
                    // Rescans the updated list for each original id. An original {1,2,3} against
                    // an updated {1,3} returns {2}.
                    foreach (Entity item in updatedList)
                    {
                        PropertyInfo info = EntityManager.GetIdFieldProperty(item.GetType());
                        long id = Convert.ToInt64(info.GetValue(item, null));
                        if (origId == id)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                        deleted.Add(origId);
                }
            }
            return deleted;
        }
        #endregion

    }
}
