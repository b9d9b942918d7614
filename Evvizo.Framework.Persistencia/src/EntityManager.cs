using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;

namespace Evvizo.Framework.Persistencia
{
    /// <summary>
    /// Reads the persistence mapping of entity types and builds entities from result rows.
    /// </summary>
    public static class EntityManager
    {
        /// <summary>
        /// The first property marked IsIdentity, or null.
        /// </summary>
        public static PropertyInfo GetIdFieldProperty(Type type)
        {
            foreach (PropertyInfo p in type.GetProperties())
            {
                ColumnAttribute column = GetColumn(p);
                if (column != null && column.IsIdentity)
                    return p;
            }
            return null;
        }

        /// <summary>
        /// The property's ColumnAttribute, or null when it has none.
        /// </summary>
        public static ColumnAttribute GetColumn(PropertyInfo property)
        {
            object[] attributes = property.GetCustomAttributes(typeof(ColumnAttribute), true);
            return attributes.Length == 1 ? (ColumnAttribute)attributes[0] : null;
        }

        /// <summary>
        /// The column's Name, else FKName for an FK, else the property name.
        /// </summary>
        public static string ResolveFieldName(PropertyInfo property, ColumnAttribute column)
        {
            if (!string.IsNullOrEmpty(column.Name))
                return column.Name;
            if (column.FKReference)
                return column.FKName;
            return property.Name;
        }

        /// <summary>
        /// The name of the type's [Table], or null when it has none.
        /// </summary>
        public static string GetTable(Type type)
        {
            object[] attributes = type.GetCustomAttributes(typeof(TableAttribute), true);
            return attributes.Length == 1 ? ((TableAttribute)attributes[0]).Name : null;
        }

        public static void LogSQL(DbCommand command)
        {
            StringBuilder text = new StringBuilder(command.CommandText);
            foreach (DbParameter parameter in command.Parameters)
                text.Append(" ").Append(parameter.ParameterName).Append("=").Append(parameter.Value);
            Logger.Write("SQL: " + text);
        }

        /// <summary>
        /// Logs the exception under the policy's name; true tells the caller to rethrow.
        /// </summary>
        public static bool HandleException(Exception ex, string policy)
        {
            Logger.Write(policy + ": " + ex);
            return true;
        }

        /// <summary>
        /// True when the Blazer.TestKey setting is "true": logical keys are checked before writes.
        /// </summary>
        public static bool TestKey
        {
            get { return string.Equals(ConfigurationManager.AppSettings["Blazer.TestKey"], "true", StringComparison.OrdinalIgnoreCase); }
        }

        public static List<PropertyInfo> GetKeyFieldProperties(Type type)
        {
            List<PropertyInfo> keys = new List<PropertyInfo>();
            foreach (PropertyInfo p in type.GetProperties())
            {
                ColumnAttribute column = GetColumn(p);
                if (column != null && column.IsLogicalKey)
                    keys.Add(p);
            }
            return keys;
        }

        public static bool AnyRangeFilter(List<EntityFilter> filters)
        {
            return filters != null && filters.Exists(delegate(EntityFilter f) { return f is RangeFilter; });
        }

        /// <summary>
        /// "Cliente.Nombre" gives "Cliente" with rest "Nombre"; "Nombre" gives "Nombre" with rest "".
        /// </summary>
        public static string GetPropertyName(string path, out string rest)
        {
            int dot = path.IndexOf('.');
            rest = dot < 0 ? "" : path.Substring(dot + 1);
            return dot < 0 ? path : path.Substring(0, dot);
        }

        public static decimal Truncate(decimal value, int scale)
        {
            decimal factor = (decimal)Math.Pow(10, scale);
            return Math.Truncate(value * factor) / factor;
        }

        /// <summary>
        /// The result column that holds the property, for sorting.
        /// </summary>
        public static string GetBDName(string property, Type type)
        {
            PropertyInfo p = type.GetProperty(property);
            ColumnAttribute column = p == null ? null : GetColumn(p);
            return column == null ? property : ResolveFieldName(p, column);
        }

        /// <summary>
        /// Builds an entity from the row's columns named prefix + column. An FK gets a new entity
        /// holding only its id, not loaded, so its getter loads it on first use; an entity
        /// reference is read from the columns prefixed with its name; collections stay null.
        /// </summary>
        public static object CreateInstance(string prefix, DataRow row, Type type)
        {
            object entity = Activator.CreateInstance(type);
            foreach (PropertyInfo p in type.GetProperties())
            {
                ColumnAttribute column = GetColumn(p);
                if (column == null || !column.Persistable || column.CollectionReference || !p.CanWrite)
                    continue;

                if (column.EntityReference)
                    p.SetValue(entity, CreateInstance(prefix + p.Name + "_", row, p.PropertyType), null);
                else
                {
                    string columnName = prefix + ResolveFieldName(p, column);
                    if (!row.Table.Columns.Contains(columnName) || row[columnName] == DBNull.Value)
                        continue;
                    if (column.FKReference)
                    {
                        BasicEntity reference = (BasicEntity)Activator.CreateInstance(p.PropertyType);
                        PropertyInfo id = GetIdFieldProperty(p.PropertyType);
                        id.SetValue(reference, ConvertTo(row[columnName], id.PropertyType), null);
                        reference.IsLoaded = false;
                        reference.SetModified(false);
                        p.SetValue(entity, reference, null);
                    }
                    else
                        p.SetValue(entity, ConvertTo(row[columnName], p.PropertyType), null);
                }
            }
            BasicEntity loaded = entity as BasicEntity;
            if (loaded != null)
            {
                loaded.IsLoaded = true;
                loaded.SetModified(false);
            }
            return entity;
        }

        private static object ConvertTo(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
                return value;
            if (target.IsEnum)
                return Enum.ToObject(target, Convert.ToInt64(value));
            return Convert.ChangeType(value, target);
        }
    }
}
