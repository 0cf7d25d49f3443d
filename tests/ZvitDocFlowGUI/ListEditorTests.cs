using System.Collections;
using System.Collections.Generic;
using Xunit;
using ZvitClientInterface;
using ZvitDocFlowGUI.V2.HelperForms;
using ZvitInterface;
using ZvitInterface.RstCommon;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The list editor of the V2 registers' filter panels (UCSprComboVert) as the SEVOVV register's sending states: "all"
    /// and the SEVOVV states are offered; a saved state comes back checked, "all" unchecked, and gives the register's
    /// SENDSTT condition (a list to be substituted by the server).
    /// </summary>
    public class ListEditorTests
    {
        [Fact]
        public void ASavedSevOvvStateIsCheckedAndGivesTheSendSttCondition()
        {
            var controller = new AllControlsController(new UCAllControlsMin(), SubSystems.RSTDOCFLOW) { RstType = GalsaRixTypes.OVV };
            var editor = new UCSprComboVert { SprName = "SENDSTT", ConditionName = "SENDSTT", ConditionsProvider = controller };
            editor.DataBind();
            Assert.Null(editor.GetSelectedValues());

            int settled = (int)DocSendStt.ssStlTimeoutAllKat;
            editor.RestoreOwnPartOfConditions(new Dictionary<string, string> { { "SENDSTT@CHECKED" + settled, "True" } });
            IList chosen = editor.GetSelectedValues();
            Assert.Equal(new[] { settled }, chosen);

            editor.AddOwnConditions();
            Condition cond = controller.Conditions["SENDSTT"];
            Assert.Equal(ConditionType.List, cond.Type);
            Assert.True(cond.Substitution);
            Assert.Equal(new List<int> { settled }, cond.Value);
        }

        /// <summary>The RRO registers' groups (RROGRP): a group whose name has no space is listed, and a saved one comes back checked.</summary>
        [Fact]
        public void AnRroGroupNamedWithoutASpaceIsListedAndChecked()
        {
            var controller = new AllControlsController(new UCAllControlsMin(), SubSystems.RSTDOCFLOW);
            var groups = new System.Data.DataTable();
            groups.Columns.Add("CODE", typeof(int));
            groups.Columns.Add("NAME", typeof(string));
            groups.Rows.Add(7, "Каси");
            using (var services = new Tests.Station.FakeServices())
            {
                services.Add<IReps>((method, args) => groups);
                var editor = new UCSprComboVert { SprName = "RROGRP", ConditionName = "RROGRP", ConditionsProvider = controller };
                editor.DataBind();
                editor.RestoreOwnPartOfConditions(new Dictionary<string, string> { { "RROGRP@CHECKED7", "True" } });
                Assert.Equal(new[] { 7 }, editor.GetSelectedValues());
            }
        }
    }
}
