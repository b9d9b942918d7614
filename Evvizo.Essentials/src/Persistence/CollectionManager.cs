using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;


namespace Evvizo.Essentials.Persistence
{
    public class CollectionManager
    {
        private Hashtable _collectionIds;

        public CollectionManager() {
            CollectionIds = new Hashtable();
        }

        private Hashtable CollectionIds {
            get { return _collectionIds; }
            set { _collectionIds = value; }
        }

        /// <summary>
        /// Replaces any earlier snapshot under the same name, so calling it again resets the
        /// baseline. Every element must be an Entity with a readable id convertible to Int64.
        /// </summary>
        public void LoadOriginalIds(String collectionName, IEnumerable list) {
            CollectionIds.Remove(collectionName);
            List<Int64> idList = new List<long>();
            PropertyInfo idProperty;
            Int64 value;
            foreach (Entity entity in list) {
                idProperty = EntityManager.GetIdFieldProperty(entity.GetType());
                value = Convert.ToInt64(idProperty.GetValue(entity, null));
                idList.Add(value);
            }
            CollectionIds.Add(collectionName, idList);
        }

        /// <summary>
        /// Returns original ids absent from the updated list, e.g. original {1,2,3} and updated
        /// {1,3} gives {2}. Unknown collection names give an empty list, not an error.
        /// </summary>
        public List<Int64> GetDeletedEntityIds(String collectionName,IEnumerable updatedList) {
            List<Int64> deletedEntityIds = new List<Int64>();
            
            List<Int64> originalIds = (List<Int64>)CollectionIds[collectionName];
            if (originalIds != null) {
                foreach (Int64 originalId in originalIds) {
                    Boolean wasFound = false;
                    // The updated list is rescanned for every original id, so cost grows as
                    // originals times updated items.
                    foreach (Entity entity in updatedList) {
                        PropertyInfo idProperty;
                        Int64 value;

                        idProperty = EntityManager.GetIdFieldProperty(entity.GetType());
                        value = Convert.ToInt64(idProperty.GetValue(entity, null));

                        if (originalId == value) {
                            wasFound = true;
                            break;
                        }
                    }
                    if (!wasFound) deletedEntityIds.Add(originalId);
                }
            }
            return deletedEntityIds;
        }

    }
}
