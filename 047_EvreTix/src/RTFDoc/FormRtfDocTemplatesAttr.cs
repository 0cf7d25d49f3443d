/*
 * Edits a template's attribute dictionary through a modal dialog. Run turns the "1"/"0" flags into
 * check editors, shows the dialog, and writes the flags back only on OK. The cancel-template
 * controls change doc_cancelTemplateGuid on the template directly, both during construction and
 * while the dialog is open, so Run snapshots that value first and restores it on Cancel.
 * ubOk_Click runs before ShowDialog returns; for PackSheetAct templates it also saves or clears
 * the firm's default cancel template. Two CheckedChanged handlers keep the forbid-edition and
 * auto-edition options from both being checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitClientInterface;
using Common.UI;
using ZvitData;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.RTFDoc
{
    public partial class FormRtfDocTemplatesAttr : FormZBase
    {
        /// <summary>
        /// Shows the attributes dialog for the supplied template
        /// and stores the selected attributes when the user confirms.
        /// </summary>
		public static void Run(IWin32Window owner, ZRTFTemplateImplData pRTFDocTmplData)
        {
            // The snapshot is taken before the dialog is constructed because
            // InitCancelTemplateSettings may already remove the guid when the stored template is
            // missing.
            bool hadCancelGuid = pRTFDocTmplData.RtfDocTmpl.Attributes.ContainsKey("doc_cancelTemplateGuid");
            string cancelGuid = hadCancelGuid ? pRTFDocTmplData.RtfDocTmpl.Attributes["doc_cancelTemplateGuid"] : null;
            using (FormRtfDocTemplatesAttr theDialog = new FormRtfDocTemplatesAttr(pRTFDocTmplData))
            {
                // A missing doc_TTNsides key counts as one side. A present but non-numeric value
                // makes int.Parse throw before the dialog is shown.
                int sides = 1;
                if (pRTFDocTmplData.RtfDocTmpl.Attributes.ContainsKey("doc_TTNsides"))
                {
                    sides = int.Parse(pRTFDocTmplData.RtfDocTmpl.Attributes["doc_TTNsides"]);
                }
                var dAttrs = new Dictionary<string, UltraCheckEditor>();
                dAttrs.Add("doc_tspocsp", theDialog.ultraChkTspOcsp);
                dAttrs.Add("doc_editblocking", theDialog.uchkEditBlocking);
                // For multi-sided templates the auto-edition key is left out of the map, so it is
                // never loaded or saved. With doc_TTNsides "2", for example, the box is disabled
                // and any stored doc_autoedition value survives unchanged.
                if (sides == 1)
                    dAttrs.Add("doc_autoedition", theDialog.uchkAutoEdition);
                else
                    theDialog.uchkAutoEdition.Enabled = false;
                dAttrs.Add("doc_forbidedition", theDialog.uchkForbidEdition);
                dAttrs.Add("doc_sendfieldsmapping", theDialog.uchkSendFieldsMapping);

                // Only the exact string "1" checks a box; a missing key or any other value leaves
                // it unchecked. Setting Checked fires the exclusivity handlers, so stored flags
                // that set both forbid and auto cannot leave both boxes checked.
                foreach (var aAttr in dAttrs)
                {
                    if (pRTFDocTmplData.RtfDocTmpl.Attributes.ContainsKey(aAttr.Key) &&
                        pRTFDocTmplData.RtfDocTmpl.Attributes[aAttr.Key] == "1")
                        aAttr.Value.Checked = true;
                }

                // ubOk_Click runs before ShowDialog returns, because ubOk carries DialogResult.OK.
                // Edits to doc_cancelTemplateGuid are made on the template as they happen, so
                // Cancel restores the value saved before the dialog was created.
                if (theDialog.ShowDialog(owner) == DialogResult.OK)
                {
                    foreach (var aAttr in dAttrs)
                    {
                        // Every mapped key is written, so a key that was absent before gets "0"
                        // once the user confirms.
                        pRTFDocTmplData.RtfDocTmpl.Attributes[aAttr.Key] = aAttr.Value.Checked ? "1" : "0";
                    }
                }
                else
                {
                    // On Cancel, the current guid is discarded and the snapshot is put back. A
                    // template that had no guid ends up without the key.
                    pRTFDocTmplData.RtfDocTmpl.Attributes.Remove("doc_cancelTemplateGuid");
                    if (hadCancelGuid)
                        pRTFDocTmplData.RtfDocTmpl.Attributes["doc_cancelTemplateGuid"] = cancelGuid;
                }
            }
        }
        /// <summary>
        /// The constructor is the only path that calls InitCancelTemplateSettings.
        /// </summary>
        public FormRtfDocTemplatesAttr(ZRTFTemplateImplData pRTFDocTmplData)
        {
            _pRTFDocTmplData = pRTFDocTmplData;
            // InitializeComponent must run before InitCancelTemplateSettings, which reads and sets
            // the designer-created controls.
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.WebHosted)
                CustomControls.SetButtonsStyle(ubClose);
            InitCancelTemplateSettings(_pRTFDocTmplData);
        }

        /// <summary>
        /// Checking forbid clears auto, and checking auto clears forbid; unchecking either box
        /// changes nothing else.
        /// </summary>
        private void uchkForbidEdition_CheckedChanged(object sender, EventArgs e)
        {
            if (uchkForbidEdition.Checked)
                uchkAutoEdition.Checked = false;
        }
        private void uchkAutoEdition_CheckedChanged(object sender, EventArgs e)
        {
            if (uchkAutoEdition.Checked)
                uchkForbidEdition.Checked = false;
        }

        /// <summary>
        /// This method initializes the displayed controls that allow to select the custom template for the cancel operation.
        /// </summary>
        /// <param name="pRTFDocTmplData"></param>
        private void InitCancelTemplateSettings(ZRTFTemplateImplData pRTFDocTmplData)
        {
            #region Initialize the visibility of the default template controls.
            // Only PackSheetAct templates show the default checkbox. It starts checked when the
            // firm has a default cancel template and that default identifies this template.
            if (pRTFDocTmplData.SDocType == (int)SDoc.PackSheetAct)
            {
                if (ObjHelper.GetRTFTmpl.FindDefaultCancelTmplIdentifier(Client.Globals.CurrentFirmEDRPOU, out string charCode, out string ownerEDRPOU))
                {
                    chkBox_UseDefaultCancelTmpl.Checked = IsDefaultCancelTmpl(pRTFDocTmplData, charCode, ownerEDRPOU);
                }
            }
            else
            {
                chkBox_UseDefaultCancelTmpl.Checked = false;
                pnl_UseDefaultCancelTmpl.Visible = false;
            }
            #endregion
            #region Initialize the dialog controls for setting the cancel doc template.
            // PackSheetAct and ReceiptOrder templates cannot have a custom cancel template. The
            // panel is hidden and the guid attribute is left as stored.
            if (pRTFDocTmplData.SDocType == (int)SDoc.PackSheetAct || pRTFDocTmplData.SDocType == (int)SDoc.ReceiptOrder)
            {
                pnlUseCancelTemplate.Visible = false;
                return;
            }
            if (pRTFDocTmplData.RtfDocTmpl.Attributes.ContainsKey("doc_cancelTemplateGuid"))
            {
                uCheckUseCustomTemplCancel.Checked = true;
                // The stored guid is resolved to a template name for display; only the first
                // matching row is used.
                var templates = ObjHelper.GetRTFTmpl.GetTemplatesWithGuid(pRTFDocTmplData.RtfDocTmpl.Attributes["doc_cancelTemplateGuid"]);
                if (templates.Rows.Count == 0)
                {
                    // Answering Yes drops the dangling guid at once. Answering No keeps the box
                    // checked with an empty name.
                    if (MessageBox.Show("Не знайдено вказаний раніше шаблон анулювання. Викорстовувати шаблон за замовчуванням?", Properties.Resources.ErrorOccured, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        if (_pRTFDocTmplData.RtfDocTmpl.Attributes.ContainsKey("doc_cancelTemplateGuid"))
                        {
                            _pRTFDocTmplData.RtfDocTmpl.Attributes.Remove("doc_cancelTemplateGuid");
                        }
                        uCheckUseCustomTemplCancel.Checked = false;
                    }
                }
                else
                    edCustomTemplateCancel.Value = ((RTFTmplDS.RDTEMPLATERow)templates.Rows[0]).NAME;
            }
            else
            {
                // Without a stored guid, the editor starts hidden to match the unchecked box.
                edCustomTemplateCancel.Visible = false;
            }
            #endregion
        }

        private void edCustomTemplateCancel_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Only PackSheetAct templates are offered as cancel templates.
            using (var frmSelTmpl = new FormSelectTemplateWithoutCreateDoc(SDoc.PackSheetAct))
            {
                if (frmSelTmpl.ShowDialog() == DialogResult.OK)
                {
                    // Selecting zero or several templates is rejected and the stored guid is left
                    // untouched.
                    if (frmSelTmpl.CrtPrms.Count != 1)
                    {
                        MessageBox.Show("Потрібно вибрати один шаблон", Properties.Resources.ErrorOccured, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (_pRTFDocTmplData.RtfDocTmpl.Attributes.ContainsKey("doc_cancelTemplateGuid"))
                    {
                        // The old guid is removed before the new one is added. Attributes.Add
                        // would otherwise fail on the duplicate key.
                        _pRTFDocTmplData.RtfDocTmpl.Attributes.Remove("doc_cancelTemplateGuid");
                    }
                    if (uCheckUseCustomTemplCancel.Checked)
                    {
                        edCustomTemplateCancel.Value = frmSelTmpl.CrtPrms[0].Name;
                        _pRTFDocTmplData.RtfDocTmpl.Attributes.Add("doc_cancelTemplateGuid", frmSelTmpl.CrtPrms[0].Guid);
                    }
                }
            }
        }

        private void ubOk_Click(object sender, EventArgs e)
        {
            // An unchecked custom-template box drops any guid chosen earlier.
            if (!uCheckUseCustomTemplCancel.Checked && _pRTFDocTmplData.RtfDocTmpl.Attributes.ContainsKey("doc_cancelTemplateGuid"))
            {
                _pRTFDocTmplData.RtfDocTmpl.Attributes.Remove("doc_cancelTemplateGuid");
            }
            // The warning does not stop the dialog from closing with OK, so the box can remain
            // checked with no guid stored.
            if (uCheckUseCustomTemplCancel.Checked && !_pRTFDocTmplData.RtfDocTmpl.Attributes.ContainsKey("doc_cancelTemplateGuid"))
            {
                MessageBox.Show("Не обрано жодного шаблону анулювання", Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            #region Initialize the default cancel template functionality
            if (_pRTFDocTmplData.SDocType == (int)SDoc.PackSheetAct)
            {
                if (chkBox_UseDefaultCancelTmpl.Checked)
                {
                    // An empty owner EDRPOU is saved as the current firm's code;
                    // IsDefaultCancelTmpl applies the same rule when matching.
                    ObjHelper.GetRTFTmpl.SetDefaultCancelTmpl(Client.Globals.CurrentFirmEDRPOU, _pRTFDocTmplData.CharCode, (!string.IsNullOrEmpty(_pRTFDocTmplData.OwnerEDRPOU) ? _pRTFDocTmplData.OwnerEDRPOU : Client.Globals.CurrentFirmEDRPOU));
                }
                else
                {
                    // Unchecking removes the firm's default cancel template only when it points to
                    // this template.
                    if (ObjHelper.GetRTFTmpl.FindDefaultCancelTmplIdentifier(Client.Globals.CurrentFirmEDRPOU, out string charCode, out string ownerEDRPOU) &&
                        IsDefaultCancelTmpl(_pRTFDocTmplData, charCode, ownerEDRPOU))
                        ObjHelper.GetRTFTmpl.RemoveDefaultCancelTmpl(Client.Globals.CurrentFirmEDRPOU);
                }
            }
            #endregion
        }
        /// <summary>
        /// Whether the firm's default cancel template (its char code and owner) is this template. An
        /// empty template owner falls back to the current firm, as ubOk_Click saves it.
        /// </summary>
        private static bool IsDefaultCancelTmpl(ZRTFTemplateImplData tmplData, string charCode, string ownerEDRPOU)
        {
            // Both parts must match. For example, with charCode "X" and ownerEDRPOU equal to the
            // current firm, a template whose CharCode is "X" and whose OwnerEDRPOU is empty
            // matches.
            return charCode == tmplData.CharCode && ownerEDRPOU == (!string.IsNullOrEmpty(tmplData.OwnerEDRPOU) ? tmplData.OwnerEDRPOU : Client.Globals.CurrentFirmEDRPOU);
        }
        /// <summary>
        /// Event handler to make custom template settings visible.
        /// </summary>
        private void uCheckUseCustomTemplCancel_CheckedChanged(object sender, EventArgs e)
        {
            // The name editor, and with it the selection button, is available only while the
            // custom-template box is checked.
            edCustomTemplateCancel.Visible = uCheckUseCustomTemplCancel.Checked;
        }
    }
}
