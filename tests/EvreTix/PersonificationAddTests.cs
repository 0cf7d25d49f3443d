using System;
using System.Linq;
using System.Reflection;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// Річна персоніфікація → Додати новий звіт (UCPersonification's addpernew) on a fresh install's forms, over the
    /// server's Reps and IPFU on PostgreSQL: the individual data's document (form 946, its template in the server's TMPL
    /// folder) is made for the register's year and opens in its editor, and its values are kept in its form's table.
    /// (Named to run before PersonificationRegisterTests, whose own form 946 takes the shipped one's place.)
    /// </summary>
    public class PersonificationAddTests
    {
        private const long Org = 900000947;

        [Fact]
        public void ANewIndividualDataReportIsMadeOfTheShippedForm()
        {
            Type view = typeof(global::EvreTix.TELDANEX.Personification.UCPersonification);
            DateTime workBeg = Globals.WorkDateBeg;
            Globals.WorkDateBeg = new DateTime(2009, 1, 1); // the years offered 2008 and 2009, the register's year the last
            try
            {
                using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IPFU), typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData))
                        .With(typeof(IReps), ReportEditorOpenTests.Served(typeof(IReps), new global::ZvitPublishedObjects.Server.Reps()))
                        .With(typeof(IPFU), ReportEditorOpenTests.Served(typeof(IPFU), new global::ZvitPublishedObjects.Server.PFU()))))
                {
                    global::EvreTix.TELDANEX.Personification.UCPersonification.Run(Globals.MainWindow);
                    var register = Assert.IsType<global::EvreTix.TELDANEX.Personification.UCPersonification>(run.Window.Tabs.Single());
                    view.GetMethod("UCPersonification_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { register, EventArgs.Empty });
                    register.UpdateMenu();
                    register.RefreshView();

                    view.GetMethod("addpernew_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });

                    Assert.Empty(run.Window.Messages);
                    var tab = Assert.IsType<global::EvreTix.UCDocMain>(run.Window.Tabs.Last());
                    Assert.Equal(946, tab.CurDoc.Doc.FormCode);
                    Assert.Equal(0, tab.CurDoc.Doc.FTmpl.FTmplData.EMAILABLE); // as the editor's tools read it when its tab is shown
                    Assert.Equal(new DateTime(2009, 12, 1), Convert.ToDateTime(ZvData.DB.ExecuteScalarNC("SELECT PERDATE FROM CARD WHERE CODE = @card", "card", tab.CurDoc.Doc.FCardCode)));
                    tab.CurDoc.VisualDoc.SetTableField("MAIN", 0, "KPU_FAM", "ПЕТРЕНКО");
                    tab.CurDoc.Doc.SaveDocument(ObjHelper.GetReps);
                    Assert.Equal("ПЕТРЕНКО", ZvData.DB.ExecuteScalarNC("SELECT KPU_FAM FROM F946_MAIN WHERE CARDCODE = @card", "card", tab.CurDoc.Doc.FCardCode));
                    foreach (System.Windows.Forms.Control c in run.Window.Tabs)
                        c.Dispose();
                }
            }
            finally
            {
                Globals.WorkDateBeg = workBeg;
                ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            }
        }
    }
}
