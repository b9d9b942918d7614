/*
 * Describes one command parameter by its name, DbType, value and direction, without binding to any
 * provider's own parameter class. The four properties are plain stores set by the constructor and
 * changeable afterwards.
 */
using System.Data;

namespace Evvizo.Framework.Persistencia
{
    public class DbDataParameter
    {
        private string _parameterName;
        private DbType _dbType;
        private object _parameterValue;
        private ParameterDirection _direction;

        /// <summary>
        /// Every property is set here; there is no parameterless constructor.
        /// </summary>
        public DbDataParameter(string parameterName, DbType dbType, object parameterValue, ParameterDirection direction)
        {
            this.ParameterName = parameterName;
            this.DbType = dbType;
            this.ParameterValue = parameterValue;
            this.Direction = direction;
        }

        public string ParameterName
        {
            get { return _parameterName; }
            set { _parameterName = value; }
        }

        public DbType DbType
        {
            get { return _dbType; }
            set { _dbType = value; }
        }

        public object ParameterValue
        {
            get { return _parameterValue; }
            set { _parameterValue = value; }
        }

        public ParameterDirection Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }
    }
}
