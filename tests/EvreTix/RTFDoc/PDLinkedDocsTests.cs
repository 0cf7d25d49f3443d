using System.Linq;
using EvreTix.RTFDoc;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// The linked documents of a saved primary document as its view's properties panel loads them (UCPropsTab's journal,
    /// which Надіслати посилання на документ reloads), over the server's RTFs on the PostgreSQL test database.
    /// </summary>
    public class PDLinkedDocsTests
    {
        [Fact]
        public void TheSavedDocumentsPanelListsItsLinkedDocuments()
        {
            long card = PDOpenTests.DocumentOfTheTemplate();
            PDMenuTests.InMainWindow(served => served
                .Serve<IUser>("GetAccessToTmplDogForUser", a => new User().GetAccessToTmplDogForUser(a[0])), main =>
            {
                PDRstUtils.OpenDocView(card, false, true, "AKT931", PDOpenTests.Firm, false, true);
                var view = Assert.IsType<global::EvreTix.RTFDoc.RTFView.UCDoc>(main.TabUserControls.Last());
                view.ParentNavControl.Save();
                // the list the properties panel's journal loads (UCPropsTab.UpdateCardJournal)
                var linked = new UCLinkedDocs();
                linked.DocData = view.ParentNavControl.NavDocData;
                Assert.Equal(1, linked.LinkedDocCount);

                // a second document linked under it: the main document and the one under it
                new RTFs().AddRdcardLink(card, PDOpenTests.DocumentOfTheTemplate());
                linked.Refresh(false);
                Assert.Equal(2, linked.LinkedDocCount);
                view.Dispose();
            });
        }
    }
}
