/*
 * Shows correspondence as a mail list above a splitter and a collapsible content panel, all built
 * by InitializeComponent. The constructor builds that layout first, then stores the document data
 * and read-only flag, and the properties expose those flags inside the assembly.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;

using MELVILIA.Common;
using ZvitData;
using ZvitInterface;
using ZvitShared;

namespace EvreTix.RTFDoc.RTFView
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCCorrespondence : UserControl
    {
        bool _Modified;
        bool _IsReadOnly;
        ZDocumentImplData _DocImplData;

        public UCCorrespondence(ZDocumentImplData docImplData, bool readOnly)
        {
            InitializeComponent();

            _DocImplData = docImplData;
            _IsReadOnly = readOnly;
            _Modified = false;
        }


        #region Properties
        internal bool Modified
        {
            get
            {
                return _Modified;
            }
        }

        /// <summary>
        /// The setter only stores the flag; it does not touch any editor's settings.
        /// </summary>
        internal bool ReadOnly
        {
            get
            {
                return _IsReadOnly;
            }
            set
            {
                _IsReadOnly = value;
            }
        }
        #endregion

    }
}
