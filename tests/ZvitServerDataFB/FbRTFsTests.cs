using System.Collections.Generic;
using Xunit;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// The primary documents' cards (the published IRTFs) on Firebird: the application server on the Firebird database
    /// answers through its TCP channel, as the station calls it.
    /// </summary>
    public class FbRTFsTests
    {
        private const long Firm = 931000141;

        /// <summary>
        /// Наступні дії → Перемістити до кошика on Firebird: the document linked under the card goes to the trash with it
        /// (IRTFs.CheckIfNeedDeleteLinkedDoc); the linked document takes none.
        /// </summary>
        [Fact]
        public void TheDocumentLinkedUnderACardGoesToTheTrashWithItOnFirebird()
        {
            FbServerMenuTests.Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            FbServerMenuTests.Fb("INSERT INTO CARD (CODE, IDORG, DOCNAME, INTRASH) VALUES (@firm, @firm, 'Акт', 0)", "firm", Firm);
            FbServerMenuTests.Fb("INSERT INTO CARD (CODE, IDORG, DOCNAME, INTRASH, IDPARENT) VALUES (@card, @firm, 'Рахунок', 0, @firm)", "card", Firm + 1, "firm", Firm);
            FbServerMenuTests.Served<IRTFs>("RTFs", rtfs =>
            {
                List<long> linked;
                Assert.True(rtfs.CheckIfNeedDeleteLinkedDoc(Firm, DocSendStt.None, Firm, out linked));
                Assert.Equal(new[] { Firm + 1 }, linked);
                Assert.False(rtfs.CheckIfNeedDeleteLinkedDoc(Firm + 1, DocSendStt.None, Firm, out linked));
                Assert.Empty(linked);
            });
            FbServerMenuTests.Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
        }
    }
}
