/*
 * Prepares the process environment around the application base directory. It deletes a fixed set
 * of files from that folder and points DLL search at a 32 or 64 subfolder chosen by process
 * bitness. It also clears the runtime's non-interactive flag and picks a Firebird client library
 * path. The methods share no state, and none of them needs another to run first.
 */
using System;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;

namespace MELVILIA.Config
{
	public static class ZvitPathEnv
	{
		[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		delegate int SetDllDirectoryProc([In] string lpPathName);


		/// <summary>
		/// Видаляємо X32 dll у випадку X64
		/// Якщо наявно обидва файли DLL (X32 та X64), Load-Library завантажить першу знайдену
		/// </summary>
		public static void RemoveOldX32Dll()
		{
			// Lowercases and sorts the folder's file names so Array.BinarySearch, which needs an
			// array sorted with the same comparer, can match each listed name without regard to
			// case.
			String[] arr = Array.ConvertAll(Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory), a => Path.GetFileName(a).ToLower());
			Array.Sort(arr);

			// Listed names keep their own casing and are lowercased only for the lookup; a listed
			// file that is not in the folder is skipped.
			var toDel = new string[] {
"CAGUI.dll",
"CSPBase.dll",
"CSPExtension.dll",
"CSPLib2.dll",
"CSPLib6.dll",
"CheckDoc.dll",
"Crypt_IIT.dll",
"CryptoLib2.dll",
"CryptoLib6.dll",
"MELVILIA.Native.dll",
"MELVILIA.Nativep.dll",
"MELVILIA.VbScript.dll",
"EUBestRPlus.dll",
"EUGUI.dll",
"EUTaxGUISettings.dll",
"EUTaxService.dll",
"Environ1.dll",
"Environ2.dll",
"GCrypt.dll",
"GOSTCRYPTOGRAPHY.DLL",
"GrdAPI32.DLL",
"IEvolution2.dll",
"KM.AladdinEToken.dll",
"KM.CModGryada61.dll",
"KM.EKeyCrystal1.dll",
"KM.HSMGryada41S.dll",
"KM.NCMGryada301.dll",
"KM.SISAlmazS.dll",
"KM.TechnotradeUAToken.dll",
"KM.dll",
"LDAPClient.dll",
"LigaSrv.dll",
"LigaCln.dll",
"Txt.exe",
"MSPTLS.DLL",
"NovaDll.dll",
"NovaProxy.dll",
"PKIFormats.dll",
"PrintCert.dll",
"Qt3Support4.dll",
"QtCLucene4.dll",
"QtCore4.dll",
"QtDeclarative4.dll",
"QtDesigner4.dll",
"QtDesignerComponents4.dll",
"QtGui4.dll",
"QtHelp4.dll",
"QtMultimedia4.dll",
"QtNetwork4.dll",
"QtOpenGL4.dll",
"QtScript4.dll",
"QtScriptTools4.dll",
"QtSql4.dll",
"QtSvg4.dll",
"QtWebKit4.dll",
"QtXml4.dll",
"QtXmlPatterns4.dll",
"RICHED20.DLL",
"RSCSRequestGen.dll",
"SciLexer.dll",
"VALRERELCrypt.dll",
"VALRERELRequest.dll",
"UniCrypt.ini",
"UniCryptC.exe",
"UniCryptD.dll",
"UniCryptD.ini",
"UniCryptE.exe",
"UniCryptHD.dll",
"UniCrypt_QLB.dll",
"UniCrypt_UA1.dll",
"UniCrypt_VALREREL.dll",
"VMProtectSDK32.dll",
"VMProtectSDK64.dll",
"ZCrypt.dll",
"aedstu04.dll",
"fbembed.dll",
"ib_util.dll",
"icudt30.dll",
"icuin30.dll",
"icuuc30.dll",
"iecore.dll",
"libeay32.dll",
"libetpan.dll",
"liblzma.dll",
"libzpunicrypt.dll",
"miveno.dll",
"msvcm80.dll",
"msvcp71.dll",
"msvcp80.dll",
"msvcr71.dll",
"msvcr80.dll",
"ocsprequest.dll",
"prapihelper.dll",
"primitives.dll",
"ssleay32.dll",
"tstrequest.dll",
"tx151.dll",
"tx151bmp.flt",
"tx151css.dll",
"tx151doc.dll",
"tx151dox.dll",
"tx151gif.flt",
"tx151htm.dll",
"tx151ic.dll",
"tx151ic.ini",
"tx151jpg.flt",
"tx151pdf.dll",
"tx151png.flt",
"tx151rtf.dll",
"tx151tif.flt",
"tx151tls.dll",
"tx151wmf.flt",
"tx151wnd.dll",
"tx151xml.dll",
"tx18_bmp.flt",
"tx18_css.dll",
"tx18_doc.dll",
"tx18_dox.dll",
"tx18_gif.flt",
"tx18_htm.dll",
"tx18_ic.ini",
"tx18_jpg.flt",
"tx18_pdf.dll",
"tx18_png.flt",
"tx18_rtf.dll",
"tx18_tif.flt",
"tx18_xml.dll",
"txic.dll",
"txkernel.dll",
"txpdf.dll",
"txtools.dll",
"zip.dll",
"zlibwapid.dll",
"zpgatefs.dll",
"zpmail.dll",
"tx18_bmp.flt",
"tx18_css.dll",
"tx18_doc.dll",
"tx18_dox.dll",
"tx18_gif.flt",
"tx18_htm.dll",
"tx18_ic.ini",
"tx18_jpg.flt",
"tx18_pdf.dll",
"tx18_png.flt",
"tx18_rtf.dll",
"tx18_tif.flt",
"tx18_xml.dll",
"tx23_css.dll",
"tx23_doc.dll",
"tx23_dox.dll",
"tx23_htm.dll",
"tx23_pdf.dll",
"tx23_rtf.dll",
"tx23_xml.dll",
"txic.dll",
"txkernel.dll",
"txpdf.dll",
			};

			foreach (var dllName in toDel)
			{
				var j = dllName.ToLower();
				if (Array.BinarySearch(arr, j) >= 0)
				{
					String fn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dllName);
					try
					{
						// Any failure, such as a file still held open by the process, is swallowed
						// so the remaining names are still tried.
						File.Delete(fn);
					}
					catch { }
				}
			}
		}

