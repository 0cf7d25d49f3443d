/*
 * The constructor keeps the caller's list and builds one item per row of the kinds' book, checked
 * where the list already holds that kind code. When the form closes with OK, a FormClosed handler
 * refills that same list with the checked items, so the caller reads the result from its own list
 * once ShowDialog returns. Any other close leaves the list as it was.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowGUI.SignSettings
{
    /// <summary>
    /// The document kinds' condition of a signing rule (UCPDocSignSettings): the kinds of the kinds' book (HBSDOC) with
    /// those of the rule checked; on OK the rule's list holds the checked ones. Written from its caller.
    /// </summary>
    public class FormSSDocType : FormZBase
    {
        private readonly CheckedListBox lbTypes = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly List<HBMatrixDocType> _DocTypes;
        private readonly int _MatrixCode;

        public FormSSDocType(int matrixCode, List<HBMatrixDocType> docTypes)
        {
            _MatrixCode = matrixCode;
            _DocTypes = docTypes;
            Text = "Типи документів";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(460, 400);
            foreach (RTFTmplDS.HBSDOCRow r in ObjHelper.GetRTFTmpl.GetHBSDOCSpr())
            {
                var item = new HBMatrixDocType { MatrixCode = matrixCode, DocType = r.CODE, Num = r.IsNUMNull() ? null : r.NUM, Name = r.IsNAMENull() ? null : r.NAME };
                // Each item wraps a new record made from the book row, so after OK the list holds
                // these records, not the ones passed in.
                lbTypes.Items.Add(new Item(item), docTypes.Any(d => d.DocType == r.CODE));
            }
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var btCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            var btOk = new Button { Text = "Гаразд", DialogResult = DialogResult.OK };
            pnl.Controls.Add(btCancel);
            pnl.Controls.Add(btOk);
            Controls.Add(lbTypes);
            Controls.Add(pnl);
            AcceptButton = btOk;
            CancelButton = btCancel;
            FormClosed += (s, e) =>
            {
                if (DialogResult != DialogResult.OK)
                    return;
                _DocTypes.Clear();
                int code = -1;
                foreach (Item it in lbTypes.CheckedItems)
                {
                    // Codes count down from -1 in checked order: three checked kinds get -1, -2
                    // and -3.
                    it.DocType.Code = code--;
                    _DocTypes.Add(it.DocType);
                }
            };
        }

        private sealed class Item
        {
            public readonly HBMatrixDocType DocType;
            public Item(HBMatrixDocType docType) { DocType = docType; }
            /// <summary>
            /// A null Num or Name joins as empty text.
            /// </summary>
            public override string ToString() { return DocType.Num + " " + DocType.Name; }
        }
    }
}
