// Stand-in for Enterprise Library Caching and Logging (not served by any registry): an in-memory
// cache and a logger that writes to System.Diagnostics.Trace.
using System.Collections;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Caching
{
    public class CacheManager
    {
        private readonly Hashtable _items = Hashtable.Synchronized(new Hashtable());

        public bool Contains(string key) { return _items.ContainsKey(key); }

        public object GetData(string key) { return _items[key]; }

        public void Add(string key, object value) { _items[key] = value; }

        public void Remove(string key) { _items.Remove(key); }
    }

    public static class CacheFactory
    {
        private static readonly CacheManager _default = new CacheManager();

        public static CacheManager GetCacheManager() { return _default; }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public static class Logger
    {
        public static void Write(object message) { Trace.WriteLine(message); }
    }
}
