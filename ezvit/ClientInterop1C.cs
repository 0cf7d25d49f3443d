using System;
using System.Data;
using ZvitClientInterface.Interop1C;
using ZvitInterface;

namespace ezvit
{
    /// <summary>
    /// The main window's link with 1C. This client runs on its own, not inside 1C: 1C is not available, its
    /// cells' details, exports and groups of loads are none. A report is loaded (and loaded again) from the
    /// payroll, PayGUI's PayZvitReportLoader, found by its assembly's name as the menus' subsystems are, where
    /// that subsystem is installed; nothing is loaded where it is not.
    /// </summary>
    public class ClientInterop1C : IInterop1C
    {
        private static readonly Type PayLoader = Type.GetType("PayGUI.PayDoc.PayZvitReportLoader, PayGUI", false);

        public bool Available
        {
            get { return false; }
        }

        public bool LoadDocument(ZDocumentImplData docData, DataTable addInfo = null)
        {
            return PayLoader != null && (bool)PayLoader.GetMethod("Load").Invoke(null, new object[] { docData });
        }

        public bool ReloadDocument(ZDocumentImplData docData)
        {
            return LoadDocument(docData);
        }

        public IZvit1CRepDetails ShowRepCellDetails(long cardCode, string reportCell, int line) { return null; }
        public bool ExportDocument(long cardCode, SDoc docType) { return false; }
        public void BeginRepGroup() { }
        public void EndRepGroup() { }
    }
}
