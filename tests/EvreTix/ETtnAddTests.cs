using System;
using System.Collections.Generic;
using System.Linq;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitShared.Helpers;

namespace Tests.EvreTix
{
    /// <summary>
    /// A new e-waybill (е-ТТН, the waybill group J12041) from an e-waybill open in the editor, as the waybill register
    /// opens one once its licence allows it (PDRstUtils.OpenDocView): the editor offers the main window's tool addttnsp,
    /// whose handler (PDRstUtils.AddWayBillDoc) makes a document of the group's form in force this month
    /// (IReps.GetFormCodeByGrpCode) over the server's Reps on PostgreSQL and opens it in the editor; filled and saved,
    /// it opens again with its value.
    /// </summary>
    public class ETtnAddTests
    {
        private const long Firm = 900000515;
        private const int Form = 900000515;

        [Fact]
        public void ANewEWaybillIsMadeOfItsGroupsFormFilledSavedAndOpensAgain()
        {
            var provider = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IFiscalAcc), typeof(global::ZvitPublishedObjects.Server.FiscalAcc).AssemblyQualifiedName, null, null, false);
            System.Transactions.Transaction.Current = null;
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (var con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Firm);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form OR GRPCODE = 'J12041'", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE, NOTUSED) VALUES (@form, 'J1204101', 'J12041', 'Товарно-транспортна накладна', 0, 0)", "form", Form);
                // the form's table, as an update brings it with the form
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FJ1204101_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, N16 varchar, EDR_POK varchar)");
            }
            var reps = new global::ZvitPublishedObjects.Server.Reps();
            reps.SaveOvlFile("J1204101.tmpl", Convert.FromBase64String(NaklAddTests.Template(("N16", TypeProperty.typeText), ("EDR_POK", TypeProperty.typeText)).ToBinaryString()), Form);
            long firm = Globals.CurrentFirm;
            Ctx ctx = Globals.Ctx;
            bool jur = Globals.IsCurrFirmJur, modern = Globals.ModernView;
            IMainWindow mainWindow = Globals.MainWindow;
            Globals.IsCurrFirmJur = true; // a legal entity's (J) waybill
            Globals.ModernView = true;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = Firm };
            Globals.CurrentFirm = Firm;
            SubSystemAccess.ResetCache();
            // the user's settings the editor keeps go again at the end
            string settings = System.IO.Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig");
            Func<string[]> kept = () => System.IO.Directory.Exists(settings) ? System.IO.Directory.GetFiles(settings, "*", System.IO.SearchOption.AllDirectories) : new string[0];
            string[] before = kept();
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            // the objects the editor asks that no server answers yet, empty
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(global::ZvitInterface.RTFDoc.IRTFs), typeof(IJournalEvents), typeof(IManageUsersData), typeof(IGovQry));
            try
            {
                using (NaklAddTests.Forward<IOrg>(NaklAddTests.Forward<IReps>(new ServedObjects(), reps), new global::ZvitPublishedObjects.Server.Org())
                    .Serve<IReps>("GetDocSignRowWithOutData", a => new global::ZvitData.RepDS.DOCSIGNDataTable())
                    .Serve<IOrg>("GetOrgListForLogin", a => new global::ZvitData.OrgDS())
                    .Serve<IOrg>("GetLinksOrgList", a => new global::ZvitData.OrgDS())
                    .Serve<IAccessToForms>("GetAccessToForm", a => true)
                    .Serve<IAccessToForms>("CheckFormIsReadonly", a => false)
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new global::ZvitInterface.Adm.SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                using (var main = new ezvit.FormMain())
                {
                    var window = new NaklAddTests.Window(main);
                    Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
                    // an e-waybill of the firm, opened as the waybill register opens it
                    long first = reps.CreateDocument(new DocCrtParam { IDOrg = Firm, FormCode = Form, PerType = EPeriodType.Month, PerDate = month, CrtUserId = 1 });
                    var opened = (global::EvreTix.UCDocEdit2)global::EvreTix.RTFDoc.PDRstUtils.OpenDocView(first, true, false, null, Firm, false, true, SubSystems.NaklWayBillRst);
                    opened.UpdateMenu();
                    Assert.True(main.GetMenuItemByName("addttnsp").SharedProps.Enabled); // the editor offers a new e-waybill

                    opened.addttnsp_Execute(main.GetMenuItemByName("addttnsp"));

                    Assert.True(window.Messages.Count == 0, string.Join("\n", window.Messages));
                    var made = global::ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE IDORG = @org AND CODE <> @first", "org", Firm, "first", first);
                    long card = Convert.ToInt64(made);
                    Assert.Equal(Form, reps.GetFormCodeByCardCode(card)); // the group's form in force this month
                    var ucEdit = Assert.Single(main.TabUserControls.OfType<global::EvreTix.UCDocMain2>().Select(t => t.CurDoc).Where(e => e.Doc.FCardCode == card)); // opened in the editor
                    ucEdit.VisualDoc.SetTableField("MAIN", 0, "N16", "ТОВ Вантажоодержувач");
                    ucEdit.SaveDocument(true, false);
                    foreach (var tab in main.TabUserControls.ToList())
                        tab.Dispose();

                    VisualDocument reopened = reps.OpenDocument(card, false).GetDocumentInstance();
                    Assert.Equal("ТОВ Вантажоодержувач", reopened.GetTableField("MAIN", 0, "N16", false));
                }
            }
            finally
            {
                // the send states' names the editor's labels read from this server stay not for later tests
                typeof(DocPropsHelperCom).GetField("_SendSttNames", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                foreach (string file in kept().Except(before))
                    System.IO.File.Delete(file);
                Globals.CurrentFirm = firm;
                Globals.IsCurrFirmJur = jur;
                Globals.ModernView = modern;
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }
    }
}
