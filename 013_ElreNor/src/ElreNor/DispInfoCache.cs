/*
 * Builds and caches, keyed by type GUID, a table mapping upper-cased member names to dispatch ids
 * and reflected methods, so names resolve case-insensitively. GetInfo and AddObject fetch a type's
 * table under a lock on the cache dictionary and build it through AddType on first use, so AddType
 * runs only while that lock is held. GetInfo then searches the table outside the lock. Getters
 * prefixed GET_ and setters prefixed PUT_ or SET_ fold into one entry per property name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace ElreNor
{
    internal class DispInfoCache
    {
        public static DispInfo GetInfo(object obj, string itemName)
        {
            if (obj is null)
            {
                return null;
            }
            else
            {
                return GetInfo(obj.GetType(), itemName);
            }
        }

        /// <summary>
        /// Fetches or builds the type's table under the lock, then looks up the upper-cased name
        /// outside it; returns null when the name is absent.
        /// </summary>
        public static DispInfo GetInfo(Type type, string itemName)
        {
            string upper;
            Guid guid;
            DispInfo di = null;
            TypeDispInfo tdi = null;
            // The lock spans both lookup and insert, so two threads cannot build the same GUID
            // twice; the second Dictionary.Add would throw.
            Monitor.Enter(DispInfoCache._Cache);
            try
            {
                guid = type.GUID;
                if (!DispInfoCache._Cache.TryGetValue(guid, out tdi))
                {
                    tdi = DispInfoCache.AddType(type);
                }
            }
            finally
            {
                Monitor.Exit(DispInfoCache._Cache);
            }
            upper = itemName.ToUpper();
            if (tdi.TryGetValue(upper, out di))
            {
                return di;
            }
            return null;
        }

        /// <summary>
        /// Same fetch-or-build as GetInfo but without a name lookup; a null object yields null.
        /// </summary>
        public static TypeDispInfo AddObject(object obj)
        {
            Type type;
            TypeDispInfo tdi = null;

            if (obj != null)
            {
                type = obj.GetType();
                Monitor.Enter(_Cache);
                try
                {
                    Guid guid = type.GUID;
                    if (!_Cache.TryGetValue(guid, out tdi))
                    {
                        tdi = AddType(type);
                    }
                }
                finally
                {
                    Monitor.Exit(_Cache);
                }
            }
            return tdi;
        }

        /// <summary>
        /// Scans public methods in reflection order, giving each new name an id counting up from 1:
        /// for get_Count, set_Count, Clear, COUNT gets 1, set_Count reuses 1 and CLEAR gets 2.
        /// </summary>
        private static TypeDispInfo AddType(System.Type type)
        {
            string itemName;
            string upperName;
            MethodInfo mi;
            int dispId = 1;
            DispInfo di = null;
            int itemDispId;

            MethodInfo pi;
            MethodInfo ti;
            int i;
            TypeDispInfo tdi;
            Dictionary<string, int> itemNames;

            MethodInfo[] _methods = type.GetMethods();
            int methodCount = _methods.GetLength(0);
            itemNames = new Dictionary<string, int>();
            tdi = new TypeDispInfo();
            i = 0;
            if (0 < methodCount)
            {
                do
                {
                    ti = null;
                    pi = null;
                    itemName = null;
                    mi = _methods[i];
                    upperName = mi.Name.ToUpper();
                    if (upperName.StartsWith("GET_"))
                    {
                        ti = mi;
                        itemName = upperName.Substring(4);
                    }
                    else if (upperName.StartsWith("PUT_") || upperName.StartsWith("SET_"))
                    {
                        pi = mi;
                        itemName = upperName.Substring(4);
                    }
                    if (itemName != null)
                    {
                        if (itemNames.ContainsKey(itemName))
                            itemDispId = itemNames[itemName];
                        else
                        {
                            // Value and Item take the id from Module1.DispIdValue without
                            // consuming a counter value.
                            if (itemName == "VALUE" || itemName == "ITEM")
                                itemDispId = Module1.DispIdValue;
                            else
                                itemDispId = dispId++;
                            itemNames.Add(itemName, itemDispId);
                        }
                    }
                    else
                    {
                        // A plain method always takes a fresh id, even for a repeated name; an
                        // existing entry still keeps its first id.
                        itemName = upperName;
                        itemDispId = dispId;
                        ++dispId;
                    }
                    // Accessors live only in the getter or setter slot, so the plain method slot
                    // is cleared.
                    if (ti != null || pi != null)
                    {
                        mi = null;
                    }
                    // A repeated name updates its entry, so a getter and setter share one
                    // DispInfo.
                    if (tdi.TryGetValue(itemName, out di))
                    {
                        di.MethInfo = mi;
                        if (ti != null)
                        {
                            di.GetPropInfo = ti;
                        }
                        if (pi != null)
                        {
                            di.PutPropInfo = pi;
                        }
                    }
                    else
                    {
                        di = new DispInfo(mi, ti, pi, itemDispId);
                        tdi.Add(itemName, di);
                    }
                    ++i;
                } while (i < methodCount);
            }
            Guid guid = type.GUID;
            _Cache.Add(guid, tdi);
            return tdi;
        }

        private static Dictionary<Guid, TypeDispInfo> _Cache = new Dictionary<Guid, TypeDispInfo>();
    }
}
