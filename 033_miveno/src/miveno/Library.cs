/*
 * Gives callers thin static wrappers for setting up the host and for handing documents to the
 * import in primdoc.dll. Register and the primdoc calls go straight to native exports; SetParams
 * and InitClientProto only store values in the shared VDScript and ClientProto state.
 */
using System.Runtime.InteropServices;
using MELVILIA.Document;
using MELVILIA.Document.Script.VB;
using MELVILIA.Client;



namespace miveno
{
    public class Library
    {
        static string APPLICATION_NAME = "miveno.ZApplication";
        static string APPLICATION_VER_NAME = "miveno.ZApplication.1";
        
        [DllImport("MELVILIA.Document.Engine.dll")]
        extern static void CB_RegisterMethod();

        [DllImport("MELVILIA.UIControls.dll")]
        extern static void MM_RegisterMethod();
        
        /// <summary>
        /// Calls the document engine's hook before the UI controls' one; if a DLL or entry point
        /// cannot be found, the call throws when it is reached.
        /// </summary>
        public static void Register()
        {
            CB_RegisterMethod();
            MM_RegisterMethod();
        }
    
        /// <summary>
        /// Both values go to static fields through the shared VDScript, so they apply to every
        /// VDScript in the process.
        /// </summary>
        public static void SetParams(long idOrg, int idUser)
        {
            VDScript.GetInstance().IDOrg = idOrg;
            VDScript.GetInstance().IDUser = idUser;
        }

        public static void InitClientProto(IClientProto p)
        {
			ClientProto.Init(p);
        }

        [DllImport("primdoc.dll")]
        extern static int EndPrimaryDocImport();
        public static void EndExport()
        {
            EndPrimaryDocImport();
        }

        /// <summary>
        /// Strings are marshalled as UTF-16 and isNew as a single byte to match the native
        /// signature.
        /// </summary>
        [DllImport("primdoc.dll", CharSet = CharSet.Unicode)]
        extern static int PrimaryDocExport(int docType, string charCode, string docText, [MarshalAs(UnmanagedType.I1)] bool isNew, ref int newDocId);

        /// <summary>
        /// Hands a document (its XML text) to the accounting program's import; newDocId is the number it got there, 0
        /// when none.
        /// </summary>
        public static void ExportDoc(int docType, string charCode, string docText, bool isNew, ref int newDocId)
        {
            // The native int result is dropped; only newDocId, passed by reference, comes back.
            PrimaryDocExport(docType, charCode, docText, isNew, ref newDocId);
        }

        [DllImport("primdoc.dll", CharSet = CharSet.Unicode)]
        extern static int PrimaryDocSetStatuses(string docId, int docType, int docStatus, int signatureStatus);

        /// <summary>
        /// Tells the accounting program the state of a document it got earlier (-1 for a status with no value).
        /// </summary>
        public static void SetDocStatuses(string docId, int docType, int docStatus, int signatureStatus)
        {
            PrimaryDocSetStatuses(docId, docType, docStatus, signatureStatus);
        }

        [DllImport("primdoc.dll")]
        [return: MarshalAsAttribute(UnmanagedType.I1)]
        extern static bool CanPrimaryDocImport();

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public static bool ExportAvailable()
        {
            return CanPrimaryDocImport();
        }
    }
}
