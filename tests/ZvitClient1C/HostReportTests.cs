using System;
using System.Data;
using System.Data.Common;
using System.Reflection;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using Tests.ZvitCorpGUI;
using Tests.ZvitServerData;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitClient1C
{
    /// <summary>
    /// The host (stubs/Host1C) asks the add-in for a report of its organisation (OpenCreateReport): the add-in creates it
    /// through the server's published IReps on the PostgreSQL database and the host gets its status back. The server
    /// holds no form templates and no system fields yet (GetSysFields), so the opened document is given its form's
    /// fields here and its system fields are the organisation's code.
    /// </summary>
    public class HostReportTests
    {
        private const long Org = 900000423;
        private const int Form = 900000423;

        static HostReportTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void TheHostGetsTheStatusOfTheReportTheAddinCreatedForItsOrganisation()
        {
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'T0423', 'Звіт')", "form", Form);
            }
            // the organisation the user works in, as the main window sets it when the user picks it
            long firm = Globals.CurrentFirm;
            string edrpou = Globals.CurrentFirmEDRPOU;
            Globals.CurrentFirm = Org;
            Globals.CurrentFirmEDRPOU = "34554362";
            var host = new global::Host1C.AddinHost();

            IReps reps = new Reps();
            var sys = new DataSet();
            sys.Tables.Add("MAIN").Columns.Add("EDRPOU");
            sys.Tables[0].Rows.Add("34554362");
            using (new ServedObjects()
                .Serve<ILinckNunber>("AddComStatistics", a => null)
                .Serve<IReps>("MakePerDate", a => { DateTime d; bool made = reps.MakePerDate((int)a[0], (int)a[1], (int)a[2], out d); a[3] = d; return made; })
                .Serve<IReps>("GetFormCodeByCHARCODE", a => reps.GetFormCodeByCHARCODE((string)a[0]))
                .Serve<IReps>("CreateDocument", a => reps.CreateDocument((DocCrtParam)a[0]))
                .Serve<IReps>("CheckIsDPAPacketForm", a => reps.CheckIsDPAPacketForm((long)a[0], (PacketFormType)a[1]))
                .Serve<IReps>("GetCHARCODEByFormCode", a => reps.GetCHARCODEByFormCode((long)a[0]))
                .Serve<IReps>("OpenDocument", a => WithForm(reps.OpenDocument((long)a[0], (bool)a[1])))
                .Serve<IReps>("GetSysFields", a => sys)
                .Serve<IReps>("CloseDocument", a => { reps.CloseDocument((long)a[0]); return null; }))
            {
                typeof(global::ZvitClient1C.Zvit1C).GetMethod("RegisterZvit", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { host });

                Assert.Equal((int)global::ZvitClient1C.ReportCreateStatus.OK, host.CreateReport("34554362", "T0423", (int)EPeriodType.Quarter, 2, 2024));
            }
            Globals.CurrentFirm = firm;
            Globals.CurrentFirmEDRPOU = edrpou;

            Assert.Single(reps.GetCardCodesByParam("T0423", (int)EPeriodType.Quarter, new DateTime(2024, 6, 1), Org, false, false, false));
        }

        // The form's fields as its template describes them: EDRPOU and SUMMA of its own.
        private static ZDocumentImplData WithForm(ZDocumentImplData doc)
        {
            var form = new VisualDocument(true);
            SetterVisualDocument.SetParam(form, "class", new ClassInfo(true));
            foreach (string name in new[] { "EDRPOU", "SUMMA" })
            {
                var field = new PropertyXInfo { Description = name };
                SetterPropertyInfo.SetParam(field, "name", name);
                SetterPropertyInfo.SetParam(field, "type", TypeProperty.typeText);
                SetterClassInfo.AddPropertyInfo(form.Class, field);
            }
            form.InitNewDoc();
            doc.FDocument = form;
            doc.IsDSDataMode = false;
            return doc;
        }
    }
}
