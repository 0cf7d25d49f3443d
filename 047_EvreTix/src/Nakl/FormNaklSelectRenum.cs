/*
 * Modal dialog that gathers the options for a group replacement: a number picked for each of the
 * two read-only fields, a three-state choice for the cash-method flag, and whether to act on
 * selected or all records. CallFormNaklSelectRenum sets perDate, shows the form and, on OK, turns
 * the control values into its out parameters. Each field's "..." button fills it from a
 * FormZvitSpr lookup (84 for the debt field, 85 for the credit field), and "X" clears it. On load
 * the last field values are restored from per-form user config, and the OK click saves them back
 * before the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using ZvitClientInterface;
using ZvitShared;
using ZvitInterface;
using DevExpress.XtraEditors;

namespace EvreTix.Nakl
{
    public partial class FormNaklSelectRenum : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Must be set before the form is shown; the button handlers compare it with 1 March 2011
        /// to choose how the lookup is called.
        /// </summary>
        DateTime perDate;

        public FormNaklSelectRenum()
        {
            InitializeComponent();

            if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.Web)
            {
                Common.UI.CustomControls.SetButtonsStyle(this.btnCancel);
            }

            // Index 0 is the "no change" item with value -1, so KM comes back null unless the user
            // picks another item.
            this.uceKM.SelectedIndex = 0;
        }

        /// <summary>
        /// вызов формы
        /// </summary>
        public static bool CallFormNaklSelectRenum(DateTime perDate, out int pkred, out int pzob, out bool? KM, out bool isAllRecords)
        {
            bool res = false;
            pkred = 0;
            pzob = 0;
           KM = null;
            isAllRecords = false;
            using (FormNaklSelectRenum frm = new FormNaklSelectRenum())
            {
                frm.perDate = perDate;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // An empty field maps to 0; otherwise the text is read as an integer.
                    pkred = (string.IsNullOrEmpty(frm.txtCredit.Text)) ? 0 : Convert.ToInt32(frm.txtCredit.Text);
                    pzob = (string.IsNullOrEmpty(frm.utxtDebt.Text)) ? 0 : Convert.ToInt32(frm.utxtDebt.Text);
                    // Value -1 matches neither branch, so KM stays null; 0 gives false and 1 gives
                    // true.
                    int iKM = Convert.ToInt32(frm.uceKM.Value);
                    if (iKM == 0)
                    {
                        KM = false;
                    }
                    else if (iKM == 1)
                    {
                        KM = true;
                    }
                    // Index 1 is the "all records" item; index 0, the default, means only the
                    // selected records.
                    isAllRecords = (frm.uosType.CheckedIndex == 1);
                    res = true;
                }
            }

            return res;
        }

        private void utxtDebt_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (e.Button.Key.Equals("btnShow"))//показать справочник
            {
                string txt = string.Empty;
                if (!string.IsNullOrEmpty(this.utxtDebt.Text))
                {
                    txt = this.utxtDebt.Text;
                }
                Dictionary<string, object> dicRes = null;
                // For periods from 1 March 2011 on, the lookup gets ap = 2; for earlier periods it
                // gets null.
                if (perDate >= new DateTime(2011, 3, 1))//по новому
                {
                    int ap = 2;//выбор показателя запись/изменение/удаление/только выбор справочника
                    dicRes = FormZvitSpr.GetRecord(84, txt, perDate, perDate, ap);
                }
                else //по старому
                {
                    dicRes = FormZvitSpr.GetRecord(84, txt, perDate, perDate, null);
                }

                // Only a result with more than one entry replaces the text; a null or single-entry
                // result leaves the field unchanged.
                if (dicRes != null && dicRes.Count > 1)
                {
                    this.utxtDebt.Text = dicRes["NUM"].ToString();
                }
            }
            else if (e.Button.Key.Equals("btnDel"))//очистить
            {
                this.utxtDebt.Text = string.Empty;
            }
        }

        /// <summary>
        /// Same flow as the debt handler, but uses lookup 85 and fills the credit field.
        /// </summary>
        private void txtCredit_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (e.Button.Key.Equals("btnShow"))//показать справочник
            {
                string txt = string.Empty;
                if (!string.IsNullOrEmpty(this.txtCredit.Text))
                {
                    txt = this.txtCredit.Text;
                }
                Dictionary<string, object> dicRes = null;
                if (perDate >= new DateTime(2011, 3, 1))//по новому
                {
                    int ap = 2;//выбор показателя запись/изменение/удаление/только выбор справочника
                    dicRes = FormZvitSpr.GetRecord(85, txt, perDate, perDate, ap);
                }
                else //по старому
                {
                    dicRes = FormZvitSpr.GetRecord(85, txt, perDate, perDate, null);
                }

                if (dicRes != null && dicRes.Count > 1)
                {
                    this.txtCredit.Text = dicRes["NUM"].ToString();
                }
            }
            else if (e.Button.Key.Equals("btnDel"))//очистить
            {
                this.txtCredit.Text = string.Empty;
            }
        }

        private void FormNaklSelectRenum_Load(object sender, EventArgs e)
        {
            this.LoadView();
        }

        private void LoadView()
        {
            string pzob = string.Empty;
            string pkred = string.Empty;

            // Settings are stored under the form's type name, the same key SaveConfig writes to.
            Dictionary<string, string> dicSettings = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name);
            ZvitClientInterface.UserConfig.GetParam(dicSettings, this.SET_PKRED, out pkred);
            ZvitClientInterface.UserConfig.GetParam(dicSettings, this.SET_PZOB, out pzob);

            // Only non-empty stored values overwrite a field, so missing settings leave it blank.
            if (!string.IsNullOrEmpty(pzob))
            {
                utxtDebt.Text = pzob;
            }
            if (!string.IsNullOrEmpty(pkred))
            {
                txtCredit.Text = pkred;
            }
        }

        private readonly string SET_PZOB = "pzob";
        private readonly string SET_PKRED = "pkred";

        /// <summary>
        /// Runs before the dialog closes with OK, so the saved values match what the caller then
        /// parses; Cancel saves nothing.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.SaveConfig();
        }

        private void SaveConfig()
        {
            Dictionary<string, string> dicSettings = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name);

            ZvitClientInterface.UserConfig.SetParam(dicSettings, this.SET_PKRED, this.txtCredit.Text);
            ZvitClientInterface.UserConfig.SetParam(dicSettings, this.SET_PZOB, this.utxtDebt.Text);
            // Writes both field texts, empty ones included, so LoadView restores them next time.
            ZvitClientInterface.UserConfig.SaveConfig(this.GetType().Name, dicSettings);
        }
    }
}
