/*
 * Declares the COM storage enumerator so managed code can fetch STATSTG records in batches.
 */
using System.Runtime.InteropServices;

namespace MELVILIA.Report.Control
{
    /// <summary>The COM enumerator of storage elements (IEnumSTATSTG) that MELVILIA.Native's GetStrg hands out.</summary>
    [ComImport]
    [Guid("0000000d-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumSTATSTG
    {
        /// <summary>
        /// PreserveSig returns the HRESULT itself: 0 when all celt records came back, 1 when fewer
        /// did.
        /// </summary>
        [PreserveSig]
        uint Next(uint celt, [MarshalAs(UnmanagedType.LPArray), Out] System.Runtime.InteropServices.ComTypes.STATSTG[] rgelt, out uint pceltFetched);

        void Skip(uint celt);

        void Reset();

        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumSTATSTG Clone();
    }
}
