/*
 * Edits the signers (tax number, name, email) of one signature-matrix entry, together with the
 * signature type. Run copies the caller's rows for that matrix into fresh objects, fills in
 * missing emails from contacts, and shows the form modally. Only on OK does it replace the
 * caller's rows and return the chosen type through the ref parameter. Inside the form the rows
 * live in bsDrfo, which feeds the grid. Rows come either from typing in the grid or from
 * SelectPerson, which picks people from a certificate list or a directory list. UpdateMenu
 * recomputes the toolbar and checkbox state after each change, and FormSSSigner_FormClosing checks
 * everything on OK, cancelling the close on any failure.
 */
#nullable disable warnings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.UI;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitData;
using EvreTix;
using EvreTix.Adm.Cert;
using EvreTix.Org;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowGUI.SignSettings;

/// <summary>
/// Вікно підписанта
/// </summary>
public partial class FormSSSigner : FormZBase
{
    public DocSignState SignState
    {
        // Value holds the DataValue of the selected combo item (an int set in the designer), cast
        // to the enum.
        get => (DocSignState)cbSignState.Value;
        set => cbSignState.Value = (int)value;
    }

    /// <summary>
    /// Null until the constructor assigns a collection to bsDrfo; the designer's DataSource is a
    /// Type, which this cast turns into null.
    /// </summary>
    public ICollection<HBSignsDrfoMatrix> Signers => bsDrfo.DataSource as ICollection<HBSignsDrfoMatrix>;

    public HBSignsDrfoMatrix CurrentRow => bsDrfo.Current as HBSignsDrfoMatrix;

    /// <summary>
    /// Редагування підписантів
    /// </summary>
    public static bool Run(int orgSignsMatrixCode, ref DocSignState signState, ICollection<HBSignsDrfoMatrix> signers, bool hasStamp, IWin32Window parent)
    {
        var rows = new List<HBSignsDrfoMatrix>();
        // New rows get negative codes below the lowest existing code, so they never clash with
        // stored rows. For codes {5, -2} the next ones are -3, then -4; for {5, 7}, -1, then -2.
        var newCode = signers.Count > 0 ? Math.Min(signers.Min(r => r.Code), 0) - 1 : -1;

        // Rows of other matrices are skipped here and are also left untouched in the caller's
        // collection on OK.
        foreach (var r in signers)
        {
            if (r.OrgSignsMatrixCode != orgSignsMatrixCode)
            {
                continue;
            }

            // Copies are edited instead of the caller's objects, so Cancel leaves the caller's
            // data unchanged.
            var newRow = new HBSignsDrfoMatrix
            {
                Code = r.Code,
                OrgSignsMatrixCode = orgSignsMatrixCode,
                SignerDrfo = r.SignerDrfo,
                SignerName = r.SignerName,
                SendEmail = r.SendEmail,
                Email = r.Email
            };

            if (String.IsNullOrEmpty(newRow.Email))
            {
                // Only the email of the returned contact tuple is used; a null or empty result
                // leaves Email empty.
                var (_, email, _) = ZvitShared.Mechanics.DocHref.GetPersonContacts(Client.Globals.CurrentFirmEDRPOU, r.SignerDrfo);
                newRow.Email = email;
            }

            rows.Add(newRow);
        }

        using var form = new FormSSSigner(signState, rows, hasStamp);
        object wait = null;
        try
        {
            Application.DoEvents();
            wait = Client.Globals.MainWindow.ShowWaitScreen();
            if (form.ShowDialog(parent) != DialogResult.OK)
            {
                return false;
            }

        }
        finally
        {
            if (wait != null)
            {
                Client.Globals.MainWindow.HideWait(wait);
            }
        }

        // Reached only on OK. The caller's rows for this matrix are replaced by the edited ones.
        foreach (var r in signers.Where(r => r.OrgSignsMatrixCode == orgSignsMatrixCode).ToList())
        {
            signers.Remove(r);
        }

        // Rows with Code 0, such as rows added in the grid, get the next negative code from
        // newCode.
        foreach (var r in form.Signers)
        {
            var newRow = new HBSignsDrfoMatrix
            {
                Code = r.Code != 0 ? r.Code : newCode--,
                OrgSignsMatrixCode = orgSignsMatrixCode,
                SignerDrfo = r.SignerDrfo,
                SendEmail = r.SendEmail,
                Email = r.Email
            };

            // An empty name is not copied, so SignerName keeps the new object's default instead of
            // an empty string.
            if (!String.IsNullOrEmpty(r.SignerName))
            {
                newRow.SignerName = r.SignerName;
            }

            signers.Add(newRow);
        }

        signState = form.SignState;

        return true;
    }

