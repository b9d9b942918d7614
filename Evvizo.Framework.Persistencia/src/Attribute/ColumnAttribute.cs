/*
 * Holds per-property column metadata as plain settable values with no logic of its own: the
 * database type and size figures, the column name, foreign-key and reference flags, and
 * audit-field markers. A property takes at most one. Defaults come from the field initializers and
 * the language: FixedLength and Persistable start true, every other flag false, the numbers zero,
 * and Name and FKName null.
 */
using System;
using System.Data;
using System.Data.Common;

namespace Evvizo.Framework.Persistencia.Attribute
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class ColumnAttribute : System.Attribute
    {
        /// <summary>
        /// Starts true, so a column counts as fixed length unless FixedLength = false is given.
        /// </summary>
        private bool _fixedLength=true;
        private bool _isIdentity=false;
        private bool _isUnicode=false;
        private bool _isLogicalKey = false;
        private bool _fkReference=false;
        private bool _entityReference=false;
        /// <summary>
        /// Starts true, so a property is persistable unless Persistable = false is given.
        /// </summary>
        private bool _persistable=true;
        private bool _collectionReference=false;

        /// <summary>
        /// When DBType is never set this holds the enum's zero value, DbType.AnsiString.
        /// </summary>
        private DbType _dbType;
        private int _length;
        /// <summary>
        /// Precision and Scale stay 0 unless set.
        /// </summary>
        private int _precision;
        private int _scale;
        private string _name;
        /// <summary>
        /// Null unless set; nothing in this class ties it to FKReference, so either can be set
        /// alone.
        /// </summary>
        private string _fkName;

        // Auditoria
        private bool _isAuditUserField;
        private bool _isAuditDateField;
        private bool _isAuditMachineField;
        private bool _isAuditActionField;
        private bool _isAuditExtraInfoField;
        /// <summary>
        /// Defaults to false, like the audit flags above it.
        /// </summary>
        private bool _isNullable;

        #region "Constructores"

        /// <summary>
        /// With no constructor parameters, every value is supplied through named arguments in the
        /// attribute usage, for example Name = "...", IsIdentity = true.
        /// </summary>
        public ColumnAttribute()
        {
            // Fields already start null, so this makes no difference to the result; Name stays
            // null until a named argument sets it.
            _name=null;
        }


        #endregion

        #region "Properties"

        public bool EntityReference
        {
            get { return _entityReference; }
            set { _entityReference = value; }
        }

        public bool Persistable
        {
            get { return _persistable; }
            set { _persistable = value; }
        }

        public DbType DBType
        {
            get { return _dbType; }
            set { _dbType = value; }
        }

        public bool IsIdentity
        {
            get { return _isIdentity; }
            set { _isIdentity = value; }
        }

        public int Length
        {
            get { return _length; }
            set { _length = value; }
        }

        public int Precision
        {
            get { return _precision; }
            set { _precision = value; }
        }

        public int Scale
        {
            get { return _scale; }
            set { _scale = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public bool FKReference
        {
            get { return _fkReference; }
            set { _fkReference = value; }
        }
        public bool CollectionReference
        {
            get { return _collectionReference; }
            set { _collectionReference = value; }
        }
        public bool IsUnicode
        {
            get { return _isUnicode; }
            set { _isUnicode = value; }
        }

        public bool FixedLength
        {
            get { return _fixedLength; }
            set { _fixedLength = value; }
        }

        public string FKName
        {
            get { return _fkName; }
            set { _fkName = value; }
        }

        public bool IsLogicalKey
        {
            get { return _isLogicalKey; }
            set { _isLogicalKey = value; }
        }

        public bool IsAuditUserField
        {
            get { return _isAuditUserField; }
            set { _isAuditUserField = value; }
        }
        public bool IsAuditDateField
        {
            get { return _isAuditDateField; }
            set { _isAuditDateField = value; }
        }
        public bool IsAuditMachineField
        {
            get { return _isAuditMachineField; }
            set { _isAuditMachineField = value; }
        }
        public bool IsAuditActionField
        {
            get { return _isAuditActionField; }
            set { _isAuditActionField = value; }
        }
        public bool IsAuditExtraInfoField
        {
            get { return _isAuditExtraInfoField; }
            set { _isAuditExtraInfoField = value; }
        }
        public bool IsNullable
        {
            get { return _isNullable; }
            set { _isNullable = value; }
        }

        #endregion
    }
}
