using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ezvit;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitDocFlowGUI.SignSettings;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;
using Tests.ZvitCorpGUI;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The signing settings of the firm's documents: the rules come from the server; a rule renamed is saved with its
    /// route and steps as they were shown.
    /// </summary>
    public class SignSettingsTests
    {
        [Fact]
        public void ARenamedRuleIsSavedWithItsRouteAndSteps()
        {
            var saved = new List<HBSignsMatrix>();
            var head = new List<HBSignsMatrix> { new HBSignsMatrix { Code = 5, Name = "Вихідні", Priority = 1, Org = 1, Route = RTFDocRoute.dsrOut } };
            var step = new HBOrgSignsMatrix { Code = 7, MatrixCode = 5, SignerCode = (int)DocSignState.Director, Signers = new List<HBSignsDrfoMatrix>() };
            Ctx oldCtx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
            try
            {
                using (new ServedObjects()
                    .Serve<IOrg>("GetOrgListForLogin", a => new global::ZvitData.OrgDS())
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => null)
                    .Serve<IRTFSignSettings>("GetSettingsHead", a => head)
                    .Serve<IRTFSignSettings>("GetSettingsDetails", a => new HBSignsMatrix
                    {
                        Code = 5, Signs = new List<HBOrgSignsMatrix> { step }, Responsibles = new List<HBMatrixPerson>(),
                        Conditions = new List<MatrixCondition> { new MatrixCondition { Code = RTFSSConditionType.csSum } }
                    })
                    .Serve<IRTFSignSettings>("SaveSettings", a => { saved.Add((HBSignsMatrix)a[0]); return new List<Tuple<int, int>>(); })
                    .Serve<ISignSettings>("GetSignerDefNames", a => new Dictionary<DocSignState, string> { { DocSignState.Director, "Директор" } })
                    .Serve<IJournalEvents>("CurrentEvent", a => null))
                using (var main = new FormMain())
                {
                    main.Show();
                    // What the menu item mnuSignSettings runs once CanRunModule allows DocFlow.
                    UCPDocSignSettings.Run();
                    var settings = Assert.IsType<UCPDocSignSettings>(Assert.Single(main.TabUserControls));
                    settings.RefreshView();
                    // The user picks the rule in the list.
                    var rules = (Infragistics.Win.UltraWinGrid.UltraGrid)Field(settings, "ugSignsMatrix");
                    rules.ActiveRow = rules.Rows[0];

                    var name = (UltraTextEditor)Field(settings, "edMatrixName");
                    Assert.Equal("Вихідні", name.Text);
                    name.Value = "Вихідні (директор)";
                    typeof(UCPDocSignSettings).GetMethod("save_Execute", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(settings, new object[] { null });

                    HBSignsMatrix rule = Assert.Single(saved);
                    Assert.Equal("Вихідні (директор)", rule.Name);
                    Assert.Equal(RTFDocRoute.dsrOut, rule.Route);
                    Assert.Same(step, Assert.Single(rule.Signs));
                }
            }
            finally
            {
                Globals.Ctx = oldCtx;
            }
        }

        private static object Field(UCPDocSignSettings settings, string name)
        {
            return typeof(UCPDocSignSettings).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(settings);
        }
    }
}
