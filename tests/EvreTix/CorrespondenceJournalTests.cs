using System;
using System.Linq;
using System.Reflection;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The correspondence journal (UCCorrespondenceJournal) from the main window's menu; past the licence check its lists go
    /// over the server's ICorrespodenceJournal in MailBoxTests.
    /// </summary>
    public class CorrespondenceJournalTests
    {
        /// <summary>
        /// The mail sent and received (the journal in its correspondence mode, RunMode) from the main window: Підсистеми →
        /// Кореспонденція (mnuCorrespondenceAll) is under the journal's licence, which refuses here, so nothing opens; past
        /// the licence the mode's list is MailBoxTests.ReceivedAndSentMailAndTheReceiptAreListed.
        /// </summary>
        [Fact]
        public void TheMainWindowsCorrespondenceItemIsUnderTheJournalsLicence()
        {
            long firm = Globals.CurrentFirm;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IOrg), "ZvitPublishedObjects.Server.Org, ZvitPublishedObjects", null, null, false);
            try
            {
                using (var main = new ezvit.FormMain())
                {
                    Assert.NotNull(main.GetMenuItemByName("mnuCorrespondenceAll"));
                    Assert.False(main.RunCommand("mnuCorrespondenceAll"));
                    Assert.Empty(main.TabUserControls);
                }
            }
            finally
            {
                Globals.CurrentFirm = firm;
            }
        }

        /// <summary>
        /// The partners chosen for the mail (FormChoosePartners, its OK): two partners of a group, both without a tax
        /// number, are both chosen; the second was dropped, both being kept under the same empty tax number.
        /// </summary>
        [Fact]
        public void TwoPartnersWithoutATaxNumberAreBothChosen()
        {
            var partners = new global::ZvitData.PartnerDS();
            partners.HBPARTNERGRP.AddHBPARTNERGRPRow(1, Globals.CurrentFirm, "Постачальники", 1);
            foreach (string num in new[] { "11111111", "22222222" })
            {
                global::ZvitData.PartnerDS.HBPARTNERRow partner = partners.HBPARTNER.NewHBPARTNERRow();
                partner.CODE = Convert.ToInt64(num);
                partner.NUM = num;
                partner.NAME = "Партнер " + num;
                partner.INDTAXNUM = "";
                partner.IDPARTNERGRP = 1;
                partners.HBPARTNER.AddHBPARTNERRow(partner);
            }
            using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IPartner>("GetPartnerDS", a => partners).Serve<IPartner>("GetPartnerDSByGrp", a => partners))
            using (var form = new global::EvreTix.CorrespondenceJournal.FormChoosePartners())
            {
                form.Show();
                var grid = (UltraGrid)form.GetType().GetField("ultraGridPartnerInGrp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Assert.Equal(2, grid.Rows.Count);
                foreach (UltraGridRow row in grid.Rows)
                    row.Cells["PARTNCHECKED"].Value = true;
                form.GetType().GetMethod("ubOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { "11111111", "22222222" }, form.PartnerNums.Values.OrderBy(v => v));
            }
        }
    }
}
