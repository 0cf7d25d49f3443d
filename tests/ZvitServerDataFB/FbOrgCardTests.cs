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
    /// Підсистеми → Організації on Firebird: the application server on the Firebird database of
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
        /// card reads it back.
        /// </summary>
        [Fact]
        public void ABankAccountAddedToTheCardIsSavedAndReadBackOnFirebird()
        {
            Fb("DELETE FROM ORGBNK WHERE ORG = @firm", "firm", Firm);
            Fb("DELETE FROM ORG WHERE CODE = @firm", "firm", Firm);
            Fb("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME) VALUES (@firm, '31400147', 'ТОВ Картка', 'Картка')", "firm", Firm);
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
                added["ACCTYPE"] = 1;
                added["CURRENCY"] = 980;
                added["BANK"] = "300001";
                added.EndEdit();
                Assert.Equal(Firm, org.UpdateOrg(card));
                DataRow saved = Assert.Single(org.GetOrgByCode(Firm).ORGBNK.Select());
                Assert.Equal("UA213223130000026007233566001", saved["ACCNUM"]);
                Assert.Equal("300001", saved["BANK"]); // the whole MFO (an INTEGER column kept four characters of it)
            });
            Fb("DELETE FROM ORGBNK WHERE ORG = @firm", "firm", Firm);
        }
    }
}
