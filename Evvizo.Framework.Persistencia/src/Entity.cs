using System.Collections;
using System.Collections.Specialized;
using Evvizo.Framework.Exceptions;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Blocking;
using Evvizo.Framework.Persistencia.Connection;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Order;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Evvizo.Framework.Persistencia
{
    // clase que representa la superclase de todas las entidades del AND...
    public abstract class Entity : BasicEntity
    {
        #region Atributos de la clase.

        private TransactionHandler _transactionContext;

        private CollectionManager _colManager;
        private StringCollection _loadedFKs;
        private bool _enPersistencia = false;

        #endregion

        #region Constructores de la clase.

        public Entity()
            : base()
        {
            this.TransactionContext = new TransactionHandler();
            this.ColManager = new CollectionManager();
            this.LoadedFKs = new StringCollection();
            // The handler is bound to the database current when the entity is constructed.
            this.TransactionContext.CurrentDB = Conn.CurrentDB;
        }

        #endregion

        #region Propiedades abstractas de la clase.

        private bool EnPersistencia
        {
            get { return this._enPersistencia;}
            set { this._enPersistencia = value;}
        }

        private TransactionHandler TransactionContext
        {
            get { return _transactionContext; }
            set { _transactionContext = value; }
        }

        private CollectionManager ColManager
        {
            get { return this._colManager; }
            set { this._colManager = value; }
        }


        protected StringCollection LoadedFKs
        {
            get { return _loadedFKs; }
            set { _loadedFKs = value; }
        }

        #endregion

        #region Propiedades de lectura de la clase.

        // devuelve el valor identificador de la PK de la entidad...
        internal long IdentityValue
        {
            get
            {
                PropertyInfo pPI = EntityManager.GetIdFieldProperty(this.GetType());
                // Convert.ToInt64 accepts both int and long identity properties.
                return Convert.ToInt64(pPI.GetValue(this, null));
            }
        }

        #endregion


        #region Implementación de Métodos Privados de Persistencia de la Clase.

        // Este método es usado para insertar entidades que posean entidades adjuntas.
        // ya sea por asociación numérica o daycs como ser (FK)
        private long? PersistRelatedEntity(string table, PropertyInfo p,
                                          TransactionHandler currentTransaction)
        {
            long? idValue;
            Entity relatedEntity = (Entity)p.GetValue(this, null);
            if (relatedEntity != null)
            {
                if (!relatedEntity.HasId)
                    relatedEntity.InternalFullInsert(currentTransaction);
                else
                    relatedEntity.InternalFullUpdate(currentTransaction);

                idValue = relatedEntity.IdentityValue;
            }
            else
                idValue = null;
            return idValue;
        }


        // Este método es usado para insertar entidades que posean entidades adjuntas.
        // ya sea por asociación numérica o dycs como ser (FK)
        // Se ha crerado de la versión anterior debido a errores en lectura debido a permisos
        // agregue esta versión para setear los parámetros de las FK y que no falle la info.
        private long? PersistRelatedEntity(string table, PropertyInfo p,
                                          TransactionHandler currentTransaction,object pEx)
        {
            long? idValue;
            Entity relatedEntity;
            try{
                // Walking a nested type, p may be declared on that type rather than on this
                // entity, so reading it from this fails and the value is read from the nested
                // object pEx instead.
                relatedEntity = (Entity)p.GetValue(this, null);
            }catch{
                relatedEntity = (Entity)p.GetValue(pEx, null);
            }
            if (relatedEntity != null)
            {
                // The related row is written first so its identity exists before it is bound as
                // the FK parameter. An entity without an id gets a full insert with its
                // collections; one with an id gets a full update, which checks the block and can
                // throw BlockAccessViolationException.
                if (!relatedEntity.HasId)
                    relatedEntity.InternalFullInsert(currentTransaction);
                else
                    relatedEntity.InternalFullUpdate(currentTransaction);

                idValue = relatedEntity.IdentityValue;
            }
            else
                idValue = null;
            return idValue;
        }




        // Este método recorre todas las propiedades que representan campos simples
        // y agrega un parametro en formato df p propiedad con su nombre a el 
        // comando sql
        private PropertyInfo InsertProperties(string table, string namespaces,
                                             PropertyInfo identity,
                                             Type type, object objValue, DbCommand dbCommand,
                                             TransactionHandler currentTransaction)
        {
            PropertyInfo[] pis = type.GetProperties();

            foreach (PropertyInfo p in pis)
            {
                ColumnAttribute attribute = EntityManager.GetColumn(p);

                // verifica si la propiedad en cuestión esta mapeada para persistir
                if (attribute != null && attribute.Persistable)
                {
                    if (attribute.IsIdentity)
                    {
                        identity = p;

                        // agrega un parametro de salida para optener el valor autonumerico.
                        Conn.CurrentDB.AddOutParameter(dbCommand, "p" + identity.Name,
                                                       attribute.DBType, sizeof(long));

                    }
                    else if (attribute.FKReference)
                    {
                        // Agrega la FK adjunta.
                        long? idValue = PersistRelatedEntity(table, p, currentTransaction,objValue);
                        Conn.CurrentDB.AddInParameter(dbCommand, "p" + attribute.FKName,
                                                      attribute.DBType, idValue);

                    }
                    else if (attribute.CollectionReference) { /*La próxima propiedad*/ }
                    else if (attribute.EntityReference) {
                            //Recorre en profundiad para recuperar las columnas de la Entidad anidada.
                        object entidad = type.InvokeMember(p.Name,
                                           BindingFlags.GetProperty, null,objValue,null);
                        // A nested entity's columns are flattened into the same command with its
                        // property name as a prefix joined by "_". Property Address holding Street
                        // gives parameter pAddress_Street, and a further level inside it gives
                        // pAddress_Inner_Street.
                        string previousNamespaces = namespaces;
                        if(namespaces == "")namespaces = p.Name;
                        else namespaces = namespaces + "_" + p.Name;
                        // The identity may be declared inside a nested entity, so the recursion
                        // hands it back and the caller reads the output parameter through it.
                        identity = InsertProperties(table, namespaces,
                                                identity, p.PropertyType,
                                                entidad,dbCommand,
                                                currentTransaction);
                        // Restores the prefix this property found before the loop moves on to
                        // the next sibling property.
                        namespaces = previousNamespaces;
                    } else
                    {
                        string fieldName = EntityManager.ResolveFieldName(p, attribute);
                        if(namespaces!="")fieldName  = namespaces + "_" + fieldName;
                        // Agrega una columna de la tabla.
                        if(Conn.Provider == Conn.DbProvider.OracleClient &&
                           attribute.DBType == DbType.Binary)
                            dbCommand.Parameters.Add(AddParameterOracleBlob(
                            fieldName, objValue, p));

                        else Conn.CurrentDB.AddInParameter(dbCommand, "p" + fieldName,
                                                       attribute.DBType,
                                                       objValue == null ? null : p.GetValue(objValue, null));
                    }
                }
            }

            return identity;
        }

        // Este método recorre todas las propiedades que representan campos simples
        // y agrega un parametro en formato @ propiedad con su nombre al comando 
        // sql
        private void UpdateProperties(string table,string namespaces,
                                      Type type, object objValue,
                                      DbCommand dbCommand,TransactionHandler currentTransaction)
        {
            PropertyInfo[] pis = type.GetProperties();

            foreach (PropertyInfo p in pis)
            {
                ColumnAttribute attribute = EntityManager.GetColumn(p);

                // verifica si la propiedad en cuestión esta mapeada para persistir
                if (attribute != null && attribute.Persistable)
                {
                    // No identity branch exists here, so the identity column falls into the last
                    // branch and is sent as an ordinary input parameter that the update procedure
                    // receives with the other columns.
                    if (attribute.FKReference)
                    {
                        // Agrega la FK adjunta.
                        long? idValue = PersistRelatedEntity(table, p, currentTransaction,objValue);
                        Conn.CurrentDB.AddInParameter(dbCommand, "p" + attribute.FKName,
                                                      attribute.DBType, idValue);

                    }
                    else if (attribute.CollectionReference) { /*La próxima propiedad*/ }
                    else if (attribute.EntityReference) {
                            //Recorre en profundiad para recuperar las columnas de la Entidad anidada.        
                          object entidad = type.InvokeMember(p.Name,
                                           BindingFlags.GetProperty, null,objValue,null);
                           string previousNamespaces = namespaces;
                           if(namespaces == "")namespaces = p.Name;
                           else namespaces = namespaces + "_" + p.Name;
                          UpdateProperties(table, namespaces,p.PropertyType, entidad, dbCommand,
                                           currentTransaction);   
                            namespaces = previousNamespaces;
                    } else
                    {
                        // Agrega una columna de la tabla.
                        string fieldName = EntityManager.ResolveFieldName(p, attribute);
                        if(namespaces!="")fieldName = namespaces + "_" + fieldName;
                        if(Conn.Provider == Conn.DbProvider.OracleClient &&
                           attribute.DBType == DbType.Binary)
                            dbCommand.Parameters.Add(AddParameterOracleBlob(
                                         fieldName, objValue, p));
                        else Conn.CurrentDB.AddInParameter(dbCommand, "p" + fieldName,
                                                       attribute.DBType,
                                                       objValue == null ? null : p.GetValue(objValue, null));
                    }                  
                }
            }
        }

        private void InternalSimpleInsert(TransactionHandler currentTransaction)
        {
            // EnPersistencia guards against re-entry when a graph of related entities leads back
            // to an entity already being saved; the nested call then returns without writing
            // anything.
            if (!EnPersistencia)
            {
                EnPersistencia = true;
                try
                {
                if (InternalHasNewKey())
                {
                    PropertyInfo identity = null;
                    Type type = this.GetType();
                    object objValue = this;

                    string table = EntityManager.GetTable(type);
                    // obtiene el comando que aplica el stored procedure
                    DbCommand dbCommand =
                        Conn.CurrentDB.GetStoredProcCommand(NamePackage(table) + "f_" + table + "_New");

                    // llamada recursiva
                    identity = InsertProperties(table, "", identity, type,
                                                objValue, dbCommand, currentTransaction);

                    EntityManager.LogSQL(dbCommand);

                    DataLoader.ResetKey(this.GetType());

                    Conn.CurrentDB.ExecuteNonQuery(
                        dbCommand, currentTransaction.CurrentTransaction);

                    if (identity != null)
                    {
                        // An unboxing cast must match the exact boxed type, so the property type
                        // decides whether the output value is read as int or long.
                        if (identity.PropertyType.Name.Equals("Int32"))
                        {
                            int id = (int)(Conn.CurrentDB.GetParameterValue(dbCommand, "p" + identity.Name));
                            identity.SetValue(this, id, null);
                        }
                        else
                        {
                            long id = (long)(Conn.CurrentDB.GetParameterValue(dbCommand, "p" + identity.Name));
                            identity.SetValue(this, id, null);
                        }
                    }
                    // After the insert the entity counts as saved and loaded, so a following
                    // update with no changes writes nothing, until a rollback makes it new again.
                    IsModified = false;
                    IsLoaded = true;
                    currentTransaction.OnRollback(delegate
                    {
                        if (identity != null)
                            identity.SetValue(this, Convert.ChangeType(0, identity.PropertyType), null);
                        IsModified = true;
                    });
                }
                else
                {
                    throw new LogicalKeyViolationException(
                    "Logical Key already existed when tried to insert", this);
                }
                }
                finally
                {
                    // Released on every path, an exception included, so a later save of this
                    // entity is not silently skipped.
                    EnPersistencia = false;
                }
            }
        }

        /// <summary>
        /// Used for children removed from a collection; it does not touch IsDeleted on any object.
        /// </summary>
        private void InternalDelete(int id,TransactionHandler currentTransaction)
        {
            Type type = this.GetType();

            string table = EntityManager.GetTable(type);
            DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(NamePackage(table) + "f_" + table + "_Delete");

            PropertyInfo p = EntityManager.GetIdFieldProperty(type);
            Conn.CurrentDB.AddInParameter(dbCommand, "p" + p.Name, DbType.Int32,
                                          id);

            EntityManager.LogSQL(dbCommand);

            DataLoader.ResetKey(this.GetType());

            Conn.CurrentDB.ExecuteNonQuery(dbCommand, currentTransaction.CurrentTransaction);
        }

        private void InternalDelete(TransactionHandler currentTransaction)
        {
            Type type = this.GetType();

            string table = EntityManager.GetTable(type);
                DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(NamePackage(table) + "f_" + table + "_Delete");

            PropertyInfo p = EntityManager.GetIdFieldProperty(type);

            ColumnAttribute columnAttribute = EntityManager.GetColumn(p);
            Conn.CurrentDB.AddInParameter(dbCommand, "p" + p.Name, columnAttribute.DBType,
                                          p.GetValue(this, null));

            EntityManager.LogSQL(dbCommand);

            DataLoader.ResetKey(this.GetType());

            Conn.CurrentDB.ExecuteNonQuery(dbCommand, currentTransaction.CurrentTransaction);

            // Set only after the delete command has run without an exception.
            IsDeleted = true;
        }

        private void InternalDelete(bool cascade,TransactionHandler currentTransaction)
        {
            // This entity's own row goes first, so no row still points at the FK-related entities
            // that a cascade then deletes, recursively.
            InternalDelete(currentTransaction);
            if (cascade)
            {
                Type type = GetType();
                PropertyInfo[] pis = type.GetProperties();

                foreach (PropertyInfo p in pis)
                {
                    ColumnAttribute attribute = EntityManager.GetColumn(p);
                    if (attribute != null && attribute.Persistable &&
                        !attribute.IsIdentity)
                    {
                        if (attribute.FKReference)
                        {
                            Entity FKObject = (Entity)p.GetValue(this, null);

                            if (FKObject != null)
                                FKObject.InternalDelete(cascade,currentTransaction);
                        }
                    }
                }
            }
        }


        // Todos los Metodos que realizan persistencia llaman a dos métodos auxiliares
        // (InternalSimpleInsert / InternalSimpleUpdate) que se encargan de persistir
        // las entidades sin sus colecciones, o sea persiste los valores de los
        // campos simples y las FK.
        // esto se hace para, por un lado evitar el reseteo de nuestras Entidades luego
        // de iterar por las colecciones, y por otro lado, para diferenciar la persistencia
        // simple de la persistencia con colecciones, ya que solamente el método Persist
        // debería chequear si sus colecciones fueron modificadas o no, ya que el resto de
        // los métodos (Save, Insert, Update, etc) manejan las colecciones obligatoreamente
        // y la persistencia simple en si misma.
        private void InternalSimpleUpdate(TransactionHandler currentTransaction)
        {
            if (!EnPersistencia)
            {
                EnPersistencia = true;
                try
                {
                // IsModified also reports changes in FK-related entities, so an unchanged entity
                // whose related objects changed is still updated.
                if (IsModified)
                {
                    if (InternalHasNewKey())
                    {
                        Type type = this.GetType();
                        object objValue = this;

                        string table = EntityManager.GetTable(type);
                        DbCommand dbCommand =
                            Conn.CurrentDB.GetStoredProcCommand(NamePackage(table) + "f_" + table + "_Update");

                        // llamada recursiva
                        UpdateProperties(table,"", type, objValue, dbCommand, currentTransaction);

                        EntityManager.LogSQL(dbCommand);

                        DataLoader.ResetKey(this.GetType());

                        Conn.CurrentDB.ExecuteNonQuery(dbCommand, currentTransaction.CurrentTransaction);

                        IsModified = false;
                        IsLoaded = true;
                        currentTransaction.OnRollback(delegate { IsModified = true; });
                    }
                    else
                    {
                        throw new LogicalKeyViolationException(
                        "Logical Key already existed when tried to insert", this);
                    }
                }
                }
                finally
                {
                    // Released on every path, an exception included, so a later save of this
                    // entity is not silently skipped.
                    EnPersistencia = false;
                }
            }
        }

        // Este método internal persiste los valores de los campos simples, las FK y las
        // colecciones.
        private void InternalFullInsert(TransactionHandler currentTransaction)
        {
            // Unlike InternalFullUpdate, no block permission is checked here, and collections are
            // not checked for deletions because a new entity has no recorded original ids.
            this.InternalSimpleInsert(currentTransaction);
            this.UpdateRelatedCollections(currentTransaction,false);
        }

        // Este método internal persiste los valores de los campos simples, las FK y las
        // colecciones.
        private void InternalFullUpdate(TransactionHandler currentTransaction)
        {
            // The block check comes before any write, so an entity not held by the caller leaves
            // the database untouched.
            if (WithPermissionToExecutePersistOrDelete())
            {
                InternalSimpleUpdate(currentTransaction);
                this.UpdateRelatedCollections(currentTransaction,true);
            } else
                throw new BlockAccessViolationException
                ("Imposible ejecutar un Update. Entidad no bloqueada o bloqueada por otro usuario.",this);           
        }

        private void InternalCollectionDelete(System.Collections.IEnumerable aList, string collectionName,TransactionHandler currentTransaction)
        {

            // The element type is taken from the first generic argument, so the collection must be
            // a generic type; an instance is created by name only to resolve the table and
            // procedure names for the deletes.
            string assemblyDef = aList.GetType().GetGenericArguments()[0].Assembly.ToString();
            string entityType = aList.GetType().GetGenericArguments()[0].FullName;
            System.Reflection.Assembly assembly = System.Reflection.Assembly.Load(assemblyDef);       
            object entity = assembly.CreateInstance(entityType);
            Entity anEntity = (Entity)entity;

            // Ids are compared against the snapshot recorded by BackupIds. The snapshot is taken
            // again afterwards so the same children are not deleted twice on the next save.
            List<long> ids = ColManager.GetDeletedEntityIds(collectionName, aList);
            foreach (int id in ids)
                anEntity.InternalDelete(id, currentTransaction);
            this.BackupIds(collectionName, aList);


        }

        private void UpdateRelatedCollections(TransactionHandler currentTransaction, bool verifyDeletions)
        {
            PropertyInfo[] pis = GetType().GetProperties();

            foreach (PropertyInfo p in pis)
            {
                ColumnAttribute attribute = EntityManager.GetColumn(p);
                if (attribute != null && attribute.CollectionReference)
                {
                    IEnumerable pc = (IEnumerable)p.GetValue(this, null);
                    // Deletions run before inserts and updates, so removed children are gone
                    // before the remaining ones are written.
                    if (verifyDeletions) InternalCollectionDelete(pc, p.Name,currentTransaction);                  
                    foreach (Entity pcEntity in pc)
                    {
                        // Children get only simple persistence: their own collections are not
                        // walked and no block check is made on them.
                        if (!pcEntity.HasId)
                            pcEntity.InternalSimpleInsert(currentTransaction);
                        else
                            pcEntity.InternalSimpleUpdate(currentTransaction);
                    }
                    BackupIds(p.Name, pc);
                }
            }
        }

        #endregion





        #region overrride de la propiedad IsModified.

        /// <summary>
        /// Esta propiedad retorna true si se modificó ya sea el objeto
        /// en sí mismo o algún objeto relacionado como FK.
        /// </summary>
        protected override bool IsModified
        {
            get
            {
                return ObjFKModified();
            }
        }

        #endregion


        #region Métodos auxiliares para el control de FK.





        protected bool IsFKLoaded(string propertyName)
        {
            // A null collection counts as every FK loaded.
            return ((this.LoadedFKs == null) || this.LoadedFKs.Contains(propertyName));
        }

        // Verificar el campo IsModified de los objetos que está 
        // relacionados por campo FK.
        private bool ObjFKModified()
        {
            // Starts as true so that, if the exception policy swallows an error, the entity is
            // treated as modified and still saved.
            bool isModified = true;

            try
            {
                ArrayList alRevisited = new ArrayList();

                isModified = this.InternalObjFKModified(alRevisited);

                alRevisited.Clear();
                alRevisited = null;
            }
            catch (Exception ex)
            {
                bool rethrow = EntityManager.HandleException(ex, "ObjModified Policy");
                if (rethrow)
                    throw ex;
            }

            return isModified;
        }

        private bool InternalObjFKModified(ArrayList revisitedObjects)
        {
            bool isModified = false;

            // The visited list stops the walk from looping when related entities refer back to
            // each other. The walk stops at the first modified entity found.
            if (!revisitedObjects.Contains(this))
            {
                revisitedObjects.Add(this);   // Para no revisitar.
                isModified = base.IsModified;

                if (!isModified)
                {
                    PropertyInfo[] pis = this.GetType().GetProperties();

                    foreach (PropertyInfo p in pis)
                    {
                        ColumnAttribute attribute = EntityManager.GetColumn(p);
                        // Only FK properties not listed in LoadedFKs are inspected; when LoadedFKs
                        // is null, IsFKLoaded returns true for every name and no related entity is
                        // inspected.
                        if ((attribute != null) && (attribute.FKReference) && (!this.IsFKLoaded(p.Name)))
                        {
                            Entity FKObject = (Entity)p.GetValue(this, null);

                            if (FKObject != null)
                            {
                                isModified |= FKObject.InternalObjFKModified(revisitedObjects);
                                if (isModified)
                                    break;
                            }
                        }
                    }
                }
            }
            return isModified;
        }

        #endregion



        #region Métodos de Persistencia de la Clase.



        // Este método verifica las claves en el ámbito de la aplicación.
        // si la configuración Blazer.TestKey está en true. Asumiendo que tanto las primarias
        // como las unicas conforman la llave de la entidad.
        private bool InternalHasNewKey()
        {
            // With EntityManager.TestKey off, the logical key check is skipped and every insert or
            // update may proceed.
            return (!EntityManager.TestKey || HasNewKey());
        }


        /// <summary>
        /// The caller owns the transaction, so nothing is committed or rolled back here.
        /// </summary>
        public void Persist(TransactionHandler outerTransaction)
        {
            try
            {
                // verifica si la entidad es nueva verificando si ya posee un identificador
                if (HasId)
                    InternalFullUpdate(outerTransaction);
                else
                    InternalFullInsert(outerTransaction);
            }
            catch (Exception ex)
            {
                bool rethrow = EntityManager.HandleException(ex, "Persist Policy");
                if (rethrow)
                    throw ex;
            }
        }

        // Este método verifica las claves en el ámbito del repositorio de datos.
        // y le notifica s el código generado lo viola, o sea es válido o no.
        public bool HasNewKey()
        {
            bool res;

            bool keyFieldNoIdentity = false;
            List<PropertyInfo> fieldProperties = EntityManager.GetKeyFieldProperties(GetType());

            // Si la clase Entity no posee campos propios defenindos como Claves
            // asume que todos sus campos simples configurados con persistence mapping
            // forman la clave.
            if (fieldProperties.Count > 0)
            {
                List<EntityFilter> filters = new List<EntityFilter>();
                foreach (PropertyInfo field in fieldProperties)
                {
                    EntityFilter filter = null;
                    CommonFilter cfilter = null;
                    StringFilter sfilter = null;

                    // Recupera la columna en la tabla equivalente a la property .NET.
                    ColumnAttribute column = EntityManager.GetColumn(field);
                    // String keys are matched exactly so a partial match does not count as a
                    // duplicate.
                    if (column.DBType == DbType.String)
                    {
                        sfilter = new StringFilter();
                        sfilter.ExactMatching = true;
                        filter = sfilter;
                    }
                    else
                    {
                        cfilter = new CommonFilter();
                        filter = cfilter;
                    }

                    filter.PropertyName = field.Name;

                    if ((column != null) && (column.FKReference))
                    {
                        // An FK key is compared by the related entity's identity. If that entity
                        // has no id yet, no stored row can reference it, so the key is taken as
                        // new and the remaining filters are not built.
                        object pFK = field.GetValue(this, null);
                            if (pFK == null)
                                cfilter.Value = null;
                            else
                            {
                                cfilter.Value = ((Entity)pFK).IdentityValue;
                                keyFieldNoIdentity = !((Entity)pFK).HasId;
                                if (keyFieldNoIdentity)
                                    break;
                            }
                    }
                    else if (column.DBType == DbType.String)
                            sfilter.Value = field.GetValue(this, null).ToString();
                        else cfilter.Value = field.GetValue(this, null);

                    filters.Add(filter);
                }

                if (keyFieldNoIdentity)
                    res = true;
                else
                {
                    IList results = ProtectedFindBy(filters);

                    // A saved entity may match its own row. Exactly one match is allowed only when
                    // it has this entity's id: saving id 7 with one match of id 7 passes, one
                    // match of id 9 fails, and two or more matches always fail.
                    if (this.HasId)
                    {
                        // es probable que se intente persistir por segunda vez una entidad
                        // y aún no sea consistente en cuyo caso la clave lógica se encontrará
                        // repetida.
                        if (results.Count == 0)
                            res = true;
                        else
                        {
                            if (results.Count == 1)
                            {
                                long idObj1 = ((Entity)results[0]).IdentityValue;
                                long idObj2 = this.IdentityValue;

                                res = (idObj1 == idObj2);
                            }
                            else
                                res = false;
                        }
                    }
                    else
                        res = (results.Count == 0);
                }
            }
            else
                res = true;

            return res;
        }

        // Persiste los cambios realizados en la entidad y sus atributos,
        // tanto de la tabla directamente relacionada a la entidad (Entidad principal) 
        // como de las entidades relacionadas con Entidad principal.
        public void Persist()
        {
            // Joins a transaction already open on this entity's handler; it commits or rolls back
            // only a transaction it began itself.
            bool inTransaction = TransactionContext.InTransaction;

            if (!inTransaction)
                TransactionContext.BeginTransaction();
            try
            {
                // verifica si la entidad es nueva verificando si ya posee un identificador
                if (HasId)
                    InternalFullUpdate(TransactionContext);
                else
                    InternalFullInsert(TransactionContext);
                if (!inTransaction)
                    TransactionContext.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (!inTransaction)
                    TransactionContext.RollbackTransaction();

                // Whether the error reaches the caller is decided by the "Persist Policy"; when
                // the policy does not rethrow, the rollback has already happened and the call
                // returns normally.
                bool rethrow = EntityManager.HandleException(ex, "Persist Policy");
                if (rethrow)
                    throw ex;
            }
        }

        // Elimina la entidad de la base de datos en forma lógica o física 
        public void Delete(bool cascade)
        {
            // The block check runs before a transaction is opened, and its exception is thrown
            // outside the try, so it never goes through the "Delete Policy".
            if (WithPermissionToExecutePersistOrDelete())
            {
                bool inTransaction = TransactionContext.InTransaction;

                if (!inTransaction)
                    TransactionContext.BeginTransaction();
                try
                {
                    InternalDelete(cascade,TransactionContext);
                    if (!inTransaction)
                        TransactionContext.CommitTransaction();
                }
                catch (Exception ex)
                {
                    if (!inTransaction)
                        TransactionContext.RollbackTransaction();

                    bool rethrow = EntityManager.HandleException(ex, "Delete Policy");
                    if (rethrow)
                        throw ex;
                }
            }
            else
                throw new BlockAccessViolationException
                ("Imposible ejecutar un Delete. Entidad no bloqueada o bloqueada por otro usuario",this);
        }

        // Elimina la entidad de la base de datos en forma lógica o física 
        // manejando transacción era forma externa.
        public void Delete(bool cascade,TransactionHandler currentTransaction)
        {
            if (WithPermissionToExecutePersistOrDelete())
            {
                InternalDelete(cascade,currentTransaction);
            } else
                throw new BlockAccessViolationException
                ("Imposible ejecutar un Delete. Entidad no bloqueada o bloqueada por otro usuario",this);
        }


        // Elimina la entidad de la base de datos en forma lógica o física (llama al anterior con cascada false)
        public void Delete()
        {
            Delete(false);
        }

        // Elimina la entidad de la base de datos en forma lógica o física (llama al anterior con cascada false)
        // y maneja la transaccion exernamente.
        public void Delete(TransactionHandler currentTransaction)
        {
            Delete(false,currentTransaction);
        }
  

        #endregion

        /// <summary>
        /// Records the current child ids of a collection; the next full update deletes the rows
        /// whose ids are no longer present.
        /// </summary>
        public void BackupIds(string collectionName, IEnumerable list)
        {
            ColManager.LoadOriginalIds(collectionName, list);
        }

        #region Metodos que realiza acceso a datos - SQL

        #region Métodos para search por todos los campos o varios.
        
        protected object ProtectedFindById(long id)
        {
            object pEntity = null;

            // The lock check runs before the query, and its exception is thrown outside the try,
            // so it is not passed through the "Search Policy".
            if (! InMemoryBlockManager.CanAccesForReading(id,GetType().FullName))
            {
                throw new BlockAccessViolationException
                ("Imposible cargar datos. Entidad bloqueada por otro usuario.",id);
            }

            try
            {
                Type type = this.GetType();

                string table = EntityManager.GetTable(type);

                DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(NamePackage(table) + "f_" + table + "_FindById");

                PropertyInfo pi = EntityManager.GetIdFieldProperty(this.GetType());
                Conn.CurrentDB.AddInParameter(dbCommand, "p" + pi.Name, DbType.Int64, id);

                List<object> pL = DataLoader.GetData(dbCommand, null,
                                                      TransactionContext, this.GetType());
                // No matching row returns null.
                pEntity = pL.Count > 0 ? pL[0] : null;
            }
            catch (Exception ex)
            {
                bool rethrow = EntityManager.HandleException(ex, "Search Policy");
                if (rethrow)
                    throw ex;
            }

            return pEntity;
        }

        protected List<object>
            ProtectedFindBy(List<EntityFilter> filters)
        {
            return ProtectedFindBy(null, filters, null);
        }

        protected List<object>
            ProtectedFindBy(List<EntityFilter> filters,
            List<FieldOrder> orderList)
        {
            return ProtectedFindBy(null, filters, orderList);
        }

        protected List<object>
            ProtectedFindBy(string spName,List<EntityFilter> filters)
        {
            return ProtectedFindBy(spName,filters, null);
        }

        private List<object> ProtectedFindBy(string spName,List<EntityFilter> filters,
            List<FieldOrder> orderList)
        {
            List<object> pList = null;

            Type type = this.GetType();
            try
            {
                // obtiene la tabla asociada con la clase concreta para poder cosntruir el nombre
                //del stored procedure correspondiente.
                string table = EntityManager.GetTable(type);    
                // A null spName selects the default procedure, with "Range" appended when any
                // filter is a RangeFilter: table Customer gives f_Customer_FindByRange.
                if (spName == null)
                {
                    spName = NamePackage(table) + "f_" + table + "_FindBy";
                    if (EntityManager.AnyRangeFilter(filters))
                        spName += "Range";
                }

                // obtiene el comando que aplica el stored procedure
                DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(spName);

                // agrega los parámetros obtenidos desde los filtros que se pasaron por parámetro.
                foreach (EntityFilter filter in filters)
                {
                    // analiza si el filtro es customizado.
                    if (filter.GetType() != typeof(CustomFilter))
                    {
                        // Busqueda recursiva de tablas complementarias
                        type = this.GetType();
                        bool found = true;
                        string propName = filter.PropertyName, prefix = "";
                        bool associatedByNumber = false;
                        while (found)
                        {
                            string remainder;
                            propName = EntityManager.GetPropertyName(propName, out remainder);
                            // The prefix collects every property name on the path joined by "_",
                            // and the loop ends at the segment with no remainder.
                            prefix = (prefix == "") ? propName : prefix + "_" + propName;
                            found = remainder != "";
                            PropertyInfo pi = type.GetProperty(propName);
                            if (pi != null)
                            {
                                ColumnAttribute acRef = EntityManager.GetColumn(pi);
                                if (acRef.EntityReference)
                                    associatedByNumber = true;
                                if (found)
                                {
                                    // Si no es la última propiedad, toma el tipo y continúa
                                    type = pi.PropertyType;
                                    propName = remainder;
                                }
                                else
                                {
                                    // A la última tabla le verifica campo y tipo para armar el parámetro
                                    ColumnAttribute ac = EntityManager.GetColumn(pi);
                                    if (ac != null)
                                    {
                                        // The parameter name comes from the FK name, else the
                                        // explicit column name, else the property name under a nested
                                        // entity, else the collected prefix.
                                        string fieldName = (ac.FKReference) ? ac.FKName :
                                            (ac.Name != null && ac.Name != "")? ac.Name : (associatedByNumber ? propName : prefix);

                                        if (associatedByNumber)
                                            fieldName = (prefix.Split(new string[] { propName }, StringSplitOptions.RemoveEmptyEntries)[0] + fieldName);

                                        // Decimal filter values are replaced in the caller's
                                        // filter object with EntityManager.Truncate applied at the
                                        // column's Scale, so the caller sees the changed value
                                        // afterwards.
                                        if (ac.DBType == DbType.Decimal)
                                        {
                                            ColumnAttribute ac2 = EntityManager.GetColumn(pi);
                                            if (filter.GetType() == typeof(CommonFilter))
                                                if (((CommonFilter)filter).Value != null) ((CommonFilter)filter).Value = EntityManager.Truncate((decimal)((CommonFilter)filter).Value, ac2.Scale);

                                            if (filter.GetType() == typeof(RangeFilter))
                                            {
                                                if (((RangeFilter)filter).RangeStart != null) ((RangeFilter)filter).RangeStart = EntityManager.Truncate((decimal)((RangeFilter)filter).RangeStart, ac2.Scale);
                                                if (((RangeFilter)filter).RangeFinish != null) ((RangeFilter)filter).RangeFinish = EntityManager.Truncate((decimal)((RangeFilter)filter).RangeFinish, ac2.Scale);                                                
                                            }
                                        }

                                        // A range filter binds two parameters, for example
                                        // pPrice_Start and pPrice_End.
                                        if (filter.GetType() == typeof(RangeFilter))
                                        {
                                            RangeFilter rfilter = (RangeFilter)filter;
                                            Conn.CurrentDB.AddInParameter(dbCommand, "p" + fieldName + "_Start", ac.DBType, rfilter.RangeStart);
                                            Conn.CurrentDB.AddInParameter(dbCommand, "p" + fieldName + "_End", ac.DBType, rfilter.RangeFinish);
                                        }
                                        else
                                        {
                                            // A string filter binds its matching mode as 1 or 0 in
                                            // a parameter ending in _ExactMatching, next to the
                                            // value.
                                            if (filter.GetType() == typeof(StringFilter))
                                            {
                                                StringFilter sfilter = (StringFilter)filter;
                                                Conn.CurrentDB.AddInParameter(dbCommand, "p" + fieldName + "_ExactMatching",
                                                                              DbType.Int32, sfilter.ExactMatching ? 1 : 0);
                                                Conn.CurrentDB.AddInParameter(dbCommand, "p" + fieldName, ac.DBType, sfilter.Value);
                                            }
                                            else
                                            {
                                                CommonFilter cfilter = (CommonFilter)filter;
                                                Conn.CurrentDB.AddInParameter(dbCommand, "p" + fieldName, ac.DBType, cfilter.Value);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Cuando el filtro es customizado el objeto filter 
                        // que llega al método sólo posee datos del parámetro
                        // externo.
                        CustomFilter external = (CustomFilter)filter;

                        // A custom filter is bound directly by its external parameter name, with
                        // no property path resolution.
                        Conn.CurrentDB.AddInParameter(dbCommand, "p" + external.ExternParamName,
                                                      external.DBType, external.Value);
                    }
                }

                // obtiene la columna de la tabla y el stored procedure para obtener
                // los registros.
                pList = DataLoader.GetData(dbCommand, orderList,
                                           TransactionContext, this.GetType());
            }
            catch (Exception ex)
            {
                bool rethrow = EntityManager.HandleException(ex, "Search Policy");
                if (rethrow)
                    throw ex;
            }

            // Stays null when the policy swallows an exception, so callers must handle null as
            // well as an empty list.
            return pList;
        }

        protected List<object> ProtectedFindAll()
        {
            return ProtectedFindAll(null);
        }

        protected List<object> ProtectedFindAll(List<FieldOrder> orderList)
        {
            List<object> pList = null;

            try
            {
                Type type = this.GetType();

                string table = EntityManager.GetTable(type);

                DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(NamePackage(table) + "f_" + table + "_FindAll");

                // An empty order list is passed as null, the same as no ordering.
                pList = DataLoader.GetData(dbCommand,
                                           (orderList == null || orderList.Count <= 0) ? null : orderList,
                                           TransactionContext, this.GetType());
            }
            catch (Exception ex)
            {
                bool rethrow = EntityManager.HandleException(ex, "Search Policy");
                if (rethrow)
                    throw ex;
            }

            return pList;
        }
        #endregion

        #region Métodos para vistas que ejecuta los SPs OPV y OP del cliente.
        // retorna una entidad en función del nombre de stored procedure y su id recibidos por parámetros.
        // A pesar de tener retornos tipados usa el método GetData porque no considero seguro usar Activator
        // para crear objetos.
        protected object ViewProtectedFindById(long id, string spname)
        {
            object pEntity = null;

            if (!InMemoryBlockManager.CanAccesForReading(id, GetType().FullName))
            {
                throw new BlockAccessViolationException
                ("Imposible cargar datos. Entidad bloqueada por otro usuario.", id);
            }

            try
            {
                Type type = this.GetType();

                DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(spname);

                PropertyInfo pi = EntityManager.GetIdFieldProperty(this.GetType());

                Conn.CurrentDB.AddInParameter(dbCommand, "p" + pi.Name, DbType.Int64, id);

                // pL posee un listado que debería llegar con un solo objeto... por lo tanto
                List<object> pL = DataLoader.GetData(dbCommand, null,
                                                      TransactionContext, this.GetType());
                pEntity = pL.Count > 0 ? pL[0] : null;
            }
            catch (Exception ex)
            {
                bool rethrow = EntityManager.HandleException(ex, "Search Policy");
                if (rethrow)
                    throw ex;
            }

            return pEntity;
        }

        // retorna una entidad en función del nombre de stored procedure recibidas por parámetros.
        // A pesar de tener retornos tipados usa el método GetData porque no considero seguro usar Activator
        // para crear objetos.
        protected List<object> ViewProtectedFindAll(string storeProcedureName)
        {
            List<object> pList = null;

            try
            {
                DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(storeProcedureName);

                // pList posee un listado que debería llegar con uno o mas objetos... por lo tanto
                pList = DataLoader.GetData(dbCommand, null, TransactionContext, this.GetType());
            }
            catch (Exception ex)
            {
                bool rethrow = EntityManager.HandleException(ex, "Search Policy");
                if (rethrow)
                    throw ex;
            }

            return pList;
        }

        // retorna una entidad en función del nombre de stored procedure recibidas por parámetros.
        // A pesar de tener retornos tipados usa el método GetData porque no considero seguro usar Activator
        // para crear objetos.
        protected List<object> ViewProtectedFindBy(string spName,List<EntityFilter> filters,
            List<FieldOrder> orderList)
        {
            List<object> pList = null;

            try
            {
                Type type = this.GetType();
                // "Range" is appended to the caller's procedure name when any filter is a
                // RangeFilter.
                if (EntityManager.AnyRangeFilter(filters)) spName += "Range";

                // obtiene el comando que aplica el stored procedure
                DbCommand dbCommand = Conn.CurrentDB.GetStoredProcCommand(spName);

                // agrega los parámetros obtenidos desde los filtros que se pasaron por parámetro.
                foreach (EntityFilter filter in filters)
                {
                    // analiza si el filtro es customizado.
                    if (filter.GetType() != typeof(CustomFilter))
                    {
                        // Busqueda recursiva de tablas complementarias
                        type = this.GetType();
                        bool found = true;
                        string propName = filter.PropertyName, prefix = "";
                        bool associatedByNumber = false;
                        while (found)
                        {
                            string remainder;
                            propName = EntityManager.GetPropertyName(propName, out remainder);
                            prefix = (prefix == "") ? propName : prefix + "_" + propName;
                            found = remainder != "";
                            PropertyInfo pi = type.GetProperty(propName);
                            if (pi != null)
                            {
                                ColumnAttribute acRef = EntityManager.GetColumn(pi);
                                if (acRef.EntityReference)
                                    associatedByNumber = true;
                                if (found)
                                {
                                    // Si no es la última propiedad, toma el tipo y continúa
                                    type = pi.PropertyType;
                                    propName = remainder;
                                }
                                else
                                {
                                    // A la última tabla le verifica campo y tipo para armar el parámetro
                                    ColumnAttribute ac = EntityManager.GetColumn(pi);
                                    if (ac != null)
                                    {
                                        string fieldName = (ac.FKReference) ? ac.FKName :
                                            (ac.Name != null && ac.Name != "")? ac.Name : prefix;

                                        if (associatedByNumber)
                                            fieldName = (prefix.Split(new string[] { propName }, StringSplitOptions.RemoveEmptyEntries)[0] + fieldName);
                                        // Agrega el parámetro correspondiente a la última tabla

                                        if (ac.DBType == DbType.Decimal)
                                        {
                                            ColumnAttribute ac2 = EntityManager.GetColumn(pi);
                                            if (filter.GetType() == typeof(CommonFilter))
                                                if (((CommonFilter)filter).Value != null) ((CommonFilter)filter).Value = EntityManager.Truncate((decimal)((CommonFilter)filter).Value, ac2.Scale);

                                            if (filter.GetType() == typeof(RangeFilter))
                                            {
                                                if (((RangeFilter)filter).RangeStart != null) ((RangeFilter)filter).RangeStart = EntityManager.Truncate((decimal)((RangeFilter)filter).RangeStart, ac2.Scale);
                                                if (((RangeFilter)filter).RangeFinish != null) ((RangeFilter)filter).RangeFinish = EntityManager.Truncate((decimal)((RangeFilter)filter).RangeFinish, ac2.Scale);
                                            }
                                        }
                                        if (filter.GetType() == typeof(RangeFilter))
                                        {
                                            RangeFilter rfilter = (RangeFilter)filter;
                                            Conn.CurrentDB.AddInParameter(dbCommand, "p" + fieldName + "_Start", ac.DBType, rfilter.RangeStart);
                                            Conn.CurrentDB.AddInParameter(dbCommand, "p" + fieldName + "_End", ac.DBType, rfilter.RangeFinish);
                                        }
                                        else
                                        {
                                            if (filter.GetType() == typeof(StringFilter))
                                            {
                                                StringFilter sfilter = (StringFilter)filter;
                                                Conn.CurrentDB.AddInParameter(dbCommand, "p" + fieldName + "_ExactMatching",
                                                                              DbType.Int32, sfilter.ExactMatching ? 1 : 0);
                                                Conn.CurrentDB.AddInParameter(dbCommand, "p" + fieldName, ac.DBType, sfilter.Value);
                                            }
                                            else
                                            {
                                                CommonFilter cfilter = (CommonFilter)filter;
                                                Conn.CurrentDB.AddInParameter(dbCommand, "p" + fieldName, ac.DBType, cfilter.Value);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Cuando el filtro es customizado el objeto filter 
                        // que llega al método sólo posee datos del parámetro
                        // externo.
                        CustomFilter external = (CustomFilter)filter;

                        Conn.CurrentDB.AddInParameter(dbCommand, "p" + external.ExternParamName,
                                                      external.DBType, external.Value);
                    }
                }

                pList = DataLoader.GetData(dbCommand, orderList, TransactionContext, this.GetType());
            }
            catch (Exception ex)
            {
                bool rethrow = EntityManager.HandleException(ex, "Search Policy");
                if (rethrow)
                    throw ex;
            }

            return pList;
        }
        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// Retorna el prefijo del package de oracle si que la BD es Oracle y usa paquetes al mismo
        /// tiempo.
        /// </summary>
        /// <param name="tableName">Nombre de la tabla relacionada con la entidad.</param>
        /// <returns>Prefijo de package en caso de corresponder (*).</returns>
        private string NamePackage(string tableName)
        {
            // On Oracle the procedures live in a package named after the table in upper case:
            // Customer gives PKG_CUSTOMER.
            if (Conn.Provider == Conn.DbProvider.OracleClient)
                return "PKG_" + tableName.ToUpper() + ".";
            else
                return "";
        }

        /// <summary>
        /// Agrega un parámetro de tipo BLOB al comando en cuestión.
        /// </summary>
        /// <param name="parameterName">Nombre del parámetro del comando (* sin prefijo p).</param>
        /// <param name="objValue">Valor en memoria de la entidad a la que le pertenece la propiedad.</param>
        /// <param name="property">Propiedad en memoria que contiene el valor a asignarle al parámetro del comando.</param>
        /// <returns>Parámetro del comando de tipo OracleParameter</returns>
        private OracleParameter AddParameterOracleBlob(string parameterName, object objValue, PropertyInfo property)
        {
            OracleParameter currentParameter = new OracleParameter();

            currentParameter.ParameterName = "p" + parameterName;
            currentParameter.OracleType = OracleType.Blob;
            // The value stays DBNull when the owning object or the property value is null.
            currentParameter.Value = DBNull.Value;

            object protoValue;
            if (objValue != null)
            {
                protoValue = property.GetValue(objValue, null);
                if (protoValue != null)
                    currentParameter.Value = protoValue;
            }

            return currentParameter;
        }
        #endregion

        #endregion


        public static void Persist(Entity e)
        {
            e.Persist();
        }

        public static void Delete(Entity e)
        {
            e.Delete();
        }

        public static void Delete(Entity e,bool cascade)
        {
            e.Delete(cascade);
        }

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
        /// The id is taken as int and the type is identified by its full name, the same key
        /// ProtectedFindById checks.
        /// </summary>
        public static bool CanAccesForReading(int id,Type entityType)
        {
            return InMemoryBlockManager.CanAccesForReading(id,entityType.FullName);
        }

        /// <summary>
        /// Shared by update and delete so both apply the same block rule.
        /// </summary>
        private bool WithPermissionToExecutePersistOrDelete()
        {
            return InMemoryBlockManager.WithPermissionToExecutePersistOrDelete(this);
        }

    }
}
