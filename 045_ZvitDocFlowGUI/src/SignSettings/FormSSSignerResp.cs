/*
 * Edits one signing or approval step: the action type picked in the combo, a display name, and a
 * list of signers (tax number and name) bound to the grid through bsDrfo. Run copies the caller's
 * signers for one matrix code into a new list, shows the form modally and, only on OK, replaces
 * those signers in the caller's collection and writes the state and name back through its ref
 * parameters. Inside the form, toolbar clicks, grid editor buttons and Enter presses lead to
 * AddRec, EditRec, DelRec and SelectPerson, and UpdateMenu recalculates toolbar and grid
 * permissions after each change. FormClosing checks the list before an OK close is allowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitSigner = ZvitInterface.RTFDoc.HBSignsDrfoMatrix;

namespace ZvitDocFlowGUI.SignSettings
{
    public partial class FormSSSignerResp : FormZBase
    {
        #region Constants
        /// <summary>
        /// Keys must match the toolbar tool keys "add", "edit" and "del"; the values are the image
        /// names that MenuUtils.ChangeImagesForToolBar applies in the constructor.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>
        {
            {"del", "delete_item"},
            {"add", "add_item"},
            {"edit", "edit_item"}
        };
        #endregion

        #region Properties
        /// <summary>
        /// The setter stores an int, so the value matches the int DataValues given to the combo
        /// items.
        /// </summary>
        public ZvitInterface.DocSignState SignState
        {
            get { return (ZvitInterface.DocSignState)cbSignState.Value; }
            set { cbSignState.Value = (int)value; }
        }

        public string SignName
        {
            get { return edName.Text; }
            set
            {
                // The placeholder is refreshed from the current combo text first, so an empty name
                // shows the action label in place of blank text.
                SetNameDefaultText();
                edName.Text = value;
            }
        }

        /// <summary>
        /// Holds the list passed to the constructor; before that, DataSource is the dataset type
        /// from the designer, so this returns null.
        /// </summary>
        public ICollection<ZvitSigner> Signers
        {
            get { return bsDrfo.DataSource as ICollection<ZvitSigner>; }
        }

        public ZvitSigner CurrentRow
        {
            get { return bsDrfo.Current as ZvitSigner; }
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// New rows get negative keys below every existing Code. For codes {5, -2, 7}: Min is -2,
        /// Math.Min(-2, 0) is -2, so the first key is -3. For codes {4, 9}: Math.Min(4, 0) is 0, so
        /// the first key is -1.
        /// </summary>
        public static bool Run(int orgSignsMatrixCode, ref ZvitInterface.DocSignState signState, ref string signName, ICollection<ZvitSigner> signers, bool hasStamp, IWin32Window parent)
        {
            var newSigners = new List<ZvitSigner>();
            int newSignerKey;
            if (signers.Count > 0)
                newSignerKey = Math.Min(signers.Min(r => r.Code), 0) - 1;
            else
                newSignerKey = -1;
            // Edits are made on copies, so a cancelled dialog leaves the caller's objects
            // unchanged.
            foreach (var item in signers)
            {
                if (item.OrgSignsMatrixCode == orgSignsMatrixCode)
                {
                    var newSigner = new ZvitSigner();
                    newSigner.Code = item.Code;
                    newSigner.OrgSignsMatrixCode = orgSignsMatrixCode;
                    newSigner.SignerDrfo = item.SignerDrfo;
                    newSigner.SignerName = item.SignerName;
                    newSigners.Add(newSigner);
                }
            }
            using (var form = new FormSSSignerResp(signState, signName, newSigners, hasStamp))
            {
                if (form.ShowDialog(parent) != DialogResult.OK)
                    return false;
                // Only the signers of this matrix code are removed from the caller's collection;
                // the others stay as they were.
                foreach (var old in signers.Where(r => r.OrgSignsMatrixCode == orgSignsMatrixCode).ToList())
                    signers.Remove(old);
                foreach (var item in form.Signers)
                {
                    var newSigner = new ZvitSigner();
                    // Rows that still have Code 0 take the next free negative key, and the counter
                    // drops each time (-3, -4, ...). Rows that already have a code keep it.
                    newSigner.Code = item.Code != 0 ? item.Code : newSignerKey--;
                    newSigner.OrgSignsMatrixCode = orgSignsMatrixCode;
                    newSigner.SignerDrfo = item.SignerDrfo;
                    // An empty name is not copied, so the new object keeps its own default for
                    // SignerName.
                    if (!string.IsNullOrEmpty(item.SignerName))
                        newSigner.SignerName = item.SignerName;
                    signers.Add(newSigner);
                }
                // The ref parameters change only on the OK path; the early return leaves them as
                // they were passed in.
                signState = form.SignState;
                signName = form.SignName;
            }
            return true;
        }
        #endregion

        #region Constructors & Destructor
        public FormSSSignerResp(ZvitInterface.DocSignState signState, string signName, ICollection<ZvitSigner> signers, bool hasStamp)
        {
            InitializeComponent();

            if (Globals.InteropMode != ZvitInterface.PrgInteropMode.Console)
                Common.UI.CustomControls.SetButtonsStyle(btCancel);

            // When the caller already has a stamp step and this step is not the stamp, the Stamp
            // choice is removed so it cannot be picked again. The loop stops at the first match
            // because RemoveAt shifts the later indexes.
            if (hasStamp && signState != ZvitInterface.DocSignState.Stamp)
            {
                // remove stamp
                for (int i = 0; i < cbSignState.Items.Count; i++)
                {
                    var state = Convert.ToInt32(cbSignState.Items[i].DataValue);
                    if (state == (int)ZvitInterface.DocSignState.Stamp)
                    {
                        cbSignState.Items.RemoveAt(i);
                        break;
                    }
                }
            }

            // SignState is set before the list is bound. The combo's ValueChanged handler clears
            // Signers, and at this point Signers is still null, so the incoming list is not
            // cleared.
            SignState = signState;
            SignName = signName;
            bsDrfo.DataSource = signers;
            MenuUtils.ChangeImagesForToolBar(tbmTools, _customRes, false);
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Add stays disabled while any signer has a blank tax number, so only one incomplete row
        /// exists at a time. Edit and delete need a current row. In Stamp state the grid is
        /// read-only, and rows come only through the picker.
        /// </summary>
        private void UpdateMenu()
        {
            var canAdd = true;
            if (Signers != null)
            {
                foreach (var signer in Signers)
                {
                    if (string.IsNullOrWhiteSpace(signer.SignerDrfo))
                    {
                        canAdd = false;
                        break;
                    }
                }
            }

            tbmTools.Tools["add"].SharedProps.Enabled = canAdd;
            tbmTools.Tools["edit"].SharedProps.Enabled = bsDrfo.Current != null;
            tbmTools.Tools["del"].SharedProps.Enabled = bsDrfo.Current != null;

            if (SignState == ZvitInterface.DocSignState.Stamp)
            {
                ugData.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                ugData.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
                ugData.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            }
            else
            {
                ugData.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
                ugData.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
                ugData.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
            }
        }

        /// <summary>
        /// In Stamp state a row is added only when the picker returns a person. In other states an
        /// empty row is added and opened for typing.
        /// </summary>
        private void AddRec()
        {
            foreach (var signer in Signers)
            {
                if (string.IsNullOrWhiteSpace(signer.SignerDrfo))
                {
                    tbmTools.Tools["add"].SharedProps.Enabled = false;
                    return;
                }
            }
            if (SignState == ZvitInterface.DocSignState.Stamp)
                SelectPerson();
            else
                bsDrfo.AddNew();
            ugData.Focus();
            if (SignState != ZvitInterface.DocSignState.Stamp)
                ugData.PerformAction(UltraGridAction.EnterEditMode);
            UpdateMenu();
        }

        /// <summary>
        /// The picker fills the current row. Outside Stamp state the grid then goes back into edit
        /// mode so the user can keep typing.
        /// </summary>
        private void EditRec()
        {
            SelectPerson();
            ugData.Focus();
            if (SignState != ZvitInterface.DocSignState.Stamp)
                ugData.PerformAction(UltraGridAction.EnterEditMode);
        }

        private void DelRec()
        {
            if (CurrentRow == null)
                return;
            // A row is removed only after the user confirms with Yes.
            if (MsgBox.Show(PDocSSRes.QueryDel, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            bsDrfo.RemoveCurrent();
            UpdateMenu();
        }

        /// <summary>
        /// Chooses a data source by state. Stamp, None and ConfirmationResp use the certificate
        /// picker for the current firm. Any other state fills the current row from the reference
        /// lookup and does nothing when there is no current row.
        /// </summary>
        private void SelectPerson()
        {
            if (SignState == ZvitInterface.DocSignState.Stamp ||
                SignState == ZvitInterface.DocSignState.None ||
                SignState == ZvitInterface.DocSignState.ConfirmationResp)
            {
                using (var form = new EvreTix.Adm.Cert.FormSelectCert(EvreTix.Adm.Cert.SelectMode.Persons,
                    Globals.CurrentFirmEDRPOU, true, null, false, SignState, false))
                {
                    if (form.ShowDialog(this) != DialogResult.OK)
                        return;
                    if (form.CurRow.IsISNAMENull())
                        return;
                    // Duplicates are checked here by name only; tax-number duplicates are caught
                    // later in BeforeCellUpdate and FormClosing.
                    if (Signers.Any(s => s.SignerName == form.CurRow.ISNAME))
                    {
                        MsgBox.Show(PDocSSRes.ErrDuplRecord);
                        return;
                    }
                    // With no current row, a new one is added so the picker's result has somewhere
                    // to go.
                    if (bsDrfo.Current == null)
                        bsDrfo.AddNew();
                    if (SignState == ZvitInterface.DocSignState.Stamp)
                        CurrentRow.SignerDrfo = Globals.CurrentFirmEDRPOU;
                    else
                        CurrentRow.SignerDrfo = form.CurRow.IsDRFONull() ? form.CurRow.EDRPOU : form.CurRow.DRFO;
                    CurrentRow.SignerName = form.CurRow.ISNAME;
                }
            }
            else
            {
                if (CurrentRow == null)
                    return;
                var rec = EvreTix.FormZvitSpr.GetRecord(250);
                // A null or empty record leaves the row unchanged, but the commit and menu refresh
                // below still run.
                if (rec != null && rec.Count != 0)
                {
                    if (Signers.Any(s => s.SignerDrfo == (rec["NUM"]?.ToString())))
                    {
                        MsgBox.Show(PDocSSRes.ErrDuplRecord);
                        return;
                    }
                    CurrentRow.SignerDrfo = rec["NUM"]?.ToString();
                    CurrentRow.SignerName = rec["NAME"]?.ToString();
                }
            }
            // Commits the edit to the bound object and leaves edit mode so the grid shows the new
            // values. UpdateMenu can then enable Add again once the tax number is filled.
            bsDrfo.EndEdit();
            ugData.PerformAction(UltraGridAction.ExitEditMode);
            UpdateMenu();
        }

        /// <summary>
        /// The placeholder is the text after the first ": ", so "На підпис: Бухгалтер" gives
        /// "Бухгалтер". Text without the separator is used whole, and null combo text gives a null
        /// placeholder.
        /// </summary>
        private void SetNameDefaultText()
        {
            var index = cbSignState.Text?.IndexOf(": ");
            if (index != null && index.Value >= 0)
                edName.NullText = cbSignState.Text.Substring(index.Value + 2);
            else
                edName.NullText = cbSignState.Text;
        }
        #endregion

        #region Event Handlers
        private void tbmTools_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "add":
                    AddRec();
                    break;
                case "edit":
                    EditRec();
                    break;
                case "del":
                    DelRec();
                    break;
            }
        }

        private void edGridName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            SelectPerson();
        }

        private void edGridDrfo_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            SelectPerson();
        }

        /// <summary>
        /// In states other than Stamp, Enter switches the active cell into or out of edit mode.
        /// </summary>
        private void ugData_KeyDown(object sender, KeyEventArgs e)
        {
            if (SignState == ZvitInterface.DocSignState.Stamp)
                return;
            if (ugData.ActiveCell == null)
                return;
            if (e.KeyCode == Keys.Enter)
            {
                if (ugData.ActiveCell.IsInEditMode)
                    ugData.PerformAction(UltraGridAction.ExitEditMode);
                else
                    ugData.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Changing the action type discards all signers and the name, because each type takes its
        /// signers from a different source in SelectPerson. ResetBindings is needed because the
        /// collection is cleared directly rather than through the BindingSource.
        /// </summary>
        private void cbSignState_ValueChanged(object sender, EventArgs e)
        {
            Signers?.Clear();
            edName.Clear();
            SetNameDefaultText();
            bsDrfo.ResetBindings(false);
            UpdateMenu();
        }

        /// <summary>
        /// Checks run only for an OK close, and Stamp skips all of them. Setting e.Cancel keeps the
        /// dialog open so the user can correct the list.
        /// </summary>
        private void FormSSSigner_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
                return;
            if (SignState == ZvitInterface.DocSignState.Stamp)
                return;
            if (Signers.Any(r => String.IsNullOrEmpty(r.SignerDrfo)))
            {
                MsgBox.Show(PDocSSRes.ErrNoSignersDrfo, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
            if (SignState != ZvitInterface.DocSignState.Stamp && Signers.Any())
            {
                // Grouping by tax number finds duplicates: three rows with two distinct numbers
                // give a count of 2, which differs from 3.
                var count = Signers.GroupBy(r => r.SignerDrfo).Count();
                if (count != Signers.Count)
                {
                    MsgBox.Show(PDocSSRes.ErrDuplRecord, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
            }
            if (SignState == ZvitInterface.DocSignState.ApprovalResp && Signers.Count == 0)
            {
                // The message names the step by the typed name, or by the placeholder when no name
                // was typed.
                MsgBox.Show(String.Format(PDocSSRes.ErrNoPersons, (String.IsNullOrEmpty(edName.Text) ? edName.NullText : edName.Text)), MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
        }

        private void bsDrfo_CurrentItemChanged(object sender, EventArgs e)
        {
            UpdateMenu();
        }

        private void ugData_CellChange(object sender, CellEventArgs e)
        {
            UpdateMenu();
        }

        private void ugData_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // The new tax number is compared with every row, the edited row included. A match
            // cancels the cell update and keeps the old value.
            if (SignState != ZvitInterface.DocSignState.Stamp && e.Cell.Column.Key == "SIGNERDRFO")
            {
                foreach (var item in Signers)
                {
                    if (String.Compare(item.SignerDrfo?.ToString(), e.NewValue?.ToString()) == 0)
                    {
                        MsgBox.Show(PDocSSRes.ErrDuplRecord);
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }
        #endregion
    }
}
