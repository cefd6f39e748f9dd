/*
 * A plain data holder that pairs a string key with a list of parameters.
 */
using System.Collections.Generic;

namespace LuaFramework
{
    public class ThreadEvent
    {
        public string Key;
        public List<object> evParams = new List<object>();
    }
}
