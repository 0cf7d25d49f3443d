using EvreTix.RTFDoc.RTFView.ControlAdapter;
using Infragistics.Win.Misc;
using ZvitInterface;
using Xunit;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// A contract's history tab in the RTF view (UCHistoryAdapter over UCHistory): asked to become editable it stays
    /// read-only, and it never counts as modified, so the view offers nothing of it to save.
    /// </summary>
    public class UCHistoryAdapterTests
    {
        [Fact]
        public void HistoryStaysReadOnlyAndUnmodified()
        {
            var doc = new ZDocumentImplData();
            using (var panel = new UltraPanel())
            {
                var adapter = new UCHistoryAdapter(doc, panel);
                adapter.SetReadOnly(false);

                Assert.True(adapter.IsReadOnly());
                Assert.False(adapter.IsModified());
            }
        }
    }
}
