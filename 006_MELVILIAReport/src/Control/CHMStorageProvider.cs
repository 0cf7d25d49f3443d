/*
 * Collects storage-element names containing ".htm" for a file path through the native GetStrg
 * export. GetStrg fills a COM IEnumSTATSTG. GetStrgChmLinks reads it one STATSTG at a time, keeps
 * the matching names upper-cased, and releases the enumerator before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices;

namespace MELVILIA.Report.Control
{
    public class CHMStorageProvider
    {
        [DllImport("MELVILIA.Native.dll",
            CharSet = CharSet.Unicode, EntryPoint = "GetStrg", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private extern static int GetStrg([MarshalAs(UnmanagedType.LPWStr)]string text, out IEnumSTATSTG iEnumStatStg);

        public static List<string> GetStrgChmLinks(string chmFileName)
        {
            List<string> result = new List<string>();
            IEnumSTATSTG iEnumStatStg;
            // Only a zero return is treated as success. Any other code skips the walk and yields
            // an empty list.
            if (GetStrg(chmFileName, out iEnumStatStg) == 0)
            {
                var pelt = new System.Runtime.InteropServices.ComTypes.STATSTG[1];
                uint fetched;
                // Next returns 0 (S_OK) only when it fetched the one requested element, so the end
                // of the enumeration or any other result ends the loop.
                while (iEnumStatStg.Next(1, pelt, out fetched) == 0)
                {
                    // The substring test is case-sensitive: ".html" names also match, while ".HTM"
                    // names do not.
                    if (pelt[0].pwcsName.Contains(".htm"))
                        result.Add(pelt[0].pwcsName.ToUpper());
                }
            }
            if (iEnumStatStg != null)
                Marshal.ReleaseComObject(iEnumStatStg);
            return result;
        }
    }
}
