using System.Collections.Generic;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Mechanics;

namespace Tests.ZvitShared
{
    /// <summary>
    /// The duplicate procuratory's check of the document's check (RtfRstManager): a procuratory copied in the register
    /// gets the warning; a copied document of another type does not.
    /// </summary>
    public class NaklDocCheckerTests
    {
        [Fact]
        public void OnlyACopiedProcuratoryIsWarnedOf()
        {
            var types = new Dictionary<long, SDoc> { { 31, SDoc.Procuratory }, { 32, SDoc.Undefined } };
            using (new ServedObjects().Serve<IRTFs>("GetSDocType", a => types[(long)a[0]]))
            {
                ErorrInfoImpl warning = NaklDocChecker.CheckProcuratoryDuplicate(null, new ZDocumentImplData { FCardCode = 31, FDocSendStt = DocSendStt.DuplicatePrimary });
                Assert.NotNull(warning);
                Assert.Equal(ErrorInfoKind.Warning, warning.Kind);
                Assert.Null(NaklDocChecker.CheckProcuratoryDuplicate(null, new ZDocumentImplData { FCardCode = 32, FDocSendStt = DocSendStt.DuplicatePrimary }));
            }
        }
    }
}
