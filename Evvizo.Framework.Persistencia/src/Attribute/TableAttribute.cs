/*
 * Marks a class with a table name, set by the constructor, and a cacheable flag that starts false;
 * both stay changeable through their setters.
 */
using System;

namespace Evvizo.Framework.Persistencia.Attribute
{
    /// <summary>
    /// At most one per class, since AllowMultiple is false.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class TableAttribute : System.Attribute
    {
        string _name;
        bool _cacheable = false;

        public TableAttribute(string name)
        {
            _name = name;
        }

        #region Properties
        
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public bool Cacheable
        {
          get { return _cacheable; }
          set { _cacheable = value; }
        }
		#endregion
    }
}
