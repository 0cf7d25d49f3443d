using System;
using System.Runtime.InteropServices;

namespace MELVILIA.Common
{
	/// <summary>
	/// The COM functions and interfaces of ole32 that the suite calls to make an in-process COM object from its class
	/// factory (the 1C add-ins' object factories). Where COM is missing (Mono on Linux) the calls throw, and the callers
	/// take that as "no object".
	/// </summary>
	public static class Ole32
	{
		public static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
		public static readonly Guid IID_IClassFactory = new Guid("00000001-0000-0000-C000-000000000046");

		[Flags]
		public enum CLSCTX : uint
		{
			INPROC_SERVER = 0x1,
			INPROC_HANDLER = 0x2,
			LOCAL_SERVER = 0x4,
		}

		[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("00000001-0000-0000-C000-000000000046")]
		public interface IClassFactory
		{
			[PreserveSig]
			int CreateInstance([MarshalAs(UnmanagedType.IUnknown)] object pUnkOuter, [In, MarshalAs(UnmanagedType.LPStruct)] Guid riid, out IntPtr ppvObject);

			[PreserveSig]
			int LockServer(bool fLock);
		}

		[DllImport("ole32.dll")]
		public static extern int CoGetClassObject([In, MarshalAs(UnmanagedType.LPStruct)] Guid rclsid, CLSCTX dwClsContext, IntPtr pServerInfo,
			[In, MarshalAs(UnmanagedType.LPStruct)] Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppv);
	}
}
