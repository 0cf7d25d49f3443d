/*
 * Copies a station's settings from the 32-bit registry view (Wow6432Node) of HKLM to the matching
 * 64-bit path. CheckAndCopyRegister looks under the 32-bit RenroDor key for the entry whose PATH
 * is this executable's folder. It stops early if there is none or if the 64-bit tree already has
 * one. Otherwise it creates the same relative path under the 64-bit key and copies all values and
 * subkeys recursively. It returns false only when an exception, such as missing write access to
 * HKLM, escapes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace station
{
    static class StationTo64
    {
        public static bool CheckAndCopyRegister()
        {
            try
            {
                string regPath64 = @"software\RenroDor";
                string regPath32 = @"software\Wow6432Node\RenroDor";

                // Opened only to learn whether the 64-bit key exists; the handle is closed at once
                // and the variable is reused below.
                RegistryKey r64 = Registry.LocalMachine.OpenSubKey(regPath64, false);
                if (r64 != null) r64.Close();

                using (RegistryKey r32 = Registry.LocalMachine.OpenSubKey(regPath32, false))
                if (r32 != null)
                {
                    string stationDir = AppDomain.CurrentDomain.BaseDirectory;

                    string key32path = GetRegistryByPath(r32, stationDir);
                    if (key32path == null) return true; // Копировать нечего

                    // Создаем 64 битный ключ папки,
                    // если его нет
                    if (r64 == null)
                        using (Registry.LocalMachine.CreateSubKey(regPath64)) { }

                    // Reopened read-only, since the target key is created through
                    // Registry.LocalMachine and not through this handle.
                    using (r64 = Registry.LocalMachine.OpenSubKey(regPath64, false))
                    {
                        if (r64 != null)
                        {
                            // Проверить есть ли ключи с указанным путем.
                            if (GetRegistryByPath(r64, stationDir) != null) return true; // В 64 реестре и так есть информаиця о данной станции, значит копировать ничего не нужно.

                            // Key names carry the hive prefix. Stripping it and the r32 prefix
                            // maps e.g. HKEY_LOCAL_MACHINE\software\Wow6432Node\RenroDor\A\B onto
                            // software\RenroDor\A\B.
                            string target64 = r64.Name.Replace(@"HKEY_LOCAL_MACHINE\", "") +
                                key32path.Replace(r32.Name, "");
                            // CreateSubKey also creates any missing intermediate keys; the handle
                            // is closed at once and reopened writable below.
                            using (Registry.LocalMachine.CreateSubKey(target64)) { }


                            // key32path is a full name that includes the hive prefix, which has to
                            // be stripped before opening relative to LocalMachine.
                            using (RegistryKey key32 = Registry.LocalMachine.OpenSubKey(key32path.Replace(@"HKEY_LOCAL_MACHINE\", ""), false))
                            {
                                using (RegistryKey key64 = Registry.LocalMachine.OpenSubKey(target64, true))
                                {
                                    CopyRegistry(key32, key64);
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch
            {
                // не удалось полноценно скопировать реестр // просто запускаем станцию
                return false;
            }
        }

        /// <summary>
        /// Depth-first search that returns the full name of the first key whose PATH equals path,
        /// ignoring case and trailing separators, or null. Only subkeys whose names contain
        /// BUSINESSDOCSTATION in any case are checked or descended into. For example, a PATH of
        /// C:\St\ matches a base directory of c:\st.
        /// </summary>
        static string GetRegistryByPath(RegistryKey key, string path)
        {
            string rez = null;
            foreach (string keyName in key.GetSubKeyNames())
            {
                using (RegistryKey key1 = key.OpenSubKey(keyName, false))
                {
                    if (keyName.ToUpper().Contains("BUSINESSDOCSTATION"))
                    {
                        string RegPath = (string)key1.GetValue("PATH");
                        if (RegPath != null &&
                            RegPath.ToUpper().TrimEnd(Path.DirectorySeparatorChar) == path.ToUpper().TrimEnd(Path.DirectorySeparatorChar))
                            return key1.Name;
                        else if (key1.SubKeyCount > 0)
                            rez = GetRegistryByPath(key1, path);

                        // A hit from a deeper level ends the scan, so a later sibling's search
                        // cannot overwrite it with null.
                        if (!string.IsNullOrEmpty(rez))
                            break;
                    }
                }
            }
            return rez;
        }

        /// <summary>
        /// Copies every value with its kind, leaving environment references unexpanded, and then
        /// recurses into every subkey; dst must be writable, and values with the same name are
        /// overwritten.
        /// </summary>
        static void CopyRegistry(RegistryKey src, RegistryKey dst)
        {
            foreach (string valueName in src.GetValueNames())
            {
                dst.SetValue(valueName, src.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames), src.GetValueKind(valueName));
            }

            foreach (string key in src.GetSubKeyNames())
            {
                using (RegistryKey src_sub_key = src.OpenSubKey(key, false))
                {
                    // Each subkey is created writable for its whole subtree so that the recursive
                    // SetValue calls can write into it.
                    using (RegistryKey dst_sub_key = dst.CreateSubKey(key, RegistryKeyPermissionCheck.ReadWriteSubTree))
                    {
                        CopyRegistry(src_sub_key, dst_sub_key);
                    }
                }
            }
        }
    }
}
