/*
 * Handles part of a template designer form built on TX Text Control: attaching appendix templates,
 * adding and removing named clauses, deleting bracketed fields from a selection, and writing an
 * XML field schema into the document. Appendices and clauses share one list view, and each item's
 * Tag is a DogItemData holding either an appendix's template data or a clause key that matches a
 * DocumentTarget name in the editor. Adding an appendix appends its template data to
 * _RTFDocTmplDataList and a link row to the parent's RDTMPLLINKS table; deleting reverses both and
 * may delete the stored template. Other helpers recolour hyperlinks, show and hide a property
 * tooltip, and lazily cache which fields are visible on the template. Most handlers set
 * _DataModified once they change something.
 */
namespace EvreTix.RTFDoc.RTFDsgn
{
    #region using
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;

    using TXTextControl;

    using DevExpress.XtraEditors;

    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolTip;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinTree;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinEditors;

    using Infragistics.Win;

    using Infragistics.Shared;

    using MELVILIA.Document;
    using ZvitClientInterface.Client;
    using EvreTix.RTFDoc.RTFDsgn.RTFFieldPropsHandlers;
    using EvreTix.RTFDoc.RTFView;
    using ZvitInterface;
    using ZvitInterface.RTFDoc;
    using ZLib = ICSharpCode.SharpZipLib.Zip;
    using ICSharpCode.SharpZipLib.Zip;
    using System.Xml;

    using global::ZvitData;

    using MELVILIA.Document.MetaInfo;
    using MELVILIA.Document.Setter;
    using System.Xml.Linq;
    using System.Text.RegularExpressions;
    using System.Xml.Serialization;
    using ZvitClientInterface;

    using global::ZvitShared;
    using global::ZvitShared.Helpers;
    using MELVILIA.Report;

    #endregion using

    public partial class FormRTFDsgn : FormZBase
    {
        #region Events
        #endregion Events

        #region Constructors

        #endregion // Constructors

        #region Force Methods

        #endregion Force Methods

        #region Interface Events Processing

        #region Buttons Events

        #endregion Buttons Events

        #endregion Interface Events Processing

        #region Others Events

        #region TxTC Events

        #endregion TxTC Events

        #region UltraToolTipManager

        /// <summary>
        /// Builds the tooltip text for the property and shows it over the editor at the given
        /// point; the property name is kept in tpField.Tag so other code can tell which field the
        /// open tooltip belongs to.
        /// </summary>
        private void ShowTPField(PropertyInfo pi, System.Drawing.Point location)
        {
            string tipText = GetTPFieldText(pi);

            tpField.Tag = pi.Name;

            // create a new tooltip
            UltraToolTipInfo tip = new UltraToolTipInfo(tipText, ToolTipImage.Info, ZvitShared.Resource.RTFDsg.TPProps, DefaultableBoolean.True);
            // set the tooltip on the control
            this.tpMgr.SetUltraToolTip(_UCRtfDocDsgnContainer.TxTC, tip);

            // show the tooltip
            this.tpMgr.ShowToolTip(_UCRtfDocDsgnContainer.TxTC, location);
        }

        /// <summary>
        /// Reverses ShowTPField: hides the tooltip, disables the manager and clears the remembered
        /// property name, so a null Tag means no field tooltip is active.
        /// </summary>
        private void HideTPField()
        {
            tpMgr.HideToolTip();
            tpMgr.Enabled = false;
            tpField.Tag = null;
        }

        #endregion UltraToolTipManager

        /// <summary>
        /// Picks the group index for a table. The default is one above the document's current
        /// maximum group index; it is replaced by the group of the first column that has a
        /// non-negative GroupIdx and whose PREV_GRP_INDX extended property equals prevGrpIndx.
        /// Example: maximum 5, prevGrpIndx 2, a column with GroupIdx 3 and PREV_GRP_INDX 2 gives 3;
        /// with no such column the result is 6. A negative prevGrpIndx never matches, so it always
        /// yields the new index.
        /// </summary>
        private int GetTableGrpIndex(PropertyXInfo pTableInfo, int prevGrpIndx)
        {
            int newGrpIndx = this.ActualRtfDoc.GetMaxGrpIndex() + 1;

            foreach (PropertyXInfo propertyXInfo in pTableInfo.PropertyTable)
            {
                // Columns with no group or a negative group are skipped even if they carry a
                // matching previous index.
                if (propertyXInfo.GroupIdx.HasValue && propertyXInfo.GroupIdx.Value >= 0)
                {
                    // -1 stands for "no previous index recorded" and is rejected by the check
                    // below.
                    int aPrevGrpIndx = -1;
                    if (propertyXInfo.ExtendedProperties.Contains(PREV_GRP_INDX))
                        aPrevGrpIndx = Convert.ToInt32(propertyXInfo.ExtendedProperties[PREV_GRP_INDX]);
                    if (aPrevGrpIndx >= 0 && aPrevGrpIndx == prevGrpIndx)
                    {
                        newGrpIndx = propertyXInfo.GroupIdx.Value;
                        break;
                    }
                }
            }

            return newGrpIndx;
        }

