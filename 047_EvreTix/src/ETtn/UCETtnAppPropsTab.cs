/*
 * Lists the appendix files of the current document in a read-only grid and lets the user add,
 * download, delete, send or reject them through the IETtn service. RefreshView stores the
 * document, reloads the grid by the document's FCardCode and recomputes the toolbar state. Each
 * action reads the selected appendix through GetGridSelection and calls the service; Add, Del,
 * Send and Reject reload the view once their call has run. The toolbar click handler and the
 * grid's selection and activation events all end in UpdateMenu, so the buttons follow both the
 * document and the selected row's status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitInterface;
using ZvitInterface.ETtn;
using ZvitClientInterface;
using EvreTix.Doc.DocProps;
using ZvitShared.ETtn;

namespace EvreTix.ETtn
{
    public partial class UCETtnAppPropsTab : UserControl, IPropsTabCustomControl
    {
        /// <summary>
        /// Maps tool keys to image names for MenuUtils.ChangeImagesForToolBar. "reject" has no
        /// entry here; the designer gives it an image of its own.
        /// </summary>
        private static Dictionary<string, string> _customRes =
            new Dictionary<string, string> { { "del", "del" }, { "add", "create" }, { "send", "add_item" }, { "save", "save" } };

        /// <summary>
        /// Document shown in the tab. Add, Send and Reject dereference it without a check, and they
        /// rely on UpdateMenu disabling every button while it is null.
        /// </summary>
        private ZDocumentImplData _Doc;

        public UCETtnAppPropsTab()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the tools it changes are created there.
            MenuUtils.ChangeImagesForToolBar(tbMgr, _customRes, false);
        }

        public bool IsTabToolbarVisible() => false;

        public void RefreshView(ZDocumentImplData doc)
        {
            // Assigned before the null check, so a null document clears _Doc and disables all
            // buttons, but the grid keeps the rows it already had.
            _Doc = doc;
            if (_Doc != null)
            {
                var serv = MELVILIAEnvironment.GetObject<IETtn>();
                ugRst.DataSource = serv.GetAppendixies(_Doc.FCardCode);
            }
            UpdateMenu();
        }

        private void UpdateMenu()
        {
            // Null when no data row is selected or active.
            var selection = GetGridSelection();
            tbMgr.Tools["add"].SharedProps.Enabled = _Doc != null;
            if (selection == null || _Doc == null)
            {
                tbMgr.Tools["save"].SharedProps.Enabled = false;
                tbMgr.Tools["del"].SharedProps.Enabled = false;
                tbMgr.Tools["send"].SharedProps.Enabled = false;
                tbMgr.Tools["reject"].SharedProps.Enabled = false;
                return;
            }
            tbMgr.Tools["save"].SharedProps.Enabled = true;
            // Example: Accepted enables save and reject only; Rejected enables save and del;
            // NotSend enables save, del and send.
            tbMgr.Tools["del"].SharedProps.Enabled = selection.Status != DocSendStt.Accepted;
            tbMgr.Tools["send"].SharedProps.Enabled = selection.Status != DocSendStt.Accepted && selection.Status != DocSendStt.Rejected;
            tbMgr.Tools["reject"].SharedProps.Enabled = selection.Status == DocSendStt.Accepted;
        }

        /// <summary>
        /// Collects rows from the first source that has any, in this order: selected rows, rows of
        /// selected cells, the active row, the active cell's row. Only the first collected row is
        /// used. The result is null when nothing qualifies or when its ListObject is not an
        /// ETtnAppendixModel.
        /// </summary>
        private ETtnAppendixModel GetGridSelection()
        {
            List<UltraGridRow> rowsList = new List<UltraGridRow>();
            if (ugRst.Selected.Rows.Count > 0)
            {
                foreach (UltraGridRow row in ugRst.Selected.Rows)
                {
                    if (row.IsDataRow)
                    {
                        rowsList.Add(row);
                    }
                }
            }
            else if (ugRst.Selected.Cells.Count > 0)
            {
                foreach (UltraGridCell cell in ugRst.Selected.Cells)
                {
                    // The Contains check adds a row once, even when several of its cells are
                    // selected.
                    if (cell.Row.IsDataRow && !rowsList.Contains(cell.Row))
                    {
                        rowsList.Add(cell.Row);
                    }
                }
            }
            else if (ugRst.ActiveRow != null)
            {
                rowsList.Add(ugRst.ActiveRow);
            }
            else if (ugRst.ActiveCell != null)
            {
                rowsList.Add(ugRst.ActiveCell.Row);
            }
            return rowsList.FirstOrDefault()?.ListObject as ETtnAppendixModel;
        }

        /// <summary>
        /// Works only when the dialog returns OK. The grid stores the file name without its
        /// directory and gives the new appendix the status NotSend. The whole file is read into
        /// memory and sent with the current firm and the document's card code.
        /// </summary>
        private void Add()
        {
            using (FormEttpAddApp f = new FormEttpAddApp())
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                var serv = MELVILIAEnvironment.GetObject<IETtn>();
                var appendix = new ETtnAppendixModel
                { FileName = Path.GetFileName(f.FileName), Status = DocSendStt.NotSend, Kind = f.FileKind };
                serv.AddAppendix(Client.Globals.CurrentFirm, _Doc.FCardCode, appendix, File.ReadAllBytes(f.FileName));
                RefreshView(_Doc);
            }
        }

        /// <summary>
        /// The appendix bytes are fetched by Code only after the user confirms a target path.
        /// File.WriteAllBytes replaces an existing file at that path.
        /// </summary>
        private void Save()
        {
            var selection = GetGridSelection();
            if (selection == null)
            {
                return;
            }
            using (SaveFileDialog sd = new SaveFileDialog())
            {
                sd.Filter = @"(PDF)|*.pdf";
                sd.FileName = selection.FileName;
                if (sd.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                var serv = MELVILIAEnvironment.GetObject<IETtn>();
                var paddendixData = serv.GetAppendixData(selection.Code);
                File.WriteAllBytes(sd.FileName, paddendixData);
            }
        }

        private void Del()
        {
            var selection = GetGridSelection();
            if (selection == null)
            {
                return;
            }

            // Nothing is deleted unless the user answers Yes.
            if (MsgBox.Show("Видалити супровідний документ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            var serv = MELVILIAEnvironment.GetObject<IETtn>();
            serv.DelAppendix(selection.Code);
            RefreshView(_Doc);
        }

        /// <summary>
        /// Builds an exchange header from the document's send and flow statuses and three document
        /// fields, then has it signed and passed with the appendix Code and user ID.
        /// </summary>
        private void Send()
        {
            var selection = GetGridSelection();
            if (selection == null)
            {
                return;
            }
            var serv = MELVILIAEnvironment.GetObject<IETtn>();
            // Uses the signed file's name when signature data exists; otherwise DOCID plus ".XML",
            // so DOCID "123" gives "123.XML".
            var fileName = _Doc.FDocSignData != null ? _Doc.FDocSignData.FILENAME : _Doc.FCardData.DOCID + ".XML";
            var doc = _Doc.GetDocumentInstance();
            byte[] header = EttnXchgHeader.MakeSendDocHeader(_Doc.FDocSendStt, _Doc.FDocFlowStt, fileName, doc.GetStringValue("FIRM_EDRPOU"), doc.GetStringValue("N14"), doc.GetStringValue("EDR_POK"));
            header = ETtnSendUtils.SignHeader(header, false);
            // A null header from signing ends the action with no message and no refresh.
            if (header == null)
            {
                return;
            }
            ETtnSendResultBase ret = serv.SendAppendix(selection.Code, Client.Globals.UserID, header);
            // Three outcomes: a failure shows the service message as an error; a success with a
            // message shows that reply; a success without one shows a fixed confirmation.
            if (!ret.Result)
            {
                MsgBox.Show("Помилка відправки: " + ret.Message, MessageBoxIcon.Error);
            }
            else if (!string.IsNullOrEmpty(ret.Message))
            {
                MsgBox.Show("Відповідь ЦБД:" + Environment.NewLine + ret.Message, MessageBoxIcon.Information);
            }
            else
            {
                MsgBox.Show("Документ зареєстровано успішно" + Environment.NewLine + ret.Message, MessageBoxIcon.Information);
            }
            RefreshView(_Doc);
        }

        /// <summary>
        /// Builds and signs the same header as Send. Only the service call and the success text
        /// differ.
        /// </summary>
        private void Reject()
        {
            var selection = GetGridSelection();
            if (selection == null)
            {
                return;
            }
            var serv = MELVILIAEnvironment.GetObject<IETtn>();
            var fileName = _Doc.FDocSignData != null ? _Doc.FDocSignData.FILENAME : _Doc.FCardData.DOCID + ".XML";
            var doc = _Doc.GetDocumentInstance();
            byte[] header = EttnXchgHeader.MakeSendDocHeader(_Doc.FDocSendStt, _Doc.FDocFlowStt, fileName, doc.GetStringValue("FIRM_EDRPOU"), doc.GetStringValue("N14"), doc.GetStringValue("EDR_POK"));
            header = ETtnSendUtils.SignHeader(header, false);
            if (header == null)
            {
                return;
            }
            ETtnSendResultBase ret = serv.RejectAppendix(selection.Code, Client.Globals.UserID, header);
            if (!ret.Result)
            {
                MsgBox.Show("Помилка відправки: " + ret.Message, MessageBoxIcon.Error);
            }
            else if (!string.IsNullOrEmpty(ret.Message))
            {
                MsgBox.Show("Відповідь ЦБД:" + Environment.NewLine + ret.Message, MessageBoxIcon.Information);
            }
            else
            {
                MsgBox.Show("Документ скасовано успішно" + Environment.NewLine + ret.Message, MessageBoxIcon.Information);
            }
            RefreshView(_Doc);
        }

        private void tbMgr_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Keys other than the five listed do nothing. UpdateMenu still runs afterwards,
            // because an action may have changed the rows or their statuses.
            switch (e.Tool?.Key)
            {
                case "add":
                    Add();
                    break;
                case "save":
                    Save();
                    break;
                case "del":
                    Del();
                    break;
                case "send":
                    Send();
                    break;
                case "reject":
                    Reject();
                    break;
            }

            UpdateMenu();
        }

        private void ugRst_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            UpdateMenu();
        }

        private void ugRst_AfterCellActivate(object sender, EventArgs e)
        {
            UpdateMenu();
        }
    }
}
