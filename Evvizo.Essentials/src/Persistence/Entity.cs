/*
 * Gives mapped domain objects insert, update, delete and lookup through stored procedures whose
 * names are built from the entity's table name, with an Oracle package prefix when the provider is
 * Oracle. Column attributes read by reflection decide which properties become command parameters.
 * Embedded entity references are flattened into underscore-joined parameter names, foreign-key
 * targets are saved first so their ids can be passed, and collection properties are synced after
 * the owning row is written. Parameterless Persist and Delete open and commit a transaction only
 * when the entity's own handler has none active. Updates and deletes are gated by the in-memory
 * block manager, and the FindBy lookups share one filter-to-parameter translation before
 * DataLoader builds the results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Reflection;
using Evvizo.Essentials.Persistence.Attribute;
using Evvizo.Essentials.Persistence.Connection;
using Evvizo.Essentials.Persistence.Filters;
using Evvizo.Essentials.Persistence.Order;
using Evvizo.Essentials.Persistence.Blocking;
using Evvizo.Essentials.Exceptions;

namespace Evvizo.Essentials.Persistence
{
    /// <summary>
    /// Base for mapped entities. Derived classes mark their properties with ColumnAttribute, and
    /// this class reads those attributes on every persist, delete and lookup to build stored
    /// procedure calls.
    /// </summary>
    public abstract class Entity : BasicEntity
    {
        /// <summary>
        /// Each instance gets its own handler in the constructor. It is used by the parameterless
        /// Persist and Delete and by every Find method, while the overloads that take a
        /// TransactionHandler use the caller's handler instead.
        /// </summary>
        private TransactionHandler _transactionContext = null;
        /// <summary>
        /// Keeps the baseline ids of each collection property, so a later update can find which
        /// children were removed from the list.
        /// </summary>
        private CollectionManager _colManager = null;
        /// <summary>
        /// Reentrancy guard, set while this entity's own insert or update is running. If a
        /// foreign-key cycle leads back to this entity during that time, the nested call returns
        /// without writing the row a second time.
        /// </summary>
        private bool _enPersistencia = false;
        /// <summary>
        /// Names of foreign-key properties that count as already loaded. IsFKLoaded treats a null
        /// collection as meaning every key is loaded.
        /// </summary>
        private StringCollection _loadedFKs = null;

        #region Constructor

        /// <summary>
        /// The handler is pointed at whatever Conn.CurrentDB is when the entity is constructed.
        /// LoadedFKs starts empty rather than null, so by default the modification check walks
        /// every foreign-key reference.
        /// </summary>
        public Entity()
        {
            TransactionContext = new TransactionHandler();
            ColManager = new CollectionManager();
            LoadedFKs = new StringCollection();
            TransactionContext.CurrentDB = Conn.CurrentDB;
        }

        #endregion

        #region Propiedades “internal”

        private bool EnPersistencia
        {
            get { return _enPersistencia; }
            set { _enPersistencia = value; }
        }

        private TransactionHandler TransactionContext
        {
            get { return _transactionContext; }
            set { _transactionContext = value; }
        }

        private CollectionManager ColManager
        {
            get { return _colManager; }
            set { _colManager = value; }
        }

        /// <summary>
        /// Protected so derived classes can record which foreign-key properties were filled, which
        /// stops the modification check from descending into them.
        /// </summary>
        protected StringCollection LoadedFKs
        {
            get { return _loadedFKs; }
            set { _loadedFKs = value; }
        }

        #endregion

        #region Propiedades internal

        /// <summary>
        /// Reads the id property named by EntityManager and converts it with Convert.ToInt64, so
        /// both Int32 and Int64 ids work. A null id reads as 0.
        /// </summary>
        internal long IdentityValue
        {
            get
            {
                PropertyInfo pi = EntityManager.GetIdFieldProperty(this.GetType());
                return Convert.ToInt64(pi.GetValue(this, null));
            }
        }
        #endregion

        #region Métodos internal

        /// <summary>
        /// Saves a referenced entity inside the given transaction. It inserts the entity when it
        /// has no id, or updates it otherwise, which includes the block-permission check. It then
        /// returns the entity's id for the foreign-key parameter. A null reference returns null, so
        /// the column receives null.
        /// </summary>
        private long? PersistRelatedEntity(string table, PropertyInfo p, TransactionHandler currentTransaction)
        {
            long? vnull;
            Entity e = (Entity)p.GetValue(this, null);
            if (e != null)
            {
                if (!e.HasId)
                    e.InternalFullInsert(currentTransaction);
                else
                    e.InternalFullUpdate(currentTransaction);

                vnull = e.IdentityValue;
            }
            else
                vnull = null;
            return vnull;
        }

        /// <summary>
        /// Same as the overload above, but first reads the property from this entity and, if that
        /// throws, from pEx. While InsertProperties or UpdateProperties walk an embedded value, p
        /// belongs to the embedded type, so reflection on this entity fails and the value must come
        /// from the object currently being walked.
        /// </summary>
        private long? PersistRelatedEntity(string table, PropertyInfo p, TransactionHandler currentTransaction, object pEx)
        {
            long? vnull;
            Entity e;
            try
            {
                e = (Entity)p.GetValue(this, null);
            }
            catch
            {
                e = (Entity)p.GetValue(pEx, null);
            }
            if (e != null)
            {
                if (!e.HasId)
                    e.InternalFullInsert(currentTransaction);
                else
                    e.InternalFullUpdate(currentTransaction);

                vnull = e.IdentityValue;
            }
            else
                vnull = null;
            return vnull;
        }



        /// <summary>
        /// Adds one command parameter per persistable column of type, reading values from objValue,
        /// and returns the identity property it found. Embedded references recurse with a longer
        /// path: a column Street inside embedded property Address becomes parameter
        /// "pAddress_Street", and one level deeper, Address then Geo then Lat becomes
        /// "pAddress_Geo_Lat".
        /// </summary>
        private PropertyInfo InsertProperties(string table, string namespaces, PropertyInfo identity, Type type, object objValue, DbCommand dbCommand, TransactionHandler currentTransaction)
        {
            PropertyInfo[] properties = type.GetProperties();
            foreach (PropertyInfo property in properties)
            {
                #region barrer Propiedades
                ColumnAttribute column = EntityManager.GetColumn(property);
                if (column != null && column.Persistable)
                {
                    if (!column.IsIdentity)
                    {
                        // The referenced entity is written before this row so that its id exists.
                        // The parameter is named from FKName alone, without the embedded path
                        // prefix.
                        if (column.FKReference)
                        {
                            long? updatedIdentityValue = this.PersistRelatedEntity(table, property, currentTransaction, objValue);
                            Conn.CurrentDB.AddInParameter(dbCommand, "p" + column.FKName, column.DBType,
                                                          updatedIdentityValue);
                        }
                        else if (!column.CollectionReference)
                        {
                            if (column.EntityReference)
                            {
                                object value = type.InvokeMember(property.Name, BindingFlags.GetProperty, null, objValue,
                                                                 null);
                                string previousNamespaces = namespaces;
                                if (namespaces == "")
                                    namespaces = property.Name;
                                else
                                    namespaces = namespaces + "_" + property.Name;
                                // The identity found so far is passed down and returned back, so
                                // an identity column inside an embedded type replaces the one
                                // found at the outer level.
                                identity = InsertProperties(table, namespaces, identity, property.PropertyType, value,
                                                            dbCommand, currentTransaction);
                                // The path this property found is restored after the recursion.
                                namespaces = previousNamespaces;
                            }
                            else
                            {
                                // When objValue is null, the columns of that embedded level still
                                // get parameters, each with a null value, so the procedure still
                                // receives its full parameter list.
                                string name = EntityManager.ResolveFieldName(property, column);
                                if (namespaces != "")
                                    name = namespaces + "_" + name;

                                // Oracle binary columns get a Blob-typed OracleParameter built
                                // directly. Every other case goes through the database wrapper's
                                // AddInParameter.
                                if (Conn.Provider == Conn.DbProvider.OracleClient && column.DBType == DbType.Binary)
                                    dbCommand.Parameters.Add(AddParameterOracleBlob(name, objValue, property));
                                else
                                    Conn.CurrentDB.AddInParameter(dbCommand, "p" + name, column.DBType,
                                                                  objValue == null
                                                                      ? null
                                                                      : property.GetValue(objValue, null));
                            }
                        }
                    }
                    else
                    {
                        // The identity column becomes an 8-byte output parameter.
                        // InternalSimpleInsert reads it back after execution and stores it in the
                        // entity.
                        identity = property;
                        Conn.CurrentDB.AddOutParameter(dbCommand, "p" + identity.Name, column.DBType, 8);
                    }
                }
                #endregion
            }
            return identity;
        }

        /// <summary>
        /// Mirrors InsertProperties for updates, but the identity column gets no special case: it
        /// falls through to the plain-column branch and is sent as an input parameter named through
        /// ResolveFieldName, alongside every other column. Foreign-key targets are again saved
        /// first.
        /// </summary>
        private void UpdateProperties(string table, string namespaces, Type type, object objValue, DbCommand dbCommand, TransactionHandler currentTransaction)
        {
            PropertyInfo[] properties = type.GetProperties();
            foreach (PropertyInfo property in properties)
            {
                #region barrer Propiedades
                ColumnAttribute column = EntityManager.GetColumn(property);
                if (column != null && column.Persistable)
                {
                    if (column.FKReference)
                    {
                        long? updatedIdentityValue = this.PersistRelatedEntity(table, property, currentTransaction, objValue);
                        Conn.CurrentDB.AddInParameter(dbCommand, "p" + column.FKName, column.DBType, updatedIdentityValue);
                    }
                    else if (!column.CollectionReference)
                    {
                        if (column.EntityReference)
                        {
                            object value = type.InvokeMember(property.Name, BindingFlags.GetProperty, null, objValue, null);
                            string previousNamespaces = namespaces;
                            if (namespaces == "")
                                namespaces = property.Name;
                            else
                                namespaces = namespaces + "_" + property.Name;
                            UpdateProperties(table, namespaces, property.PropertyType, value, dbCommand, currentTransaction);
                            namespaces = previousNamespaces;
                        }
                        else
                        {
                            string name = EntityManager.ResolveFieldName(property, column);
                            if (namespaces != "")
                                name = namespaces + "_" + name;

                            if (Conn.Provider == Conn.DbProvider.OracleClient && column.DBType == DbType.Binary)
                                dbCommand.Parameters.Add(AddParameterOracleBlob(name, objValue, property));
                            else
                                Conn.CurrentDB.AddInParameter(dbCommand, "p" + name, column.DBType, objValue == null
                                                                                      ? null
                                                                                      : property.GetValue(objValue, null));
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Writes only this entity's row. Its collections are left to InternalFullInsert. The steps
        /// are: set the reentrancy guard, check the logical key, build the "_New" command, fill its
        /// parameters, execute, read back the identity, and then register a rollback callback.
        /// </summary>
        private void InternalSimpleInsert(TransactionHandler currentTransaction)
        {
            if (!EnPersistencia)
            {
                EnPersistencia = true;
                // The key check runs before any command is built. When it fails, nothing is
                // executed and LogicalKeyViolationException is thrown.
                if (InternalHasNewKey())
                {
                    PropertyInfo identity = null;
                    Type type = this.GetType();
                    object objValue = this;
                    string table = EntityManager.GetTable(type);
                    // For a table named Client, this builds "PKG_CLIENT.f_Client_New" on Oracle
                    // and "f_Client_New" for any other provider.
                    DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(NamePackage(table) + "f_" + table + "_New");
                    try
                    {
                        // Filling the parameters can already write foreign-key targets through
                        // PersistRelatedEntity. Those writes happen inside the same transaction,
                        // before this row is inserted.
                        identity = InsertProperties(table, "", identity, type, objValue, dbCommand, currentTransaction);
                        EntityManager.LogSQL(dbCommand);
                        DataLoader.ResetKey(type);
                        Conn.CurrentDB.ExecuteNonQuery(dbCommand, currentTransaction.CurrentTransaction);
                    }
                    catch
                    {
                        // The guard is cleared before the exception is rethrown, so a later retry
                        // is not skipped as if an insert were still running.
                        EnPersistencia = false;
                        throw;
                    }

                    // The output value is unboxed straight to int or long, depending on the id
                    // property's declared type. These direct casts succeed only if the provider
                    // returns a boxed value of exactly that type.
                    if (identity != null)
                        if (identity.PropertyType.Name.Equals("Int32"))
                        {
                            int valueOut = (int)Conn.CurrentDB.GetParameterValue(dbCommand, "p" + identity.Name);
                            // Setting the id makes HasId true, so the next Persist call performs
                            // an update instead of an insert, unless the transaction rolls back.
                            identity.SetValue(this, valueOut, null);
                        }
                        else
                        {
                            long valueOut = (long)Conn.CurrentDB.GetParameterValue(dbCommand, "p" + identity.Name);
                            identity.SetValue(this, valueOut, null);
                        }
                    // Clears the base modified flag and marks the entity as loaded, so a freshly
                    // inserted entity reads as unchanged.
                    IsModified = false;
                    IsLoaded = true;
                    // A rollback undoes the row, so the entity is new and unsaved again.
                    currentTransaction.OnRollback(delegate
                    {
                        // Convert.ChangeType turns 0 into the id property's own type, because
                        // SetValue requires an exact match between the value and an Int32 or Int64
                        // property.
                        if (identity != null)
                            identity.SetValue(this, Convert.ChangeType(0, identity.PropertyType), null);
                        IsModified = true;
                    });
                    // On success the guard is released only after the rollback callback has been
                    // registered.
                    EnPersistencia = false;
                }
                else
                {
                    EnPersistencia = false;
                    throw new LogicalKeyViolationException("Logical Key already existed when tried to insert", this);
                }
            }
        }

        /// <summary>
        /// Deletes the row with the given id through the "_Delete" procedure of this instance's
        /// type. It is used on a throwaway instance for collection items that were removed. The id
        /// is sent as DbType.Int32, and IsDeleted is not set.
        /// </summary>
        private void InternalDelete(int id, TransactionHandler currentTransaction)
        {
            Type type = GetType();
            string table = EntityManager.GetTable(type);
            DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(NamePackage(table) + "f_" + table + "_Delete");
            PropertyInfo pi = EntityManager.GetIdFieldProperty(type);
            Conn.CurrentDB.AddInParameter(dbCommand, "p" + pi.Name, DbType.Int32, id);
            EntityManager.LogSQL(dbCommand);
            DataLoader.ResetKey(type);
            Conn.CurrentDB.ExecuteNonQuery(dbCommand, currentTransaction.CurrentTransaction);
        }

        /// <summary>
        /// Deletes this entity's own row. The id parameter uses the DbType of the identity column,
        /// and IsDeleted is set only after ExecuteNonQuery returns without throwing.
        /// </summary>
        private void InternalDelete(TransactionHandler currentTransaction)
        {
            Type type = GetType();
            string table = EntityManager.GetTable(type);
            DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(NamePackage(table) + "f_" + table + "_Delete");
            PropertyInfo pi = EntityManager.GetIdFieldProperty(type);
            ColumnAttribute ca = EntityManager.GetColumn(pi);
            Conn.CurrentDB.AddInParameter(dbCommand, "p" + pi.Name, ca.DBType, pi.GetValue(this, null));
            EntityManager.LogSQL(dbCommand);
            DataLoader.ResetKey(type);
            Conn.CurrentDB.ExecuteNonQuery(dbCommand, currentTransaction.CurrentTransaction);
            IsDeleted = true;
        }

        /// <summary>
        /// A cascade first deletes this row and then the entities referenced through foreign keys,
        /// recursively. Collection children are not visited by this cascade.
        /// </summary>
        private void InternalDelete(bool cascade, TransactionHandler currentTransaction)
        {
            // The row itself is removed first, and only after that does the cascade walk the
            // foreign-key references.
            InternalDelete(currentTransaction);
            if (cascade)
            {
                Type type = GetType();
                PropertyInfo[] properties = type.GetProperties();
                foreach (PropertyInfo property in properties)
                {
                    #region barrer Propiedades
                    ColumnAttribute column = EntityManager.GetColumn(property);
                    // Only persistable, non-identity foreign-key columns are followed, and null
                    // references are skipped. Referenced entities are deleted through the private
                    // InternalDelete, so no block-permission check is made for them.
                    if (column != null && column.Persistable && !column.IsIdentity && column.FKReference)
                    {
                        Entity en = (Entity)property.GetValue(this, null);
                        if (en != null)
                            en.InternalDelete(cascade, currentTransaction);
                    }

                    #endregion
                }
            }
        }

        /// <summary>
        /// Does nothing unless IsModified is true. That flag is the override, which also reports
        /// changes in foreign-key entities that are not yet loaded. For an entity that already has
        /// an id, the key check accepts a single match whose id is its own.
        /// </summary>
        private void InternalSimpleUpdate(TransactionHandler currentTransaction)
        {
            if (!EnPersistencia)
            {
                EnPersistencia = true;
                // When nothing is modified, control skips to the guard release below and no
                // command is executed.
                if (IsModified)
                {
                    if (InternalHasNewKey())
                    {
                        Type type = GetType();
                        object objValue = this;
                        string table = EntityManager.GetTable(type);
                        DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(NamePackage(table) + "f_" + table + "_Update");
                        this.UpdateProperties(table, "", type, objValue, dbCommand, currentTransaction);
                        EntityManager.LogSQL(dbCommand);
                        DataLoader.ResetKey(type);
                        Conn.CurrentDB.ExecuteNonQuery(dbCommand, currentTransaction.CurrentTransaction);
                        IsModified = false;
                        IsLoaded = true;
                        // If the transaction rolls back, the entity is marked modified again, so
                        // the next Persist writes it once more.
                        currentTransaction.OnRollback(delegate { IsModified = true; });
                    }
                    else
                    {
                        EnPersistencia = false;
                        throw new LogicalKeyViolationException("Logical Key already existed when tried to insert", this);
                    }
                }
                EnPersistencia = false;
            }
        }

        /// <summary>
        /// The row is written first, so children can be inserted afterwards. No deletion check is
        /// made, so collection items are only inserted or updated.
        /// </summary>
        private void InternalFullInsert(TransactionHandler currentTransaction)
        {
            this.InternalSimpleInsert(currentTransaction);
            this.UpdateRelatedCollections(currentTransaction, false);
        }

        /// <summary>
        /// Only the update path checks block permission here. Inserts are not gated.
        /// </summary>
        private void InternalFullUpdate(TransactionHandler currentTransaction)
        {
            if (WithPermissionToExecutePersistOrDelete())
            {
                this.InternalSimpleUpdate(currentTransaction);
                UpdateRelatedCollections(currentTransaction, true);
            }
            else
                throw new BlockAccessViolationException("Imposible ejecutar un Update. Entidad no bloqueada o bloqueada por otro usuario.", this);
        }

        #region Colecciones

        /// <summary>
        /// Builds an instance of the list's generic item type by loading that type's assembly, so
        /// InternalDelete resolves that type's table and "_Delete" procedure. It then deletes every
        /// id ColManager reports as removed and records the current list as the new baseline. The
        /// list must be generic, and its item type must be an Entity with a parameterless
        /// constructor.
        /// </summary>
        private void InternalCollectionDelete(IEnumerable aList, string collectionName, TransactionHandler currentTransaction)
        {
            string asmName = aList.GetType().GetGenericArguments()[0].Assembly.ToString();
            string typeName = aList.GetType().GetGenericArguments()[0].FullName;
            Assembly typeAssembly = Assembly.Load(asmName);
            Entity entity = (Entity)typeAssembly.CreateInstance(typeName);
            List<long> deletedItems = ColManager.GetDeletedEntityIds(collectionName, aList);
            foreach (int id in deletedItems)
                entity.InternalDelete(id, currentTransaction);
            this.BackupIds(collectionName, aList);
        }

        private void UpdateRelatedCollections(TransactionHandler currentTransaction, bool verifyDeletions)
        {
            PropertyInfo[] properties = GetType().GetProperties();
            foreach (PropertyInfo property in properties)
            {
                #region barrer Propiedades
                ColumnAttribute column = EntityManager.GetColumn(property);

                if (column != null && column.CollectionReference)
                {
                    IEnumerable list = (IEnumerable)property.GetValue(this, null);
                    // On update, removed children are deleted before the remaining items are
                    // written.
                    if (verifyDeletions)
                        InternalCollectionDelete(list, property.Name, currentTransaction);
                    foreach (Entity en in list)
                    {
                        // Children are written with the simple insert or update, so their own
                        // collection properties are not synced here and no permission check is
                        // made for them. Their foreign-key targets are still saved through the
                        // property walk.
                        if (!en.HasId)
                            en.InternalSimpleInsert(currentTransaction);
                        else
                            en.InternalSimpleUpdate(currentTransaction);
                    }
                    // The ids after all writes, including newly inserted children, become the
                    // baseline for the next deletion check. On update this replaces the snapshot
                    // taken inside InternalCollectionDelete.
                    BackupIds(property.Name, list);
                }
                #endregion
            }
        }

        #endregion

        #region IsModified

        /// <summary>
        /// The result starts as true, so if the walk throws and the "ObjModified Policy" swallows
        /// the exception, the entity is treated as modified and will be written.
        /// </summary>
        private bool ObjFKModified()
        {
            bool ret = true;
            try
            {
                ArrayList revisitedObjects = new ArrayList();
                ret = InternalObjFKModified(revisitedObjects);
                revisitedObjects.Clear();
            }
            catch (Exception ex)
            {
                bool rethrow = EntityManager.HandleException(ex, "ObjModified Policy");
                if (rethrow) throw ex;
            }
            return ret;
        }

        /// <summary>
        /// Reports whether this entity or any foreign-key entity reachable from it has changed. The
        /// visited list stops cycles: an entity already seen returns false.
        /// </summary>
        private bool InternalObjFKModified(ArrayList revisitedObjects)
        {
            bool modified = false;

            if (!revisitedObjects.Contains(this))
            {
                revisitedObjects.Add(this);
                // Reads the base flag directly. Going through the IsModified override here would
                // start the walk over again.
                modified = base.IsModified;
                if (!modified)
                {
                    PropertyInfo[] properties = GetType().GetProperties();
                    foreach (PropertyInfo property in properties)
                    {
                        #region barrer Propiedades
                        ColumnAttribute column = EntityManager.GetColumn(property);
                        // Only references not listed as loaded are followed. With LoadedFKs null,
                        // IsFKLoaded is true for every name, so no reference is followed.
                        if (column != null && column.FKReference &&
                            !this.IsFKLoaded(property.Name))
                        {
                            Entity ent = (Entity)property.GetValue(this, null);
                            if (ent != null)
                            {
                                modified |= ent.InternalObjFKModified(revisitedObjects);
                                // Stops at the first modified reference, since one is enough for
                                // the result.
                                if (modified) break;
                            }
                        }
                        #endregion
                    }
                }
            }

            return modified;
        }
        #endregion

        #region KEY

        /// <summary>
        /// When EntityManager.TestKey is false, the logical-key check is skipped and every insert
        /// or update is allowed.
        /// </summary>
        private bool InternalHasNewKey()
        {
            return !EntityManager.TestKey || HasNewKey();
        }

        #endregion

        #endregion

        #region Métodos público

        /// <summary>
        /// Runs inside the caller's transaction and never begins, commits or rolls back. Any
        /// exception is passed to the "Persist Policy", and it is rethrown only when the handler
        /// returns true. Otherwise the call returns silently.
        /// </summary>
        public void Persist(TransactionHandler outerTransaction)
        {
            try
            {
                if (HasId)
                    InternalFullUpdate(outerTransaction);
                else
                    InternalFullInsert(outerTransaction);
            }
            catch (Exception ex)
            {
                bool rethrow = EntityManager.HandleException(ex, "Persist Policy");
                if (rethrow) throw ex;
            }
        }

        /// <summary>
        /// Builds one filter per logical-key property and searches for rows that match. A new
        /// entity's key counts as new only when no row matches. For an existing entity with id 7,
        /// zero matches or a single match with id 7 give true, while a single match with id 9, or
        /// two or more matches, give false. Types without key properties always give true.
        /// </summary>
        public bool HasNewKey()
        {
            bool result;
            bool idIsModified = false;
            List<PropertyInfo> keyFieldProperties = EntityManager.GetKeyFieldProperties(this.GetType());
            if (keyFieldProperties.Count > 0)
            {
                List<EntityFilter> ef = new List<EntityFilter>();

                foreach (PropertyInfo key in keyFieldProperties)
                {
                    EntityFilter f = null;
                    CommonFilter cf = null;
                    StringFilter sf = null;

                    ColumnAttribute column = EntityManager.GetColumn(key);

                    // String keys use exact matching, so a row that matches only part of the value
                    // is not treated as a conflict.
                    if (column.DBType == DbType.String)
                    {
                        sf = new StringFilter();
                        sf.ExactMatching = true;
                        f = sf;
                    }
                    else
                    {
                        cf = new CommonFilter();
                        f = cf;
                    }
                    f.PropertyName = key.Name;

                    // For a foreign-key key, the filter value is the referenced entity's id. If
                    // that entity has no id yet, the loop stops and the key counts as new, since
                    // no stored row can point to an entity that was never saved.
                    if (column != null && column.FKReference)
                    {
                        object valueProperty = key.GetValue(this, null);
                        if (valueProperty == null)
                            cf.Value = null;
                        else
                        {
                            cf.Value = ((Entity)valueProperty).IdentityValue;
                            idIsModified = !((Entity)valueProperty).HasId;
                            if (idIsModified)
                                break;
                        }
                    }
                    else
                        if (column.DBType == DbType.String)
                            sf.Value = key.GetValue(this, null).ToString();
                        else
                            cf.Value = key.GetValue(this, null);

                    ef.Add(f);
                }

                if (idIsModified)
                    result = true;
                else
                {
                    // The search goes through ProtectedFindBy, so it uses the default or Range
                    // "_FindBy" procedure and this entity's own handler.
                    List<object> objs = ProtectedFindBy(ef);

                    if (HasId)
                    {
                        if (objs.Count == 0)
                            result = true;
                        else
                            if (objs.Count == 1)
                            {
                                long idFound = ((Entity)objs[0]).IdentityValue;
                                long thisId = this.IdentityValue;
                                result = idFound == thisId;
                            }
                            else
                                result = false;
                    }
                    else
                        result = objs.Count == 0;
                }
            }
            else
                result = true;
            return result;
        }

        /// <summary>
        /// Joins a transaction already active on this entity's handler. If none is active, it
        /// begins one and commits it after the full insert or update. Rollback happens only for a
        /// transaction this call began, and a joined transaction is left to whoever started it.
        /// </summary>
        public void Persist()
        {
            bool transactionFlag = TransactionContext.InTransaction;
            if (!transactionFlag)
                TransactionContext.BeginTransaction();
            try
            {
                if (HasId)
                    this.InternalFullUpdate(TransactionContext);
                else
                    this.InternalFullInsert(TransactionContext);
                if (!transactionFlag)
                    TransactionContext.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (!transactionFlag)
                    TransactionContext.RollbackTransaction();

                // The exception goes to the "Persist Policy" after any rollback. It is rethrown
                // only when the handler asks for it.
                bool rethrow = EntityManager.HandleException(ex, "Persist Policy");
                if (rethrow) throw ex;
            }
        }

        /// <summary>
        /// Permission is checked before any transaction is opened. A denied delete throws
        /// BlockAccessViolationException directly, outside the "Delete Policy" handling.
        /// </summary>
        public void Delete(bool cascade)
        {
            if (WithPermissionToExecutePersistOrDelete())
            {
                bool transactionFlag = TransactionContext.InTransaction;
                if (!transactionFlag)
                    TransactionContext.BeginTransaction();
                try
                {
                    InternalDelete(cascade, TransactionContext);
                    if (!transactionFlag)
                        TransactionContext.CommitTransaction();
                }
                catch (Exception ex)
                {
                    if (!transactionFlag)
                        TransactionContext.RollbackTransaction();

                    bool rethrow = EntityManager.HandleException(ex, "Delete Policy");
                    if (rethrow) throw ex;
                }
            }
            else
                throw new BlockAccessViolationException("Imposible ejecutar un Delete. Entidad no bloqueada o bloqueada por otro usuario", this);
        }

        /// <summary>
        /// Uses the caller's transaction and has no exception handling, so every failure reaches
        /// the caller unchanged.
        /// </summary>
        public void Delete(bool cascade, TransactionHandler currentTransaction)
        {
            if (WithPermissionToExecutePersistOrDelete())
            {
                InternalDelete(cascade, currentTransaction);
            }
            else
                throw new BlockAccessViolationException("Imposible ejecutar un Delete. Entidad no bloqueada o bloqueada por otro usuario", this);
        }

        /// <summary>
        /// A non-cascading delete in a transaction owned by this entity, or joined if one is
        /// already active.
        /// </summary>
        public void Delete()
        {
            Delete(false);
        }

        public void Delete(TransactionHandler currentTransaction)
        {
            Delete(false, currentTransaction);
        }

        /// <summary>
        /// Records the ids currently in list as the baseline for collectionName.
        /// InternalCollectionDelete later compares against this baseline to decide which children
        /// to delete.
        /// </summary>
        public void BackupIds(string collectionName, IEnumerable list)
        {
            ColManager.LoadOriginalIds(collectionName, list);
        }

        #endregion

        #region Propiedades “protected”

        /// <summary>
        /// Getter only. Every read walks the foreign-key graph through ObjFKModified, so its cost
        /// grows with the number of reachable references, and a failure goes through the
        /// "ObjModified Policy".
        /// </summary>
        protected override bool IsModified
        {
            get { return ObjFKModified(); }
        }
        #endregion

        #region Propiedades “friend”
        #endregion

        #region Métodos “protected”

        /// <summary>
        /// A null list is read as meaning every foreign key is loaded. Otherwise only the names
        /// listed count as loaded.
        /// </summary>
        protected bool IsFKLoaded(string propertyName)
        {
            return LoadedFKs == null || LoadedFKs.Contains(propertyName);
        }

        /// <summary>
        /// The read-block check runs outside the try, so a blocked id always throws instead of
        /// going to the "Search Policy". The id is sent as Int64 to "_FindById", and the result is
        /// the first row or null. Null is also returned when an exception is swallowed by the
        /// policy.
        /// </summary>
        protected object ProtectedFindById(long id)
        {
            object ret = null;
            if (!InMemoryBlockManager.CanAccesForReading(id, GetType().FullName))
            {
                throw new BlockAccessViolationException("Imposible cargar datos. Entidad bloqueada por otro usuario.", id);
            }
            try
            {
                Type type = GetType();
                string table = EntityManager.GetTable(type);
                DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(NamePackage(table) + "f_" + table + "_FindById");
                Conn.CurrentDB.AddInParameter(dbCommand, "p" + EntityManager.GetIdFieldProperty(type).Name, DbType.Int64, id);
                List<object> objects = DataLoader.GetData(dbCommand, null, TransactionContext, type);
                ret = objects.Count > 0 ? objects[0] : null;
            }
            catch (Exception ex)
            {
                bool rethrow = EntityManager.HandleException(ex, "Search Policy");
                if (rethrow) throw ex;
            }
            return ret;
        }

        /// <summary>
        /// Uses the default "_FindBy" procedure with no ordering.
        /// </summary>
        protected List<object> ProtectedFindBy(List<EntityFilter> filters)
        {
            return ProtectedFindBy(null, filters, null);
        }

        protected List<object> ProtectedFindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
        {
            return ProtectedFindBy(null, filters, orderList);
        }

        protected List<object> ProtectedFindBy(string spName, List<EntityFilter> filters)
        {
            return ProtectedFindBy(spName, filters, null);
        }

        /// <summary>
        /// When spName is null, it uses "f_&lt;table&gt;_FindBy", with "Range" appended if any
        /// filter is a range filter. Each filter's property path is resolved piece by piece,
        /// descending into each property's type, while originalProperty joins the pieces with
        /// underscores. For example, Address then Street, where Address is an entity reference and
        /// Street has column Name "STREET_NAME", splits "Address_Street" on "Street" to get the
        /// prefix "Address_" and adds "pAddress_STREET_NAME".
        /// </summary>
        private List<object> ProtectedFindBy(string spName, List<EntityFilter> filters, List<FieldOrder> orderList)
        {
            List<object> ret = null;
            try
            {
                Type type = GetType();
                string table = EntityManager.GetTable(type);
                if (spName == null)
                {
                    spName = NamePackage(table) + "f_" + table + "_FindBy";
                    if (EntityManager.AnyRangeFilter(filters))
                        spName += "Range";
                }
                DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(spName);
                foreach (EntityFilter filter in filters)
                {
                    // Filter types are compared with exact GetType equality, so a subclass of
                    // RangeFilter or StringFilter takes the CommonFilter branch below.
                    if (filter.GetType() != typeof(CustomFilter))
                    {
                        type = GetType();
                        bool again = true;
                        string subProperty = filter.PropertyName;
                        string originalProperty = "";
                        bool isEntityReference = false;
                        while (again)
                        {
                            string subsubProp;
                            subProperty = EntityManager.GetPropertyName(subProperty, out subsubProp);
                            originalProperty = originalProperty == "" ? subProperty : originalProperty + "_" + subProperty;
                            again = (subsubProp != "");
                            PropertyInfo pi = type.GetProperty(subProperty);
                            if (pi != null)
                            {
                                ColumnAttribute c = EntityManager.GetColumn(pi);
                                if (c.EntityReference)
                                    isEntityReference = true;

                                if (again)
                                {
                                    type = pi.PropertyType; // Tipo para siguiente ciclo
                                    subProperty = subsubProp; // Siguiente property
                                }
                                else
                                {
                                    ColumnAttribute column = EntityManager.GetColumn(pi);
                                    if (column != null)
                                    {
                                        // The parameter name is FKName for foreign-key columns,
                                        // then the column's Name if it is set, and otherwise the
                                        // joined property path.
                                        string paramName = column.FKReference ? column.FKName :
                                                          (column.Name != null && column.Name != "" ? column.Name : originalProperty);
                                        if (isEntityReference && paramName != originalProperty)
                                            paramName = originalProperty.Split(new string[] { subProperty }, StringSplitOptions.RemoveEmptyEntries)[0] + paramName;

                                        // The truncated value is written back into the filter
                                        // object, so the caller's filter is changed by the search.
                                        // Null values are left as they are.
                                        if (column.DBType == DbType.Decimal)      // Se trunca la escala de los parametros decimales
                                        {
                                            ColumnAttribute ca = EntityManager.GetColumn(pi);
                                            if (filter.GetType() == typeof(CommonFilter))
                                            {
                                                CommonFilter cf = (CommonFilter)filter;
                                                if (cf.Value != null)
                                                    cf.Value = EntityManager.Truncate((decimal)cf.Value, ca.Scale);
                                            }
                                            if (filter.GetType() == typeof(RangeFilter))
                                            {
                                                RangeFilter rf = (RangeFilter)filter;
                                                if (rf.RangeStart != null)
                                                    rf.RangeStart = EntityManager.Truncate((decimal)rf.RangeStart, ca.Scale);
                                                if (rf.RangeFinish != null)
                                                    rf.RangeFinish = EntityManager.Truncate((decimal)rf.RangeFinish, ca.Scale);
                                            }
                                        }

                                        // A range filter becomes two parameters, named with
                                        // "_Start" and "_End" suffixes.
                                        if (filter.GetType() == typeof(RangeFilter))
                                        {
                                            RangeFilter cf = (RangeFilter)filter;
                                            Conn.CurrentDB.AddInParameter(dbCommand, "p" + paramName + "_Start", column.DBType, cf.RangeStart);
                                            Conn.CurrentDB.AddInParameter(dbCommand, "p" + paramName + "_End", column.DBType, cf.RangeFinish);
                                        }
                                        else if (filter.GetType() == typeof(StringFilter))
                                        {
                                            StringFilter cf = (StringFilter)filter;
                                            Conn.CurrentDB.AddInParameter(dbCommand, "p" + paramName + "_ExactMatching", DbType.Int32, cf.ExactMatching ? 1 : 0);
                                            Conn.CurrentDB.AddInParameter(dbCommand, "p" + paramName, column.DBType, cf.Value);
                                        }
                                        else
                                        {
                                            // Any other non-custom filter must be a CommonFilter,
                                            // because it is cast directly.
                                            CommonFilter cf = (CommonFilter)filter;
                                            Conn.CurrentDB.AddInParameter(dbCommand, "p" + paramName, column.DBType, cf.Value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A custom filter skips property resolution completely. It supplies its
                        // own parameter name and DbType.
                        CustomFilter cf = (CustomFilter)filter;
                        Conn.CurrentDB.AddInParameter(dbCommand, "p" + cf.ExternParamName, cf.DBType, cf.Value);
                    }
                }
                // The results are built for this entity's type, using the given order list. If the
                // "Search Policy" swallows an exception, ret stays null.
                ret = DataLoader.GetData(dbCommand, orderList, TransactionContext, GetType());
            }
            catch (Exception ex)
            {
                bool rethrow = EntityManager.HandleException(ex, "Search Policy");
                if (rethrow) throw ex;
            }
            return ret;
        }

        protected List<object> ProtectedFindAll()
        {
            return ProtectedFindAll(null);
        }

        /// <summary>
        /// A null or empty order list is passed on as null, so DataLoader applies no ordering.
        /// </summary>
        protected List<object> ProtectedFindAll(List<FieldOrder> orderList)
        {
            List<object> ret = null;
            try
            {
                Type type = GetType();
                string table = EntityManager.GetTable(type);
                DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(NamePackage(table) + "f_" + table + "_FindAll");
                ret = DataLoader.GetData(dbCommand,
                    (orderList != null && orderList.Count > 0) ? orderList : null,
                    TransactionContext, type);
            }
            catch (Exception ex)
            {
                bool rethrow = EntityManager.HandleException(ex, "Search Policy");
                if (rethrow) throw ex;
            }
            return ret;
        }

        //Para implementar en el Repositorio
        protected object ViewProtectedFindById(long id, string spname)
        {
            // Works like ProtectedFindById, but the caller names the procedure and no Oracle
            // package prefix is added to it.
            object ret = null;

            if (!InMemoryBlockManager.CanAccesForReading(id, GetType().FullName))
            {
                throw new BlockAccessViolationException("Imposible cargar datos. Entidad bloqueada por otro usuario.", id);
            }
            try
            {
                Type type = GetType();
                DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(spname);
                Conn.CurrentDB.AddInParameter(dbCommand, "p" + EntityManager.GetIdFieldProperty(type).Name, DbType.Int64, id);
                List<object> objects = DataLoader.GetData(dbCommand, null, TransactionContext, type);
                ret = objects.Count > 0 ? objects[0] : null;
            }
            catch (Exception ex)
            {
                bool rethrow = EntityManager.HandleException(ex, "Search Policy");
                if (rethrow) throw ex;
            }
            return ret;
        }

        //Para implementar en el Repositorio
        protected List<object> ViewProtectedFindAll(string storeProcedureName)
        {
            // Runs the named procedure with no parameters and no ordering, and returns null if the
            // "Search Policy" swallows an exception.
            List<object> ret = null;
            try
            {
                DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(storeProcedureName);
                ret = DataLoader.GetData(dbCommand, null, TransactionContext, GetType());
            }
            catch (Exception ex)
            {
                bool rethrow = EntityManager.HandleException(ex, "Search Policy");
                if (rethrow) throw ex;
            }
            return ret;
        }

        //Para implementar en el Repositorio
        protected List<object> ViewProtectedFindBy(string spName, List<EntityFilter> filters, List<FieldOrder> orderList)
        {
            // Works like the private ProtectedFindBy, but uses the caller's procedure name, with
            // "Range" appended when any filter is a range filter. It adds no package prefix and
            // has no default name.
            List<object> ret = null;
            try
            {
                Type type = GetType();
                if (EntityManager.AnyRangeFilter(filters))
                    spName += "Range";
                DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(spName);
                foreach (EntityFilter filter in filters)
                {
                    if (filter.GetType() != typeof(CustomFilter))
                    {
                        type = GetType();
                        bool again = true;
                        string subProperty = filter.PropertyName;
                        string originalProperty = "";
                        bool isEntityReference = false;
                        while (again)
                        {
                            string subsubProp;
                            subProperty = EntityManager.GetPropertyName(subProperty, out subsubProp);
                            originalProperty = originalProperty == "" ? subProperty : originalProperty + "_" + subProperty;
                            again = (subsubProp != "");
                            PropertyInfo pi = type.GetProperty(subProperty);
                            if (pi != null)
                            {
                                ColumnAttribute c = EntityManager.GetColumn(pi);
                                if (c.EntityReference)
                                    isEntityReference = true;

                                if (again)
                                {
                                    type = pi.PropertyType; // Tipo para siguiente ciclo
                                    subProperty = subsubProp; // Siguiente property
                                }
                                else
                                {
                                    ColumnAttribute column = EntityManager.GetColumn(pi);
                                    if (column != null)
                                    {
                                        string paramName = column.FKReference ? column.FKName :
                                                          (column.Name != null && column.Name != "" ? column.Name : originalProperty);
                                        if (isEntityReference && paramName != originalProperty)
                                            paramName = originalProperty.Split(new string[] { subProperty }, StringSplitOptions.RemoveEmptyEntries)[0] + paramName;

                                        if (column.DBType == DbType.Decimal)      // Se trunca la escala de los parametros decimales
                                        {
                                            ColumnAttribute ca = EntityManager.GetColumn(pi);
                                            if (filter.GetType() == typeof(CommonFilter))
                                            {
                                                CommonFilter cf = (CommonFilter)filter;
                                                if (cf.Value != null)
                                                    cf.Value = EntityManager.Truncate((decimal)cf.Value, ca.Scale);
                                            }
                                            if (filter.GetType() == typeof(RangeFilter))
                                            {
                                                RangeFilter rf = (RangeFilter)filter;
                                                if (rf.RangeStart != null)
                                                    rf.RangeStart = EntityManager.Truncate((decimal)rf.RangeStart, ca.Scale);
                                                if (rf.RangeFinish != null)
                                                    rf.RangeFinish = EntityManager.Truncate((decimal)rf.RangeFinish, ca.Scale);
                                            }
                                        }

                                        if (filter.GetType() == typeof(RangeFilter))
                                        {
                                            RangeFilter cf = (RangeFilter)filter;
                                            Conn.CurrentDB.AddInParameter(dbCommand, "p" + paramName + "_Start", column.DBType, cf.RangeStart);
                                            Conn.CurrentDB.AddInParameter(dbCommand, "p" + paramName + "_End", column.DBType, cf.RangeFinish);
                                        }
                                        else if (filter.GetType() == typeof(StringFilter))
                                        {
                                            StringFilter cf = (StringFilter)filter;
                                            Conn.CurrentDB.AddInParameter(dbCommand, "p" + paramName + "_ExactMatching", DbType.Int32, cf.ExactMatching ? 1 : 0);
                                            Conn.CurrentDB.AddInParameter(dbCommand, "p" + paramName, column.DBType, cf.Value);
                                        }
                                        else
                                        {
                                            CommonFilter cf = (CommonFilter)filter;
                                            Conn.CurrentDB.AddInParameter(dbCommand, "p" + paramName, column.DBType, cf.Value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        CustomFilter cf = (CustomFilter)filter;
                        Conn.CurrentDB.AddInParameter(dbCommand, "p" + cf.ExternParamName, cf.DBType, cf.Value);
                    }
                }
                ret = DataLoader.GetData(dbCommand, orderList, TransactionContext, GetType());
            }
            catch (Exception ex)
            {
                bool rethrow = EntityManager.HandleException(ex, "Search Policy");
                if (rethrow) throw ex;
            }
            return ret;
        }

        private string NamePackage(string tableName)
        {
            // For Oracle, table "client" becomes "PKG_CLIENT.". Other providers get an empty
            // prefix, so procedure names start with "f_".
            if (Conn.Provider == Conn.DbProvider.OracleClient)
                return "PKG_" + tableName.ToUpper() + ".";
            else
                return "";
        }

        private OracleParameter AddParameterOracleBlob(string parameterName, object objValue, PropertyInfo property)
        {
            // The value starts as DBNull, so a null owner or a null property value is stored as a
            // database null. The caller adds the returned parameter to the command itself.
            OracleParameter parameter = new OracleParameter();
            parameter.ParameterName = "p" + parameterName;
            parameter.OracleType = OracleType.Blob;
            parameter.Value = System.DBNull.Value;

            if (objValue != null)
            {
                object _value = property.GetValue(objValue, null);
                if (_value != null)
                    parameter.Value = _value;
            }
            return parameter;
        }

        #endregion

        #region Métodos públicos "static"

        /// <summary>
        /// Static shortcuts that forward to the instance methods, including their transaction
        /// handling.
        /// </summary>
        public static void Persist(Entity e)
        {
            e.Persist();
        }

        public static void Delete(Entity e)
        {
            e.Delete();
        }

        public static void Delete(Entity e, bool cascade)
        {
            e.Delete(cascade);
        }

        #endregion

        #region Métodos público Estáticos Privados

        /// <summary>
        /// Locking goes through InMemoryBlockManager, keyed by this entity. Update and delete later
        /// check these blocks through WithPermissionToExecutePersistOrDelete.
        /// </summary>
        public void Block()
        {
            InMemoryBlockManager.Block(this);
        }

        public void ReleaseBlock()
        {
            InMemoryBlockManager.ReleaseBlock(this);
        }

        public bool CanAccesForReadingOrWriting()
        {
            return InMemoryBlockManager.CanAccesForReadingOrWriting(this);
        }

        /// <summary>
        /// Checks by id and the type's full name, the same pair ProtectedFindById passes before it
        /// loads data.
        /// </summary>
        public static bool CanAccesForReading(int id, Type entityType)
        {
            return InMemoryBlockManager.CanAccesForReading(id, entityType.FullName);
        }

        /// <summary>
        /// The gate used by every update and delete path. When it returns false,
        /// BlockAccessViolationException is thrown.
        /// </summary>
        private bool WithPermissionToExecutePersistOrDelete()
        {
            return InMemoryBlockManager.WithPermissionToExecutePersistOrDelete(this);
        }

        #endregion
    }
}
