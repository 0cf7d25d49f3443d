/*
 * Holds two native pointers; construction sets only the library handle to null.
 */
using ElreNor;

namespace ElreNor
{
    public unsafe class FRScriptExecutor
    {
        HINSTANCE__* FrProxyLib;
        IFSProxy* FSProxy;
        public FRScriptExecutor() => FrProxyLib = null;
    }
}
