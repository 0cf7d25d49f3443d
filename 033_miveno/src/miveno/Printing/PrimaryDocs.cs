/*
 * Adds an IntPtr overload of ZPrintDlgExt.ShowPrintDlg and a wrapper that ends the primdoc.dll
 * import and returns its native result.
 */
using System;
using System.Runtime.InteropServices;
using MELVILIA.Document;
using MELVILIA.Document.Printing;
using MELVILIA.Document.Plugin;


namespace miveno.Printing
{
    public partial class ZPrintDlgExt
    {
        public unsafe int ShowPrintDlg(IntPtr pPrintDlgEx, int* pSelOpt)
        {
            int res = ShowPrintDlg((tagPDEXW*)pPrintDlgEx.ToPointer(), pSelOpt);
            // Keeps this object alive until the native call returns.
            GC.KeepAlive(this);
            return res;
        }
    }
}

namespace miveno.PrimaryDoc
{
    public class PrimaryDocExport
    {
        [DllImport("primdoc.dll")]
        extern static int EndPrimaryDocImport();
        
        public static int EndImport()
        {
            return EndPrimaryDocImport();
        }
    }
}
