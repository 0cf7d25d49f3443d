/*
 * Holds shared declarations for the document-editing user control: a static table of grouped
 * status field names and a private enum for the help panel's state.
 */
using System.Collections.Concurrent;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.Xml;
using MELVILIA.Document;
using MELVILIA.Report;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Microsoft.Web.WebView2.Core;
using TXTextControl;
using Ultraschedule = Infragistics.Win.UltraWinSchedule;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using ICSharpCode.SharpZipLib.Zip;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData;
using ZvitDocFlowInterface;
using EvreTix.Doc;
using ZvitInterface;
using static System.Net.Mime.MediaTypeNames;
using static System.Net.WebRequestMethods;
using static ZvitInterface.PreviewPage.PreviewUserControl;
using EmailSender = ZvitInterface.EmailSender;
using Size = System.Drawing.Size;
using XmlNode = System.Xml.XmlNode;
using ZvitInterface.PreviewPage;
using MELVILIA.Common;

namespace EvreTix
{
    public partial class UCDocEdit : UserControl, IDocumentOperation, ITabUserControl4, EvreTix.Doc.IUCDocEdit
    {
        /// <summary>
        /// Jagged array of three groups holding three, two and six field names, read by group and
        /// then by position; for example STATUS_FIELDS[1][0] is "HZN" and STATUS_FIELDS[2].Length
        /// is 6.
        /// </summary>
        private static string[][] STATUS_FIELDS = new string[][] { new string[] { "FIRSTS", "HZ", "N1S" }, new string[] { "HZN", "N2S" }, new string[] { "HZU", "HU", "HNU", "HNDU", "N3S", "NFIRSTS" } };
        /// <summary>
        /// Values are set explicitly, so visible is 0 and is therefore the default of any
        /// unassigned field of this type.
        /// </summary>
        private enum PanelHelpState
        {
            visible = 0,
            invisible = 1,
            hide = 2,
        }
    }
}
