using System.Data;
using System.Linq;
using EvreTix.Spr.MedicalInstitutions;
using ezvit;
using Tests.Station;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// The medical institution's card (UCMedicalInstitutionsCard), past the licence check, as the reference books menu's item runs it:
    /// the firm's departments with their bed profiles and staff; a department deleted with the "del" tool goes to the
    /// server on "save", its bed profiles with it.
    /// </summary>
    public class SprMedicalInstitutionsCardTests
    {
        private static DataSet Card()
        {
            var ds = new DataSet();
            DataTable sect = ds.Tables.Add("LPU_SECT");
            sect.Columns.Add("CODE", typeof(long));
            sect.Columns.Add("IDORG", typeof(long));
            sect.Columns.Add("NAME", typeof(string));
            sect.Columns.Add("TYPE_NUM", typeof(string));
            sect.Columns.Add("TYPE_NAME", typeof(string));
            DataTable bed = ds.Tables.Add("LPU_SECT_BED");
            bed.Columns.Add("IDLPU_SECT", typeof(long));
            bed.Columns.Add("NUM", typeof(string));
            bed.Columns.Add("NAME", typeof(string));
            DataTable pers = ds.Tables.Add("LPU_SECT_PERSONS");
            pers.Columns.Add("IDORG", typeof(long));
            pers.Columns.Add("IDLPU_SECT", typeof(long));
            pers.Columns.Add("NUM", typeof(string));
            pers.Columns.Add("NAME", typeof(string));
            pers.Columns.Add("NAME_SPECIALTY", typeof(string));
            pers.Columns.Add("NUM_SPECIALTY", typeof(string));
            ds.Relations.Add("Relations_LPU_SECT_BED", sect.Columns["CODE"], bed.Columns["IDLPU_SECT"]);
            ds.Relations.Add("Relations_LPU_SECT_PERSONS", sect.Columns["CODE"], pers.Columns["IDLPU_SECT"]);
            sect.Rows.Add(1L, 11L, "Терапевтичне", "1", "Стаціонар");
            sect.Rows.Add(2L, 11L, "Хірургічне", "1", "Стаціонар");
            bed.Rows.Add(1L, "10", "Терапевтичні");
            bed.Rows.Add(2L, "20", "Хірургічні");
            pers.Rows.Add(11L, 2L, "1234567890", "Петренко Петро Петрович", "Хірург", "7");
            ds.AcceptChanges();
            return ds;
        }

        [Fact]
        public void TheCardOpensAndADeletedDepartmentGoesToTheServer()
        {
            using (var services = new FakeServices())
            {
                services.Add<IOrg>((method, args) =>
                {
                    var orgs = new OrgDS();
                    orgs.OrgShortList.AddOrgShortListRow(0, 11, "", "12345678", "First Ltd", "First");
                    return orgs;
                });
                // the licence stand-in: every module refused
                services.Add<IProtect>((method, args) =>
                {
                    if (method != "CanRunModule")
                        args[5] = null;
                    return false;
                });
                long asked = 0;
                DataSet saved = null;
                services.Add<IRefBook>((method, args) =>
                {
                    if (method == "GetMedicalInstitutionsCard")
                    {
                        asked = (long)args[0];
                        return Card();
                    }
                    saved = ((DataSet)args[0]).Copy();
                    ((DataSet)args[0]).AcceptChanges();
                    return args[0];
                });

                using (var main = new FormMain())
                {
                    // What mnuMedicalInstitutions' handler runs once CanRunModule allows DICT.
                    UCMedicalInstitutionsCard.Run();
                    var card = Assert.IsType<UCMedicalInstitutionsCard>(main.TabUserControls.Single());
                    Assert.Equal(11, asked);

                    main.GetButtonToolByName("del").PerformClick();
                    Assert.True(main.GetButtonToolByName("save").SharedProps.Enabled);
                    main.GetButtonToolByName("save").PerformClick();

                    DataRow gone = saved.Tables["LPU_SECT"].Rows.Cast<DataRow>().Single(r => r.RowState == DataRowState.Deleted);
                    Assert.Equal(1L, gone["CODE", DataRowVersion.Original]);
                    Assert.Equal(DataRowState.Deleted, saved.Tables["LPU_SECT_BED"].Rows[0].RowState);
                    Assert.Equal(DataRowState.Unchanged, saved.Tables["LPU_SECT"].Rows[1].RowState);
                    Assert.False(main.GetButtonToolByName("save").SharedProps.Enabled);
                    Assert.True(card.CloseQuery());
                }
            }
        }
    }
}