        #region Button Add / Delete Додатки / Договіра

        /// <summary>
        /// Creates a new, empty appendix template, lets the user edit it in a dialog, then links it
        /// to the parent template and adds it to the list view. Nothing is added or linked when the
        /// dialog is cancelled.
        /// </summary>
        private void uBtAddNewDogDod_Click(object sender, EventArgs e)
        {
            // In template mode the button is switched off on first click and nothing is created.
            if (DocTempalte)
            {
                this._UCRtfDocDsgnContainer.BtAddNewDogDod.Enabled = false;
                return;
            }

            // Parent values are read before the new template exists; they are reused for the link
            // row below.
            bool parentIsUser = ParentRtfTmpl.TmplDS.RDTEMPLATE[0].ISUSER;
            long parentCode = ParentRtfTmpl.TmplDS.RDTEMPLATE[0].CODE;
            int userID = (int)ZvitClientInterface.Client.Globals.UserID;

            ZRTFTemplateImplData tmplData
                = ObjHelper.GetRTFTmpl.CreateRTFTemplate(
                (int)RTFDocPart.RTFDocPartDod, Client.Globals.CurrentFirm, userID, 1000);

            tmplData.TmplDS.RDTEMPLATE[0]["ORGCODE"] = ParentRtfTmpl.TmplDS.RDTEMPLATE[0]["ORGCODE"];
            // The generated CharCode is saved as PrevCharCode before it is replaced by the derived
            // code below.
            tmplData.PrevCharCode = tmplData.CharCode;

            // The number is one more than the parent's existing links. Example: with 2 links and
            // parent CharCode "ABC", the prefix is "D3", the caption comes from DOD_TMPL_STR with
            // 3, and the CharCode becomes "ABC_D3"; an empty or null parent CharCode gives "_D3".
            string strDogDodPref = $"D{ParentRtfTmpl.TmplDS.RDTMPLLINKS.Count + 1}";
            string tmplDocName = string.Format(DOD_TMPL_STR, ParentRtfTmpl.TmplDS.RDTMPLLINKS.Count + 1);
            tmplData.Caption = tmplDocName.Trim();
            tmplData.CharCode = (!string.IsNullOrEmpty(ParentRtfTmpl.CharCode) ?
                ParentRtfTmpl.CharCode : string.Empty) + "_" + strDogDodPref;

            FormAddRtfDocTemplate formAddDogDod =
                            new FormAddRtfDocTemplate(tmplData, new List<RTFDocPart> { RTFDocPart.RTFDocPartDod },
                            false, false, false, false);
            (formAddDogDod as Form).Text = "Створення додатку";
            if (formAddDogDod.ShowDialog() != DialogResult.OK)
                return;

            // Only reached after OK, so the list holds just the appendices the user confirmed.
            this._RTFDocTmplDataList.Add(tmplData);

            // The link row records the parent code, the user, the current time and the child
            // template's CODE as it is at this moment.
            tmplData.TmplLinkRow = ParentRtfTmpl.TmplDS.RDTMPLLINKS.AddRDTMPLLINKSRow(parentCode, userID,
                    DateTime.Now, tmplData.TmplDS.RDTEMPLATE[0].CODE, parentIsUser);


            var dogItem = new UltraListViewItem(tmplDocName);
            dogItem.Tag = new DogItemData(tmplData);
            // A fresh GUID key keeps appendix items distinct from clause items, which use their
            // clause key as the item key.
            dogItem.Key = Guid.NewGuid().ToString();

            _UCRtfDocDsgnContainer.DogDodListView.Items.Add(dogItem);
            this._DataModified = true;
            // The new item becomes both the only selected item and the active item, which the
            // delete handler depends on.
            _UCRtfDocDsgnContainer.DogDodListView.SelectedItems.Clear();
            _UCRtfDocDsgnContainer.DogDodListView.SelectedItems.Add(dogItem);
            _UCRtfDocDsgnContainer.DogDodListView.ActiveItem = dogItem;
        }