    /// <summary>Конструктор</summary>
    public FormSSSigner(DocSignState signState, ICollection<HBSignsDrfoMatrix> signers, bool hasStamp)
    {
        InitializeComponent();

        if (Client.Globals.InteropMode != PrgInteropMode.Zvit)
        {
            CustomControls.SetButtonsStyle(btCancel);
        }

        // When the document already has a stamp signer and this entry is not that signer, the
        // stamp type is removed from the choices so a second one cannot be picked.
        if (hasStamp && signState != DocSignState.Stamp)
        {
            for (int i = 0; i < cbSignState.Items.Count; i++)
            {
                int val = Convert.ToInt32(cbSignState.Items[i].DataValue);
                if (val == (int)DocSignState.Stamp)
                {
                    cbSignState.Items.RemoveAt(i);
                    break;
                }
            }
        }

        // The type is set before the data source on purpose. If this raises
        // cbSignState_ValueChanged, that handler clears Signers, but Signers is still null here,
        // so the rows passed in survive.
        SignState = signState;
        bsDrfo.DataSource = signers;
        if (Client.Globals.InteropMode == PrgInteropMode.Zvit)
        {
            ceSignHref.Checked = false;
            ceSignHref.Hide();
        }
        else
        {
            // SendEmail is nullable; the box starts checked if any incoming row has a positive
            // value.
            ceSignHref.Checked = signers.Any(s => s.SendEmail is > 0);
        }

        // Swaps the toolbar images using _customRes, which maps tool keys to image resource names.
        MenuUtils.ChangeImagesForToolBar(tbmTools, _customRes, false);
    }

    /// <summary>
    /// Keys match the "add", "edit" and "del" tool keys defined in the designer.
    /// </summary>
    private static Dictionary<string, string> _customRes = new()
    {
        { "del", "delete_item" },
        { "add", "add_item" },
        { "edit", "edit_item" }
    };

