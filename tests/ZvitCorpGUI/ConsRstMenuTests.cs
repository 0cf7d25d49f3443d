using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Tests.Station;
using Xunit;
using ZvitCorpGUI.Consolidate;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.Helpers;

namespace Tests.ZvitCorpGUI
{
    /// <summary>
    /// The consolidations' register (UCConsRst), past the licence check, as the main window's menu item runs it: it lists the server's consolidations
    /// of its period, and the one chosen opens in its properties (UCConsProp) with the register's period.
    /// </summary>
    public class ConsRstMenuTests
    {
        [Fact]
        public void TheChosenConsolidationOpensInItsProperties()
        {
            Ctx ctx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 11 };
            SubSystemAccess.ResetCache();
            try
            {
            using (var services = new FakeServices())
            {
                services.Add<IOrg>((method, args) =>
                {
                    if (method == "GetOrgDateBeg")
                        return new DateTime(2019, 1, 1);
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
                services.Add<IManageRolesData>((method, args) =>
                    method == "GetBannedSubSystems" ? (object)new Dictionary<long, List<long>>() : new SubSystemSettingsCollection());
                var asked = new List<long>();
                services.Add<IReps>((method, args) =>
                {
                    switch (method)
                    {
                        case "GetConsRst":
                            var rst = new DataTable();
                            rst.Columns.Add("CODE", typeof(long));
                            rst.Columns.Add("NAME", typeof(string));
                            rst.Rows.Add(5L, "Квартальна зведена");
                            rst.Rows.Add(6L, "Річна зведена");
                            return rst;
                        case "GetConsDocs":
                            var docs = new DataTable();
                            foreach (string c in new[] { "CODE", "FORMCODE", "IDPARENT", "ORG", "ORGEDRPOU", "ORGNAME", "PERTYPE", "PERDATE", "SENDSTT", "STATUS", "CONSOLED", "IDCLASSIF", "UREAD" })
                                docs.Columns.Add(c);
                            return docs;
                        case "GetConsProp":
                            asked.Add((long)args[0]);
                            return new ConsolidationProperty { Id = Guid.NewGuid(), Name = "Річна зведена", PerType = EPeriodType.Year, PerDate = new DateTime(2020, 1, 1),
                                Forms = new List<ConsolidationForms>(), Orgs = new List<ConsolidationOrgs>() };
                        case "GetPeriodList":
                            return Enumerable.Range(1, 12).Select(m => new PeriodInfo { PerType = EPeriodType.Month, PerMonth = m, PerName = "M" + m, PerDesc = "M" + m }).ToList();
                    }
                    throw new NotSupportedException(method);
                });

                using (var main = new FormMain())
                {
                    // What mnuConsRst's handler runs once CanRunModule allows ConsProp.
                    UCConsRst.Run(main);
                    var register = Assert.IsType<UCConsRst>(main.TabUserControls.Single());
                    var grid = (UltraGrid)typeof(UCConsRst).GetField("ugRst", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    Assert.Equal(new[] { "Квартальна зведена", "Річна зведена" }, grid.Rows.Select(r => (string)r.Cells["NAME"].Value).ToArray());

                    grid.ActiveRow = grid.Rows[1];
                    typeof(UCConsRst).GetMethod("edit_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { new ButtonTool("edit") });
                    Assert.Equal(new[] { 6L }, asked);
                    var props = Assert.IsType<UCConsProp>(main.TabUserControls.Last());
                    Assert.Equal("Річна зведена", props.consProp.Name);
                    var perCombo = (global::EvreTix.PerCombo)typeof(UCConsRst).GetField("perCombo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    Assert.Equal(perCombo.PerType, props.consProp.PerType);
                    Assert.Equal(perCombo.PerDate, props.consProp.PerDate);
                }
            }
            }
            finally
            {
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }
    }
}
