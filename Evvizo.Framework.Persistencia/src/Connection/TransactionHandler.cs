/*
 * Wraps one connection and transaction around a Database. BeginTransaction opens both, and
 * CommitTransaction or RollbackTransaction ends them through Close, which resets the state so the
 * handler can begin again. Undo actions queued with OnRollback build up between a begin and its
 * end, and a commit discards them.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Evvizo.Framework.Persistencia.Connection
{
    /// <summary>
    /// One connection and transaction at a time on CurrentDB; commit and rollback close the
    /// connection. A rollback also runs what OnRollback registered, so the entities written under
    /// the transaction are unsaved again.
    /// </summary>
    public class TransactionHandler
    {
        private Database _currentDB;
        private DbConnection _connection;
        private DbTransaction _transaction;
        private List<Action> _undo = new List<Action>();

        public Database CurrentDB
        {
            get { return _currentDB; }
            set { _currentDB = value; }
        }

        public bool InTransaction
        {
            get { return _transaction != null; }
        }

        public DbTransaction CurrentTransaction
        {
            get { return _transaction; }
        }

        public void OnRollback(Action undo)
        {
            _undo.Add(undo);
        }

        public void BeginTransaction()
        {
            // CurrentDB must be set before this call.
            _connection = CurrentDB.CreateConnection();
            _connection.Open();
            _transaction = _connection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            try
            {
                _transaction.Commit();
            }
            finally
            {
                // Runs even when Commit throws, so the connection is closed and the undo list is
                // cleared either way.
                Close();
            }
        }

        public void RollbackTransaction()
        {
            try
            {
                // The null guard lets a rollback with no transaction begun still run the undo
                // actions.
                if (_transaction != null)
                    _transaction.Rollback();
            }
            finally
            {
                // Undo actions run in the order they were registered, after the database rollback,
                // even if Rollback threw.
                foreach (Action undo in _undo)
                    undo();
                Close();
            }
        }

        private void Close()
        {
            _undo.Clear();
            _transaction = null;
            if (_connection != null)
                _connection.Close();
            _connection = null;
        }
    }
}
