/*
 * Keeps an in-process table of which entities are blocked and by whom. Callers use it as
 * pessimistic locking. The table maps an entity type's full name to a list of BlockedEntity
 * records. Block, ReleaseBlock and RemoveSessionRelatedBlocks change it. IsBlocked and
 * BlockedByCurrentUser read it to answer the CanAcces* and permission queries. The current user,
 * machine and session come from the Info.User helpers on each call. The block mode is read once
 * from configuration. With mode None, Block and ReleaseBlock do nothing, and the permission checks
 * report access as allowed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;

using Evvizo.Framework.Exceptions;
using Evvizo.Framework.Persistencia.Info;

namespace Evvizo.Framework.Persistencia.Blocking
{
    /// <summary>
    /// Implements Pesimistic Concurrency Control. If enabled then every entity can be blocked in two different ways:
    /// for editing, or for editing or reading. Entity can be blocked by only one user, that is user/machine/session.
    /// There is Block and ReleaseBlock method for blocking/releasing one entity, and RemoveSessionRelatedBlocks
    /// for removing all blocks associated with session.
    /// </summary>
    public static class InMemoryBlockManager
    {
        /// <summary>
        /// Enum for available blocking modes.
        /// </summary>
        public enum BlockMode { None, ReadingEditing, Editing }
        /// <summary>
        /// Only meaningful once _blockModeLoaded is true; read it through CurrentBlockMode.
        /// </summary>
        private static BlockMode _blockMode;
        /// <summary>
        /// Key is Type.FullName; value is a List&lt;BlockedEntity&gt;. A key is removed as soon as
        /// its list becomes empty, so a present key always has at least one block.
        /// </summary>
        private static Hashtable _blockedEntities = new Hashtable();
        private static bool _blockModeLoaded = false;
        /// <summary>
        /// Block uses it to make the blocked check and the insert one atomic step.
        /// </summary>
        private static readonly object _blockLock = new object();

        private static Hashtable BlockedEntities
        {
            get
            {
                return InMemoryBlockManager._blockedEntities;
            }

            set
            {
                InMemoryBlockManager._blockedEntities = value;
            }
        }

        /// <summary>
        /// Gets/sets current block mode. By default it is BlockMode.None.
        /// </summary>
        private static BlockMode CurrentBlockMode
        {
            get
            {
                // Loaded lazily on first read. Any missing or unrecognised "BlockMode" app
                // setting, for example "editing" in lower case, falls back to None.
                if (!_blockModeLoaded)
                {
                    // load from configuration
                    string blockModeString = ConfigurationManager.AppSettings["BlockMode"];
                    if (string.IsNullOrEmpty(blockModeString))
                        _blockMode = BlockMode.None;
                    else switch (blockModeString)
                        {
                            case "None": _blockMode = BlockMode.None; break;
                            case "ReadingEditing": _blockMode = BlockMode.ReadingEditing; break;
                            case "Editing": _blockMode = BlockMode.Editing; break;
                            default: _blockMode = BlockMode.None; break;
                        }
                    _blockModeLoaded = true;
                }
                return _blockMode;
            }
            set
            {
                _blockMode = value;
            }
        }

        // removes entity from blocked table
        private static void RemoveFromBlocked(Entity anEntity)
        {
            // Precondition: a list exists for this type. ReleaseBlock guarantees this by first
            // checking BlockedByCurrentUser, which returns true only when the list is found.
            string entityTypeName = anEntity.GetType().FullName;
            List<BlockedEntity> list = (List<BlockedEntity>)BlockedEntities[entityTypeName];
            foreach (BlockedEntity blockedEntity in list)
            {
                if (blockedEntity.Id == anEntity.IdentityValue)
                {
                    // Modifying the list inside foreach is tolerated only because the loop breaks
                    // right after. Only the first record with a matching id is removed.
                    list.Remove(blockedEntity);

                    // Dropping the empty list keeps the table's rule that present keys have
                    // blocks.
                    if (list.Count == 0)
                        BlockedEntities.Remove(entityTypeName);
                    break;
                }
            }
        }

        // adds entity to blocked table
        private static void AddToBlocked(Entity anEntity, string user, string machine, string userSession)
        {
            string entityTypeName = anEntity.GetType().FullName;
            // The timestamp is local time (DateTime.Now).
            BlockedEntity blockedEntity = new BlockedEntity(anEntity.IdentityValue, entityTypeName,
                user, machine, userSession, DateTime.Now);
            List<BlockedEntity> list = (List<BlockedEntity>)BlockedEntities[entityTypeName];

            // The first block of a type creates and registers its list. Later blocks append to it.
            if (list != null)
                list.Add(blockedEntity);
            else
            {
                list = new List<BlockedEntity>();
                list.Add(blockedEntity);
                BlockedEntities[entityTypeName] = list;
            }
        }

        /// <summary>
        /// Removes all entities blocked by userSession. Should be called at the end of session.
        /// </summary>
        /// <param name="userSession"></param>
        public static void RemoveSessionRelatedBlocks(string userSession)
        {
            List<string> emptyTypes = new List<string>();
            foreach (List<BlockedEntity> blockedEntities in BlockedEntities.Values)
            {
                // ToArray gives a snapshot, so records can be removed from the live list while
                // iterating.
                foreach (BlockedEntity blockedEntity in blockedEntities.ToArray())
                {
                    string type = blockedEntity.TypeName;
                    if (blockedEntity.UserSession == userSession)
                    {
                        blockedEntities.Remove(blockedEntity);
                        if (blockedEntities.Count == 0)
                            emptyTypes.Add(type);
                    }
                }
            }
            // Type keys are removed only after the walk over Values ends, because removing them
            // from the Hashtable during that enumeration would invalidate it.
            foreach (string type in emptyTypes)
                BlockedEntities.Remove(type);
        }

        /// <summary>
        /// Tries to block given entity. BlockAccessViolationException is thrown if entity is already blocked.
        /// </summary>
        /// <param name="anEntity"></param>
        public static void Block(Entity anEntity)
        {
            // Identity is read before the mode check, so it is fetched even when blocking is off.
            string user = Evvizo.Framework.Persistencia.Info.User.GetUserData();
            string machine = Evvizo.Framework.Persistencia.Info.User.GetUserMachineName();
            string userSession = Evvizo.Framework.Persistencia.Info.User.GetUserSessionName();

            if (CurrentBlockMode != BlockMode.None)
            {
                lock (_blockLock)
                {
                    // CanAccesForReadingOrWriting rejects any existing block, including one
                    // already held by the same user, so blocking twice throws. Deleted entities
                    // also throw.
                    if (CanAccesForReadingOrWriting(anEntity))
                        AddToBlocked(anEntity, user, machine, userSession);
                    else
                        throw new BlockAccessViolationException("Imposible bloquear una entidad ya bloqueada.", anEntity);
                }
            }
        }

        /// <summary>
        /// Releases block for given entity. This entity can be blocked only by current user. BlockAccessViolationException is
        /// thrown if entity isn't blocked or if it is blocked by another user.
        /// </summary>
        /// <param name="anEntity"></param>
        public static void ReleaseBlock(Entity anEntity)
        {
            string user = Evvizo.Framework.Persistencia.Info.User.GetUserData();
            string machine = Evvizo.Framework.Persistencia.Info.User.GetUserMachineName();
            string userSession = Evvizo.Framework.Persistencia.Info.User.GetUserSessionName();

            if (CurrentBlockMode != BlockMode.None)
            {
                // In a non-None mode this returns true only when this exact user/machine/session
                // holds the block. An unblocked entity therefore throws as well.
                if (BlockedByCurrentUser(anEntity, user, machine, userSession))
                    RemoveFromBlocked(anEntity);
                else
                    throw new BlockAccessViolationException("Imposible liberar el bloqueo de esta entidad. Entidad no bloqueada o bloqueada por otro usuario.", anEntity);
            }
        }

        /// <summary>
        /// Checks if current user can read block.
        /// </summary>
        public static bool CanAccesForReading(long entityId, string typeName)
        {
            // Reading is refused only in ReadingEditing mode and only when the entity is blocked.
            // Who holds the block is not checked, so the holder is refused too.
            return CurrentBlockMode != BlockMode.ReadingEditing ||
                  !IsBlocked(entityId, typeName);
        }

        /// <summary>
        /// Checks if current user can read/write block.
        /// </summary>       
        public static bool CanAccesForReadingOrWriting(Entity anEntity)
        {
            // Deleted entities are never accessible, whatever the mode. In Editing or
            // ReadingEditing mode, any existing block denies access.
            return !anEntity.IsDeleted && (CurrentBlockMode == BlockMode.None || !IsBlocked(anEntity));
        }

        /// <summary>
        /// Returns true in None mode. Otherwise it returns true only if the current
        /// user/machine/session holds a block on the entity, so an unblocked entity yields false.
        /// </summary>
        internal static bool WithPermissionToExecutePersistOrDelete(Entity anEntity)
        {
            string user = Evvizo.Framework.Persistencia.Info.User.GetUserData();
            string machine = Evvizo.Framework.Persistencia.Info.User.GetUserMachineName();
            string userSession = Evvizo.Framework.Persistencia.Info.User.GetUserSessionName();

            return BlockedByCurrentUser(anEntity, user, machine, userSession);
        }


        private static bool BlockedByCurrentUser(Entity anEntity, string user, string machine, string userSession)
        {
            // Mode None short-circuits to true, skipping the list scan.
            bool retVal = CurrentBlockMode == BlockMode.None;
            List<BlockedEntity> list = (List<BlockedEntity>)BlockedEntities[anEntity.GetType().FullName];
            if (!retVal && list != null)
                foreach (BlockedEntity blockedEntity in list)
                {
                    // All four must match. For example, the same user and session on another
                    // machine does not count as the holder.
                    if (blockedEntity.MachineName == machine &&
                         blockedEntity.UserName == user &&
                         blockedEntity.UserSession == userSession &&
                         blockedEntity.Id == anEntity.IdentityValue)
                    {
                        retVal = true;
                        break;
                    }
                }
            return retVal;
        }

        private static bool IsBlocked(Entity anEntity)
        {
            return IsBlocked(anEntity.IdentityValue, anEntity.GetType().FullName);
        }

        /// <summary>
        /// Lookup is by type name first, then id, so equal ids of different types never collide.
        /// </summary>
        private static bool IsBlocked(long entityId, string typeName)
        {
            bool retVal = false;
            List<BlockedEntity> list = (List<BlockedEntity>)BlockedEntities[typeName];
            if (list != null)
                foreach (BlockedEntity blockedEntity in list)
                {
                    if (blockedEntity.Id == entityId)
                    {
                        retVal = true;
                        break;
                    }
                }
            return retVal;
        }
    }
}
