using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace MELVILIA.Common
{
	/// <summary>
	/// The Windows API functions, structures and constants that the suite calls.
	/// </summary>
	public static class WinApi
	{
		public static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

		[Flags]
		public enum FileMapAccess : uint
		{
			FileMapCopy = 0x0001,
			FileMapWrite = 0x0002,
			FileMapRead = 0x0004,
			FileMapAllAccess = 0x001f,
			FileMapExecute = 0x0020,
		}

		[Flags]
		public enum FileMapProtection : uint
		{
			PageReadonly = 0x02,
			PageReadWrite = 0x04,
			PageWriteCopy = 0x08,
			PageExecuteRead = 0x20,
			PageExecuteReadWrite = 0x40,
		}

		/// <summary>
		/// The font description of GDI; lfFaceName holds the name as 32 ANSI bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct LOGFONT
		{
			public int lfHeight;
			public int lfWidth;
			public int lfEscapement;
			public int lfOrientation;
			public int lfWeight;
			public byte lfItalic;
			public byte lfUnderline;
			public byte lfStrikeOut;
			public byte lfCharSet;
			public byte lfOutPrecision;
			public byte lfClipPrecision;
			public byte lfQuality;
			public byte lfPitchAndFamily;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public byte[] lfFaceName;
		}

		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		public static extern IntPtr OpenFileMapping(FileMapAccess dwDesiredAccess, bool bInheritHandle, string lpName);

		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		public static extern IntPtr CreateFileMapping(IntPtr hFile, IntPtr lpFileMappingAttributes, FileMapProtection flProtect, uint dwMaximumSizeHigh, uint dwMaximumSizeLow, string lpName);

		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern IntPtr MapViewOfFile(IntPtr hFileMappingObject, FileMapAccess dwDesiredAccess, uint dwFileOffsetHigh, uint dwFileOffsetLow, int dwNumberOfBytesToMap);

		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);

		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern bool CloseHandle(IntPtr hObject);

		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "LoadLibrary")]
		private static extern IntPtr Kernel32LoadLibrary(string lpFileName);

		/// <summary>The library's handle; zero where it cannot be loaded, as where the system has no kernel32 (Mono).</summary>
		public static IntPtr LoadLibrary(string lpFileName)
		{
			try { return Kernel32LoadLibrary(lpFileName); }
			catch (EntryPointNotFoundException) { return IntPtr.Zero; }
			catch (DllNotFoundException) { return IntPtr.Zero; }
		}

		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
		public static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateFontIndirect(ref LOGFONT lplf);

		[DllImport("gdi32.dll")]
		public static extern bool DeleteObject(IntPtr hObject);

		[DllImport("user32.dll", EntryPoint = "PostMessage")]
		private static extern bool User32PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		/// <summary>A message posted to the window; none where the system has no user32 (Mono).</summary>
		public static bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam)
		{
			try { return User32PostMessage(hWnd, Msg, wParam, lParam); }
			catch (EntryPointNotFoundException) { return false; }
			catch (DllNotFoundException) { return false; }
		}

		public const int GWL_STYLE = -16;
		public const int WS_SYSMENU = 0x00080000;
		public const int WS_THICKFRAME = 0x00040000;

		public const int SW_SHOW = 5;
		public const int SW_RESTORE = 9;

		public const int SM_CXSIZEFRAME = 32;
		public const int SM_CYSIZEFRAME = 33;
		public const int SM_CYCAPTION = 4;

		public const int SIZE_RESTORED = 0;
		public const int SIZE_MAXIMIZED = 2;

		public const uint TPM_LEFTBUTTON = 0x0000;
		public const uint TPM_RETURNCMD = 0x0100;

		public const int WM_SIZE = 0x0005;
		public const int WM_SETTEXT = 0x000C;
		public const int WM_SETCURSOR = 0x0020;
		public const int WM_WINDOWPOSCHANGED = 0x0047;
		public const int WM_NCHITTEST = 0x0084;
		public const int WM_NCPAINT = 0x0085;
		public const int WM_NCACTIVATE = 0x0086;
		public const int WM_NCLBUTTONDOWN = 0x00A1;
		public const int WM_NCLBUTTONUP = 0x00A2;
		public const int WM_NCLBUTTONDBLCLK = 0x00A3;
		public const int WM_NCRBUTTONDOWN = 0x00A4;
		public const int WM_NCRBUTTONUP = 0x00A5;
		public const int WM_NCRBUTTONDBLCLK = 0x00A6;
		public const int WM_NCMBUTTONDOWN = 0x00A7;
		public const int WM_NCMBUTTONUP = 0x00A8;
		public const int WM_NCMBUTTONDBLCLK = 0x00A9;
		public const int WM_SYSCOMMAND = 0x0112;
		public const int WM_CAPTURECHANGED = 0x0215;

		public const int HTNOWHERE = 0;
		public const int HTCLIENT = 1;
		public const int HTCAPTION = 2;
		public const int HTSYSMENU = 3;
		public const int HTMINBUTTON = 8;
		public const int HTMAXBUTTON = 9;
		public const int HTLEFT = 10;
		public const int HTRIGHT = 11;
		public const int HTTOP = 12;
		public const int HTTOPLEFT = 13;
		public const int HTTOPRIGHT = 14;
		public const int HTBOTTOM = 15;
		public const int HTBOTTOMLEFT = 16;
		public const int HTBOTTOMRIGHT = 17;
		public const int HTCLOSE = 20;

		public enum Messages : uint
		{
			WM_COPYDATA = 0x004A
		}

		public enum ShowWindowCommands
		{
			SW_HIDE = 0,
			SW_SHOWNORMAL = 1,
			SW_SHOWMINIMIZED = 2,
			SW_SHOWMAXIMIZED = 3,
			SW_SHOW = 5,
			SW_RESTORE = 9
		}

		public enum WindowShowStyle
		{
			Hide = 0,
			ShowNormal = 1,
			ShowMinimized = 2,
			ShowMaximized = 3,
			Show = 5,
			Restore = 9
		}

		public enum TernaryRasterOperations : uint
		{
			SRCCOPY = 0x00CC0020
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct RECT
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct COPYDATASTRUCT
		{
			public IntPtr dwData;
			public int cbData;
			public IntPtr lpData;
		}

		/// <summary>
		/// One range of pages to print, from and to inclusive.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct PRINTPAGERANGE
		{
			public int nFromPage;
			public int nToPage;
		}

		public delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

		public delegate bool ConsoleCtrlEventHandler(int ctrlType);

		[DllImport("user32.dll")]
		public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll")]
		public static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);

		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

		[DllImport("user32.dll")]
		public static extern IntPtr GetWindowDC(IntPtr hWnd);

		[DllImport("user32.dll")]
		public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

		[DllImport("user32.dll")]
		public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

		[DllImport("user32.dll")]
		public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

		[DllImport("user32.dll")]
		public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

		[DllImport("user32.dll")]
		public static extern IntPtr GetSystemMenu(IntPtr hWnd, int bRevert);

		[DllImport("user32.dll")]
		public static extern int TrackPopupMenuEx(IntPtr hmenu, uint fuFlags, int x, int y, IntPtr hwnd, IntPtr lptpm);

		[DllImport("user32.dll")]
		public static extern int GetSystemMetrics(int nIndex);

		[DllImport("user32.dll")]
		public static extern IntPtr SetCursor(IntPtr hCursor);

		[DllImport("user32.dll")]
		public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("user32.dll")]
		public static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		public static extern IntPtr SetFocus(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, uint flags);

		[DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
		public static extern int SetWindowTheme(IntPtr hWnd, string pszSubAppName, string pszSubIdList);

		[DllImport("gdi32.dll")]
		public static extern bool BitBlt(IntPtr hdc, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, TernaryRasterOperations dwRop);

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, IntPtr lpParameters, IntPtr lpDirectory, int nShowCmd);

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
		public static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

		[DllImport("kernel32.dll", EntryPoint = "AllocConsole")]
		private static extern bool Kernel32AllocConsole();

		/// <summary>A console for the process; where the system has no kernel32 (Mono), the terminal it runs in serves as one.</summary>
		public static bool AllocConsole()
		{
			try { return Kernel32AllocConsole(); }
			catch (EntryPointNotFoundException) { return true; }
			catch (DllNotFoundException) { return true; }
		}

		[DllImport("kernel32.dll", EntryPoint = "FreeConsole")]
		private static extern bool Kernel32FreeConsole();

		/// <summary>Frees the process's console; nothing to free where the system has no kernel32 (Mono).</summary>
		public static bool FreeConsole()
		{
			try { return Kernel32FreeConsole(); }
			catch (EntryPointNotFoundException) { return true; }
			catch (DllNotFoundException) { return true; }
		}

		[DllImport("kernel32.dll")]
		public static extern bool SetConsoleCtrlHandler(ConsoleCtrlEventHandler handler, bool add);

		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern IntPtr OpenProcess(int dwDesiredAccess, bool bInheritHandle, int dwProcessId);

		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		public static extern bool QueryFullProcessImageName(IntPtr hProcess, int dwFlags, StringBuilder lpExeName, out int lpdwSize);

		[DllImport("kernel32.dll")]
		public static extern IntPtr SetUnhandledExceptionFilter(IntPtr lpTopLevelExceptionFilter);

		[DllImport("urlmon.dll")]
		private static extern int CoInternetSetFeatureEnabled(int featureEntry, int dwFlags, bool fEnable);

		/// <summary>
		/// The horizontal and vertical resolution of the screen, in dots per inch.
		/// </summary>
		public static void GetSystemDPI(out int dpiX, out int dpiY)
		{
			using (var g = Graphics.FromHwnd(IntPtr.Zero))
			{
				dpiX = (int) g.DpiX;
				dpiY = (int) g.DpiY;
			}
		}

		/// <summary>
		/// True on Windows releases older than Windows 7, which the programs no longer support.
		/// </summary>
		public static bool IsOSDeprecated()
		{
			var os = Environment.OSVersion;
			return os.Platform == PlatformID.Win32NT && os.Version < new Version(6, 1);
		}

		/// <summary>
		/// Silences the click that the embedded browser makes on each navigation, for this process.
		/// </summary>
		public static void ExplorerDontDing()
		{
			const int FEATURE_DISABLE_NAVIGATION_SOUNDS = 21;
			const int SET_FEATURE_ON_PROCESS = 0x00000002;
			CoInternetSetFeatureEnabled(FEATURE_DISABLE_NAVIGATION_SOUNDS, SET_FEATURE_ON_PROCESS, true);
		}

		/// <summary>
		/// Repaints the window's frame (its non-client area) at once.
		/// </summary>
		public static void RedrawWindowBorder(IntPtr hWnd)
		{
			const uint RDW_INVALIDATE = 0x0001, RDW_UPDATENOW = 0x0100, RDW_FRAME = 0x0400;
			RedrawWindow(hWnd, IntPtr.Zero, IntPtr.Zero, RDW_FRAME | RDW_INVALIDATE | RDW_UPDATENOW);
		}
	}
}
