using System;
using System.Reflection;
using System.IO;

namespace MELVILIA.Config
{

    public static class AppDomainUtils
    {
        /// <summary>
        /// Подія для AppDomain.AssemblyResolve
        /// </summary>
        public static Assembly AppDomain_AssemblyResolve(Object sender, ResolveEventArgs args)
        {
            var arr = args.Name.Split(',');
            string dllName = Path.GetExtension(arr[0]);
            // Adds ".dll" unless the name already ends with it in any case, e.g. "Foo" becomes
            // "Foo.dll".
            if (String.IsNullOrEmpty(dllName) || dllName.ToUpper() != ".DLL")
                arr[0] += ".dll";
            string path;
            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, choosing the subfolder
            // that matches the process bitness.
            if (IntPtr.Size == 4)
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "32");
            else
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "64");
            path = Path.Combine(path, arr[0]);
            if (File.Exists(path))
                return Assembly.LoadFrom(path);
            // Returning null lets other resolvers or the default failure proceed.
            return null;
        }

        /// <summary>
        /// Видаляє невикористовувані файли після переходу на нові версії
        /// </summary>
        /// <param name="files">масив назв файлів</param>
        /// <returns>строку із повідомленням про виняток, якщо він було</returns>
        public static string DeleteUnusedFiles(string[] files)
        {
            if (files == null)
                return string.Empty;

            foreach (string item in files)
            {
                // Names are relative to the base directory; an absolute item makes Path.Combine
                // ignore the base.
                string path = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, item);
                try
                {
                    if (File.Exists(path))
                        File.Delete(path);
                }
                catch (Exception ex)
                {
                    // Stops at the first failure, so later files in the array are not attempted.
                    return ex.Message;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Видаляє невикористовувані папки після переходу на нові версії
        /// </summary>
        /// <param name="folders">масив назв папок</param>
        /// <returns>строку із повідомленням про виняток, якщо він було</returns>
        public static string DeleteUnusedFolders(string[] folders)
        {
            if (folders == null)
                return string.Empty;

            foreach (string item in folders)
            {
                try
                {
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, item);
                    if (Directory.Exists(path))
                        Directory.Delete(path, true);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            }
            return string.Empty;
        }
    }
}
