/*
 * Reads and changes a Windows service's configuration through the Service Control Manager wrappers
 * in MELVILIA.Common.Advapi32. Both methods open the manager, then the named service, make one
 * change or query, and close the handles in reverse order. Each returns true only when that change
 * or query succeeded, and false if either handle fails to open.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace scontrol
{
  #region .NET CLASSES
  static class SvcConfig
  {
    /// <summary>
    /// Passes SERVICE_NO_CHANGE for the three type fields and null for the other fields, so only
    /// the logon account is changed. The account name and an empty password are pinned with fixed
    /// because the wrapper takes raw char pointers.
    /// </summary>
    public unsafe static bool SetServiceAccountName(string serviceName, string accountName)
    {
      IntPtr scm_handle, svc_handle;
      bool changefail = false;

      if ((scm_handle = MELVILIA.Common.Advapi32.OpenSCManager(null, null, 1)) != IntPtr.Zero)
      {
        if ((svc_handle = MELVILIA.Common.Advapi32.OpenService(scm_handle, serviceName, 0x00020002)) != IntPtr.Zero)
        {
          fixed (char* pAccountName = accountName)
          fixed (char* pPassword = "")
          {
            changefail = MELVILIA.Common.Advapi32.ChangeServiceConfig(
                  svc_handle, MELVILIA.Common.Advapi32.SERVICE_NO_CHANGE, MELVILIA.Common.Advapi32.SERVICE_NO_CHANGE, MELVILIA.Common.Advapi32.SERVICE_NO_CHANGE,
                  null, null, null, null,
                  pAccountName, pPassword, null);

            Marshal.GetLastWin32Error();
          }
          MELVILIA.Common.Advapi32.CloseServiceHandle(svc_handle);
        }
        MELVILIA.Common.Advapi32.CloseServiceHandle(scm_handle);
      }

      return changefail;
    }

    /// <summary>
    /// Both outputs stay null unless the whole sequence succeeds. The method uses the two-call
    /// pattern: the first QueryServiceConfig has no buffer and is expected to fail with
    /// ERROR_INSUFFICIENT_BUFFER, reporting neededsize. That many bytes are allocated on the
    /// unmanaged heap and freed after the second call, whatever its result.
    /// </summary>
    public unsafe static bool GetServiceConfig(string serviceName, out string accountName, out string binaryPath)
    {
      IntPtr scm_handle, svc_handle;
      bool getfail = false;
      IntPtr pinforesult;
      int neededsize;

      accountName = null;
      binaryPath = null;

      if ((scm_handle = MELVILIA.Common.Advapi32.OpenSCManager(null, null, 1)) != IntPtr.Zero)
      {
        if ((svc_handle = MELVILIA.Common.Advapi32.OpenService(scm_handle, serviceName, 0x0002008D)) != IntPtr.Zero)
        {
          if (!MELVILIA.Common.Advapi32.QueryServiceConfig(svc_handle, IntPtr.Zero, 0, out neededsize))
          {
            if (Marshal.GetLastWin32Error() == (int)MELVILIA.Common.Win32ErrorCode.ERROR_INSUFFICIENT_BUFFER)
            {
              // allocate the buffer needed
              pinforesult = Marshal.AllocHGlobal(neededsize);

              if (MELVILIA.Common.Advapi32.QueryServiceConfig(svc_handle, pinforesult, neededsize, out neededsize))
              {
                MELVILIA.Common.Advapi32.QUERY_SERVICE_CONFIG serviceconfig = new MELVILIA.Common.Advapi32.QUERY_SERVICE_CONFIG();
                // PtrToStructure copies only the fixed record. Its string fields point into the
                // same unmanaged buffer, so they are copied into managed strings before
                // FreeHGlobal releases it.
                Marshal.PtrToStructure(pinforesult, serviceconfig);

                unsafe
                {
                  if (serviceconfig.lpServiceStartName != null)
                  {
                    accountName = new string(serviceconfig.lpServiceStartName);
                  }
                  // Every quote in the path is removed, not only outer ones; for example "\"C:\\a
                  // b\\svc.exe\" -x" becomes C:\a b\svc.exe -x.
                  if (serviceconfig.lpBinaryPathName != null)
                  {
                    // убираем возможные кавычки из пути (случай старого некорректного формирования пути)
                    binaryPath = new string(serviceconfig.lpBinaryPathName).Replace("\"", "");
                  }
                  getfail = true;
                }
              }

              Marshal.FreeHGlobal(pinforesult);
            }
          }

          MELVILIA.Common.Advapi32.CloseServiceHandle(svc_handle);
        }
        MELVILIA.Common.Advapi32.CloseServiceHandle(scm_handle);
      }

      return getfail;
    }
  }
  #endregion
}