    /// <summary>
    /// Обновление меню
    /// </summary>
    private void UpdateMenu()
    {
        // Add stays disabled while any row has a blank tax number, so at most one unfilled row
        // exists at a time.
        var add = true;
        if (Signers != null)
        {
            foreach (var s in Signers)
            {
                if (string.IsNullOrWhiteSpace(s.SignerDrfo))
                {
                    add = false;
                    break;
                }
            }
        }

        tbmTools.Tools["add"].SharedProps.Enabled = add;
        tbmTools.Tools["edit"].SharedProps.Enabled = bsDrfo.Current != null;
        tbmTools.Tools["del"].SharedProps.Enabled = bsDrfo.Current != null;

        ugData.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
        ugData.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
        ugData.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;

        // The link-signing box can only be used once at least one signer has a tax number, and
        // turning it off also unchecks it.
        if (Client.Globals.InteropMode != PrgInteropMode.Zvit)
        {
            if (!(Signers?.Count > 0 && Signers.Any(s => !string.IsNullOrWhiteSpace(s.SignerDrfo))))
            {
                ceSignHref.Checked = false;
                ceSignHref.Enabled = false;
            }
            else
            {
                ceSignHref.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Добавление подписанта
    /// </summary>
    private void AddRec()
    {
        // Signers is assumed non-null here; the constructor has assigned it by the time the
        // toolbar can be used.
        foreach (var s in Signers)
        {
            if (string.IsNullOrWhiteSpace(s.SignerDrfo))
            {
                tbmTools.Tools["add"].SharedProps.Enabled = false;
                return;
            }
        }

        // Stamp rows are never typed by hand; they come only from the certificate selector. Other
        // types get a blank row that opens for editing.
        if (SignState == DocSignState.Stamp)
        {
            SelectPerson();
        }
        else
        {
            bsDrfo.AddNew();
        }

        ugData.Focus();
        if (SignState != DocSignState.Stamp)
        {
            ugData.PerformAction(UltraGridAction.EnterEditMode);
        }

        UpdateMenu();
    }

    /// <summary>
    /// Исправление подписанта
    /// </summary>
    private void EditRec()
    {
        // Replaces the current row's person through the selector, or fills a new row if there is
        // none (certificate path only).
        SelectPerson();

        ugData.Focus();
        if (SignState != DocSignState.Stamp)
        {
            ugData.PerformAction(UltraGridAction.EnterEditMode);
        }
    }

    /// <summary>
    /// Удаление подписанта
    /// </summary>
    private void DelRec()
    {
        if (CurrentRow == null)
        {
            return;
        }

        if (MsgBox.Show(PDocSSRes.QueryDel, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
            return;
        }

        bsDrfo.RemoveCurrent();
        UpdateMenu();
    }

    /// <summary>
    /// Выбор подписанта из справочника физиков
    /// </summary>
    private void SelectPerson()
    {
        // Snapshot taken before any changes. A duplicate that is in this snapshot was already
        // listed and triggers a message; a duplicate only in Signers came from earlier in this
        // same multi-selection and is skipped silently.
        var curSigners = new List<HBSignsDrfoMatrix>();
        foreach (var r in Signers)
        {
            curSigners.Add(new HBSignsDrfoMatrix
            {
                Code = r.Code,
                OrgSignsMatrixCode = r.OrgSignsMatrixCode,
                SignerDrfo = r.SignerDrfo,
                SignerName = r.SignerName,
                SendEmail = r.SendEmail,
                Email = r.Email
            });
        }

        // These types pick from certificates; every other type picks from the directory in the
        // else branch. DocSignState.V is passed to the selector as ResponsiblePerson.
        if (SignState == DocSignState.Stamp
            || SignState == DocSignState.Director
            || SignState == DocSignState.Accountant
            || SignState == DocSignState.Employee
            || SignState == DocSignState.V)
        {
            var state = SignState == DocSignState.V ? DocSignState.ResponsiblePerson : SignState;

            using var frm = new FormSelectCert(SelectMode.Personal, Client.Globals.CurrentFirmEDRPOU, true, null,
                false, state, false);
            if (frm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            foreach (CertDS.CERTIFRow curRow in frm.CurRows)
            {
                // A certificate without a name ends the whole selection at once, skipping
                // UpdateMenu.
                if (curRow.IsISNAMENull())
                {
                    return;
                }

                // A match on either the tax number or the name counts as a duplicate.
                if (Signers.Any(s => s.SignerDrfo == curRow.DRFO || s.SignerName == curRow.ISNAME))
                {
                    if (curSigners.Any(s => s.SignerDrfo == curRow.DRFO || s.SignerName == curRow.ISNAME))
                    {
                        MsgBox.Show($@"Підписант з ІПН ""{curRow.DRFO}"" або з ПІБ ""{curRow.ISNAME}"" вже є у списку.",
                            MessageBoxButtons.OK);
                    }

                    // If the last selected certificate is a duplicate, a blank current row is removed,
                    // so no row is left waiting to be filled for it.
                    if (curRow == frm.CurRows.Last() && CurrentRow != null && string.IsNullOrWhiteSpace(CurrentRow.SignerDrfo))
                    {
                        bsDrfo.RemoveCurrent();
                    }

                    continue;
                }

                // Each certificate fills the current row, and a new blank row is added after every
                // certificate except the last. For three new certificates A, B, C and a blank
                // current row, the list ends with three filled rows.
                if (bsDrfo.Current == null)
                {
                    bsDrfo.AddNew();
                }

                // A stamp signer is stored under the current firm's EDRPOU. Otherwise the
                // certificate's DRFO is used, falling back to its EDRPOU when DRFO is null.
                CurrentRow!.SignerDrfo = SignState == DocSignState.Stamp
                    ? Client.Globals.CurrentFirmEDRPOU
                    : (curRow.IsDRFONull() ? curRow.EDRPOU : curRow.DRFO);
                CurrentRow.SignerName = curRow.ISNAME;
                CurrentRow.Email = !curRow.IsEMAILNull() ? curRow.EMAIL : String.Empty;

                // The edit is committed before AddNew moves the current row, so the values just
                // set are kept.
                bsDrfo.EndEdit();
                ugData.PerformAction(UltraGridAction.ExitEditMode);

                if (curRow != frm.CurRows.Last())
                {
                    bsDrfo.AddNew();
                }
            }
        }
        else
        {
            // The directory path only fills an existing current row; it never creates the first
            // row.
            if (CurrentRow == null)
            {
                return;
            }
            var rows = FormZvitSpr.GetRecords(250, new List<long>());

            if (rows != null && rows.Count != 0)
            {
                foreach (var rec in rows)
                {
                    if (Signers.Any(s => s.SignerDrfo == rec["NUM"]?.ToString()))
                    {
                        if (curSigners.Any(s => s.SignerDrfo == rec["NUM"]?.ToString()))
                        {
                            MsgBox.Show(@"Підписант з ІПН """ + rec["NUM"] + @""" вже є у списку.", MessageBoxButtons.OK);
                        }
                    } else {
                        // Row values go through ToString, so a missing field becomes null.
                        CurrentRow.SignerDrfo = rec["NUM"]?.ToString();
                        CurrentRow.SignerName = rec["NAME"]?.ToString();
                        CurrentRow.Email = rec["EMAIL"]?.ToString();

                        bsDrfo.EndEdit();
                        ugData.PerformAction(UltraGridAction.ExitEditMode);

                        if (rec != rows.Last())
                        {
                            bsDrfo.AddNew();
                        }
                    }
                }
            }
        }

        UpdateMenu();
    }

    private void tbmTools_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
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

    private void edGridName_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
    {
        SelectPerson();
    }

    private void edGridDrfo_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
    {
        SelectPerson();
    }

    private void ugData_KeyDown(object sender, KeyEventArgs e)
    {
        // Stamp rows are not edited in the grid, so Enter does nothing for that type.
        if (SignState == DocSignState.Stamp)
        {
            return;
        }

        if (ugData.ActiveCell == null)
        {
            return;
        }

        if (e.KeyCode != Keys.Return)
        {
            return;
        }

        // Enter toggles the active cell between editing and viewing.
        if (ugData.ActiveCell.IsInEditMode)
        {
            ugData.PerformAction(UltraGridAction.ExitEditMode);
        }
        else
        {
            ugData.PerformAction(UltraGridAction.EnterEditMode);
        }
    }

    private void cbSignState_ValueChanged(object sender, EventArgs e)
    {
        // Any type change drops every signer. UpdateMenu runs before ChangeVisibilitySignHref, so
        // the link box ends up unchecked.
        Signers?.Clear();
        bsDrfo.ResetBindings(false);
        UpdateMenu();

        ChangeVisibilitySignHref((DocSignState)((UltraComboEditor)sender).SelectedItem.DataValue);
    }

    private void FormSSSigner_FormClosing(object? sender, FormClosingEventArgs e)
    {
        // Checks run only on OK; Cancel and other closes pass through.
        if (DialogResult != DialogResult.OK)
        {
            return;
        }

        // With no rows there is no current row, so an empty list cannot be confirmed.
        if (CurrentRow == null)
        {
            e.Cancel = true;
            MsgBox.Show("Не вказано підписанта");
            return;
        }

        if (Signers.Any(r => string.IsNullOrEmpty(r.SignerDrfo)))
        {
            MsgBox.Show(PDocSSRes.ErrNoSignersDrfo, MessageBoxIcon.Error);
            e.Cancel = true;
            return;
        }

        foreach (var r in Signers)
        {
            if (!string.IsNullOrEmpty(r.Email) && !OrgFunc.EMailCheck(r.Email))
            {
                MsgBox.Show(EvreTix.Properties.Resources.WrongEmailConfig);
                e.Cancel = true;
                return;
            }
        }

        // Duplicate tax numbers are rejected except for the stamp type. For example, {"1", "1",
        // "2"} gives 2 groups for 3 rows and is rejected.
        if (SignState != DocSignState.Stamp && Signers.Any())
        {
            if (Signers.GroupBy(r => r.SignerDrfo).Count() != Signers.Count)
            {
                MsgBox.Show(PDocSSRes.ErrDuplRecord, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
        }

        // On failure the close stays cancelled even after emails are supplied, so the user presses
        // OK again and every check runs once more.
        if (!TrySetSignersSendHrefSettings(out List<HBSignsDrfoMatrix> emptyEmailPersons))
        {
            e.Cancel = true;
            if (SignState == DocSignState.Stamp)
            {
                MsgBox.Show("Для відправки посилання для підписання печаткою необхідно вказати електронну пошту");
                return;
            }

            StringBuilder strBuilder = new StringBuilder();
            strBuilder.AppendLine(EvreTix.Properties.Resources.EmptyPersonEmail);
            foreach (HBSignsDrfoMatrix person in emptyEmailPersons)
            {
                strBuilder.AppendLine($"- {person.SignerDrfo} {person.SignerName}");
            }

            using var fEmpEmailers = new FormSSSignerProto(strBuilder.ToString(), emptyEmailPersons);
            fEmpEmailers.ShowDialog();
            var recSigners = fEmpEmailers.Records;
            if (recSigners?.Count > 0)
            {
                foreach (HBSignsDrfoMatrix person in emptyEmailPersons)
                {
                    foreach (Dictionary<string, object> data in recSigners)
                    {
                        // An email is copied back only when both the tax number and the name of a
                        // returned record match the person.
                        if (person.SignerDrfo == data["NUM"]?.ToString())
                        {
                            if (person.SignerName == data["NAME"]?.ToString())
                            {
                                person.Email = data["EMAIL"]?.ToString();
                            }
                        }
                    }
                }

                // Makes the grid show the emails written into the bound objects.
                bsDrfo.ResetBindings(false);
            }

            return;
        }

        // This catches stamp signers whose person lookup found no rows: they are not reported as
        // missing an email, yet their email is still empty.
        if (SignState == DocSignState.Stamp && Signers.Any(s => string.IsNullOrEmpty(s.Email) && s.SendEmail.HasValue && s.SendEmail.Value > 0))
        {
            MsgBox.Show("Для відправки посилання для підписання печаткою необхідно вказати електронну пошту");
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Writes the link-signing flag (1 or 0) to every signer from the checkbox. Flagged signers
    /// without an email get one from the current firm's person record with that tax number. Signers
    /// whose record has no email are collected and make the method return false; signers with no
    /// record are not collected.
    /// </summary>
    private bool TrySetSignersSendHrefSettings(out List<HBSignsDrfoMatrix> emptyEmailPersons)
    {
        bool res = true;
        emptyEmailPersons = new List<HBSignsDrfoMatrix>();
        foreach (HBSignsDrfoMatrix signer in Signers)
        {
            if (res)
            {
                signer.SendEmail = ceSignHref.Checked ? 1 : 0;
                if (signer.SendEmail.Value > 0 && string.IsNullOrEmpty(signer.Email))
                {
                    var per = ObjHelper.GetPersons.GetPersonByINNAndIDORG(Client.Globals.CurrentFirm, signer.SignerDrfo);
                    if (per != null && per.Count > 0)
                    {
                        ZvitData.PersonDS.PHYSPERSONSRow per1 = (ZvitData.PersonDS.PHYSPERSONSRow)per.Rows[0];
                        if (!per1.IsEMAILNull() && !string.IsNullOrWhiteSpace(per1.EMAIL))
                        {
                            signer.Email = per1.EMAIL;
                        }
                        else
                        {
                            emptyEmailPersons.Add(signer);
                        }
                    }
                }
            }
            else
            {
                signer.SendEmail = null;
            }
        }

        if (res && emptyEmailPersons.Count > 0)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Обработка выбора записи
    /// </summary>
    private void bsDrfo_CurrentItemChanged(object sender, EventArgs e)
    {
        // Keeps the edit and delete tools in step with the current row.
        UpdateMenu();
    }

    /// <summary>
    /// Обработка изменения ячейки
    /// </summary>
    private void ugData_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
    {
        // Runs on each keystroke in a cell, so Add is enabled as soon as the blank row gets a tax
        // number.
        UpdateMenu();
    }

    private void ugData_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
    {
        // Rejects a typed tax number equal to any row's current value, including the row being
        // edited. This check applies to every type except the stamp type.
        if (SignState != DocSignState.Stamp && e.Cell.Column.Key == "SIGNERDRFO")
        {
            foreach (var r in Signers)
            {
                if (string.Compare(r.SignerDrfo?.ToString(), e.NewValue?.ToString()) == 0)
                {
                    MsgBox.Show(PDocSSRes.ErrDuplRecord);
                    e.Cancel = true;
                    return;
                }
            }
        }
    }

    private void ChangeVisibilitySignHref(DocSignState signState)
    {
        // In the Zvit interop mode the box is hidden. Otherwise it is shown but reset to unchecked
        // and disabled until UpdateMenu finds a signer with a tax number.
        ceSignHref.Visible = Client.Globals.InteropMode != PrgInteropMode.Zvit;

        if (Client.Globals.InteropMode != PrgInteropMode.Zvit)
        {
            ceSignHref.Checked = false;
            ceSignHref.Enabled = false;
        }
    }
}
