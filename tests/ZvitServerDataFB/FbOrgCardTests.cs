using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZvitInterface;
using static Tests.ZvitServerDataFB.FbServerMenuTests;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// Підсистеми → Організації and Довідники → Контрагенти on Firebird: the application server on the Firebird database of
    /// db/fb/create.sh answers their views' calls through its TCP channel, as the station calls them.
    /// </summary>
    public class FbOrgCardTests
    {
        private const long Firm = 900001471;

        /// <summary>
        /// Підсистеми → Організації → Банківські рахунки → btnAdd: the account added to the card that Firebird gives
        /// (IOrg.GetOrgByCode), as UCOrg's add makes it, opens in its editor, which binds the account's type, currency
        /// and bank code with their names (it threw, the card's accounts having no such columns); filled as the editor
        /// fills it (the books' NUM, the bank's MFO), it is saved with the card (IOrg.UpdateOrg wrote no account) and the
        /// card reads it back with its books' names, which the editor shows (the card read none: a reopened account's type,
        /// currency and bank were blank).
        /// </summary>
        [Fact]
        public void ABankAccountAddedToTheCardIsSavedAndReadBackOnFirebird()
        {
            Fb("DELETE FROM ORGBNK WHERE ORG = @firm", "firm", Firm);
            Fb("DELETE FROM ORG WHERE CODE = @firm", "firm", Firm);
            Fb("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME) VALUES (@firm, '31400147', 'ТОВ Картка', 'Картка')", "firm", Firm);
            Books();
            Fb("INSERT INTO HBACCTYPE (CODE, NUM, NAME) VALUES (901472, 71472, 'Тип 71472')");
            Fb("INSERT INTO HBCURRENCY (CODE, NUM, NAME) VALUES (901472, 71472, 'Валюта 71472')");
            Fb("INSERT INTO HBBANK (CODE, NUM, NAME) VALUES (901472, '301472', 'Банк 301472')");
            global::ZvitData.OrgDS card = null;
            Served<IOrg>("Org", org =>
            {
                card = org.GetOrgByCode(Firm);
                var accounts = new BindingSource(card, "ORGBNK");
                var added = (DataRowView)accounts.AddNew();
                added["ORG"] = Firm;
                added["MAIN"] = 0;
                using (var editor = new global::EvreTix.Org.FormOrgBnkEdit())
                {
                    Type type = typeof(global::EvreTix.Org.FormOrgBnkEdit);
                    ((BindingSource)type.GetField("dtbindingSource", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor)).DataSource = added;
                    type.GetMethod("FormOrgBnkEdit_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { editor, EventArgs.Empty });
                    // no number, type, currency or bank yet: OK stays off
                    Assert.False(((Control)type.GetField("ubtnOK", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor)).Enabled);
                }
                added["ACCNUM"] = "UA213223130000026007233566001";
                added["ACCTYPE"] = 71472;
                added["CURRENCY"] = 71472;
                added["BANK"] = "301472";
                added.EndEdit();
                Assert.Equal(Firm, org.UpdateOrg(card));
                DataRow saved = Assert.Single(org.GetOrgByCode(Firm).ORGBNK.Select());
                Assert.Equal("UA213223130000026007233566001", saved["ACCNUM"]);
                Assert.Equal("301472", saved["BANK"]); // the whole MFO (an INTEGER column kept four characters of it)
                Assert.Equal(new object[] { "Тип 71472", "Валюта 71472", "Банк 301472" }, new[] { saved["ACCTYPENAME"], saved["CURRNAME"], saved["BANKNAME"] });
            });
            Fb("DELETE FROM ORGBNK WHERE ORG = @firm", "firm", Firm);
            Books();
        }

        /// <summary>
        /// Файл → Нова організація → Готово on Firebird: the wizard's new organisation is saved with its address
        /// (IOrg.UpdateOrg), as on PostgreSQL (the save of the address threw "'dataType' argument cannot be null").
        /// </summary>
        [Fact]
        public void ANewOrganisationIsSavedWithItsAddressOnFirebird()
        {
            Fb("DELETE FROM ORGADR WHERE ORG IN (SELECT CODE FROM ORG WHERE EDRPOU = '31400148')");
            Fb("DELETE FROM ORG WHERE EDRPOU = '31400148'");
            Served<IOrg>("Org", org =>
            {
                var card = new global::ZvitData.OrgDS();
                var row = card.ORG.NewORGRow();
                row.EDRPOU = "31400148";
                row.NAME = "ТОВ Нова";
                card.ORG.Rows.Add(row);
                var adr = card.ORGADR.NewORGADRRow();
                adr.JUR = 1;
                adr.ZIP = "01001";
                card.ORGADR.AddORGADRRow(adr);
                long code = org.UpdateOrg(card);
                Assert.True(code > 0);
                Assert.Equal("01001", Assert.Single(org.GetOrgByCode(code).ORGADR.Select())["ZIP"]);
            });
            Fb("DELETE FROM ORGADR WHERE ORG IN (SELECT CODE FROM ORG WHERE EDRPOU = '31400148')");
            Fb("DELETE FROM ORG WHERE EDRPOU = '31400148'");
        }

        // The account's books' rows of the test.
        private static void Books()
        {
            foreach (string book in new[] { "HBACCTYPE", "HBCURRENCY", "HBBANK" })
                Fb("DELETE FROM " + book + " WHERE CODE = 901472");
        }

        /// <summary>
        /// Довідники → Контрагенти → a partner's card → Рахунки: an account added to a new partner's card (no partner code
        /// yet) is saved with the partner under its new code (IPartner.DataSetUpdate wrote no account), and the card reads it
        /// back with its books' names, joined by their CODE as the data layers join them.
        /// </summary>
        [Fact]
        public void APartnersBankAccountIsSavedWithTheNewPartnerAndReadBackOnFirebird()
        {
            Fb("DELETE FROM HBPARTNERBNK WHERE IDPARTNER IN (SELECT P.CODE FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @firm)", "firm", Firm);
            Fb("DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @firm)", "firm", Firm);
            Fb("DELETE FROM HBPARTNERGRP WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM HBACCTYPE WHERE CODE = 901471");
            Fb("INSERT INTO HBPARTNERGRP (CODE, IDORG, NUM, NAME) VALUES (@firm, @firm, 1, 'Покупці')", "firm", Firm);
            Fb("INSERT INTO HBACCTYPE (CODE, NUM, NAME) VALUES (901471, 71, 'Поточний')");
            Served<IPartner>("Partner", partners =>
            {
                var card = new global::ZvitData.PartnerDS();
                var partner = card.HBPARTNERONE.NewHBPARTNERONERow();
                partner.IDPARTNERGRP = Firm;
                partner.NUM = "31400147";
                partner.NAME = "ТОВ Контрагент";
                card.HBPARTNERONE.Rows.Add(partner);
                // as the card's add makes an account: a negative code and the card's partner code, 0 for a new card
                DataRow account = card.HBPARTNERBNK.NewRow();
                account["CODE"] = -1;
                account["IDPARTNER"] = 0;
                account["ACCNUM"] = "UA213223130000026007233566001";
                account["ACCTYPE"] = 901471;
                card.HBPARTNERBNK.Rows.Add(account);
                long code = partners.DataSetUpdate(card).HBPARTNERONE[0].CODE;
                DataRow saved = Assert.Single(partners.GetPartnerDSByCode(code).HBPARTNERBNK.Select());
                Assert.Equal("UA213223130000026007233566001", saved["ACCNUM"]);
                Assert.Equal("Поточний", saved["ACCTYPENAME"]);
            });
            Fb("DELETE FROM HBPARTNERBNK WHERE IDPARTNER IN (SELECT P.CODE FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @firm)", "firm", Firm);
            Fb("DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @firm)", "firm", Firm);
            Fb("DELETE FROM HBPARTNERGRP WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM HBACCTYPE WHERE CODE = 901471");
        }
    }
}
