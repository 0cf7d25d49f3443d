using System;
using System.Linq;
using System.Reflection;
using EvreTix.Spr.MedicalInstitutions;
using Infragistics.Win.UltraWinGrid;
using ezvit;
using Tests.Station;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// The medical institution's card (UCMedicalInstitutionsCard), past the licence check, as the reference books menu's item runs it,
    /// over the server's RefBook on the PostgreSQL test database: a firm without departments gets its empty card (its bed profiles' and
    /// staff's columns named); the firm's departments with their bed profiles, a department deleted with the "del" tool goes to the
    /// server on "save", its bed profiles with it.
    /// </summary>
    public class SprMedicalInstitutionsCardTests
    {
        private const long Firm = 11;

        private static void Execute(string sql)
        {
            ZvData.DB.ExecuteNC(sql, "org", Firm);
        }

        [Fact]
        public void TheCardOpensAndADeletedDepartmentGoesToTheServer()
        {
            System.Transactions.Transaction.Current = null;
            Execute("DELETE FROM LPU_SECT_BED WHERE IDLPU_SECT IN (SELECT CODE FROM LPU_SECT WHERE IDORG = @org)");
            Execute("DELETE FROM LPU_SECT_PERSONS WHERE IDORG = @org");
            Execute("DELETE FROM LPU_SECT WHERE IDORG = @org");
            var server = new global::ZvitPublishedObjects.Server.RefBook();
            using (var services = new FakeServices())
            {
                services.Add<IOrg>((method, args) =>
                {
                    var orgs = new OrgDS();
                    orgs.OrgShortList.AddOrgShortListRow(0, Firm, "", "12345678", "First Ltd", "First");
                    return orgs;
                });
                // the licence stand-in: every module refused
                services.Add<IProtect>((method, args) =>
                {
                    if (method != "CanRunModule")
                        args[5] = null;
                    return false;
                });
                services.Add<IRefBook>((method, args) => typeof(global::ZvitPublishedObjects.Server.RefBook).GetMethods()
                    .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args));

                using (var main = new FormMain())
                {
                    // What mnuMedicalInstitutions' handler runs once CanRunModule allows DICT.
                    UCMedicalInstitutionsCard.Run();
                    var card = Assert.IsType<UCMedicalInstitutionsCard>(main.TabUserControls.Single());
                    var bed = (UltraGrid)typeof(UCMedicalInstitutionsCard).GetField("gridBed", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card);
                    Assert.Equal("Код", bed.DisplayLayout.Bands[0].Columns["NUM"].Header.Caption);
                }

                Execute("INSERT INTO LPU_SECT (CODE, IDORG, NAME, TYPE_NUM, TYPE_NAME) VALUES (9001, @org, 'Терапевтичне', '1', 'Стаціонар'), (9002, @org, 'Хірургічне', '1', 'Стаціонар')");
                Execute("INSERT INTO LPU_SECT_BED (CODE, IDLPU_SECT, NUM, NAME) VALUES (9001, 9001, '10', 'Терапевтичні'), (9002, 9002, '20', 'Хірургічні')");
                using (var main = new FormMain())
                {
                    UCMedicalInstitutionsCard.Run();
                    var card = Assert.IsType<UCMedicalInstitutionsCard>(main.TabUserControls.Single());

                    main.GetButtonToolByName("del").PerformClick();
                    Assert.True(main.GetButtonToolByName("save").SharedProps.Enabled);
                    main.GetButtonToolByName("save").PerformClick();

                    Assert.Equal(9002L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT CODE FROM LPU_SECT WHERE IDORG = @org", "org", Firm)));
                    Assert.Equal(9002L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT IDLPU_SECT FROM LPU_SECT_BED WHERE CODE IN (9001, 9002)")));
                    Assert.False(main.GetButtonToolByName("save").SharedProps.Enabled);
                    Assert.True(card.CloseQuery());
                }
            }
        }
    }
}
