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
    /// card of the organisation it is set to (CommonClass.OrgId), as the server's IOrg gives it from the PostgreSQL test
    /// database, under its captions.
    /// </summary>
    public class OrgInfoPanelTests
    {
        [Fact]
        public void ThePanelShowsTheCardOfItsOrganisation()
        {
            // the organisation's card
            const long org = 920000393;
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", org);
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, NAME, EDRPOU, LEADFIO, CHIEFACCFIO) VALUES (@org, 'ТОВ Перша', '12345678', 'Іваненко І. І.', 'Петренко П. П.')", "org", org);
            using (var services = new FakeServices())
            {
                long asked = 0;
                var server = new global::ZvitPublishedObjects.Server.Org();
                services.Add<IOrg>((method, args) =>
                {
                    asked = (long)args[0];
                    return typeof(IOrg).GetMethod(method).Invoke(server, args);
                });

                using (var form = new Form())
                {
                    var panel = new UCOrgInfo { OrgId = org, Dock = DockStyle.Fill };
                    form.Controls.Add(panel);
                    form.Show();
                    panel.LoadDataR(panel, SubSystems.SysRstAdm, new Role(1), SubSystemType.Org, new CtrlSerialize());

                    Assert.Equal(org, asked);
                    Assert.Equal("ТОВ Перша", panel.Controls.Find("lblNameValue", true)[0].Text);
                    Assert.Equal("12345678", panel.Controls.Find("lblEdrpouValue", true)[0].Text);
                    Assert.Equal("Іваненко І. І.", panel.Controls.Find("lblDirectorValue", true)[0].Text);
                    Assert.Equal("Наименование", panel.Controls.Find("lblNameText", true)[0].Text);
                }
            }
        }
    }
}
