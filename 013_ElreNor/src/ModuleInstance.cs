/*
 * Returns, as a pointer, the native handle of the module defining ModuleInstance.
 */
using System.Runtime.InteropServices;

internal unsafe class ModuleInstance
{
    public static HINSTANCE__* GetInstance() => (HINSTANCE__*)Marshal.GetHINSTANCE(typeof(ModuleInstance).Module).ToPointer();
}
