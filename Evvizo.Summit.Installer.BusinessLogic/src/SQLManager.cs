using System;
using System.Data;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;


namespace Evvizo.Summit.Installer.BusinessLogic.BusinessObjects.Operations
{
    /// <summary>
    /// Holds one SMO server connection. Connect must run first, because every other instance method
    /// uses that server.
    /// </summary>
    public class SQLManager
    {
        #region Variables & Contants

        Server _sqlServer = null;
        private string _serverName;
        private string _user;
        private string _password;

        #endregion

        #region Instance Members

        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }

        public string User
        {
            get { return _user; }
            set { _user = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        #endregion

        #region Class Methods

        public void Connect(string serverName, string user, string password)
        {
            _serverName = serverName;
            _user = user;
            _password = password;
            // A user and password mean SQL Server authentication. The single-name overload uses
            // Windows authentication.
            Connect(false);
        }

        public void Connect(string serverName)
        {
            _serverName = serverName;
            Connect(true);
        }

        public void Connect(bool loginSecure)
        {

            // Each call replaces any earlier server object.
            _sqlServer = new Server(ServerName);
            try
            {
                _sqlServer.ConnectionContext.LoginSecure = loginSecure;
                if (!loginSecure)
                {
                    _sqlServer.ConnectionContext.Login = _user;
                    _sqlServer.ConnectionContext.Password = _password;
                }
                _sqlServer.ConnectionContext.Connect();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataTable GetAvailableSqlServers(bool local)
        {
            // True limits the search to local instances. The search relies on network discovery,
            // so the result may be incomplete.
            try
            {
                return SmoApplication.EnumAvailableSqlServers(local);
            }
            catch (FailedOperationException)
            {
                // Where the runtime cannot browse for instances (Mono has no
                // SqlDataSourceEnumerator), none is listed and the user types one.
                DataTable ninguna = new DataTable();
                ninguna.Columns.Add("Name");
                return ninguna;
            }
        }

        public void RestoreDatabaseWithDifferentNameAndLocation(string dataBaseName,
                                string backupFileName,
                                string dataFisicalFileName,
                                string logFisicalFileName,
                                string dataLogicalFileName,
                                string logLogicalFileName)
        {
            Restore restore = new Restore();

            try
            {
                restore.Database = dataBaseName;
                restore.Action = RestoreActionType.Database;
                restore.Devices.AddDevice(backupFileName, DeviceType.File);
                // This overwrites an existing database with the same name.
                restore.ReplaceDatabase = true;
                restore.NoRecovery = false;

                // Logical names must match those stored in the backup. Physical files go under the
                // instance's DATA folder, for example "C:\Program
                // Files\...\MSSQL\DATA\Ventas.mdf".
                restore.RelocateFiles.Add(new RelocateFile(
                                        dataLogicalFileName,
                                        string.Format("{0}\\DATA\\{1}", _sqlServer.InstallDataDirectory, dataFisicalFileName)));

                restore.RelocateFiles.Add(new RelocateFile(
                                        logLogicalFileName,
                                        string.Format("{0}\\DATA\\{1}", _sqlServer.InstallDataDirectory,logFisicalFileName)));

                restore.SqlRestore(_sqlServer);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void CreateLogin(string loginName, string password,string role, string database)
        {
            Login login = new Login(_sqlServer, loginName);
            login.LoginType = LoginType.SqlLogin;

            // The login must exist before its default database can be set, so Create comes before
            // Alter. The database should already exist.
            login.Create(password);
            login.DefaultDatabase = database;

            login.Alter();

            // The role is a server role.
            login.AddToRole(role);
        }

        public void AddLoginToDatabase(string loginName, string database)
        {

            // The database lookup returns null for an unknown name, and then the User constructor
            // receives no database.
            Database db = _sqlServer.Databases[database];
            User user = new User(db, loginName);
            user.UserType = UserType.SqlUser;
            user.Login = loginName;
            // This maps the login to a database user with the same name. It fails if that user
            // already exists.
            user.Create();
        }

        public bool ExistDatabase(string database)
        {
            return (_sqlServer.Databases[database] != null);
        }

        public bool ExistLogin(string loginName)
        {
            return (_sqlServer.Logins[loginName] != null);
        }

        #endregion      
    }
}
