/*
 * Pairs a name with an object and a global flag for a script object list; the two-argument
 * constructor marks the entry global.
 */
using System.Runtime.InteropServices;

namespace ElreNor
{
    internal class NetObjListItem
    {
        public NetObjListItem(string nm, [MarshalAs(UnmanagedType.U1)] bool is_gbl, object obj)
        {
            Name = nm;
            Value = obj;
            IsGlobal = is_gbl;
        }

        public NetObjListItem(string nm, object obj)
        {
            Name = nm;
            Value = obj;
            IsGlobal = true;
        }

        public string Name;
        public object Value;
        public bool IsGlobal;
    }
}
