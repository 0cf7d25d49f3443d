using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// The choice of primary documents to link to the document open in the RTF view (RTFDocMain's link of an
    /// operation's documents, UCDoc's "add a linked document"): the register of primary documents (UCPDRst) in its
    /// selection mode, kept to the document kinds asked (none: every kind), for the run type given; a double click
    /// or OK takes the rows chosen.
    /// </summary>
    public class FormSelectPDRstRows : FormZBase
    {
        private readonly UCPDRst _Rst;

        public FormSelectPDRstRows(List<int> sDocTypes, RstRunType runType)
        {
            Text = "Вибір документів";
            Size = new System.Drawing.Size(1000, 650);
            StartPosition = FormStartPosition.CenterParent;

            _Rst = new UCPDRst(runType) { Dock = DockStyle.Fill };
            _Rst.SetSelectParam(sDocTypes, Rst_Select, false, null);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "Вибрати", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;

            Controls.Add(_Rst);
            Controls.Add(buttons);
        }

        /// <summary>The card codes of the register's rows chosen.</summary>
        public List<long> SelectedCodes
        {
            get { return _Rst.ActualSelectedRstRows.Select(row => row.CODE).ToList(); }
        }

        private void Rst_Select(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Shows the choice; true when the user took at least one document, whose card codes are then in
        /// <paramref name="selected"/>.
        /// </summary>
        public static bool ShowSelectRowForm(List<int> sDocTypes, RstRunType runType, ref List<long> selected)
        {
            using (var form = new FormSelectPDRstRows(sDocTypes, runType))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                selected = form.SelectedCodes;
                return selected.Count > 0;
            }
        }
    }
}
