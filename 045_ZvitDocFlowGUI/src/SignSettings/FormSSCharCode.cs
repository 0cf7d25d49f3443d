/*
 * Run opens the dialog on the rule's char codes and rebuilds that same list from CheckedCodes only
 * on OK, so a cancel leaves it untouched. The constructor makes one item per distinct char code of
 * the current firm's templates. An item is checked where the rule already had that code, and a
 * Format handler supplies each item's text.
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
    /// The templates' condition of a signing rule (UCPDocSignSettings): the char codes of the firm's document
    /// templates with those of the rule checked; on OK the rule's list holds the checked ones. Written from its caller
    /// (Run, HBMatrixCharCode's CharCode, the templates as the settings' check reads them).
    /// </summary>
    public class FormSSCharCode : FormZBase
    {
        private readonly CheckedListBox lbCodes = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public static bool Run(int matrixCode, List<HBMatrixCharCode> charCodes, IWin32Window parent)
        {
            using (var frm = new FormSSCharCode(charCodes))
            {
                if (frm.ShowDialog(parent) != DialogResult.OK)
                    return false;
                charCodes.Clear();
                // The rebuilt records take codes -1, -2, -3 and so on in checked order, so no two
                // of them share a code.
                int code = -1;
                foreach (string cc in frm.CheckedCodes)
                    charCodes.Add(new HBMatrixCharCode { Code = code--, MatrixCode = matrixCode, CharCode = cc });
            }
            return true;
        }

        public FormSSCharCode(IEnumerable<HBMatrixCharCode> charCodes)
        {
            Text = "Коди документів";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(460, 400);
            var chosen = new HashSet<string>(charCodes.Select(c => c.CharCode));
            RTFDocDS.RDTEMPLATEDataTable tmpls = ObjHelper.GetRTFTmpl.GetAllTemplates((int)Client.Globals.CurrentFirm, RTFDocPart.rdpAll);
            var seen = new HashSet<string>();
            foreach (RTFDocDS.RDTEMPLATERow t in tmpls)
            {
                // Templates without a char code are skipped. HashSet.Add returns false for a code
                // met again, so each code appears once even when several templates share it.
                if (t.IsCHARCODENull() || !seen.Add(t.CHARCODE))
                    continue;
                // A rule's code that no template has gets no item here, so confirming the dialog
                // removes it from the rule.
                lbCodes.Items.Add(new KeyValuePair<string, string>(t.CHARCODE, t.IsNAMENull() ? null : t.NAME), chosen.Contains(t.CHARCODE));
            }
            // Each item shows as the code, a space and the template name; a null name leaves just
            // the code and the space.
            lbCodes.Format += (s, e) => { var kv = (KeyValuePair<string, string>)e.ListItem; e.Value = kv.Key + " " + kv.Value; };
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var btCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            var btOk = new Button { Text = "Гаразд", DialogResult = DialogResult.OK };
            pnl.Controls.Add(btCancel);
            pnl.Controls.Add(btOk);
            // The Fill list is added before the Bottom panel, so the panel docks first and the
            // list takes the space that is left.
            Controls.Add(lbCodes);
            Controls.Add(pnl);
            AcceptButton = btOk;
            CancelButton = btCancel;
        }

        public List<string> CheckedCodes
        {
            // These are the keys of the checked items in the list's order, which is the order the
            // templates were read.
            get { return lbCodes.CheckedItems.Cast<KeyValuePair<string, string>>().Select(kv => kv.Key).ToList(); }
        }
    }
}
