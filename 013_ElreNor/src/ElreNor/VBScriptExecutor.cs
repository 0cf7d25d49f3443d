using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace ElreNor
{
    public unsafe class VBScriptExecutor
    {
        ArrayList NetObjects;
        /// <summary>
        /// This is only a stored flag; callers check it and set it around a run.
        /// </summary>
        bool run_lock;
        public VBScriptExecutor() { NetObjects = new ArrayList(); run_lock = false; }
        public void AddObject(string Name, [MarshalAs(UnmanagedType.U1)] bool is_gbl, object Obj)
        {
            NetObjects.Add(new NetObjListItem(Name, is_gbl, Obj));
            // Keeps this instance reachable until the list change has finished.
            GC.KeepAlive(this);
        }
        public void AddObject(string Name, object Obj)
        {
            NetObjects.Add(new NetObjListItem(Name, Obj));
            GC.KeepAlive(this);
        }
        public void ClearObjectList()
        {
            NetObjects.Clear();
            GC.KeepAlive(this);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsRunLock() => run_lock;
        public void SetRunLock([MarshalAs(UnmanagedType.U1)] bool value) => run_lock = value;

        /// <summary>
        /// Runs the sub sub_name (or the script's top level when null) of script with the objects added.
        /// Stand-in: the VBScript engine (Windows Active Scripting) that the native executor hosted is not
        /// on this platform, so every run ends in a VBScriptException.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool RunSub(string script, string sub_name, [MarshalAs(UnmanagedType.U1)] bool debug)
        {
            throw new VBScriptException("No VBScript engine is available to run " + (sub_name ?? "the script") + ".");
        }
    }
}
