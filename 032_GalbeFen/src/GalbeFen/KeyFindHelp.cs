/*
 * Collects 32-bit values from a native library export by passing it a stream object that gathers
 * whatever the export writes, then returns that list.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace GalbeFen
{
	public class KeyFindHelp
	{
		[DllImport("MELVILIA.Nativep.dll")]
		extern static void GetKeys([MarshalAs(UnmanagedType.Interface)] IStream stream);
	  
		public static List<UInt32> GetInstalledHWKeys()
		{
			var stream = new KeysStreamImpl();
			GetKeys(stream);
			return stream.Keys;
		}
	}
}
