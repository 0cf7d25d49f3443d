/*
 * Turns the access-flag enum into a RegistryView and opens the subkey through a base key of that
 * view.
 */
using Microsoft.Win32;

namespace update
{
  /// <summary>
  /// Opens a subkey in the registry view that the options name.
  /// </summary>
  static class RegistryKeyExtensions
  {
    public static RegistryKey OpenSubKey(this RegistryKey parentKey, string subKeyName, bool writable, RegWow64Options options)
    {
      RegistryView view = options == RegWow64Options.KEY_WOW64_64KEY ? RegistryView.Registry64
        : options == RegWow64Options.KEY_WOW64_32KEY ? RegistryView.Registry32 : RegistryView.Default;
      // Any parent other than Registry.CurrentUser is opened under LocalMachine.
      RegistryHive hive = parentKey == Registry.CurrentUser ? RegistryHive.CurrentUser : RegistryHive.LocalMachine;
      // Only the base key is disposed here; the returned subkey is the caller's to dispose.
      using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view))
        return baseKey.OpenSubKey(subKeyName, writable);
    }
  }
}