        /// <summary>
        /// Attaches an existing appendix template chosen by the user, renaming it the same way as a
        /// new appendix. It stops with a message when the current firm has no appendix templates,
        /// and silently when the selection form returns null.
        /// </summary>
        private void uBtAddExistingDogDod_Click(object sender, EventArgs e)
        {
            if (DocTempalte)
            {
                this._UCRtfDocDsgnContainer.BtAddExistingDogDod.Enabled = false;
                return;
            }

            List<RTFDocPart> listPart = new List<RTFDocPart>();
            listPart.Add(RTFDocPart.RTFDocPartDod);

            if (ObjHelper.GetRTFTmpl.GetTemplates(
                    (int)Client.Globals.CurrentFirm, RTFDocPart.RTFDocPartDod).Count == 0)
            {
                MsgBox.Show("Не знайдено жодного додатку", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // выбрать шаблон для открытия
            FormRtfDocTemplate formTmpl = FormRtfDocTemplate.GetRtfDocTmplForm(listPart, null, SubSystems.Zvit | SubSystems.Edi | SubSystems.Nsi);
            if (formTmpl == null)
                return;

            bool parentIsUser = ParentRtfTmpl.TmplDS.RDTEMPLATE[0].ISUSER;
            long parentCode = ParentRtfTmpl.TmplDS.RDTEMPLATE[0].CODE;
            int userID = (int)ZvitClientInterface.Client.Globals.UserID;

            // The chosen template is loaded by its code and user flag; its own CharCode is saved
            // as PrevCharCode before being replaced by the derived "parent_Dn" code.
            var tmplData = ObjHelper.GetRTFTmpl.OpenRTFTemplate(formTmpl.CodeRtfDocTmpl, formTmpl.IsUser, Client.Globals.UserID);
            tmplData.PrevCharCode = tmplData.CharCode;

            string strDogDodPref = $"D{ParentRtfTmpl.TmplDS.RDTMPLLINKS.Count + 1}";
            string tmplDocName = string.Format(DOD_TMPL_STR, ParentRtfTmpl.TmplDS.RDTMPLLINKS.Count + 1);
            tmplData.Caption = tmplDocName.Trim();
            tmplData.CharCode = (!string.IsNullOrEmpty(ParentRtfTmpl.CharCode) ?
                ParentRtfTmpl.CharCode : string.Empty) + "_" + strDogDodPref;

            // CODE is set to -1 before the link row is built, so the link stores -1 as the child
            // code, and uBtDeleteDod later skips DeleteRtfTemplate for this template because its
            // code is not positive.
            tmplData.TmplDS.RDTEMPLATE[0].CODE = -1;
            // The copy takes the parent's user flag; ORGCODE is copied only when the parent is a
            // user template.
            tmplData.TmplDS.RDTEMPLATE[0].ISUSER = parentIsUser;
            if (parentIsUser)
            {
                tmplData.TmplDS.RDTEMPLATE[0]["ORGCODE"] = ParentRtfTmpl.TmplDS.RDTEMPLATE[0]["ORGCODE"];
            }

            this._RTFDocTmplDataList.Add(tmplData);

            tmplData.TmplLinkRow = ParentRtfTmpl.TmplDS.RDTMPLLINKS.AddRDTMPLLINKSRow(parentCode, userID,
                    DateTime.Now, tmplData.TmplDS.RDTEMPLATE[0].CODE, parentIsUser);


            var dogItem = new UltraListViewItem(tmplDocName);
            dogItem.Tag = new DogItemData(tmplData);
            dogItem.Key = Guid.NewGuid().ToString();

            _UCRtfDocDsgnContainer.DogDodListView.Items.Add(dogItem);
            this._DataModified = true;
            _UCRtfDocDsgnContainer.DogDodListView.SelectedItems.Clear();
            _UCRtfDocDsgnContainer.DogDodListView.SelectedItems.Add(dogItem);
            _UCRtfDocDsgnContainer.DogDodListView.ActiveItem = dogItem;
        }

        /// <summary>
        /// In template mode the calendar button is disabled on click; in other modes the handler
        /// does nothing.
        /// </summary>
        private void uBtAddCalend_Click(object sender, EventArgs e)
        {
            if (this.DocTempalte)
            {
                this._UCRtfDocDsgnContainer.BtAddCalend.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// Removes the active appendix: drops its link row, deletes the stored template when it has
        /// a positive code, removes its data from _RTFDocTmplDataList and removes every list item
        /// that refers to the same template data.
        /// </summary>
        private void uBtDeleteDod_Click(object sender, EventArgs e)
        {
            // Requires a non-empty selection and an active item, so itemDel below is always the
            // active item.
            if (_UCRtfDocDsgnContainer.DogDodListView.SelectedItems == null ||
                _UCRtfDocDsgnContainer.DogDodListView.ActiveItem == null ||
                _UCRtfDocDsgnContainer.DogDodListView.SelectedItems.Count == 0) return;

            UltraListViewItem itemDel = (_UCRtfDocDsgnContainer.DogDodListView.ActiveItem == null) ?
                _UCRtfDocDsgnContainer.DogDodListView.SelectedItems[0] : _UCRtfDocDsgnContainer.DogDodListView.ActiveItem;

            // The cast assumes every list item carries a DogItemData; items whose template data is
            // null are ignored.
            ZRTFTemplateImplData tmplData = ((DogItemData)itemDel.Tag).TmplImplData;
            if (tmplData == null) return;

            if (DocTempalte)
            {
                this._UCRtfDocDsgnContainer.BtDeleteDod.Enabled = false;
                return;
            }

            //если пытаемся удалить собственный шаблон - не удаляем
            if (ParentRtfTmpl.CharCode == tmplData.CharCode) return;

            long tmplCode = tmplData.TmplDS.RDTEMPLATE[0].CODE;
            bool tmplIsUser = tmplData.TmplDS.RDTEMPLATE[0].ISUSER;

            // Delete followed by AcceptChanges removes the link row from the parent's RDTMPLLINKS
            // table outright instead of leaving it marked as deleted; the reference is then
            // cleared.
            tmplData.TmplLinkRow.Delete();
            tmplData.TmplLinkRow.AcceptChanges();
            tmplData.TmplLinkRow = null;

            // Selection moves to the first list item before any items are removed, so the active
            // item never points at a removed item.
            _UCRtfDocDsgnContainer.DogDodListView.SelectedItems.Clear();
            _UCRtfDocDsgnContainer.DogDodListView.SelectedItems.Add(_UCRtfDocDsgnContainer.DogDodListView.Items[0]);
            _UCRtfDocDsgnContainer.DogDodListView.ActiveItem = _UCRtfDocDsgnContainer.DogDodListView.Items[0];

            // Items are collected first and removed after the loop, because the Items collection
            // cannot be changed while it is being enumerated. The comparison is by reference to
            // the same template data object.
            List<UltraListViewItem> itemsDelList = new List<UltraListViewItem>();
            foreach (UltraListViewItem item in _UCRtfDocDsgnContainer.DogDodListView.Items)
            {
                if (item.Tag is DogItemData itemTag)
                {
                    if (itemTag.TmplImplData is ZRTFTemplateImplData itemTagTmplImpl)
                    {
                        if (itemTagTmplImpl == tmplData)
                        {
                            itemsDelList.Add(item);
                        }
                    }
                }
            }

            // Templates with code -1 or 0, such as copies made by uBtAddExistingDogDod, are only
            // unlinked and not deleted from storage.
            if (tmplCode > 0)
            {
                ObjHelper.GetRTFTmpl.DeleteRtfTemplate((int)tmplCode, tmplIsUser);
            }

            this._RTFDocTmplDataList.Remove(tmplData);

            _UCRtfDocDsgnContainer.DogDodListView.Items.Remove(itemDel);
            foreach (var removeItem in itemsDelList)
            {
                _UCRtfDocDsgnContainer.DogDodListView.Items.Remove(removeItem);
            }
            this._DataModified = true;
        }

        #endregion Button Add / Delete Додатки / Договіра

        #region Button Add / Delete Clause

        /// <summary>
        /// Turns the selected editor text into a named clause: a non-deletable DocumentTarget is
        /// placed at the start of the selection and a list item keyed by the new clause key is
        /// added. It does nothing in debug mode, outside the Template and EditPreview views, or
        /// with an empty selection.
        /// </summary>
        private void uBtAddClause_Click(object sender, EventArgs e)
        {
            if (_SelectedMode == DsgnMode.DebugMode)
                return;

            if (_CurrentView == ViewKind.Template || _CurrentView == ViewKind.EditPreview)
            {
                if (this._UCRtfDocDsgnContainer.TxTC.Selection.Length > 0)
                {
                    // The selected text is captured before the selection is collapsed; it is
                    // offered as the default clause name.
                    var text = this._UCRtfDocDsgnContainer.TxTC.Selection.Text;

                    // Collapses the selection to its start, so the target is added at a single
                    // point and the selected text stays in place. This happens even when CanAdd
                    // turns out false.
                    this._UCRtfDocDsgnContainer.TxTC.Selection = new TXTextControl.Selection(this._UCRtfDocDsgnContainer.TxTC.Selection.Start, 0);
                    if (this._UCRtfDocDsgnContainer.TxTC.DocumentTargets.CanAdd)
                    {
                        var formEdit = new FormEditClauseName(text, false);
                        if (formEdit.ShowDialog() != DialogResult.OK)
                            return;

                        var clauseName = formEdit.ClauseName;

                        var key = DogItemData.GetNewClauseKey();
                        TXTextControl.DocumentTarget documentTarget = null;
                        documentTarget = new TXTextControl.DocumentTarget(key);
                        documentTarget.Deleteable = false;
                        this._UCRtfDocDsgnContainer.TxTC.DocumentTargets.Add(documentTarget);
                        // The text field sharing the target's ID is locked against double-click,
                        // doubled input position and editing, so the marker cannot be changed by
                        // typing.
                        var txField = this._UCRtfDocDsgnContainer.TxTC.TextFields.GetItem(documentTarget.ID);
                        txField.DoubleClickEvent = false;
                        txField.DoubledInputPosition = false;
                        txField.Editable = false;


                        var clauseItem = new UltraListViewItem(EMPTY_PARAGRAPH + clauseName);
                        clauseItem.Tag = new DogItemData(key, ActualRtfTmpl);
                        // The item key equals the target name, which is how uBtDeleteClause finds
                        // the DocumentTarget to remove.
                        clauseItem.Key = key;

                        _UCRtfDocDsgnContainer.DogDodListView.Items.Add(clauseItem);
                        this._DataModified = true;
                        _UCRtfDocDsgnContainer.DogDodListView.SelectedItems.Clear();
                        _UCRtfDocDsgnContainer.DogDodListView.SelectedItems.Add(clauseItem);
                        _UCRtfDocDsgnContainer.DogDodListView.ActiveItem = clauseItem;
                        this._DataModified = true;
                    }
                }
            }
        }

        /// <summary>
        /// Removes the active clause item and the DocumentTarget whose name equals its clause key.
        /// Items without template data or without a clause key are left alone.
        /// </summary>
        private void uBtDeleteClause_Click(object sender, EventArgs e)
        {
            if (_SelectedMode == DsgnMode.DebugMode)
                return;

            if (
                _UCRtfDocDsgnContainer.DogDodListView.SelectedItems == null ||
                _UCRtfDocDsgnContainer.DogDodListView.ActiveItem == null ||
                _UCRtfDocDsgnContainer.DogDodListView.SelectedItems.Count == 0
              )
                return;

            UltraListViewItem itemDel = null;

            if (_UCRtfDocDsgnContainer.DogDodListView.ActiveItem != null)
                itemDel = _UCRtfDocDsgnContainer.DogDodListView.ActiveItem;
            else
                itemDel = _UCRtfDocDsgnContainer.DogDodListView.SelectedItems[0];

            DogItemData dogItemData = (DogItemData)itemDel.Tag;


            if (dogItemData.TmplImplData == null || string.IsNullOrEmpty(dogItemData.ClauseKey))
            {
                return;
            }

            // Selection is moved to the last item before the removal; the ActiveItem line relies
            // on the LastItem action leaving exactly that item selected.
            _UCRtfDocDsgnContainer.DogDodListView.SelectedItems.Clear();

            _UCRtfDocDsgnContainer.DogDodListView.PerformAction(UltraListViewAction.LastItem);
            this._UCRtfDocDsgnContainer.DogDodListView.ActiveItem =
                this._UCRtfDocDsgnContainer.DogDodListView.SelectedItems[0];

            _UCRtfDocDsgnContainer.DogDodListView.Items.Remove(itemDel);

            DocumentTarget documentTarget = null;
            // Target names are compared case-insensitively; if no target matches, only the list
            // item is removed.
            foreach (DocumentTarget item in _UCRtfDocDsgnContainer.TxTC.DocumentTargets)
            {
                if (string.Compare(item.TargetName, dogItemData.ClauseKey, true) == 0)
                {
                    documentTarget = item;
                    break;
                }
            }

            if (documentTarget != null)
            {
                _UCRtfDocDsgnContainer.TxTC.DocumentTargets.Remove(documentTarget);
            }
            this._DataModified = true;
        }

        #endregion Button Add / Delete Clause

        /// <summary>
        /// Rebuilds the clause schema of the current document from its clauses; the oriented view
        /// is reloaded and the form marked modified only when at least one schema entry results.
        /// </summary>
        private void uBtGenMOShema_Click(object sender, EventArgs e)
        {
            if (_SelectedMode == DsgnMode.DebugMode)
                return;

            _UCRtfDocDsgnContainer.GenMOShemaAccordingToClauses(this.ActualRtfDoc, true);
            if (ActualRtfDoc.RtfClauseShema.Count > 0)
            {
                this._UCMOriented.ResetRtfDocData(ActualRtfDoc);
                _DataModified = true;
            }
        }

        #region DelFields

        /// <summary>
        /// Removes bracketed field markers such as [NAME_1] found in the current selection, then
        /// cuts the remaining selected range. The regex scans right to left; for each match every
        /// editor text field with the same text whose Start lies between start and start plus the
        /// original length is queued, and len is reduced by the match length. Example: start 10,
        /// len 12, selection "ab [FLD] cde" matches "[FLD]" (length 5), so len becomes 7. It
        /// returns true on every path, and at once when len is 0.
        /// </summary>
        private bool DelFields(int start, ref int len)
        {
            if (len == 0)
                return true;

            // The original length is kept because len is reduced inside the loop while the range
            // check needs the full span.
            var selLen = len;

            bool startSearchIndex = false;
            string selectedStr = this._UCRtfDocDsgnContainer.TxTC.Selection.Text;
            Regex matchCharFields = new Regex(@"\[[A-Za-z0-9_]*\]", RegexOptions.RightToLeft);
            var m = matchCharFields.Match(selectedStr);


            // Fields are queued and removed after the loop so the TextFields collection is not
            // changed during enumeration.
            List<TextField> listDelFlds = new List<TextField>();

            _UCRtfDocDsgnContainer.TxTC.SuspendLayout();
            while (m.Success)
            {
                foreach (TextField fld in _UCRtfDocDsgnContainer.TxTC.TextFields)
                {
                    if (m.Value == fld.Text &&
                          fld.Start >= start && fld.Start <= (start + selLen))
                    {

                        listDelFlds.Add(fld);
                        startSearchIndex = true;
                    }
                }

                len = len - m.Length;

                m = m.NextMatch();
            }

            foreach (var dl in listDelFlds)
            {
                // The bracket characters are stripped so the name matches entries in the
                // visible-fields cache.
                var barfield = RtfFieldsHelper.RemoveLeftAndRightCharField(dl.Text);
                RemoveFromVisibleFields(barfield);
                _UCRtfDocDsgnContainer.TxTC.TextFields.Remove(dl);
            }

            // The text is re-selected and cut only when at least one field was removed; selecting
            // 0,0 first resets the previous selection.
            if (startSearchIndex)
            {
                _UCRtfDocDsgnContainer.TxTC.Select(0, 0);
                _UCRtfDocDsgnContainer.TxTC.Select(start, len);
                _UCRtfDocDsgnContainer.TxTC.Cut();

                LightFieldsInTree();
            }
            _UCRtfDocDsgnContainer.TxTC.ResumeLayout();
            return true;
        }

        /// <summary>
        /// Deletes fields and text in a range. The counter starts at 1 and is decremented before
        /// the test, so the loop body and DelFields run once; a final Cut then acts on whatever
        /// selection is left.
        /// </summary>
        private void DelTextAndFld(int start, int len)
        {
            var repeatDelCalc = 1;
            do
            {
                repeatDelCalc--;
            } while (!DelFields(start, ref len) && repeatDelCalc > 0);

            _UCRtfDocDsgnContainer.TxTC.Cut();
        }

        #endregion
        #endregion Others Events

        #region Methods

        /// <summary>
        /// Puts the template code and document name into the window title.
        /// </summary>
        private void ReloadCaption(string CharCode, string DocName)
        {
            Text = string.Format("Конструктор шаблона [{0}] - {1} ",
                CharCode, DocName);
        }

        /// <summary>
        /// Checks each value in the property editor controls with the provider's Validate. The
        /// value is read according to the control type; a combo with nothing selected and unknown
        /// control types pass null. When Validate returns true for a property, a non-null returned
        /// value is written back into text box editors only, and the method returns false at once
        /// without checking the rest. It returns true when there is no handler or provider, or when
        /// no property triggers that branch.
        /// </summary>
        private bool CheckFldProperties()
        {
            if (this._EditPropHandler != null && this._EditPropHandler.PropProvider != null)
            {
                foreach (var kvp in this._EditPropHandler.PropDescriptorControlsList)
                {
                    var pDescriptor = kvp.Key;

                    object prop = null;

                    switch (pDescriptor.ControlType)
                    {
                        case DsgnPropItemDescriptorControlType.TextBoxEd:
                            prop = ((UltraTextEditor)kvp.Value).Value;
                            break;
                        case DsgnPropItemDescriptorControlType.ComboBoxEd:
                            if (((UltraComboEditor)kvp.Value).SelectedItem != null)
                                prop = ((UltraComboEditor)kvp.Value).SelectedItem.DataValue;
                            break;
                        case DsgnPropItemDescriptorControlType.DateTimeEd:
                            prop = ((UltraDateTimeEditor)kvp.Value).Value;
                            break;
                        case DsgnPropItemDescriptorControlType.NumericEd:
                            prop = ((UltraNumericEditor)kvp.Value).Value;
                            break;
                        case DsgnPropItemDescriptorControlType.CheckBoxEd:
                            prop = ((UltraCheckEditor)kvp.Value).CheckedValue;
                            break;
                        case DsgnPropItemDescriptorControlType.None:
                        default:
                            break;
                    }

                    if (this._EditPropHandler.PropProvider.Validate(pDescriptor.PropItemName, prop, out var retProp))
                    {
                        if (retProp != null && pDescriptor.ControlType == DsgnPropItemDescriptorControlType.TextBoxEd)
                            ((UltraTextEditor)kvp.Value).Value = retProp;
                        return false;
                    }
                }
            }

            return true;
        }

        #endregion Methods

        /// <summary>
        /// Merges the selected cells of the table returned by GetItem() without arguments.
        /// </summary>
        private void ContextMenu_Text_TableMerge_Click(object sender, EventArgs e)
        {
            _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().MergeCells();
        }

        /// <summary>
        /// While the evaluation editor is being edited, a click inserts the item key followed by
        /// ("") into it through the clipboard, replacing whatever the clipboard held. The caret is
        /// then set two characters before the end of the text, which is between the quotes when the
        /// paste ended at the end. Example: key SUM inserts SUM("").
        /// </summary>
        private void ultraListViewFormula_Click(object sender, EventArgs e)
        {
            if (_EnterEditEvaluation)
            {
                uTxEdEvaluation.Select();
                Clipboard.SetData(DataFormats.Text, ultraListViewFormula.ActiveItem.Key + "(\"\")");
                ultraListViewFormula.SelectedItems.Clear();
                ultraListViewFormula.ActiveItem = null;
                // The dropdown is closed before pasting, so the paste goes to the evaluation
                // editor that got focus above.
                DropDownManager.CloseDropDown(null);
                uTxEdEvaluation.Paste();
                uTxEdEvaluation.SelectionStart = uTxEdEvaluation.Text.Length - 2;
                uTxEdEvaluation.ScrollToCaret();
            }
        }

        /// <summary>
        /// Writes an XML schema of the document's fields and stores it as the "mshema" parameter. A
        /// first Group item lists non-table properties that appear as text fields in the editor and
        /// whose IN_EFORM flag is absent or true; then each table property, used or not, gets a
        /// Separator item and a Table item with one Strip per column. The writer encodes with code
        /// page 1251 and the same code page decodes the bytes, so the string round-trips.
        /// </summary>
        private void GenerateMShema()
        {
            // Field names are stored without brackets and without duplicates so they compare
            // directly with property names.
            List<string> usedFields = new List<string>();
            foreach (object o in _UCRtfDocDsgnContainer.TxTC.TextFields)
            {
                string fieldName = ((TextField)o).Text;
                string barfield = RtfFieldsHelper.RemoveLeftAndRightCharField(fieldName);
                if (!usedFields.Contains(barfield))
                    usedFields.Add(barfield);
            }

            using (var ms = new System.IO.MemoryStream())
            {
                using (XmlTextWriter xmlWriter = new XmlTextWriter(ms, Encoding.GetEncoding(1251)))
                {
                    xmlWriter.Formatting = Formatting.Indented;
                    xmlWriter.Indentation = 2;

                    xmlWriter.WriteStartDocument();
                    xmlWriter.WriteStartElement("Shema");

                    xmlWriter.WriteStartElement("Item");
                    xmlWriter.WriteAttributeString("Kind", "Group");
                    xmlWriter.WriteAttributeString("Description", "Основні дані документа");
                    foreach (PropertyXInfo pi in ActualRtfDoc.Class.Properties)
                    {
                        if (pi.Type != TypeProperty.Table)
                        {
                            if (usedFields.Contains(pi.Name))
                            {
                                // A property without IN_EFORM is included; one with it is included
                                // only when the value converts to true.
                                if (!pi.ExtendedProperties.Contains(IN_EFORM) || Convert.ToBoolean(pi.ExtendedProperties[IN_EFORM]))
                                {
                                    xmlWriter.WriteStartElement("Item");
                                    xmlWriter.WriteAttributeString("Kind", "Strip");
                                    xmlWriter.WriteAttributeString("Name", pi.Name);
                                    xmlWriter.WriteAttributeString("Description", pi.Description);
                                    xmlWriter.WriteEndElement();
                                }
                            }
                        }
                    }
                    // Closes the Group item before the table items, so tables are siblings of the
                    // group under Shema.
                    xmlWriter.WriteEndElement();

                    foreach (PropertyXInfo pi in ActualRtfDoc.Class.Properties)
                    {
                        if (pi.Type == TypeProperty.Table)
                        {
                            xmlWriter.WriteStartElement("Item");
                            xmlWriter.WriteAttributeString("Kind", "Separator");
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement("Item");
                            xmlWriter.WriteAttributeString("Kind", "Table");
                            xmlWriter.WriteAttributeString("Name", pi.Name);
                            xmlWriter.WriteAttributeString("Description", pi.Description);
                            foreach (PropertyInfo ti in pi.PropertyTable)
                            {
                                xmlWriter.WriteStartElement("Item");
                                xmlWriter.WriteAttributeString("Kind", "Strip");
                                xmlWriter.WriteAttributeString("Name", ti.Name);
                                xmlWriter.WriteAttributeString("Description", ti.Description);
                                xmlWriter.WriteEndElement();
                            }
                            xmlWriter.WriteEndElement();
                        }
                    }
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndDocument();
                }

                SetterVisualDocument.SetParam(ActualRtfDoc, "mshema", Encoding.GetEncoding(1251).GetString(ms.ToArray()));
            }
        }

        #region Show Hyperlinks

        /// <summary>
        /// Colours every hyperlink blue with a thick single underline on words only, then restores
        /// the user's selection. The selection starts one position before each link's Start and
        /// spans its length.
        /// </summary>
        private void HighlightHyperlinks()
        {
            TextControl tx = _UCRtfDocDsgnContainer.TxTC;

            int start = tx.Selection.Start;
            int len = tx.Selection.Length;

            foreach (HypertextLink item in tx.HypertextLinks)
            {
                tx.Selection.Start = item.Start - 1;
                tx.Selection.Length = item.Length;
                tx.Selection.ForeColor = System.Drawing.Color.Blue;
                tx.Selection.Underline = FontUnderlineStyle.ThickSingle | FontUnderlineStyle.WordsOnly;
            }

            tx.Selection.Start = start;
            tx.Selection.Length = len;
        }

        /// <summary>
        /// When the caret sits right at the end of a hyperlink, the link's last character is reset
        /// to black with no underline, and the original selection is then restored. Example: a link
        /// with Start 10 and Length 5 and the caret at 15 resets the one character at position 14.
        /// </summary>
        private void SetDefaultFontAfterHyperLink()
        {
            HypertextLink curHL = null;
            foreach (HypertextLink item in this._UCRtfDocDsgnContainer.TxTC.HypertextLinks)
            {
                // The first test excludes empty links whose start and end coincide with the caret.
                if (_UCRtfDocDsgnContainer.TxTC.InputPosition.TextPosition > item.Start &&
                    _UCRtfDocDsgnContainer.TxTC.InputPosition.TextPosition == item.Start + item.Length)
                {
                    curHL = item;
                    break;
                }
            }

            if (curHL != null)
            {
                int start = curHL.Start;
                int length = curHL.Length;

                var inputPosition = _UCRtfDocDsgnContainer.TxTC.InputPosition;
                var tx = this._UCRtfDocDsgnContainer.TxTC;

                int startSel = tx.Selection.Start;
                int lenSel = tx.Selection.Length;

                tx.Selection.Start = start + length - 1;
                tx.Selection.Length = 1;
                tx.Selection.ForeColor = System.Drawing.Color.Black;
                tx.Selection.Underline = FontUnderlineStyle.None;

                tx.Selection.Start = startSel;
                tx.Selection.Length = lenSel;
            }
        }

        #endregion show hyperlinks

        #region Displaying EDI forms
        /// <summary>
        /// Opens the EDI settings for the current document; only OK marks the form modified.
        /// </summary>
        private void ShowEDISettings()
        {
            using (var frmEDISettings = new FormEDISettings(ActualRtfDoc))
            {
                if (frmEDISettings.ShowDialog(this) == DialogResult.OK)
                {
                    _DataModified = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// A form opened only for saving saves and closes itself as soon as it is shown.
        /// </summary>
        private void FormRTFDsgn_Shown(object sender, EventArgs e)
        {
            if (OnlyForSave)
            {
                this.Save();
                this.Close();
            }
        }

        /// <summary>
        /// Initialises the visible-field cache if needed, then looks the name up in it.
        /// </summary>
        private bool CheckIfFieldVisibleOnTemplate(string fieldName)
        {
            InitVisibleFields();
            return _FieldsVisibleOnTemplate.Contains(fieldName);
        }

        /// <summary>
        /// The visible-field names and dynamic table names are computed once from the current
        /// editor content and cached; later edits are tracked only through AddToVisibleFields and
        /// RemoveFromVisibleFields.
        /// </summary>
        private void InitVisibleFields()
        {
            if (_FieldsVisibleOnTemplate == null)
            {
                var exportData = new ExportRTFMetadata(ActualRtfTmpl, this._UCRtfDocDsgnContainer.TxTC);
                _FieldsVisibleOnTemplate = exportData.GetVisibleFieldsNames();
                _DynamicTablesNames = exportData.GetDynamicTablesNames();
            }
        }

        /// <summary>
        /// Needs InitVisibleFields to have run first, since the cache is not created here;
        /// duplicate names are ignored.
        /// </summary>
        private void AddToVisibleFields(string name)
        {
            if (_FieldsVisibleOnTemplate.Contains(name))
                return;
            _FieldsVisibleOnTemplate.Add(name);
        }
    }
}
