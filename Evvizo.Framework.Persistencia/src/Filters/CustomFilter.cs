/*
 * Extends the property-value filter with an external parameter name and a DbType that go along
 * with the value.
 */
using System.Data;

namespace Evvizo.Framework.Persistencia.Filters
{
    public class CustomFilter : CommonFilter
    {
        private string _externParamName;
        /// <summary>
        /// Until assigned it holds DbType.AnsiString, the enum's zero value.
        /// </summary>
        private System.Data.DbType _dbType;

        public CustomFilter() { }
        
        /// <summary>
        /// This constructor leaves PropertyName unset; only the parameter name, type and value are
        /// filled.
        /// </summary>
        public CustomFilter(string externParamName, DbType dbType, object value) {
            this.ExternParamName = externParamName;
            this.DBType = dbType;
            this.Value = value;
        }

        public string ExternParamName
        {
            get { return _externParamName; }
            set { _externParamName = value; }
        }
        public System.Data.DbType DBType
        {
            get { return _dbType; }
            set { _dbType = value; }
        }
    }
}
