// Stand-in of Sage's framework (Sage.AOF), which can't be had: only the members that the library calls.
using System.Collections.Generic;

namespace Sage.AOF
{
    public interface ISession
    {
        /// <summary>"SystemConnection" gives the open security database.</summary>
        object GetObject(string name);
    }

    public enum WorkingSetScope
    {
        Global
    }

    public static class Constants
    {
        public const string Session = "Session";
    }

    /// <summary>
    /// Values that the host shares with its components; the global scope is one per process.
    /// </summary>
    public class WorkingSet
    {
        static readonly Dictionary<string, object> _global = new Dictionary<string, object>();

        public bool Contains(string key, WorkingSetScope scope)
        {
            return _global.ContainsKey(key);
        }

        public object GetValue(string key, WorkingSetScope scope)
        {
            return _global[key];
        }

        public void SetValue(string key, object value, WorkingSetScope scope)
        {
            _global[key] = value;
        }
    }
}