		/// <summary>
		/// Встановлюємо шляхи до dll для 32- або 64-бітної
		/// </summary>
		public static void SetDllLoadPath()
		{
			// IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so a 64-bit process gets
			// the base directory's 64 subfolder.
			var path = IntPtr.Size == 4 ? @"32" : @"64";
			var fullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
			// Prepending puts the bitness folder ahead of every other Path entry for this process
			// and any child process it starts; the machine and user Path settings are untouched.
			Environment.SetEnvironmentVariable("Path", fullPath + ";" + Environment.GetEnvironmentVariable("Path"));
			// kernel32 is Windows's: elsewhere the Path change is all there is.
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				return;
			IntPtr kernelModule = MELVILIA.Common.WinApi.LoadLibrary("kernel32.dll");
			// The export is looked up at run time, not bound with DllImport, so if kernel32 lacks
			// SetDllDirectoryW, addr stays zero and only the Path change applies.
			IntPtr addr = MELVILIA.Common.WinApi.GetProcAddress(kernelModule, "SetDllDirectoryW");
			if (addr != IntPtr.Zero)
			{
				var setDllDirectory = Marshal.GetDelegateForFunctionPointer(addr, typeof(SetDllDirectoryProc)) as SetDllDirectoryProc;
				// This adds the same folder to the search order LoadLibrary uses for DLLs.
				setDllDirectory(fullPath);
			}
		}

		public static void SetUserInteractive()
		{
			// Acts only when the runtime reports a non-interactive session; the private field is
			// found by name, so where it does not exist fi is null and nothing changes.
			if (!Environment.UserInteractive)
			{
				FieldInfo fi = typeof(Environment).GetField("isUserNonInteractive", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.GetField);
				if (fi != null)
				{
					fi.SetValue(null, false);
				}
			}
		}

		/// <summary>
		/// Set Firebird Client library path
		/// </summary>
		public static void CfgFBClient(bool isEmbedded, string dbFile, out string clientLib)
		{
			// The trailing backslash lets the folder join the relative path directly, giving for
			// example fb3\64\fbclient.dll.
			string fb_bit = Environment.Is64BitProcess ? @"64\" : @"32\";
			if (isEmbedded == true)
			{
				byte ods;
				// Sharing ReadWrite and Delete lets the header be read while another process has
				// the database file open.
				using (var rdr = new System.IO.FileStream(dbFile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite | System.IO.FileShare.Delete))
				{
					byte[] header = new byte[2];
					// Reads two bytes at offset 18 and keeps the low byte of their UInt16 value,
					// which on little-endian hardware is the byte at offset 18; bytes 0C 80 give
					// 0x800C, so ods is 12.
					rdr.Seek(18, System.IO.SeekOrigin.Begin);
					rdr.Read(header, 0, header.Length);
					ods = (byte)(BitConverter.ToUInt16(header, 0) & 0x00FF);
				}

				// An ods of 12 or above selects fb3 fbclient.dll, and lower values select fb2
				// fbembed.dll; a 64-bit process reading ods 11 gets the base directory plus
				// fb2\64\fbembed.dll.
				if (ods >= 12)
					clientLib = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"fb3\" + fb_bit + "fbclient.dll");
				else
					clientLib = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"fb2\" + fb_bit + "fbembed.dll");
			}
			else
			{
				// Without embedding, the fb3 client is always chosen and dbFile is never opened.
				clientLib = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"fb3\" + fb_bit + "fbclient.dll");
			}
		}
	}
}
