/*
 * Tags a class with a table name, passed to the constructor and changeable through Name, plus a
 * Cacheable flag that starts false; a class takes at most one.
 */
using System;

namespace Evvizo.Essentials.Persistence.Attribute
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class TableAttribute : System.Attribute
    {
        public TableAttribute(string name) { _name = name; }
        private string _name;
        private bool _cacheable=false;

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
    }
}
