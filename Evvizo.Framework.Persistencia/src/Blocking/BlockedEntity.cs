/*
 * Records a single block: the entity it covers, identified by type full name plus numeric id, and
 * who holds it, identified by user, machine and session, together with the time it was taken.
 * InMemoryBlockManager creates one per Block call and stores it in its per-type lists. All fields
 * are plain get/set backing stores with no validation.
 */
using System;

namespace Evvizo.Framework.Persistencia.Blocking
{
    /// <summary>
    /// Keeps informations about blocked entity.
    /// </summary>
    public class BlockedEntity
    {
        private string _typeName;
        private long _id;
        private DateTime _date;
        private string _user;
        private string _machineName;
        private string _userSession;

        /// <summary>
        /// Leaves every field at its default: null strings, zero id and DateTime.MinValue.
        /// </summary>
        public BlockedEntity()
        {
        }

        /// <summary>
        /// The parameter order (id before typeName) differs from the property declaration order.
        /// </summary>
        public BlockedEntity(long id, string typeName, string user, string machine, string session, DateTime date)
        {
            this.Id = id;
            this.TypeName = typeName;
            this.UserName = user;
            this.MachineName = machine;
            this.UserSession = session;
            this.Date = date;
        }

        public string TypeName
        {
            get { return _typeName; }
            set { _typeName = value; }
        }

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public string UserName
        {
            get { return _user; }
            set { _user = value; }
        }

        public string MachineName
        {
            get { return _machineName; }
            set { _machineName = value; }
        }

        public string UserSession
        {
            get { return _userSession; }
            set { _userSession = value; }
        }
    }
}
