/*
 * Bridges COM clients to managed objects: native object layouts carry an 8-byte slot holding a
 * GCHandle, and the Allocate/Set/Get/Free helpers create, retarget, read and release that handle
 * for ZApplication, ZDataset, ZDictionary and the other managed types. The ApplicationImpl,
 * DocumentImpl, DatasetImpl and similar entry points return HRESULT-style ints, and the five
 * factory getters each allocate a 40-byte native block, run a constructor on it and return the
 * pointer through an out parameter. Module load and unload code keeps a domain count, an
 * error-message handle and exit-callback lists, so a failure at any stage raises a
 * ModuleLoadException carrying that stage's text. Windows, COM and C runtime functions are
 * declared as P/Invoke entries for these paths.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using b;
using MELVILIA.Document.Script.VB;
using miveno;

internal partial class Module1
{
  /// <summary>
  /// FixedAddressValueType keeps each of these static fields at one address for its whole lifetime,
  /// so native code can hold a pointer to it. initialized is a one-shot flag: OnProcessUnload swaps
  /// in 1 with Interlocked.Exchange and goes on only when the old value was 0, so the unload work
  /// runs at most once until ResetInitialized sets it back to 0.
  /// </summary>
  [FixedAddressValueType]
  internal static int initialized;

  /// <summary>
  /// Replaced with a freshly constructed Progress by ResetStartupProgress.
  /// </summary>
  [FixedAddressValueType]
  internal static Progress startupProgress;

  /// <summary>
  /// Replaced with a freshly constructed Progress by ResetShutdownProgress.
  /// </summary>
  [FixedAddressValueType]
  internal static Progress shutdownProgress;

  /// <summary>
  /// OnProcessUnload returns at once while this is 0, so unload work is skipped for a module that
  /// never marked startup; ResetStartupState puts it back to 0.
  /// </summary>
  [FixedAddressValueType]
  internal static int startupState;

  /// <summary>
  /// Cleared by ResetExitRequested.
  /// </summary>
  [FixedAddressValueType]
  internal static bool exitRequested;

  /// <summary>
  /// Replaced with a freshly constructed Progress by ResetUnloadProgress.
  /// </summary>
  [FixedAddressValueType]
  internal static Progress unloadProgress;

  /// <summary>
  /// Replaced with a freshly constructed Progress by ResetRegistrationProgress.
  /// </summary>
  [FixedAddressValueType]
  internal static Progress registrationProgress;

  /// <summary>
  /// End of the per-app-domain exit list; _initatexit_app_domain sets it equal to the begin
  /// pointer, which marks the list as empty.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe delegate*<void>* __onexitend_app_domain;

  /// <summary>
  /// Raw GCHandle value read by GetStoredValue, where null means nothing is stored; SetStoredValue
  /// zeroes it before calling SetReferenceBlock.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe void* storedValue;

  /// <summary>
  /// Nesting depth for AcquireLock and ReleaseLock; the stored lock object is cleared only when the
  /// depth drops back to 0.
  /// </summary>
  [FixedAddressValueType]
  internal static int lockDepth;

  /// <summary>
  /// Capacity of the app-domain exit list in entries: the 256-byte block divided by 8 bytes per
  /// function pointer gives the 32 set by _initatexit_app_domain.
  /// </summary>
  [FixedAddressValueType]
  internal static ulong __exit_list_size_app_domain;

  /// <summary>
  /// Holds the value returned by EncodePointer, not a usable address, so it must go through
  /// DecodePointer before it is dereferenced.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe delegate*<void>* __onexitbegin_app_domain;

  /// <summary>
  /// Reverses EncodePointer; only a value encoded in the same process decodes back to the original
  /// address.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("KERNEL32.dll")]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  public static extern unsafe void* DecodePointer(void* _Ptr);

  /// <summary>
  /// _initatexit_m and _initatexit_app_domain pass their freshly allocated exit-list blocks through
  /// this before storing them.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("KERNEL32.dll")]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  public static extern unsafe void* EncodePointer(void* _Ptr);

  /// <summary>
  /// Loads a type library from a NUL-terminated wide path and, on success, writes an ITypeLib
  /// pointer that the caller owns and must release; a negative return is a failure HRESULT.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("oleaut32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int LoadTypeLib(
    char* fileName,
    ITypeLib** ppTLib);

  /// <summary>
  /// Returns the number of characters copied; when the buffer is too short the path is truncated
  /// and the return equals nSize.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("KERNEL32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe uint GetModuleFileNameW(
    HINSTANCE__* hModule,
    char* lpFilename,
    uint nSize);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe void* AllocateBlock(ulong size);

  /// <summary>
  /// Converts an OLE Automation date held as a double into the broken-down fields of a UDATE; the
  /// result is an HRESULT.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("oleaut32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int VarUdateFromDate(
    double dblIn,
    uint dwFlags,
    UDATE* pUdateOut);

  /// <summary>
  /// Frees a BSTR, such as those handed out by StringToBSTR, GetVersion and RepairHtml, once the
  /// receiver has finished with it.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("oleaut32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe void SysFreeString(char* bstrString);

  /// <summary>
  /// Like AllocateBlock, bound to native code in this image rather than to a DLL export; it takes
  /// the block size along with the pointer.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe void ReleaseSizedBlock(void* block, ulong size);

  /// <summary>
  /// Native release for a block from AllocateBlock; the factory getters call it only from their
  /// finally block when construction did not finish.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe void @delete(void* block);

  /// <summary>
  /// Converts pvarSrc into type vt and writes it to pvargDest; the two pointers may name the same
  /// VARIANT for an in-place conversion.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("oleaut32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int VariantChangeType(
    tagVARIANT* pvargDest,
    tagVARIANT* pvarSrc,
    ushort wFlags,
    ushort vt);

  /// <summary>
  /// Releases whatever the VARIANT owns, such as a BSTR or an interface reference, and leaves it as
  /// VT_EMPTY.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("oleaut32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int VariantClear(tagVARIANT* pvarg);

  /// <summary>
  /// Marks the VARIANT as VT_EMPTY without freeing anything, so it belongs on fresh storage;
  /// calling it on a live VARIANT drops what it owned.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("oleaut32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe void VariantInit(tagVARIANT* pvarg);

  /// <summary>
  /// Writes the braced text form of a GUID; that needs 39 characters including the terminator, and
  /// a shorter cchMax makes the call return 0.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("ole32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int StringFromGUID2(
    _GUID* rguid,
    char* lpsz,
    int cchMax);

  /// <summary>
  /// Takes the cookie that CoRegisterClassObject wrote to lpdwRegister and removes that class
  /// object from COM's table.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("ole32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern int CoRevokeClassObject(uint dwRegister);

  /// <summary>
  /// Parses a braced GUID string, or a ProgID, into pclsid; a negative HRESULT means the text could
  /// not be resolved.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("ole32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int CLSIDFromString(
    char* lpsz,
    _GUID* pclsid);

  /// <summary>
  /// Fills pguid with a new unique GUID and returns an HRESULT.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("ole32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int CoCreateGuid(_GUID* pguid);

  /// <summary>
  /// Registers pUnk as the class object for rclsid and writes a cookie to lpdwRegister; keep that
  /// cookie for CoRevokeClassObject.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("ole32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int CoRegisterClassObject(
    _GUID* rclsid,
    IUnknown* pUnk,
    uint dwClsContext,
    uint flags,
    uint* lpdwRegister);

  /// <summary>
  /// Copies the string up to its NUL into a new BSTR that the caller owns and must pass to
  /// SysFreeString.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("oleaut32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe char* SysAllocString(char* psz);

  /// <summary>
  /// Bound to native code in this image, not to a DLL export; it releases a block without a size.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe void ReleaseBlock(void* block);

  /// <summary>
  /// Bound to native code in this image, not to a DLL export; it returns a block of the requested
  /// byte count.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe void* AllocateRawBlock(ulong size);

  /// <summary>
  /// Raises a native C++ exception described by throwInfo; control does not come back to the
  /// caller.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("VCRUNTIME140.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe void _CxxThrowException(
    void* exceptionObject,
    _s__ThrowInfo* throwInfo);

  /// <summary>
  /// Creates an object of class rclsid and writes the riid interface to ppv; on a failure HRESULT
  /// the out pointer is not a usable object.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("ole32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int CoCreateInstance(
    _GUID* rclsid,
    IUnknown* pUnkOuter,
    uint dwClsContext,
    _GUID* riid,
    void** ppv);

  /// <summary>
  /// Looks up the CLSID registered for a ProgID string; an unregistered ProgID yields a failure
  /// HRESULT.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("ole32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int CLSIDFromProgID(
    char* lpszProgID,
    _GUID* lpclsid);

  /// <summary>
  /// This and the following VCRUNTIME140 imports are the C++ exception-handling runtime hooks that
  /// register, filter, detect rethrows of and release native exception objects while managed frames
  /// unwind.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("VCRUNTIME140.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe void __CxxUnregisterExceptionObject(
    void* exceptionObject,
    int state);

  /// <summary>
  /// Reports the storage size a native exception object needs, so a caller can reserve that much
  /// before __CxxRegisterExceptionObject.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("VCRUNTIME140.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern int __CxxQueryExceptionSize();

  [SuppressUnmanagedCodeSecurity]
  [DllImport("VCRUNTIME140.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int __CxxDetectRethrow(void* exceptionPointers);

  [SuppressUnmanagedCodeSecurity]
  [DllImport("VCRUNTIME140.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int __CxxRegisterExceptionObject(
    void* exceptionPointers,
    void* storage);

  [SuppressUnmanagedCodeSecurity]
  [DllImport("VCRUNTIME140.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int __CxxExceptionFilter(
    void* exceptionPointers,
    void* type,
    int adjectives,
    void* buildObject);

  /// <summary>
  /// Removes the registry entries of a type library identified by GUID, major and minor version,
  /// locale and target system kind.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("oleaut32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int UnRegisterTypeLib(
    _GUID* archGuid,
    ushort majorVersion,
    ushort minorVersion,
    uint lcid,
    tagSYSKIND archSys);

  /// <summary>
  /// Drops one reference on a module loaded with LoadLibraryW; the module unloads when the count
  /// reaches zero.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("KERNEL32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int FreeLibrary(HINSTANCE__* hModule);

  /// <summary>
  /// Returns null on failure; SetLastError = true lets Marshal.GetLastWin32Error read the reason
  /// afterwards.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("KERNEL32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe HINSTANCE__* LoadLibraryW(
    char* lpLibFileName);

  /// <summary>
  /// Writes the registry entries for a loaded type library; szFullPath has to be the library's full
  /// path.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("oleaut32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int RegisterTypeLib(
    ITypeLib* pTLib,
    char* szFullPath,
    char* szHelpDir);

  /// <summary>
  /// Appends at most count characters and always writes a terminator, so destination needs room for
  /// its current length plus count plus one.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("api-ms-win-crt-string-l1-1-0.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe char* wcsncat(
    char* destination,
    char* source,
    ulong count);

  /// <summary>
  /// When source has count or more characters no terminator is written, and a shorter source is
  /// padded with NULs up to count.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("api-ms-win-crt-string-l1-1-0.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe char* wcsncpy(
    char* destination,
    char* source,
    ulong count);

  /// <summary>
  /// Returns a Win32 error code, where 0 is success, not an HRESULT.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("ADVAPI32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int RegCloseKey(HKEY__* hKey);

  /// <summary>
  /// cbData is in bytes and, for a string value, includes the terminator: "abc" takes (3 + 1) × 2 =
  /// 8 bytes.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("ADVAPI32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int RegSetValueExW(
    HKEY__* hKey,
    char* lpValueName,
    uint Reserved,
    uint dwType,
    byte* lpData,
    uint cbData);

  /// <summary>
  /// Opens the key if it already exists, otherwise creates it; lpdwDisposition tells which
  /// happened, and the returned key must be closed with RegCloseKey.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("ADVAPI32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int RegCreateKeyExW(
    HKEY__* hKey,
    char* lpSubKey,
    uint Reserved,
    char* lpClass,
    uint dwOptions,
    uint samDesired,
    _SECURITY_ATTRIBUTES* lpSecurityAttributes,
    HKEY__** phkResult,
    uint* lpdwDisposition);

  /// <summary>
  /// Passing null returns the handle of the process executable; the module's reference count is not
  /// raised, so the handle must not go to FreeLibrary.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("KERNEL32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe HINSTANCE__* GetModuleHandleW(
    char* lpModuleName);

  /// <summary>
  /// Shows the print dialog described by lppd and returns an HRESULT; what the user chose is
  /// written back into the structure.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("COMDLG32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int PrintDlgExW(tagPDEXW* lppd);

  /// <summary>
  /// Moves, sizes or reorders a window in one call; uFlags decides which of position, size and
  /// z-order are ignored.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("USER32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int SetWindowPos(
    HWND__* hWnd,
    HWND__* hWndInsertAfter,
    int X,
    int Y,
    int cx,
    int cy,
    uint uFlags);

  /// <summary>
  /// Converts the screen coordinates in lpPoint to client coordinates of hWnd, in place.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("USER32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int ScreenToClient(
    HWND__* hWnd,
    tagPOINT* lpPoint);

  /// <summary>
  /// Fills lpRect with the window's outer bounds in screen coordinates, including the non-client
  /// frame.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("USER32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int GetWindowRect(
    HWND__* hWnd,
    tagRECT* lpRect);

  /// <summary>
  /// Blocks until the target window procedure returns; wParam and lParam travel as 64-bit values.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("USER32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe long SendMessageW(
    HWND__* hWnd,
    uint Msg,
    ulong wParam,
    long lParam);

  /// <summary>
  /// Returns the number of characters copied, not counting the terminator, and 0 when the string
  /// resource is missing.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("USER32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int LoadStringW(
    HINSTANCE__* hInstance,
    uint uID,
    char* lpBuffer,
    int cchBufferMax);

  /// <summary>
  /// Returns null when hDlg has no child with that identifier.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("USER32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe HWND__* GetDlgItem(
    HWND__* hDlg,
    int nIDDlgItem);

  /// <summary>
  /// Exception filter used while C++ frames unwind during exception handling.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("VCRUNTIME140.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe int __FrameUnwindFilter(
    _EXCEPTION_POINTERS* exceptionPointers);

  /// <summary>
  /// Returns the address of the current thread's slot for the active exception context.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("VCRUNTIME140.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe void** __current_exception_context();

  /// <summary>
  /// Ends the process through the C++ termination path; it does not return.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("api-ms-win-crt-runtime-l1-1-0.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern void terminate();

  /// <summary>
  /// Returns the address of the current thread's slot for the active exception record.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("VCRUNTIME140.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe void** __current_exception();

  /// <summary>
  /// Bound to native code in this image, not to a DLL export.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern unsafe void* _getFiberPtrId();

  /// <summary>
  /// Runs the C runtime's registered exit handlers and cleanup without ending the process;
  /// RunExitCallbacks calls it only while nativeLockHeld is set.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("api-ms-win-crt-runtime-l1-1-0.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern void _cexit();

  /// <summary>
  /// Suspends the calling thread for at least the given number of milliseconds.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("KERNEL32.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern void Sleep(uint dwMilliseconds);

  /// <summary>
  /// Ends the process abnormally at once; it does not return.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("api-ms-win-crt-runtime-l1-1-0.dll", SetLastError = true, CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false)]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern void abort();

  /// <summary>
  /// Bound to native code in this image; it initializes the stack-protection cookie.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  internal static extern void __security_init_cookie();

  /// <summary>
  /// The returned pointer is the first character of a new BSTR owned by the caller, who must free
  /// it with SysFreeString.
  /// </summary>
  internal static unsafe char* StringToBSTR(string str)
  {
    IntPtr bstr = Marshal.StringToBSTR(str);
    return (char*) bstr.ToPointer();
  }

  /// <summary>
  /// Reads up to the first NUL and ignores the BSTR length prefix, so a BSTR holding "a\0b" comes
  /// back as "a".
  /// </summary>
  internal static unsafe string BSTRToString(char* str) => new string(str);

  /// <summary>
  /// The marshaler picks the VARIANT type from the runtime type of obj, for example VT_I4 for an
  /// int and VT_BSTR for a string, and writes it into the storage at ret.
  /// </summary>
  internal static unsafe void ObjectToVariant(object obj, tagVARIANT* ret) => Marshal.GetNativeVariantForObject(obj, (IntPtr) (void*) ret);

  /// <summary>
  /// Maps a column type to the CLR type used for its values; any value outside the listed cases
  /// gives null, which callers must check.
  /// </summary>
  internal static Type ToClrType(tagZDataTypeEnum type)
  {
    switch (type)
    {
      case tagZDataTypeEnum.ZDT_INTEGER:
        return typeof (long);
      case tagZDataTypeEnum.ZDT_DOUBLE:
        return typeof (double);
      case tagZDataTypeEnum.ZDT_STRING:
        return typeof (string);
      case tagZDataTypeEnum.ZDT_BOOLEAN:
        // Boolean columns map to int rather than bool, so their values come through as integers.
        return typeof (int);
      case tagZDataTypeEnum.ZDT_DATE:
      // The three date and time kinds share DateTime; ZDT_TIME and ZDT_DATE alike map to it.
      case tagZDataTypeEnum.ZDT_TIME:
      case tagZDataTypeEnum.ZDT_TIMEDATE:
        return typeof (DateTime);
      default:
        return null;
    }
  }

  /// <summary>
  /// Writes a null IZTemplate pointer and returns 0, so callers see success with no template and
  /// must test the pointer.
  /// </summary>
  internal static unsafe int GetTemplate(
    ApplicationImpl* _this,
    char* LocateString,
    IZTemplate** Template)
  {
    *(long*) Template = 0L;
    return 0;
  }

  /// <summary>
  /// -2147467263 is the COM HRESULT E_NOTIMPL, which tells callers the operation is not available
  /// here; dtDate is left unwritten.
  /// </summary>
  internal static unsafe int GetTurnoverByDate(
    ApplicationImpl* _this,
    [In] tagVARIANT iTnParam,
    double* dtDate)
  {
    return -2147467263;
  }

  /// <summary>
  /// Returns E_NOTIMPL without reading any argument; fRsum keeps whatever the caller had in it.
  /// </summary>
  internal static unsafe int GetTurnoverByPeriod(
    ApplicationImpl* _this,
    [In] int iTn,
    [In] int iMonth,
    int iYear,
    int iType,
    int iCode,
    float* fRsum)
  {
    return -2147467263;
  }

  /// <summary>
  /// Returns E_NOTIMPL as GetTurnoverByDate does; fRsum is left unwritten.
  /// </summary>
  internal static unsafe int GetIncomeByDate(
    ApplicationImpl* _this,
    double dtDate,
    float* fRsum)
  {
    return -2147467263;
  }

  internal static unsafe int GetExpenseByDate(
    ApplicationImpl* _this,
    double dtDate,
    float* fRsum)
  {
    return -2147467263;
  }

  internal static unsafe int GetTaxByDate(
    ApplicationImpl* _this,
    double dtDate,
    float* fRsum)
  {
    return -2147467263;
  }

  internal static unsafe int GetFeeByDate(
    ApplicationImpl* _this,
    double dtDate,
    float* fRsum)
  {
    return -2147467263;
  }

  internal static unsafe int GetDeductionByDate(
    ApplicationImpl* _this,
    double dtDate,
    float* fRsum)
  {
    return -2147467263;
  }

  internal static unsafe int GetAllowanceByDate(
    ApplicationImpl* _this,
    double dtDate,
    float* fRsum)
  {
    return -2147467263;
  }

  /// <summary>
  /// Returns E_NOTIMPL; neither VARIANT argument is read and dtRdate is left unwritten.
  /// </summary>
  internal static unsafe int GetRateByMonth(
    ApplicationImpl* _this,
    [In] tagVARIANT iMonthParam,
    [In] tagVARIANT iYearParam,
    double* dtRdate)
  {
    return -2147467263;
  }

  /// <summary>
  /// Returns E_NOTIMPL for any inputs; fRsum is left unwritten.
  /// </summary>
  internal static unsafe int GetSumByEmployee(
    ApplicationImpl* _this,
    [In] tagVARIANT iTnParam,
    [In] tagVARIANT iVoParam,
    [In] tagVARIANT iMonthParam,
    [In] tagVARIANT iYearParam,
    float* fRsum)
  {
    return -2147467263;
  }

  internal static unsafe int GetCodeByEmployee(
    ApplicationImpl* _this,
    [In] tagVARIANT iTnParam,
    int* iCode)
  {
    return -2147467263;
  }

  internal static unsafe int GetRateByYear(
    ApplicationImpl* _this,
    [In] tagVARIANT iMonthParam,
    [In] tagVARIANT iYearParam,
    double* dtRdate)
  {
    return -2147467263;
  }

  /// <summary>
  /// Returns E_NOTIMPL; iResult is left unwritten.
  /// </summary>
  internal static unsafe int GetCountByRange(
    ApplicationImpl* _this,
    [In] double dtDateBeginParam,
    [In] double dtDateEndParam,
    int* iResult)
  {
    return -2147467263;
  }

  internal static unsafe int GetCountByPeriod(
    ApplicationImpl* _this,
    [In] double dtDateBeginParam,
    [In] double dtDateEndParam,
    int* iResult)
  {
    return -2147467263;
  }

  internal static unsafe int GetCountByInterval(
    ApplicationImpl* _this,
    [In] double dtDateBeginParam,
    [In] double dtDateEndParam,
    int* iResult)
  {
    return -2147467263;
  }

  internal static unsafe int GetSumByRange(
    ApplicationImpl* _this,
    [In] tagVARIANT iTnParam,
    [In] tagVARIANT iVoParam,
    [In] double dtDateBeginParam,
    [In] double dtDateEndParam,
    [In] tagVARIANT iRsumCalcParam,
    float* fRsum)
  {
    return -2147467263;
  }

  internal static unsafe int GetResultByEmployee(
    ApplicationImpl* _this,
    [In] tagVARIANT iTnParam,
    int* iResult)
  {
    return -2147467263;
  }

  internal static unsafe int GetResultByMonth(
    ApplicationImpl* _this,
    [In] tagVARIANT iTnParam,
    [In] tagVARIANT iMonthParam,
    [In] tagVARIANT iYearParam,
    [In] tagVARIANT iZrpSplataParam,
    [In] tagVARIANT iRsumCalcParam,
    float* fResult)
  {
    return -2147467263;
  }

  internal static unsafe int GetCoefficientByYear(
    ApplicationImpl* _this,
    [In] tagVARIANT iTnParam,
    [In] tagVARIANT iYearParam,
    [In] tagVARIANT iZrpSplataParam,
    int* iResult)
  {
    return -2147467263;
  }

  internal static unsafe int GetCountByEmployeeRange(
    ApplicationImpl* _this,
    [In] tagVARIANT iTnParam,
    [In] double dtDateBeginParam,
    [In] double dtDateEndParam,
    int* iResult)
  {
    return -2147467263;
  }

  internal static unsafe int GetCountByDateRange(
    ApplicationImpl* _this,
    [In] double dtDateBeginParam,
    [In] double dtDateEndParam,
    int* iResult)
  {
    return -2147467263;
  }

  /// <summary>
  /// Returns E_NOTIMPL without reading TextQuery.
  /// </summary>
  internal static unsafe int RunTextQuery(
    ApplicationImpl* _this,
    char* TextQuery)
  {
    return -2147467263;
  }

  internal static unsafe int GetCoefficient(
    ApplicationImpl* _this,
    [In] tagVARIANT iTnParam,
    [In] tagVARIANT iMonthParam,
    [In] tagVARIANT iYearParam,
    int* iKoef)
  {
    return -2147467263;
  }

  /// <summary>
  /// Returns E_NOTIMPL and does not write RecordSet, so that out pointer keeps the caller's value.
  /// </summary>
  internal static unsafe int GetRecordSet(
    ApplicationImpl* _this,
    [In] tagVARIANT iTnParam,
    [In] tagVARIANT iMonthParam,
    [In] tagVARIANT iYearParam,
    IZDataset** RecordSet)
  {
    return -2147467263;
  }

  /// <summary>
  /// Returns E_NOTIMPL; no form is created and IDDispForm is not written.
  /// </summary>
  internal static unsafe int OpenForm(
    ApplicationImpl* _this,
    char* Caption,
    [In] short Visible,
    [In] short IsModal,
    int BorderStyle,
    int Top,
    int Left,
    int Width,
    int Height,
    tagVARIANT* IDDispForm)
  {
    return -2147467263;
  }

  internal static unsafe int OpenFile(
    ApplicationImpl* _this,
    char* FileFullPath)
  {
    return -2147467263;
  }

  /// <summary>
  /// Returns E_NOTIMPL for both the close and the refresh request.
  /// </summary>
  internal static unsafe int CloseApplication(ApplicationImpl* _this)
  {
    return -2147467263;
  }

  internal static unsafe int RefreshApplication(ApplicationImpl* _this)
  {
    return -2147467263;
  }

  internal static unsafe int SetFieldValue(
    ApplicationImpl* _this,
    char* FieldName,
    [In] tagVARIANT Param2)
  {
    return -2147467263;
  }

  internal static unsafe int LoadFieldsFromFile(
    ApplicationImpl* _this,
    char* FileFullPath,
    [In] tagVARIANT FieldParamArray)
  {
    return -2147467263;
  }

  /// <summary>
  /// Returns 0 without writing RetVal, so the caller reads back whatever RetVal held before the
  /// call.
  /// </summary>
  internal static unsafe int CheckEdrpouDept(
    ApplicationImpl* _this,
    char* EDRPOU,
    char* DEPT,
    int* RetVal)
  {
    return 0;
  }

  /// <summary>
  /// Returns 0 without writing RetVal, the same as CheckEdrpouDept.
  /// </summary>
  internal static unsafe int CheckUserPassword(
    ApplicationImpl* _this,
    char* UserName,
    char* Password,
    int* RetVal)
  {
    return 0;
  }

  /// <summary>
  /// Writes a null BSTR; COM treats a null BSTR as an empty string, and there is nothing for the
  /// caller to free.
  /// </summary>
  internal static unsafe int GetEmptyString(
    ApplicationImpl* _this,
    char** Value)
  {
    *(long*) Value = 0L;
    return 0;
  }

  /// <summary>
  /// Allocates the native object, constructs it, writes the pointer through sendDocs and logs the
  /// call; an allocation that returns null still ends in 0 with a null out pointer, so callers must
  /// test the pointer as well as the HRESULT.
  /// </summary>
  internal static unsafe int GetDocSender(
    ApplicationImpl* _this,
    IDocSender** sendDocs)
  {
    DocSender* docSenderPtr = (DocSender*) AllocateBlock(40UL);
    // Becomes true once construction has finished or the null case has been taken, so the finally
    // block frees the block only when ConstructDocSender throws.
    bool flag = false;
    DocSender* objPtr;
    try
    {
      if ((IntPtr) docSenderPtr != IntPtr.Zero)
      {
        objPtr = ConstructDocSender(docSenderPtr);
        flag = true;
      }
      else
      {
        // A null block from the allocator is not constructed; the null pointer itself is what gets
        // written out.
        objPtr = (DocSender*) 0;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
        @delete((void*) docSenderPtr);
    }
    *(long*) sendDocs = (long) objPtr;
    // Logged after the out pointer is written, in the null case too.
    ZApplication.LogCOMStatistics("miveno.dll.ApplicationImpl.GetDocSender");
    return 0;
  }

  /// <summary>
  /// The version text comes back as a new BSTR that the caller owns and must free with
  /// SysFreeString.
  /// </summary>
  internal static unsafe int GetVersion(
    ApplicationImpl* _this,
    char** ver)
  {
    IntPtr ptr = Marshal.StringToBSTR(ZApplication.GetVerDocking());
    *(long*) ver = (long) ptr.ToPointer();
    return 0;
  }

  /// <summary>
  /// Copies text up to its NUL into a managed string, passes it through ZApplication.HTMLrepair and
  /// returns the result as a new caller-owned BSTR; the input text is not freed here.
  /// </summary>
  internal static unsafe int RepairHtml(
    ApplicationImpl* _this,
    char* text,
    char** html)
  {
    IntPtr ptr = Marshal.StringToBSTR(ZApplication.HTMLrepair(new string(text)));
    *(long*) html = (long) ptr.ToPointer();
    return 0;
  }

  /// <summary>
  /// Follows the same allocate, construct, free-on-throw and log sequence as GetDocSender, with
  /// ConstructDictionary and an IDictionary out pointer.
  /// </summary>
  internal static unsafe int GetDictionary(
    ApplicationImpl* _this,
    IDictionary** dictIntf)
  {
    DictionaryImpl* objPtr1 = (DictionaryImpl*) AllocateBlock(40UL);
    bool flag = false;
    DictionaryImpl* objPtr2;
    try
    {
      if ((IntPtr) objPtr1 != IntPtr.Zero)
      {
        objPtr2 = ConstructDictionary(objPtr1);
        flag = true;
      }
      else
      {
        objPtr2 = (DictionaryImpl*) 0;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
        @delete((void*) objPtr1);
    }
    *(long*) dictIntf = (long) objPtr2;
    ZApplication.LogCOMStatistics("miveno.dll.ApplicationImpl.GetDictionary");
    return 0;
  }

  /// <summary>
  /// Follows the same sequence as GetDocSender, with ConstructPacketDoc and an IPacketDoc out
  /// pointer.
  /// </summary>
  internal static unsafe int GetPacketDoc(
    ApplicationImpl* _this,
    IPacketDoc** packetDoc)
  {
    PacketDoc* objPtr1 = (PacketDoc*) AllocateBlock(40UL);
    bool flag = false;
    PacketDoc* objPtr2;
    try
    {
      if ((IntPtr) objPtr1 != IntPtr.Zero)
      {
        objPtr2 = ConstructPacketDoc(objPtr1);
        flag = true;
      }
      else
      {
        objPtr2 = (PacketDoc*) 0;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
        @delete((void*) objPtr1);
    }
    *(long*) packetDoc = (long) objPtr2;
    ZApplication.LogCOMStatistics("miveno.dll.ApplicationImpl.GetPacketDoc");
    return 0;
  }

  /// <summary>
  /// Follows the same sequence as GetDocSender, with ConstructGovRequest and an IGovRequest out
  /// pointer.
  /// </summary>
  internal static unsafe int GetGovRequest(
    ApplicationImpl* _this,
    IGovRequest** govRequest)
  {
    GovRequest* govRequestPtr = (GovRequest*) AllocateBlock(40UL);
    bool flag = false;
    GovRequest* objPtr;
    try
    {
      if ((IntPtr) govRequestPtr != IntPtr.Zero)
      {
        objPtr = ConstructGovRequest(govRequestPtr);
        flag = true;
      }
      else
      {
        objPtr = (GovRequest*) 0;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
        @delete((void*) govRequestPtr);
    }
    *(long*) govRequest = (long) objPtr;
    ZApplication.LogCOMStatistics("miveno.dll.ApplicationImpl.GetGovRequest");
    return 0;
  }

  /// <summary>
  /// Follows the same sequence as GetDocSender, with ConstructDocSigning and an IDocSigning out
  /// pointer.
  /// </summary>
  internal static unsafe int GetDocSigning(
    ApplicationImpl* _this,
    IDocSigning** Value)
  {
    DocSigning* docSigningPtr = (DocSigning*) AllocateBlock(40UL);
    bool flag = false;
    DocSigning* objPtr;
    try
    {
      if ((IntPtr) docSigningPtr != IntPtr.Zero)
      {
        objPtr = ConstructDocSigning(docSigningPtr);
        flag = true;
      }
      else
      {
        objPtr = (DocSigning*) 0;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
        @delete((void*) docSigningPtr);
    }
    *(long*) Value = (long) objPtr;
    ZApplication.LogCOMStatistics("miveno.dll.ApplicationImpl.GetDocSigning");
    return 0;
  }

  /// <summary>
  /// Reads the first 8 bytes of o as a GCHandle and returns its target. A slot holding 0, because
  /// it was freed or never allocated, makes the GCHandle conversion throw
  /// InvalidOperationException; a target of another type throws InvalidCastException; a null target
  /// returns null.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe ZApplication GetManagedApplication(ManagedHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    return (ZApplication) handle.Target;
  }

  /// <summary>
  /// Retargets the existing handle rather than allocating a new one, so AllocateApplicationHandle
  /// must already have run on o; o is returned for chaining.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe ManagedHandle* SetManagedApplication(ManagedHandle* o, ZApplication t)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Target = t;
    return o;
  }

  /// <summary>
  /// Frees the handle and zeroes the slot, so any later Get, Set or a second Free on o throws
  /// instead of reaching a released handle.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void FreeApplicationHandle(ManagedHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Free();
    *(long*) o = 0L;
  }

  /// <summary>
  /// Stores a new normal, unpinned GCHandle with a null target in the slot. Any handle already in
  /// the slot is overwritten without being freed, so call this only on a slot that holds no live
  /// handle.
  /// </summary>
  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static unsafe ManagedHandle* AllocateApplicationHandle(ManagedHandle* o)
  {
    IntPtr handle = (IntPtr) GCHandle.Alloc(null);
    *(long*) o = (long) handle;
    return o;
  }

  /// <summary>
  /// Returns o unchanged; it only gives the pointer the IZApplication type at the call site.
  /// </summary>
  internal static unsafe IZApplication* AsIZApplication(IZApplication* o)
  {
    return o;
  }

  internal static unsafe IDispatch* AsIDispatch(IDispatch* o)
  {
    return o;
  }

  internal static unsafe IUnknown* AsIUnknown(IUnknown* o)
  {
    return o;
  }

  /// <summary>
  /// IsEqualGUID returns non-zero for equal GUIDs, and that becomes a bool marshaled as one byte
  /// for native callers.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool GuidEquals(
    _GUID* guidOne,
    _GUID* guidOther)
  {
    int num;
    if (IsEqualGUID(guidOne, guidOther) != 0)
      num = 1;
    else
      num = 0;
    return num != 0;
  }

  /// <summary>
  /// Always reports a count of 1 and frees nothing, so the factory's lifetime does not depend on
  /// COM reference counting.
  /// </summary>
  internal static unsafe uint AddRefClassFactory(ClassFactory* _this)
  {
    return 1;
  }

  /// <summary>
  /// Always reports 1 and never destroys the factory, matching AddRefClassFactory.
  /// </summary>
  internal static unsafe uint ReleaseClassFactory(ClassFactory* _this)
  {
    return 1;
  }

  internal static unsafe IClassFactory* AsIClassFactory(IClassFactory* o)
  {
    return o;
  }

  /// <summary>
  /// Writes a null IDispatch and returns 0, so callers get success with no value.
  /// </summary>
  internal static unsafe int GetDatasetValue(
    DatasetImpl* _this,
    IDispatch** Value)
  {
    *(long*) Value = 0L;
    return 0;
  }

  /// <summary>
  /// Returns 0 without storing Value or taking a reference on it.
  /// </summary>
  internal static unsafe int SetDatasetValue(
    DatasetImpl* _this,
    IDispatch* Value)
  {
    return 0;
  }

  /// <summary>
  /// Writes a null parent pointer and returns 0.
  /// </summary>
  internal static unsafe int GetDatasetParent(
    DatasetImpl* _this,
    IDispatch** Value)
  {
    *(long*) Value = 0L;
    return 0;
  }

  /// <summary>
  /// Dataset version of GetManagedApplication: the same slot read, with the same exceptions for a
  /// zeroed slot or a target of another type.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe ZDataset GetManagedDataset(DatasetHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    return (ZDataset) handle.Target;
  }

  /// <summary>
  /// Retargets the dataset handle in place; AllocateDatasetHandle must have run first.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe DatasetHandle* SetManagedDataset(DatasetHandle* o, ZDataset t)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Target = t;
    return o;
  }

  /// <summary>
  /// Frees the dataset handle and zeroes the slot so later use throws.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeDatasetHandle(DatasetHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Free();
    *(long*) o = 0L;
  }

  /// <summary>
  /// Allocates a null-target handle for the slot and overwrites whatever the slot held.
  /// </summary>
  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static unsafe DatasetHandle* AllocateDatasetHandle(DatasetHandle* o)
  {
    IntPtr handle = (IntPtr) GCHandle.Alloc(null);
    *(long*) o = (long) handle;
    return o;
  }

  internal static unsafe IZDataset* AsIZDataset(IZDataset* o)
  {
    return o;
  }

  /// <summary>
  /// Dictionary version of GetManagedApplication, with the same preconditions and exceptions.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe ZDictionary GetManagedDictionary(DictionaryHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    return (ZDictionary) handle.Target;
  }

  /// <summary>
  /// Retargets the dictionary handle in place; AllocateDictionaryHandle must have run first.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe DictionaryHandle* SetManagedDictionary(DictionaryHandle* o, ZDictionary t)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Target = t;
    return o;
  }

  /// <summary>
  /// Frees the dictionary handle and zeroes the slot.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void FreeDictionaryHandle(DictionaryHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Free();
    *(long*) o = 0L;
  }

  /// <summary>
  /// Allocates a null-target handle for the dictionary slot, overwriting its previous contents.
  /// </summary>
  [SecuritySafeCritical]
  [DebuggerStepThrough]
  internal static unsafe DictionaryHandle* AllocateDictionaryHandle(DictionaryHandle* o)
  {
    IntPtr handle = (IntPtr) GCHandle.Alloc(null);
    *(long*) o = (long) handle;
    return o;
  }

  internal static unsafe IDictionary* AsIDictionary(IDictionary* o)
  {
    return o;
  }

  /// <summary>
  /// Signing version of GetManagedApplication, with the same preconditions and exceptions.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe ZDocSigning GetManagedDocSigning(DocSigningHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    return (ZDocSigning) handle.Target;
  }

  /// <summary>
  /// Reads the same slot in the same way as GetManagedDocSigning, so both return the same object
  /// for a given o.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe ZDocSigning GetManagedDocSigningAlt(DocSigningHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    return (ZDocSigning) handle.Target;
  }

  /// <summary>
  /// Retargets the signing handle in place; AllocateDocSigningHandle must have run first.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe DocSigningHandle* SetManagedDocSigning(DocSigningHandle* o, ZDocSigning t)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Target = t;
    return o;
  }

  /// <summary>
  /// Frees the signing handle and zeroes the slot.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void FreeDocSigningHandle(DocSigningHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Free();
    *(long*) o = 0L;
  }

  /// <summary>
  /// Allocates a null-target handle for the signing slot, overwriting its previous contents.
  /// </summary>
  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static unsafe DocSigningHandle* AllocateDocSigningHandle(DocSigningHandle* o)
  {
    IntPtr handle = (IntPtr) GCHandle.Alloc(null);
    *(long*) o = (long) handle;
    return o;
  }

  internal static unsafe IDocSigning* AsIDocSigning(IDocSigning* o)
  {
    return o;
  }

  /// <summary>
  /// Returns 0 without keeping Value or adding a reference to it.
  /// </summary>
  internal static unsafe int SetDocumentApplication(
    DocumentImpl* _this,
    IZApplication* Value)
  {
    return 0;
  }

  /// <summary>
  /// Writes a null window pointer and returns 0.
  /// </summary>
  internal static unsafe int GetDocumentWindow(
    DocumentImpl* _this,
    IZDocumentWindow** Window)
  {
    *(long*) Window = 0L;
    return 0;
  }

  /// <summary>
  /// Writes a null dataset and returns 0 without reading the source, command type or command text.
  /// </summary>
  internal static unsafe int OpenOdbcDataset(
    DocumentImpl* _this,
    char* ODBCSource,
    tagZCmdTypeEnum CommandType,
    char* CommandText,
    IZDataset** DataSet)
  {
    *(long*) DataSet = 0L;
    return 0;
  }

  /// <summary>
  /// Returns 0 without using Name.
  /// </summary>
  internal static unsafe int SetDocumentName(DocumentImpl* _this, char* Name)
  {
    return 0;
  }

  internal static unsafe int CloseDocument(DocumentImpl* _this)
  {
    return 0;
  }

  /// <summary>
  /// Document version of GetManagedApplication, with the same preconditions and exceptions.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe ZDocument GetManagedDocument(DocumentHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    return (ZDocument) handle.Target;
  }

  /// <summary>
  /// Retargets the document handle in place; AllocateDocumentHandle must have run first.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe DocumentHandle* SetManagedDocument(DocumentHandle* o, ZDocument t)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Target = t;
    return o;
  }

  /// <summary>
  /// Frees the document handle and zeroes the slot.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void FreeDocumentHandle(DocumentHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Free();
    *(long*) o = 0L;
  }

  /// <summary>
  /// Allocates a null-target handle for the document slot, overwriting its previous contents.
  /// </summary>
  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static unsafe DocumentHandle* AllocateDocumentHandle(DocumentHandle* o)
  {
    IntPtr handle = (IntPtr) GCHandle.Alloc(null);
    *(long*) o = (long) handle;
    return o;
  }

  internal static unsafe IZDocument* AsIZDocument(IZDocument* o)
  {
    return o;
  }

  /// <summary>
  /// Reinterprets _this as a NativeRecord32O pointer, so the record release runs on the same
  /// address as the interop object.
  /// </summary>
  internal static unsafe void ReleaseZvitInterop(ZvitInteropImpl* _this)
  {
    ReleaseNativeRecord((NativeRecord32O*) _this);
  }

  /// <summary>
  /// Returns 0 without writing repID, which keeps the caller's value.
  /// </summary>
  internal static unsafe int GetReportId(
    ZvitInteropImpl* _this,
    tagVARIANT report,
    int* repID)
  {
    return 0;
  }

  /// <summary>
  /// Returns 0 without reading either VARIANT.
  /// </summary>
  internal static unsafe int ShowReportMessage(
    ZvitInteropImpl* _this,
    tagVARIANT report,
    tagVARIANT message)
  {
    return 0;
  }

  /// <summary>
  /// Returns 0 without showing anything or writing repID.
  /// </summary>
  internal static unsafe int ShowReport(
    ZvitInteropImpl* _this,
    tagVARIANT report,
    tagVARIANT showReport,
    int* repID)
  {
    return 0;
  }

  internal static unsafe IZvit1CReport* AsIZvit1CReport(IZvit1CReport* o)
  {
    return o;
  }

  internal static unsafe IZvitInterop* AsIZvitInterop(IZvitInterop* o)
  {
    return o;
  }

  /// <summary>
  /// Forwards to the four-argument InvokeGet with a null argument VARIANT, meaning the property is
  /// read with no argument.
  /// </summary>
  internal static unsafe void InvokeGet(
    IDispatch* obj,
    char* name,
    IDispatch** res)
  {
    Module1.InvokeGet(obj, name, res, (tagVARIANT*) null);
  }

  /// <summary>
  /// Forwards to the seven-argument InvokeMethod with all four argument VARIANTs null.
  /// </summary>
  internal static unsafe void InvokeMethod(
    IDispatch* obj,
    char* name,
    tagVARIANT* ret)
  {
    Module1.InvokeMethod(obj, name, ret, (tagVARIANT*) null, (tagVARIANT*) null, (tagVARIANT*) null, (tagVARIANT*) null);
  }

  /// <summary>
  /// Forwards x1 as the single argument and passes null for the other three argument slots.
  /// </summary>
  internal static unsafe void InvokeMethodWithArg(
    IDispatch* obj,
    char* name,
    tagVARIANT* ret,
    tagVARIANT* x1)
  {
    Module1.InvokeMethod(obj, name, ret, x1, (tagVARIANT*) null, (tagVARIANT*) null, (tagVARIANT*) null);
  }

  /// <summary>
  /// Returns 0 without writing through Value.
  /// </summary>
  internal static unsafe int GetFields(
    FieldImpl* _this,
    IZFields* Value)
  {
    return 0;
  }

  /// <summary>
  /// Field version of GetManagedApplication, with the same preconditions and exceptions.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe ZField GetManagedField(FieldHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    return (ZField) handle.Target;
  }

  /// <summary>
  /// Retargets the field handle in place; AllocateFieldHandle must have run first.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe FieldHandle* SetManagedField(FieldHandle* o, ZField t)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Target = t;
    return o;
  }

  /// <summary>
  /// Frees the field handle and zeroes the slot.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void FreeFieldHandle(FieldHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Free();
    *(long*) o = 0L;
  }

  /// <summary>
  /// Allocates a null-target handle for the field slot, overwriting its previous contents.
  /// </summary>
  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static unsafe FieldHandle* AllocateFieldHandle(FieldHandle* o)
  {
    IntPtr handle = (IntPtr) GCHandle.Alloc(null);
    *(long*) o = (long) handle;
    return o;
  }

  internal static unsafe IZField* AsIZField(IZField* o)
  {
    return o;
  }

  /// <summary>
  /// Returns 0 without keeping the dataset pointer.
  /// </summary>
  internal static unsafe int SetFieldsDataset(
    FieldsImpl* _this,
    IZDataset* Value)
  {
    return 0;
  }

  /// <summary>
  /// Field-collection version of GetManagedApplication, with the same preconditions and exceptions.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe ZFields GetManagedFields(FieldsHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    return (ZFields) handle.Target;
  }

  /// <summary>
  /// Retargets the field-collection handle in place; AllocateFieldsHandle must have run first.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe FieldsHandle* SetManagedFields(FieldsHandle* o, ZFields t)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Target = t;
    return o;
  }

  /// <summary>
  /// Frees the field-collection handle and zeroes the slot.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void FreeFieldsHandle(FieldsHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Free();
    *(long*) o = 0L;
  }

  /// <summary>
  /// Allocates a null-target handle for the field-collection slot, overwriting its previous
  /// contents.
  /// </summary>
  [SecuritySafeCritical]
  [DebuggerStepThrough]
  internal static unsafe FieldsHandle* AllocateFieldsHandle(FieldsHandle* o)
  {
    IntPtr handle = (IntPtr) GCHandle.Alloc(null);
    *(long*) o = (long) handle;
    return o;
  }

  internal static unsafe IZFields* AsIZFields(IZFields* o)
  {
    return o;
  }

  /// <summary>
  /// Request version of GetManagedApplication, with the same preconditions and exceptions.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe ZGovRequest GetManagedGovRequest(GovRequestHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    return (ZGovRequest) handle.Target;
  }

  /// <summary>
  /// Retargets the request handle in place; AllocateGovRequestHandle must have run first.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe GovRequestHandle* SetManagedGovRequest(GovRequestHandle* o, ZGovRequest t)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Target = t;
    return o;
  }

  /// <summary>
  /// Frees the request handle and zeroes the slot.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeGovRequestHandle(GovRequestHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Free();
    *(long*) o = 0L;
  }

  /// <summary>
  /// Allocates a null-target handle for the request slot, overwriting its previous contents.
  /// </summary>
  [SecuritySafeCritical]
  [DebuggerStepThrough]
  internal static unsafe GovRequestHandle* AllocateGovRequestHandle(GovRequestHandle* o)
  {
    IntPtr handle = (IntPtr) GCHandle.Alloc(null);
    *(long*) o = (long) handle;
    return o;
  }

  internal static unsafe IGovRequest* AsIGovRequest(IGovRequest* o)
  {
    return o;
  }

  /// <summary>
  /// Sender version of GetManagedApplication, with the same preconditions and exceptions.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe ZDocSender GetManagedDocSender(DocSenderHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    return (ZDocSender) handle.Target;
  }

  /// <summary>
  /// Retargets the sender handle in place; AllocateDocSenderHandle must have run first.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe DocSenderHandle* SetManagedDocSender(DocSenderHandle* o, ZDocSender t)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Target = t;
    return o;
  }

  /// <summary>
  /// Frees the sender handle and zeroes the slot.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void FreeDocSenderHandle(DocSenderHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Free();
    *(long*) o = 0L;
  }

  /// <summary>
  /// Allocates a null-target handle for the sender slot, overwriting its previous contents.
  /// </summary>
  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static unsafe DocSenderHandle* AllocateDocSenderHandle(DocSenderHandle* o)
  {
    IntPtr handle = (IntPtr) GCHandle.Alloc(null);
    *(long*) o = (long) handle;
    return o;
  }

  internal static unsafe IDocSender* AsIDocSender(IDocSender* o)
  {
    return o;
  }

  /// <summary>
  /// Packet version of GetManagedApplication, with the same preconditions and exceptions.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe ZPacketDoc GetManagedPacketDoc(PacketDocHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    return (ZPacketDoc) handle.Target;
  }

  /// <summary>
  /// Retargets the packet handle in place; AllocatePacketDocHandle must have run first.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe PacketDocHandle* SetManagedPacketDoc(PacketDocHandle* o, ZPacketDoc t)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Target = t;
    return o;
  }

  /// <summary>
  /// Frees the packet handle and zeroes the slot.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreePacketDocHandle(PacketDocHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Free();
    *(long*) o = 0L;
  }

  /// <summary>
  /// Allocates a null-target handle for the packet slot, overwriting its previous contents.
  /// </summary>
  [SecuritySafeCritical]
  [DebuggerStepThrough]
  internal static unsafe PacketDocHandle* AllocatePacketDocHandle(PacketDocHandle* o)
  {
    IntPtr handle = (IntPtr) GCHandle.Alloc(null);
    *(long*) o = (long) handle;
    return o;
  }

  internal static unsafe IPacketDoc* AsIPacketDoc(IPacketDoc* o)
  {
    return o;
  }

  /// <summary>
  /// Zeroes the first 8 bytes of the callback holder, after which IsCallbackSet reports false.
  /// </summary>
  internal static unsafe PrimaryDocsCallbackP* ResetPrimaryDocsCallback(PrimaryDocsCallbackP* o)
  {
    *(long*) o = 0L;
    return o;
  }

  /// <summary>
  /// Passes true to AddDocumentXml; UpdateDocWithCallback passes false and is otherwise identical,
  /// so that flag alone tells the two operations apart.
  /// </summary>
  internal static unsafe int SaveDocWithCallback(
    PrimaryDocsCallbackP* _this,
    int partId,
    char* templateId,
    char* docXML,
    int* result,
    int* docId)
  {
    return AddDocumentXml(_this, partId, templateId, docXML, true, result, docId);
  }

  /// <summary>
  /// True exactly when the first 8 bytes of the holder are non-zero, the same field that
  /// ResetPrimaryDocsCallback clears.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsCallbackSet(PrimaryDocsCallbackP* _this)
  {
    int num;
    if (*(long*) _this == 0L)
      num = 0;
    else
      num = 1;
    return num != 0;
  }

  internal static unsafe int UpdateDocWithCallback(
    PrimaryDocsCallbackP* _this,
    int partId,
    char* templateId,
    char* docXML,
    int* result,
    int* docId)
  {
    return AddDocumentXml(_this, partId, templateId, docXML, false, result, docId);
  }

  /// <summary>
  /// Starts a ClientProto write with an empty string argument and logs the call; EndProcessDoc
  /// makes the matching EndWriteProto call.
  /// </summary>
  internal static unsafe int StartProcessDoc(PrimaryDocsImpl* _this)
  {
    ClientProto.StartWriteProto(string.Empty);
    ZApplication.LogCOMStatistics("miveno.dll.PrimaryDocsImpl.StartProcessDoc");
    return 0;
  }

  /// <summary>
  /// Ends the ClientProto write with an empty string argument and logs the call.
  /// </summary>
  internal static unsafe int EndProcessDoc(PrimaryDocsImpl* _this)
  {
    ClientProto.EndWriteProto(string.Empty);
    ZApplication.LogCOMStatistics("miveno.dll.PrimaryDocsImpl.EndProcessDoc");
    return 0;
  }

  /// <summary>
  /// Primary-documents version of GetManagedApplication, with the same preconditions and
  /// exceptions.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe ZPrimaryDocs GetManagedPrimaryDocs(PrimaryDocsHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    return (ZPrimaryDocs) handle.Target;
  }

  /// <summary>
  /// Retargets the primary-documents handle in place; AllocatePrimaryDocsHandle must have run
  /// first.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe PrimaryDocsHandle* SetManagedPrimaryDocs(PrimaryDocsHandle* o, ZPrimaryDocs t)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Target = t;
    return o;
  }

  /// <summary>
  /// Frees the primary-documents handle and zeroes the slot.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void FreePrimaryDocsHandle(PrimaryDocsHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Free();
    *(long*) o = 0L;
  }

  /// <summary>
  /// Allocates a null-target handle for the primary-documents slot, overwriting its previous
  /// contents.
  /// </summary>
  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static unsafe PrimaryDocsHandle* AllocatePrimaryDocsHandle(PrimaryDocsHandle* o)
  {
    IntPtr handle = (IntPtr) GCHandle.Alloc(null);
    *(long*) o = (long) handle;
    return o;
  }

  internal static unsafe IPrimaryDocs* AsIPrimaryDocs(IPrimaryDocs* o)
  {
    return o;
  }

  internal static unsafe IPrintDialogCallback* AsIPrintDialogCallback(IPrintDialogCallback* o)
  {
    return o;
  }

  /// <summary>
  /// Always returns 1, whatever object _this points to.
  /// </summary>
  internal static unsafe int GetPrintCallbackFlag(PrintCallbackObjImpl.PrintCallbackNested* _this)
  {
    return 1;
  }

  /// <summary>
  /// Passes straight through to SendMessageW, so it blocks until the target window procedure
  /// returns.
  /// </summary>
  internal static unsafe long SendMessage(
    HWND__* hWnd,
    uint Msg,
    ulong wParam,
    long lParam)
  {
    return Module1.SendMessageW(hWnd, Msg, wParam, lParam);
  }

  /// <summary>
  /// Filter version of GetManagedApplication, with the same preconditions and exceptions.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe ZSubSysFilter GetManagedSubSysFilter(SubSysFilterHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    return (ZSubSysFilter) handle.Target;
  }

  /// <summary>
  /// Retargets the filter handle in place; AllocateSubSysFilterHandle must have run first.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe SubSysFilterHandle* SetManagedSubSysFilter(SubSysFilterHandle* o, ZSubSysFilter t)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Target = t;
    return o;
  }

  /// <summary>
  /// Frees the filter handle and zeroes the slot.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeSubSysFilterHandle(SubSysFilterHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Free();
    *(long*) o = 0L;
  }

  /// <summary>
  /// Allocates a null-target handle for the filter slot, overwriting its previous contents.
  /// </summary>
  [SecuritySafeCritical]
  [DebuggerStepThrough]
  internal static unsafe SubSysFilterHandle* AllocateSubSysFilterHandle(SubSysFilterHandle* o)
  {
    IntPtr handle = (IntPtr) GCHandle.Alloc(null);
    *(long*) o = (long) handle;
    return o;
  }

  internal static unsafe ISubSysFilter* AsISubSysFilter(ISubSysFilter* o)
  {
    return o;
  }

  /// <summary>
  /// Widens count to ulong and forwards to the other overload; a negative count widens to a huge
  /// value, for example -1 becomes 18446744073709551615, so count must not be negative.
  /// </summary>
  [SecurityCritical]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  internal static unsafe void __ehvec_dtor(
    void* ptr,
    ulong size,
    int count,
    delegate*<void*, void> destructor)
  {
    Module1.__ehvec_dtor(ptr, size, (ulong) count, destructor);
  }

  /// <summary>
  /// Raised when cleanup after a failed load throws in turn; it carries both the original failure
  /// and the cleanup failure.
  /// </summary>
  internal static void ThrowNestedLoadException(Exception innerException, Exception nestedException)
  {
    throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
  }

  /// <summary>
  /// Always throws; the message is the text of the failing stage.
  /// </summary>
  internal static void ThrowLoadException(string errorMessage) => throw new ModuleLoadException(errorMessage);

  internal static void ThrowLoadExceptionWithInner(string errorMessage, Exception innerException) => throw new ModuleLoadException(errorMessage, innerException);

  /// <summary>
  /// Queues handler with ModuleUninitializer, which OnUnloadRegistrationFailed uses to get
  /// OnProcessUnload called at unload.
  /// </summary>
  internal static void RegisterUninitializer(EventHandler handler) => ModuleUninitializer._ModuleUninitializer.AddHandler(handler);

  /// <summary>
  /// Reasons 0 and 1 are the DllMain process-detach and process-attach reasons, during which the
  /// loader lock is held, so managed code is reported as not safe then; any other reason counts as
  /// safe.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool __scrt_is_safe_for_managed_code()
  {
    switch (Module1.__scrt_native_dllmain_reason)
    {
      case 0:
      case 1:
        return false;
      default:
        return true;
    }
  }

  /// <summary>
  /// Boxes int.MaxValue and keeps that box alive up to this point, then returns 0 whatever cookie
  /// is passed in.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe int KeepAliveCookie(void* cookie)
  {
    int num = int.MaxValue;
    GC.KeepAlive((object) num);
    return 0;
  }

  /// <summary>
  /// True when running in the default domain before defaultDomainInitialized is set, or in a native
  /// module before nativeModuleInitialized is set while the native startup state is still
  /// uninitialized; either condition alone is enough.
  /// </summary>
  [SecuritySafeCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool ShouldRunExitCallbacks()
  {
    int num;
    if (Module1.IsDefaultDomain() && !Module1.defaultDomainInitialized || Module1.IsNativeModule() && !Module1.nativeModuleInitialized && Module1.__scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)
      num = 1;
    else
      num = 0;
    return num != 0;
  }

  /// <summary>
  /// Reports the startupComplete flag without changing it.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsStartupComplete() => Module1.startupComplete;

  internal static void ResetStartupState() => Module1.startupState = 0;

  internal static void ResetInitialized() => Module1.initialized = 0;

  internal static void ResetExitRequested() => Module1.exitRequested = false;

  internal static void ResetUnloadProgress() => Module1.unloadProgress = new Progress();

  internal static void ResetStartupProgress() => Module1.startupProgress = new Progress();

  internal static void ResetRegistrationProgress() => Module1.registrationProgress = new Progress();

  internal static void ResetShutdownProgress() => Module1.shutdownProgress = new Progress();

  /// <summary>
  /// Sets the error text before the step it describes, so if InitializeDefaultDomain throws,
  /// LoadLanguageSupport reports this message.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe void OnAppDomainInitFailed(
    LanguageSupport* o)
  {
    Module1.SetErrorMessage((ErrorMessageHandle*) o, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
    Module1.InitializeDefaultDomain();
  }

  /// <summary>
  /// Sets the error text first, then registers OnProcessUnload, so a throw during registration is
  /// reported with this stage's message.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void OnUnloadRegistrationFailed(
    LanguageSupport* o)
  {
    Module1.SetErrorMessage((ErrorMessageHandle*) o, "The C++ module failed to load during registration for the unload events.\n");
    Module1.RegisterUninitializer(new EventHandler(Module1.OnProcessUnload));
  }

  [SecurityCritical]
  internal static void RunAppExitCallback() => Module1._app_exit_callback();

  /// <summary>
  /// Runs _exit_callback first and only then clears the flags. _cexit and the reset of the native
  /// startup state happen only while nativeLockHeld is set, so they run at most once per hold; the
  /// method always returns 0.
  /// </summary>
  [SecurityCritical]
  internal static unsafe int RunExitCallbacks(void* cookie)
  {
    Module1._exit_callback();
    Module1.defaultDomainInitialized = false;
    if (Module1.nativeLockHeld)
    {
      Module1._cexit();
      Module1.__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
      Module1.nativeLockHeld = false;
    }
    Module1.nativeModuleInitialized = false;
    return 0;
  }

  /// <summary>
  /// Runs the app exit callbacks once and releases process resources when the last domain leaves;
  /// PrePrepareMethod and the reliability contract let it run under constrained unload conditions.
  /// </summary>
  [PrePrepareMethod]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  internal static void OnProcessUnload(object A_0, EventArgs A_1)
  {
    // Skips everything when startup never ran, or when the exchange shows another call already set
    // initialized, so two unload events cannot run the callbacks twice.
    if (Module1.startupState == 0 || Interlocked.Exchange(ref Module1.initialized, 1) != 0)
      return;
    // Taken before the callbacks run: with two domains loaded the count goes 2 to 1 on the first
    // unload, which is not the last, and 1 to 0 on the second, which alone calls
    // ReleaseProcessResources.
    bool lastDomain = Interlocked.Decrement(ref Module1.domainCount) == 0;
    Module1.RunAppExitCallback();
    if (lastDomain)
      Module1.ReleaseProcessResources();
  }

  /// <summary>
  /// Undoes the domain registration made by LoadLanguageSupport, using the same last-domain test as
  /// OnProcessUnload; any exception during this cleanup is rethrown as a nested load exception tied
  /// to innerException.
  /// </summary>
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void ReleaseOnFailure(
    LanguageSupport* o,
    Exception innerException)
  {
    try
    {
      bool lastDomain = Interlocked.Decrement(ref Module1.domainCount) == 0;
      Module1.RunAppExitCallback();
      if (lastDomain)
        Module1.ReleaseProcessResources();
    }
    catch (Exception ex)
    {
      Module1.ThrowNestedLoadException(innerException, ex);
    }
    catch
    {
      Module1.ThrowNestedLoadException(innerException, null);
    }
  }

  /// <summary>
  /// Allocates the error-message handle inside the language-support block; this must happen before
  /// LoadLanguageSupport calls SetErrorMessage on it.
  /// </summary>
  [SecurityCritical]
  internal static unsafe LanguageSupport* AllocateLanguageSupportHandle(
    LanguageSupport* o)
  {
    Module1.AllocateErrorMessageHandle((ErrorMessageHandle*) o);
    return o;
  }

  /// <summary>
  /// Frees the error-message handle and zeroes its slot.
  /// </summary>
  [SecurityCritical]
  internal static unsafe void FreeLanguageSupportHandle(
    LanguageSupport* o)
  {
    Module1.FreeErrorMessageHandle((ErrorMessageHandle*) o);
  }

  /// <summary>
  /// Registers this domain, runs module initialization and turns any failure into a
  /// ModuleLoadException whose message names the stage that failed, after undoing the registration
  /// when it had been made.
  /// </summary>
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void LoadLanguageSupport(LanguageSupport* o)
  {
    bool registered = false;
    RuntimeHelpers.PrepareConstrainedRegions();
    try
    {
      // Default text, used when the failure happens before a later stage sets a more specific
      // message.
      Module1.SetErrorMessage((ErrorMessageHandle*) o, "The C++ module failed to load.\n");
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
      }
      finally
      {
        // The increment sits in the finally of an empty constrained try, so a thread abort cannot
        // land between the count change and setting registered; cleanup then knows exactly whether
        // to decrement.
        Interlocked.Increment(ref Module1.domainCount);
        registered = true;
      }
      // Later stages such as OnAppDomainInitFailed overwrite the message before their own step,
      // which is how the text reported in the catch matches the stage that threw.
      Module1.InitializeModule(o);
    }
    catch (Exception ex)
    {
      // Only a registered load is undone; without this check a failure before the increment would
      // decrement a count this call never raised.
      if (registered)
        Module1.ReleaseOnFailure(o, ex);
      // Reads the message at failure time, so it reflects the last stage that set it, and wraps ex
      // as the inner exception.
      Module1.ThrowLoadExceptionWithInner(Module1.GetErrorMessage((ErrorMessageHandle*) o), ex);
    }
    catch
    {
      // Catches non-Exception throws from native code; there is no inner exception to attach.
      if (registered)
        Module1.ReleaseOnFailure(o, null);
      Module1.ThrowLoadExceptionWithInner(Module1.GetErrorMessage((ErrorMessageHandle*) o), null);
    }
  }

  /// <summary>
  /// Error-message version of GetManagedApplication; the target is cast to string, with the same
  /// exceptions for a zeroed slot or a target of another type.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe string GetErrorMessage(ErrorMessageHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    return (string) handle.Target;
  }

  /// <summary>
  /// Retargets the error-message handle in place; AllocateErrorMessageHandle must have run first.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe ErrorMessageHandle* SetErrorMessage(ErrorMessageHandle* o, string t)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Target = t;
    return o;
  }

  /// <summary>
  /// Frees the error-message handle and zeroes the slot.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeErrorMessageHandle(ErrorMessageHandle* o)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) o);
    handle.Free();
    *(long*) o = 0L;
  }

  /// <summary>
  /// Allocates a null-target handle for the error-message slot, overwriting its previous contents.
  /// </summary>
  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static unsafe ErrorMessageHandle* AllocateErrorMessageHandle(ErrorMessageHandle* o)
  {
    IntPtr handle = (IntPtr) GCHandle.Alloc(null);
    *(long*) o = (long) handle;
    return o;
  }

  /// <summary>
  /// Returns the GCHandle built from storedValue, boxed as a ValueType, rather than the handle's
  /// target; null when nothing is stored.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe ValueType GetStoredValue()
  {
    if (Module1.storedValue != null)
    {
      IntPtr v = new IntPtr(Module1.storedValue);
      return (ValueType) GCHandle.FromIntPtr(v);
    }
    return (ValueType) null;
  }

  /// <summary>
  /// Zeroes the raw field first and then hands the object to SetReferenceBlock.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void SetStoredValue(object value)
  {
    Module1.storedValue = (void*) 0;
    Module1.SetReferenceBlock(value);
  }

  /// <summary>
  /// Asks get_AppDomainStorage for the stored object; a non-null result means a lock object is
  /// present.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool HasStoredValue() => Module1.get_AppDomainStorage() != null;

  /// <summary>
  /// Creates the lock object only on the first acquire, resetting the depth to 0 at that point, and
  /// raises the depth on every call: two calls leave it at 2.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void AcquireLock()
  {
    if (!Module1.HasStoredValue())
    {
      Module1.SetStoredValue(new object());
      Module1.lockDepth = 0;
    }
    Module1.lockDepth += 1;
  }

  /// <summary>
  /// Lowers the depth and clears the stored object only at 0: from 2, the first release leaves 1
  /// and keeps the object, and the second reaches 0 and clears it. Releasing more times than
  /// acquiring drives the depth below 0.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void ReleaseLock()
  {
    Module1.lockDepth += -1;
    if (Module1.lockDepth != 0)
      return;
    Module1.clear_SelfReferenceBlock();
  }

  /// <summary>
  /// Locks the stored object with Monitor.Enter; TryEnterMonitor checks first that the object
  /// exists.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static void EnterMonitor() => Monitor.Enter(Module1.get_AppDomainStorage());

  /// <summary>
  /// Must be called on the thread that entered the monitor, or Monitor.Exit throws.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void ExitMonitor() => Monitor.Exit(Module1.get_AppDomainStorage());

  /// <summary>
  /// Enters the monitor only when a stored object exists and reports whether it did, so callers
  /// call TryExitMonitor only after true.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool TryEnterMonitor()
  {
    bool flag = false;
    if (Module1.HasStoredValue())
    {
      Module1.EnterMonitor();
      flag = true;
    }
    return flag;
  }

  /// <summary>
  /// Exits only when a stored object exists and reports whether it did.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool TryExitMonitor()
  {
    bool flag = false;
    if (Module1.HasStoredValue())
    {
      Module1.ExitMonitor();
      flag = true;
    }
    return flag;
  }

  /// <summary>
  /// Always raises the lock depth through AcquireLock, even when it returns false, so every call
  /// needs a matching ReleaseLockOnce.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool TryAcquireLock()
  {
    Module1.AcquireLock();
    return Module1.HasStoredValue();
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void ReleaseLockOnce() => Module1.ReleaseLock();

  /// <summary>
  /// Sets up the process exit list on success and returns 1, or 0 when TryAcquireLock reports no
  /// stored object.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe int _initatexit_m()
  {
    bool state = true;
    int num1 = 0;
    if (Module1.TryAcquireLock() == state)
    {
      // AllocHGlobal throws OutOfMemoryException rather than returning null, so the pointer stored
      // next is a real block.
      IntPtr num2 = Marshal.AllocHGlobal(256);
      Module1.processExitBegin = (delegate*<void>*) Module1.EncodePointer(num2.ToPointer());
      // End equal to begin marks the list as empty.
      Module1.processExitEnd = Module1.processExitBegin;
      // 32 slots: the 256 bytes divided by 8 bytes per function pointer.
      Module1.processExitListSize = 32UL;
      num1 = 1;
    }
    return num1;
  }

  /// <summary>
  /// Same setup as _initatexit_m for the app-domain list, except it returns 1 whether or not the
  /// lock was obtained.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe int _initatexit_app_domain()
  {
    bool state = true;
    if (Module1.TryAcquireLock() == state)
    {
      IntPtr num = Marshal.AllocHGlobal(256);
      Module1.__onexitbegin_app_domain = (delegate*<void>*) Module1.EncodePointer(num.ToPointer());
      Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
      Module1.__exit_list_size_app_domain = 32UL;
    }
    return 1;
  }

  /// <summary>
  /// Returns the handle of the module that defines ThisModule, which ResolveMethodPointer uses to
  /// resolve tokens.
  /// </summary>
  [DebuggerStepThrough]
  internal static ModuleHandle GetThisModuleHandle() => typeof (ThisModule).Module.ModuleHandle;

  /// <summary>
  /// Treats the pointer value as a metadata method token. Method tokens are 32-bit, so the cast to
  /// int keeps the token while dropping the upper bits; the token is resolved in this module and
  /// the method's native entry point is returned.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
  {
    return (delegate*<void*>) Module1.GetThisModuleHandle().ResolveMethodHandle((int) (nint) methodToken).GetFunctionPointer().ToPointer();
  }
}
