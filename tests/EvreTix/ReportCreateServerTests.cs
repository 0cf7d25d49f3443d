using System;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// A report made from its form's template as the report editor's "add" makes it (FormSelectReport.CallFormCreateTemplate:
    /// the picker of the organisation's forms of the period, then CreateDocuments), on the PostgreSQL database through
    /// the server's Reps: the picker offers the organisation's forms given for the period's kind, and the chosen one's
    /// report is made for the period.
    /// </summary>
    public class ReportCreateServerTests
    {
        /// <summary>A main window that refuses every call: a message box the job shows fails the test instead of waiting.</summary>
        private sealed class NoWindow : System.Runtime.Remoting.Proxies.RealProxy
        {
            public NoWindow() : base(typeof(global::ZvitClientInterface.IMainWindow)) { }
            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
                return new System.Runtime.Remoting.Messaging.ReturnMessage(new NotSupportedException(call.MethodName + " " + string.Join(" ", call.Args)), call);
            }
        }

        static ReportCreateServerTests()
        {
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void TheChosenFormsReportIsMadeForThePeriod()
        {
            const long org = 900000166;
            System.Transactions.Transaction.Current = null;
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE FORM IN (900000166, 900000167)");
                db.Execute(con, "DELETE FROM FORMPRTUSR WHERE FORM IN (900000166, 900000167)");
                db.Execute(con, "DELETE FROM CALFORMS WHERE FORM IN (900000166, 900000167)");
                db.Execute(con, "DELETE FROM FORM WHERE CODE IN (900000166, 900000167)");
                db.Execute(con, "DELETE FROM PART WHERE CODE = 900000166");
                db.Execute(con, "DELETE FROM GROUPS WHERE CODE = 900000166");
                db.Execute(con, "INSERT INTO PART (CODE, NAME) VALUES (900000166, 'ДПС')");
                db.Execute(con, "INSERT INTO GROUPS (CODE, NAME) VALUES (900000166, 'Податкова звітність')");
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (900000166, 'T0100166', 'Місячний'), (900000167, 'T0100167', 'Квартальний')");
                db.Execute(con, "INSERT INTO FORMPRTUSR (FORM, IDORG, PART, GRP) VALUES (900000166, @org, 900000166, 900000166), (900000167, @org, 900000166, 900000166)", "org", org);
                db.Execute(con, "INSERT INTO CALFORMS (FORM, PTYPE, PDATE) VALUES (900000166, @month, @date), (900000167, @quarter, @date)",
                    "month", (int)EPeriodType.Month, "quarter", (int)EPeriodType.Quarter, "date", new DateTime(2026, 3, 1));
            }
            // the register keeps its tree position and grid layout in the user's settings: what it writes goes afterwards
            string settings = System.IO.Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
            string[] kept = System.IO.Directory.Exists(settings) ? System.IO.Directory.GetFiles(settings) : new string[0];
            long firm = Globals.CurrentFirm;
            global::ZvitClientInterface.IMainWindow window = Globals.MainWindow;
            Globals.CurrentFirm = org;
            Globals.MainWindow = (global::ZvitClientInterface.IMainWindow)new NoWindow().GetTransparentProxy();
            try
            {
                // the picker CallFormCreateTemplate makes (its constructor is private)
                using (var picker = (global::EvreTix.FormSelectReport)Activator.CreateInstance(typeof(global::EvreTix.FormSelectReport), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                    null, new object[] { -1, new DateTime(2026, 3, 1), EPeriodType.Month, SubSystems.Zvit, false }, null))
                {
                    // what ShowDialog's Load does: the list of the forms
                    typeof(global::EvreTix.FormSelectReport).GetMethod("FormSelectReport_Load", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(picker, new object[] { null, null });
                    var list = (global::EvreTix.Blnk.UCSelectReport)typeof(global::EvreTix.FormSelectReport).GetField("uc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(picker);
                    typeof(global::EvreTix.Blnk.UCSelectReport).GetMethod("UCSelectReport_Load", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(list, new object[] { null, null });
                    var grid = (UltraGrid)list.Controls.Find("ugRep3", true).Single();
                    UltraGridRow row = Assert.Single(grid.Rows);
                    Assert.Equal("T0100166", row.Cells["CHARCODE"].Value);
                    grid.ActiveRow = row;
                    // OK: the chosen form's report (opening it in the editor is the editor's job, ReportEditorOpenTests)
                    ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)typeof(global::EvreTix.FormSelectReport).GetField("ChBox_ViewDoc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(picker)).Checked = false;
                    typeof(global::EvreTix.FormSelectReport).GetMethod("CreateDocuments", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(picker, null);
                }
                var server = new global::ZvitPublishedObjects.Server.Reps();
                Assert.Single(server.GetCardCodesByParam("T0100166", (int)EPeriodType.Month, new DateTime(2026, 3, 1), org, false, false, false));
            }
            finally
            {
                Globals.CurrentFirm = firm;
                Globals.MainWindow = window;
                foreach (string file in System.IO.Directory.Exists(settings) ? System.IO.Directory.GetFiles(settings).Except(kept) : new string[0])
                    System.IO.File.Delete(file);
            }
        }
    }
}
