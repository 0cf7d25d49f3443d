using System.Windows.Forms;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using EvreTix.Adm.UserAcc.UserControls;
using Tests.Station;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;

namespace Tests.EvreTix
{
    /// <summary>
    /// The panel of an organisation in the rights of a role (UCOrgInfo): loaded for the role's subsystem, it shows the
    /// card of the organisation it is set to (CommonClass.OrgId), as the server's IOrg gives it, under its captions.
    /// </summary>
    public class OrgInfoPanelTests
    {
        [Fact]
        public void ThePanelShowsTheCardOfItsOrganisation()
        {
            using (var services = new FakeServices())
            {
                long asked = 0;
                services.Add<IOrg>((method, args) =>
                {
                    asked = (long)args[0];
                    var ds = new OrgDS();
                    var row = ds.ORG.NewORGRow();
                    row.CODE = asked;
                    row.NAME = "ТОВ Перша";
                    row.EDRPOU = "12345678";
                    row.LEADFIO = "Іваненко І. І.";
                    row.CHIEFACCFIO = "Петренко П. П.";
                    ds.ORG.AddORGRow(row);
                    return ds;
                });

                using (var form = new Form())
                {
                    var panel = new UCOrgInfo { OrgId = 17, Dock = DockStyle.Fill };
                    form.Controls.Add(panel);
                    form.Show();
                    panel.LoadDataR(panel, SubSystems.SysRstAdm, new Role(1), SubSystemType.Org, new CtrlSerialize());

                    Assert.Equal(17, asked);
                    Assert.Equal("ТОВ Перша", panel.Controls.Find("lblNameValue", true)[0].Text);
                    Assert.Equal("12345678", panel.Controls.Find("lblEdrpouValue", true)[0].Text);
                    Assert.Equal("Іваненко І. І.", panel.Controls.Find("lblDirectorValue", true)[0].Text);
                    Assert.Equal("Наименование", panel.Controls.Find("lblNameText", true)[0].Text);
                }
            }
        }
    }
}
