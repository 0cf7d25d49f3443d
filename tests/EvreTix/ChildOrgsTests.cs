using System.Collections.Generic;
using System.Data.Common;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// An organisation's subordinate organisations (ABLINKS) and the linked documents' main document, over the server's
    /// Org and RTFs on the PostgreSQL test database. No screen of a fresh install links a subordinate organisation, so
    /// the children are read through their first caller, the station's context (CtxProvider.ChildOrgCodes).
    /// </summary>
    public class ChildOrgsTests
    {
        // Codes of this test's rows, far above what the sequences hand out.
        private const long Firm = 920046100, Card = 920046110;

        [Fact]
        public void TheContextListsTheFirmsSubordinateOrganisations()
        {
            System.Transactions.Transaction.Current = null;
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM ABLINKS WHERE IDPARENT BETWEEN @firm AND @firm + 9", "firm", Firm);
                db.Execute(con, "INSERT INTO ABLINKS (IDPARENT, IDCHILD) VALUES (@firm, @firm + 2), (@firm, @firm + 1), (@firm + 1, @firm + 3)", "firm", Firm);
            }
            long current = Globals.CurrentFirm;
            Globals.CurrentFirm = Firm;
            try
            {
                using (var services = new FakeServices())
                {
                    var org = new global::ZvitPublishedObjects.Server.Org();
                    services.Add<IOrg>((method, args) => org.GetType().GetMethod(method).Invoke(org, args));
                    Assert.Equal(new List<long> { Firm + 1, Firm + 2 }, new global::EvreTix.CtxProvider().ChildOrgCodes);
                }
            }
            finally
            {
                Globals.CurrentFirm = current;
                using (DbConnection con = db.NewConnect())
                    db.Execute(con, "DELETE FROM ABLINKS WHERE IDPARENT BETWEEN @firm AND @firm + 9", "firm", Firm);
            }
        }

        /// <summary>As the user switches the current firm: the same context then lists the new firm's organisations.</summary>
        [Fact]
        public void TheContextListsTheNewFirmsOrganisationsAfterTheFirmIsSwitched()
        {
            System.Transactions.Transaction.Current = null;
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM ABLINKS WHERE IDPARENT BETWEEN @firm AND @firm + 9", "firm", Firm);
                db.Execute(con, "INSERT INTO ABLINKS (IDPARENT, IDCHILD) VALUES (@firm, @firm + 1), (@firm + 5, @firm + 6)", "firm", Firm);
            }
            long current = Globals.CurrentFirm;
            try
            {
                using (var services = new FakeServices())
                {
                    var org = new global::ZvitPublishedObjects.Server.Org();
                    services.Add<IOrg>((method, args) => org.GetType().GetMethod(method).Invoke(org, args));
                    var ctx = new global::EvreTix.CtxProvider();
                    Globals.CurrentFirm = Firm;
                    Assert.Equal(new List<long> { Firm + 1 }, ctx.ChildOrgCodes);
                    Globals.CurrentFirm = Firm + 5;
                    Assert.Equal(new List<long> { Firm + 6 }, ctx.ChildOrgCodes);
                }
            }
            finally
            {
                Globals.CurrentFirm = current;
                using (DbConnection con = db.NewConnect())
                    db.Execute(con, "DELETE FROM ABLINKS WHERE IDPARENT BETWEEN @firm AND @firm + 9", "firm", Firm);
            }
        }

        /// <summary>
        /// As the document view asks it of a document made on another (UCDoc, UCLinkedDocs): a card under a main document
        /// gives that one; a card without gives 0, so the view sets no parent.
        /// </summary>
        [Fact]
        public void TheMainLinkedDocumentIsTheCardsParent()
        {
            System.Transactions.Transaction.Current = null;
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE CODE BETWEEN @card AND @card + 1", "card", Card);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, STATUS) VALUES (@card, @firm, 0)", "card", Card, "firm", Firm);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, IDPARENT, STATUS) VALUES (@card + 1, @firm, @card, 0)", "card", Card, "firm", Firm);
            }
            try
            {
                IRTFs rtfs = new global::ZvitPublishedObjects.Server.RTFs();
                Assert.Equal(Card, rtfs.GetMainLinkedDocsCode(new List<long> { Card + 1 }, null, 15000, 0, true));
                Assert.Equal(0, rtfs.GetMainLinkedDocsCode(new List<long> { Card }, null, 15000, 0, true));
            }
            finally
            {
                using (DbConnection con = db.NewConnect())
                    db.Execute(con, "DELETE FROM CARD WHERE CODE BETWEEN @card AND @card + 1", "card", Card);
            }
        }
    }
}
