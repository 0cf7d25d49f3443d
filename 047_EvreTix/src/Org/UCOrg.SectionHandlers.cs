using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitShared.Helpers;

namespace EvreTix.Org
{
    /// <summary>
    /// The members of the organisation card that its other pieces call and the first commit lacks, read from their
    /// callers.
    /// </summary>
    public partial class UCOrg
    {
        /// <summary>The subsystems the licence gives the organisation: whether its VAT refund section is shown.</summary>
        private void LoadLicSubSystems()
        {
            isVatRet = Globals.IsSubSystemEnabled(SubSystems.ssVAT);
        }

        /// <summary>The pension fund's e-mail takes no spaces and no letters outside Latin.</summary>
        private void utxtEmailNpf_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && (char.IsWhiteSpace(e.KeyChar) || e.KeyChar > 127))
                e.Handled = true;
        }

        /// <summary>
        /// Mails the changed records of the history to the counterparties' reference book (the service's address,
        /// as the card's query for the history goes); a letter that does not go leaves the records marked to be
        /// sent again, and the card is not saved.
        /// </summary>
        private SendOrgCardRes SendOrgHistory()
        {
            DataTable changes = orgOneDS.ORGHISTORY.GetChanges(DataRowState.Added | DataRowState.Modified);
            if (changes == null)
                return SendOrgCardRes.OK;
            byte[] letter;
            using (MemoryStream ms = new MemoryStream())
            {
                changes.WriteXml(ms, XmlWriteMode.WriteSchema);
                letter = ms.ToArray();
            }
            bool sent;
            string message;
            EvreTix.Spr.PartnerQrySenderMail.Send(Globals.Ctx, letter, out sent, out message);
            if (sent)
                return SendOrgCardRes.OK;
            foreach (DataRow row in orgOneDS.ORGHISTORY.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent))
                row["SENDSTT"] = (int)ReturnCode.errorSendedByMail;
            ZvitClientInterface.MsgBox.Show(message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return SendOrgCardRes.Error;
        }

        /// <summary>The state registry's editors show the values of their columns in its current row.</summary>
        private void FillUltraTextEditirSPR(params UltraTextEditor[] editors)
        {
            DataRowView current = fdmuBindingSource.Current as DataRowView;
            if (current == null)
                return;
            foreach (UltraTextEditor editor in editors)
            {
                string column = editor.Name.StartsWith("e") ? editor.Name.Substring(1) : editor.Name;
                if (current.Row.Table.Columns.Contains(column))
                    editor.Text = Convert.ToString(current[column]);
            }
        }

        /// <summary>The deletion's details (its class, where the code went) are open only for a deleted registry entry.</summary>
        private void showPanelSol(bool deleted)
        {
            eDEL_CLAS.Enabled = deleted;
            eUPEREDANO_KODU.Enabled = deleted;
        }

        /// <summary>
        /// The choice of a legal entity or a private entrepreneur: the card takes it (ORG.JUR) when the user changes
        /// it, and the reference books whose value an entrepreneur may clear show their clear button.
        /// </summary>
        private void UcomboPersonValueChanged(object sender, EventArgs e)
        {
            if (ucomboPerson.Value != null && ucomboPerson.Value != DBNull.Value)
            {
                isJur = Convert.ToInt32(ucomboPerson.Value) != 0;
                if (sender != null && orgOneDS.ORG.Count > 0)
                    orgOneDS.ORG[0].JUR = isJur ? 1 : 0;
            }
            utxtKoatuu.ButtonsRight["del"].Visible = !isJur;
            utxtTELDANEXCodeName.ButtonsRight["del"].Visible = !isJur;
            utxtPayerCat.ButtonsRight["del"].Visible = !isJur;
        }

        /// <summary>The pension fund's section edits the organisation's ORGNPF row: one is made when it has none.</summary>
        private void CheckNPF()
        {
            if (npfBindingSource.Count > 0)
                return;
            DataRowView row = npfBindingSource.AddNew() as DataRowView;
            if (row != null && row.Row.Table.Columns.Contains("ORG"))
                row["ORG"] = IdOrg;
            npfBindingSource.EndEdit();
        }
    }
}
