/*
 * Fills a properties tab's list view with caption/value rows about the current document: state,
 * counterparty check, verification, send term, dates, creator and editor, recipient, group,
 * period, signers, the operation journal and the template code. It then measures every row and
 * leaves the maximum widths on the list view's Tag. A second path fills an error-list tab from
 * _DocData.ErrorInfo and hooks activation and double-click. On double-click of an error row for a
 * contribution form, the document is opened into OpenedDocEdit and the selected error is then
 * passed to that view if it is a UCDocEdit2. User tables and form part/group lookups are cached in
 * _UserTableList and _FormPartGroupList, which keep their entries across fills.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using ZvitInterface;
using static ZvitInterface.ObjHelper;
using ZvitInterface.Doc;
using MELVILIA.Report.Document;
using System.Text.RegularExpressions;
using ZvitData;
using ZvitInterface.RTFDoc;
using MELVILIA.Document;
using Infragistics.Win;
using Infragistics.Win.Misc;
using ZvitInterface.MessageParsingData;
using ZvitClientInterface;
using System.Windows.Forms.Layout;
using MELVILIA.Config;
using EvreTix.Doc;

using DXXtraEditors = DevExpress.XtraEditors;
using Infragistics.Shared;
using Button = System.Windows.Forms.Button;
using TextBox = System.Windows.Forms.TextBox;
using Label = System.Windows.Forms.Label;
using Infragistics.Win.UltraWinTree;

namespace EvreTix.Doc.DocProps
{
    public partial class UCPropsTab : UserControl, IPropsTabViewer, IPropsTabCustomTab
    {     

        #region IPropsTabViewer Members

        /// <summary>
        /// Заполнение вкладки свойств
        /// </summary>
        void IPropsTabViewer.FillPropsTab(DocJournalDS.CARDJOURNALOPERDataTable operTable, DocJournalDS.CARDSENDSTTDataTable sendsttTable)
        {
            UltraTab tab;
            UltraListView lw;
            // On the first call the lookup builds the list view and its padding panels, so later
            // fills reuse the same control.
            FindPropsTabComponents(out tab, out lw);

            // Clearing comes before the _DocData check, so a fill without a document empties the
            // tab instead of leaving the rows of a previous document.
            lw.Items.Clear();


            if (_DocData == null)
                return;

            // BeginUpdate is paired with EndUpdate in the finally block, so redrawing resumes even
            // if one of the service lookups below throws.
            lw.BeginUpdate();
            try
            {
                // An adapter that implements ITabPropsDocEditAdapter2 derives the state text from
                // the document itself; any other adapter supplies its own DocStateText.
                ITabPropsDocEditAdapter2 docAdapter2 = _DocControlAdapter as ITabPropsDocEditAdapter2;
                string docState = docAdapter2 == null ? _DocControlAdapter.DocStateText : docAdapter2.GetDocStateText(_DocData);

                UltraListViewItem item;

                // The state row appears only for non-empty text. Add takes the item key first and
                // the shown caption second; the value goes into Tag as a PropItemInfo, which the
                // width pass at the end reads back.
                if (!string.IsNullOrEmpty(docState))
                {
                    item = lw.Items.Add("100", ZvitInterface.Doc.DocSigner.SttCaption);
                    item.Appearance.BackColor = this.BodyBackColor;
                    item.Tag = new PropItemInfo(docState);
                }


                string edrInspectionState = string.Empty;
                // The counterparty check is made only for FormCode 0 or a form accepted by
                // IsNaklForm. Only the four listed flag results give a text; any other result
                // leaves it empty, so the 101 row is skipped.
                if (_DocData != null
                    && (_DocData.FormCode == 0 || ZvitInterface.NaklFunction.IsNaklForm(_DocData.FormCode)))
                {
                    switch (ObjHelper.GetRTFs.GetCentralRefBookCheckFlag(_DocData.FCardCode, _DocData.FormCode))
                    {
                        case PartnerCheckDocResult.Inconsistent:
                            edrInspectionState = "Дані відрізняються від ЄДК";
                            break;
                        case PartnerCheckDocResult.Missed:
                            edrInspectionState = "Контрагент відсутній в ЄДК";
                            break;
                        case PartnerCheckDocResult.Error:
                            edrInspectionState = "Відсутнє з'єднання з ЄДК";
                            break;
                        case PartnerCheckDocResult.Consistent:
                            edrInspectionState = "Дані звірено з ЄДК";
                            break;
                    }
                }

                if (!string.IsNullOrEmpty(edrInspectionState))
                {
                    item = lw.Items.Add("101", "Перевірка контрагента:");
                    item.Tag = new PropItemInfo(edrInspectionState);
                }

                // The verification row shows ErrorText when FStatus is Verified and NoErrorText
                // for every other status.
                if (!InterfaceInstance.DoNotShowCheckStateProp)
                {
                    item = lw.Items.Add("200", ZvitInterface.Doc.DocSigner.ErrorCaption);
                    item.Appearance.BackColor = this.BodyBackColor;
                    if (_DocData.FStatus == DocStatus.Verified)
                    {
                        item.Tag = new PropItemInfo(ZvitInterface.Doc.DocSigner.ErrorText);
                    }
                    else
                    {
                        item.Tag = new PropItemInfo(ZvitInterface.Doc.DocSigner.NoErrorText);
                    }
                }
                IReps doc_mamager = MELVILIAEnvironment.GetObject<IReps>();

                // GetFormSendTerm returns the term through the out parameter; DateTime.MinValue
                // means there is none and no row is added. PERTYPE goes through ToString and
                // Enum.Parse, so a stored 3 becomes "3" and then (EPeriodType)3.
                if (!InterfaceInstance.DoNotShowSendTerm)
                {
                    DateTime term;
                    doc_mamager.GetFormSendTerm(_DocData.FormCode
                        , (EPeriodType)Enum.Parse(typeof(EPeriodType), _DocData.FCardData.PERTYPE.ToString())
                        , _DocData.FCardData.PERDATE
                        , out term);

                    if (term != DateTime.MinValue)
                    {
                        item = lw.Items.Add("210", ZvitInterface.Doc.DocSigner.SendTermCaption);
                        item.Appearance.BackColor = this.BodyBackColor;
                        item.Tag = new PropItemInfo(term.ToString("dd.MM.yyyy HH:mm"));
                    }
                }

                // The modification time is always listed once a document is present, in the form
                // dd.MM.yyyy HH:mm.
                item = lw.Items.Add("400", ZvitInterface.Doc.DocSigner.ModifiedCaption);
                item.Appearance.BackColor = this.BodyBackColor;
                item.Tag = new PropItemInfo(_DocData.FCardData.MODDATE.ToString("dd.MM.yyyy HH:mm"));

                // The creator and editor rows are built only when MODUSER is set; a document
                // without it shows neither.
                if (!_DocData.FCardData.IsMODUSERNull())
                {
                    // This writes into the card row itself, so from then on the creator shown
                    // equals the last modifier.
                    if (_DocData.FCardData.IsCRTUSERNull())
                    { _DocData.FCardData.CRTUSER = _DocData.FCardData.MODUSER; }//для документов созданных в версиях ниже 2.3


                    var userMamager = MELVILIAEnvironment.GetObject<IUser>();

                    UsersDS.UserDataTable user_c;
                    // The cache stores whatever GetUserData returns, including null or an empty
                    // table, so a user that cannot be resolved is not fetched again on later
                    // fills.
                    if (_UserTableList.ContainsKey(_DocData.FCardData.CRTUSER) == false)
                    {
                        user_c = userMamager.GetUserData(_DocData.FCardData.CRTUSER);
                        _UserTableList.Add(_DocData.FCardData.CRTUSER, user_c);
                    }
                    else
                    {
                        user_c = _UserTableList[_DocData.FCardData.CRTUSER];
                    }


                    // The text is "NAME: FIO" when both columns are set, just the one that is set
                    // otherwise, and an empty string when both are null. Only the first row of the
                    // table is read.
                    if (user_c != null && user_c.Rows.Count > 0)
                    {
                        string user = string.Empty;
                        UsersDS.UserRow userRow = user_c.Rows[0] as UsersDS.UserRow;

                        item = lw.Items.Add("410", ZvitInterface.Doc.DocSigner.CrtUserCaption);
                        item.Appearance.BackColor = this.BodyBackColor;
                        if (!userRow.IsNAMENull())
                        {
                            user += userRow.NAME;
                        }
                        if (!userRow.IsFIONull())
                        {
                            if (!string.IsNullOrEmpty(user))
                            {
                                user += ": " + userRow.FIO;
                            }
                            else
                            {
                                user = userRow.FIO;
                            }
                        }

                        item.Tag = new PropItemInfo(user);
                    }



                    UsersDS.UserDataTable user_m;
                    // Same cache and text rules as for the creator, under key 411. When CRTUSER
                    // equals MODUSER, the second lookup is served from the cache.
                    if (_UserTableList.ContainsKey(_DocData.FCardData.MODUSER) == false)
                    {
                        user_m = userMamager.GetUserData(_DocData.FCardData.MODUSER);
                        _UserTableList.Add(_DocData.FCardData.MODUSER, user_m);
                    }
                    else
                    {
                        user_m = _UserTableList[_DocData.FCardData.MODUSER];
                    }
                    if (user_m != null && user_m.Rows.Count > 0)
                    {
                        string user = string.Empty;
                        UsersDS.UserRow userRow = user_m.Rows[0] as UsersDS.UserRow;

                        item = lw.Items.Add("411", ZvitInterface.Doc.DocSigner.EditorCaption);
                        item.Appearance.BackColor = this.BodyBackColor;
                        if (!userRow.IsNAMENull())
                        {
                            user += userRow.NAME;
                        }
                        if (!userRow.IsFIONull())
                        {
                            if (!string.IsNullOrEmpty(user))
                            {
                                user += ": " + userRow.FIO;
                            }
                            else
                            {
                                user = userRow.FIO;
                            }
                        }

                        item.Tag = new PropItemInfo(user);
                    }
                }




                string partName;
                string groupName;
                // Part and group names are cached per FormCode. The first miss asks doc_mamager
                // and stores the result even when both names are empty, so a form without them is
                // not queried again.
                if (_FormPartGroupList.ContainsKey(_DocData.FormCode) == true)
                {
                    FormPartGroupItem rec = _FormPartGroupList[_DocData.FormCode];
                    partName = rec.Part;
                    groupName = rec.Group;
                }
                else
                {
                    doc_mamager.GetFormPartGroup(_DocData.FormCode, out partName, out groupName);
                    FormPartGroupItem rec = new FormPartGroupItem {  Part = partName, Group = groupName };
                    _FormPartGroupList.Add(_DocData.FormCode, rec);
                }
                // The recipient row exists only when the form has a part name; that name is also
                // the fallback value.
                if (string.IsNullOrEmpty(partName) == false)
                    {
                        List<NaklMainTableItem> mainTableItems = null;
                        // Main-table data is loaded only for a non-archived covering form with a
                        // positive FormCode; in every other case mainTableItems stays null and the
                        // part name is shown.
                        if(_DocData!=null&&!_DocData.IsArchivedDoc && _DocData.FormCode > 0 && ZvitInterface.NaklFunction.IsCoveringForm(_DocData.FormCode))
                            mainTableItems = ObjHelper.GetNakl.GetMainTableDataList(new List<long> { _DocData.FCardCode });

                        item = lw.Items.Add("500", ZvitInterface.Doc.DocSigner.RcvCaption);
                        item.Appearance.BackColor = this.BodyBackColor;
                        // Only the first main-table entry counts. It replaces the part name when
                        // it has SEND_PERSON or is Incom, and SEND_DPA is neither 9 nor 10. Outcom
                        // shows "[PartnerEdrpou] PartnerName"; any other type shows the firm's
                        // code and name in the same form.
                        if(mainTableItems!=null && mainTableItems.Count > 0 && 
                           (mainTableItems[0].SEND_PERSON.HasValue || mainTableItems[0].NaklType == NaklMoveType.Incom) &&
                           mainTableItems[0].SEND_DPA != 9 && mainTableItems[0].SEND_DPA != 10)
                            if (mainTableItems[0].NaklType == NaklMoveType.Outcom)
                                item.Tag = new PropItemInfo($"[{mainTableItems[0].PartnerEdrpou}] {mainTableItems[0].PartnerName}");
                            else
                                item.Tag = new PropItemInfo($"[{mainTableItems[0].FirmEdrpou}] {mainTableItems[0].FirmName}");
                        else
                            item.Tag = new PropItemInfo(partName);
                    }

                    if (string.IsNullOrEmpty(groupName) == false)
                    {
                        item = lw.Items.Add("600", ZvitInterface.Doc.DocSigner.GroupCaption);
                        item.Appearance.BackColor = this.BodyBackColor;
                        item.Tag = new PropItemInfo(groupName);
                    }


                    // The period row is always added. Unlike the send-term call above, PERTYPE is
                    // cast to EPeriodType directly here.
                    item = lw.Items.Add("700", ZvitInterface.Doc.DocSigner.PerCaption);
                    item.Appearance.BackColor = this.BodyBackColor;
                    item.Tag = new PropItemInfo(PeriodInfo.GetPeriodAnsiName(_DocData.FCardData.PERDATE
                        , (EPeriodType)_DocData.FCardData.PERTYPE, true));

                    // The cast assumes GetDocumentInstance returns a Document; the row shows its
                    // "um_name" attribute.
                    if (_DocData.IsVDocNull == false)
                    {
                        item = lw.Items.Add("800", ZvitInterface.Doc.DocSigner.UMCaption);
                        item.Appearance.BackColor = this.BodyBackColor;
                        item.Tag = new PropItemInfo(
                            ((Document)_DocData.GetDocumentInstance()).GetAttribute("um_name"));
                    }


                    #region Информация о состоянии документа
                    ZRTFTemplateImplData rtf_tmpl;
                    rtf_tmpl = _DocData.FTmpl as ZRTFTemplateImplData;

                    #region VALREREL
                    // Signer rows are built only for templates whose CharCode is one of the three
                    // listed values, and only when the first signing row carries a SIGNFILE.
                    if ((rtf_tmpl != null) && (rtf_tmpl.CharCode != null))
                    {
                        if ((rtf_tmpl.CharCode == "15") || (rtf_tmpl.CharCode == "16") || (rtf_tmpl.CharCode == "Reg_16"))
                        {
                            RepDS.DOCSIGNDataTable doc_sign_t =
                              ObjHelper.GetReps.GetDocumentSigningData(_DocData.FCardCode);

                            if ((doc_sign_t.Rows.Count > 0) && (doc_sign_t[0].IsSIGNFILENull() == false))
                            {
                                ZvitInterface.MessageParsingData.OpInfo info;
                                // The second argument is true only when the client runs in Input
                                // interop mode; info can come back null, which the check below
                                // covers.
                                ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(doc_sign_t[0].SIGNFILE
                                    , (ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Input), out info, false, false);

                                if ((info != null) && (info.Signers != null) && (info.Signers.Count > 0))
                                {
                                    // The loop runs from the last signer to the first, so the rows
                                    // appear in reverse order. Sign states give 1000 rows, Print
                                    // states give 1100 rows, and any other state adds nothing.
                                    for (int i = info.Signers.Count - 1; i >= 0; --i)
                                    {
                                        if (info.Signers[i].SignState == DocSignState.Sign)
                                        {
                                            item = lw.Items.Add("1000", ZvitInterface.Doc.DocSigner.VALRERELDirCaption);
                                            item.Appearance.BackColor = this.BodyBackColor;
                                            // The user name is found by card code with the sign
                                            // state as the operation type. When one is found it is
                                            // prefixed with four spaces, so the value reads "Name
                                            // user".
                                            string username = ObjHelper.GetReps.GetUsernameFromCardJournalOperByCardCodeAndOperType(_DocData.FCardCode, (int)info.Signers[i].SignState);
                                            if (!string.IsNullOrEmpty(username))
                                                username = "    " + username;

                                            item.Tag = new PropItemInfo(info.Signers[i].Name + username);
                                        }
                                        else if (info.Signers[i].SignState == DocSignState.Print)
                                        {
                                            item = lw.Items.Add("1100", ZvitInterface.Doc.DocSigner.VALRERELStampCaption);
                                            item.Appearance.BackColor = this.BodyBackColor;
                                            string username = ObjHelper.GetReps.GetUsernameFromCardJournalOperByCardCodeAndOperType(_DocData.FCardCode, (int)info.Signers[i].SignState);
                                            if (!string.IsNullOrEmpty(username))
                                                username = "    " + username;
                                            item.Tag = new PropItemInfo(info.Signers[i].Name + username);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region Журнал операций
                    // The operation journal is listed only when the caller passes both tables.
                    if (operTable != null && sendsttTable != null)
                    {
                        // The index rises only when a row is actually added, so journal keys run
                        // 1200, 1201, … without gaps however many operations are skipped.
                        int index = 1200;

                        foreach (DocJournalDS.CARDJOURNALOPERRow row in operTable)
                        {
                            // Operations without a type or a date are skipped.
                            if (row.IsOPERTYPENull() == false && row.IsOPERDATENull() == false)
                            {
                                DocSendStt sendstt = (DocSendStt)Enum.Parse(
                                    typeof(DocSendStt), row.OPERTYPE.ToString());

                                DateTime dt = row.OPERDATE;

                                string tag;
                                // These five operation kinds also carry NOTES. In proto mode they
                                // are not listed at all; that branch only sets the list row height
                                // to 30.
                                bool isJournalDataOP = sendstt == DocSendStt.MarkAsEnter ||
                                                       sendstt == DocSendStt.MarkAsSigned ||
                                                       sendstt == DocSendStt.RightToEdit ||
                                                       sendstt == DocSendStt.Verify ||
                                                       sendstt == DocSendStt.VerifyWithFlaw;
                                // GetOperName supplies the caption through tag and may change
                                // sendstt and dt by reference; a false result drops the operation.
                                if (isJournalDataOP && _IsInProtoMode)
                                {
                                    ((UltraListViewSettingsBase)lw.ViewSettingsList).ImageSize = new System.Drawing.Size(0, 30);
                                }
                                else if (GetOperName(ref sendstt, ref dt, sendsttTable, out tag))
                                {
                                    item = lw.Items.Add(index.ToString(), tag + ":");
                                    item.Appearance.BackColor = this.BodyBackColor;

                                    // NOTES follow the user name after ", " only for the five
                                    // kinds above. With USERNAME "u1" and NOTES "ok" the value is
                                    // "дата та час: <dd.MM.yyyy HH:mm>, користувач: u1, ok".
                                    string val = row.IsUSERNAMENull() ? string.Empty : row.USERNAME;
                                    if (isJournalDataOP && !row.IsNOTESNull() && row.NOTES.Length > 0)
                                        val += ", " + row.NOTES;

                                    item.Tag = new PropItemInfo(
                                        "дата та час: " + dt.ToString("dd.MM.yyyy HH:mm")
                                        + ", користувач: " + val);
                                    ++index;
                                }
                            }
                        }
                    }
                    #endregion

                    #region Код шаблона
                    // The 3300 row is added for any ZRTFTemplateImplData template, even when its
                    // CharCode is null.
                    if (rtf_tmpl != null)
                    {
                        item = lw.Items.Add("3300", "Код документа");
                        item.Appearance.BackColor = this.BodyBackColor;
                        item.Tag = new PropItemInfo(rtf_tmpl.CharCode);
                    }
                    #endregion

                    #endregion

                    // The maxima start at zero, so an empty list leaves all three at 0.
                    PropMaxItemInfo maxInfo = new PropMaxItemInfo();

                    maxInfo.MaxCommentLength = 0;
                    maxInfo.MaxValLength = 0;
                    maxInfo.MaxCaptionLength = 0;

                    // Captions are measured in the ZvitFontConstants font, while values and
                    // comments use the list view's own font. Items whose Tag is not a PropItemInfo
                    // add only their caption width.
                    using (Graphics gx = lw.CreateGraphics())
                    {
                        using (Font fn = new Font(ZvitFontConstants.FontName, ZvitFontConstants.FontSize))
                        {
                            foreach (UltraListViewItem itm in lw.Items)
                            {
                                float delta = 1.3f;
                                int val_lng = (int)gx.MeasureString(itm.Text, fn).Width;
                                // Each width is compared and stored scaled. A 220 px caption after a
                                // 200 px one (stored as 260) therefore stores 286.
                                if (maxInfo.MaxCaptionLength < (int)(delta * val_lng))
                                    maxInfo.MaxCaptionLength = (int)(delta * val_lng);

                                PropItemInfo itmInfo = itm.Tag as PropItemInfo;
                                if (itmInfo != null)
                                {
                                    val_lng = (int)gx.MeasureString(itmInfo.Value, lw.Font).Width;
                                    if (maxInfo.MaxValLength < (int)(delta * val_lng))
                                        maxInfo.MaxValLength = (int)(delta * val_lng);

                                    val_lng = (int)gx.MeasureString(itmInfo.Comment, lw.Font).Width;
                                    if (maxInfo.MaxCommentLength < (int)(delta * val_lng))
                                        maxInfo.MaxCommentLength = (int)(delta * val_lng);
                                }
                            }
                        }
                    }

                    // The widths are stored only at the end of a fill. A fill that returns early
                    // because there is no document leaves the previous value on lw.Tag.
                    lw.Tag = maxInfo;
                }
            finally

            {
                lw.EndUpdate();
            }

         }

        /// <summary>
        /// Gives the first tab tagged as ProtoTabData of kind Props. When there is none, both
        /// outputs stay null and nothing is created.
        /// </summary>
        private void FindPropsTabComponents(out UltraTab propsTab, out UltraListView lwProps)
        {
            propsTab = null;
            lwProps = null;

            foreach (UltraTab itm in tcProps.Tabs)
            {
                ProtoTabData recData = itm.Tag as ProtoTabData;
                if (recData != null && recData.Kind == ProtoTabKind.Props)
                {
                    propsTab = itm;
                    break;
                }
            }
            if (propsTab == null)
                return;

            // Takes the first UltraListView among the tab page's controls and ignores any others.
            foreach (Control ctlInner in propsTab.TabPage.Controls)
            {
                if (lwProps == null)
                    lwProps = ctlInner as UltraListView;
                if (lwProps != null)
                    break;
            }
            // When the tab has no list view yet, it builds one. Two 8-pixel panels in the body
            // colour pad the left and top edges, and the list view fills the rest.
            if (lwProps == null)
            {
                UltraPanel panel;

                panel = new UltraPanel();
                panel.Appearance.BackColor = this.BodyBackColor;
                panel.Width = 8;
                propsTab.TabPage.Controls.Add(panel);
                panel.Dock = DockStyle.Left;

                panel = new UltraPanel();
                panel.Appearance.BackColor = this.BodyBackColor;
                panel.Height = 8;
                propsTab.TabPage.Controls.Add(panel);
                panel.Dock = DockStyle.Top;

                lwProps = new UltraListView();
                lwProps.Appearance.BackColor = this.BodyBackColor;
                lwProps.BorderStyle = UIElementBorderStyle.None;
                lwProps.View = UltraListViewStyle.List;
                ((UltraListViewSettingsBase)lwProps.ViewSettingsList).ImageSize = new System.Drawing.Size(0, 30);
                lwProps.ViewSettingsList.MultiColumn = false;
                // The draw filter gets the same body colour as the panels and items.
                lwProps.DrawFilter = new DocPropsDrawFilter(this.BodyBackColor);
                propsTab.TabPage.Controls.Add(lwProps);
                lwProps.Dock = DockStyle.Fill;
                lwProps.Width = lwProps.Width + 20;
                // WinForms docks controls in reverse z-order. Bringing the Fill control to the
                // front makes it take the space left after both panels, rather than lying under
                // them.
                lwProps.BringToFront();

            }
        }

        #endregion IPropsTabViewer Members

        #region Информация о проверки, встроенные в вкладку свойств

        /// <summary>
        /// Признак использования вкладки естественного рубежа проверки.
        /// </summary> 
        protected virtual bool EnableProtoErrorTab
        {
            // Defaults to false; derived controls override it to use an error tab they already
            // provide instead of the one added below.
            get { return false; }
        }

        /// <summary>
        /// Построить и вывести вкладку с информацией о проверки документа.
        /// </summary> 
        protected void CreateErrorsTab()
        {
            UltraListView lw;
            UltraPanel panel;
            UltraTab tab;

            //Если нет стандартного рубежа проверки, 
            //то создаем вкладку естественного рубежа с именем "Протокол перевірки". 
            if (EnableProtoErrorTab == false)
            {
                // The default tab is added only when the adapter enables it. When
                // EnableProtoErrorTab is true, no tab is added here and the lookup below must find
                // an existing one.
                if (_DocControlAdapter.EnableErrorTab == false)
                    return;

                tab = tcProps.Tabs.Add("errors", "Протокол перевірки");
                // The ErrorList kind on the tag is how lookups tell this tab apart from the Props
                // tab.
                tab.Tag = new ProtoTabData { Kind = ProtoTabKind.ErrorList, ItemData = null };
                tab.Appearance.Image = EMPTY16x161_BMP;
            }

            //Ищем компоненты составляющие данный таб
            //Если нету - то создаем их
            FindErrorsTabComponents(out tab, out lw, out panel, out panel);

            // Without a list view there is nothing to fill, and no handlers are attached.
            if (lw == null)
                return;


            // Each error gets a fresh GUID key in "N" form (32 hex digits), so keys never collide
            // between errors. Tag keeps the error object for double-click handling and
            // GetActiveError.
            lw.Items.Clear();
            if (_DocData.ErrorInfo != null)
            {
                lw.BeginUpdate();
                try
                {
                    foreach (ErorrInfo error_item in _DocData.ErrorInfo)
                    {

                        UltraListViewItem item = lw.Items.Add(Guid.NewGuid().ToString("N"), error_item);
                        item.Appearance.BackColor = this.BodyBackColor;
                        item.Tag = error_item;
                    }
                }
                finally
                {
                    lw.EndUpdate();
                }
            }
            else
            {
                // Without ErrorInfo a single message row is shown: ErrorsAbsent for an Edited
                // document, NoVerify otherwise. It has no ErorrInfo tag, so double-clicking it
                // does nothing.
                if (_DocData.FStatus == DocStatus.Edited)
                    lw.Items.Add(Guid.NewGuid().ToString("N"), DocEdit.ErrorsAbsent).Appearance.BackColor = this.BodyBackColor;
                else
                    lw.Items.Add(Guid.NewGuid().ToString("N"), DocEdit.NoVerify).Appearance.BackColor = this.BodyBackColor;
            }

            lw.ItemActivated += new ItemActivatedEventHandler(LWErrors_ItemActivated);
            lw.ItemDoubleClick += lw_ItemDoubleClick;
            //Чтобы первая вкладка не была активной
            if (EnableProtoErrorTab == false)
            {
                // Clearing both the selected and the active tab leaves no tab chosen after the
                // default error tab is added.
                tcProps.SelectedTab = null;
                tcProps.ActiveTab = null;
            }
        }

        /// <summary>
        /// Acts only for contribution forms and only on rows whose Tag is an ErorrInfo. Any
        /// exception from opening the document or passing the error is caught and dropped, so
        /// nothing reaches the list view's event code.
        /// </summary>
        private void lw_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            if (_DocData != null && ZvitInterface.ContibutionFunc.IsContributionForm(_DocData.FormCode))
            {

                if (e.Item == null)
                    return;
                if (!(e.Item.Tag is ErorrInfo))
                    return;
                try
                {

                    this.OpenDocument();
                    SetActiveError(sender);
                }
                catch
                { }


            }
        }

        private void OpenDocument()
        {
            // OpenedDocEdit is reset first, so after any failure it stays null and SetActiveError
            // does nothing.
            OpenedDocEdit = null;
            this.Cursor = Cursors.WaitCursor;

            if (_DocData == null)
                return;
            var rep_mamager = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
            try
            {
                try
                {
                    bool isArchived = false;

                    //для документов об отчислениях (2045) открываем родительский документ (для просмотра)
                    long docCardCode = _DocData.FCardCode;
                    // A contribution form that has IDPARENT opens its parent card instead; the
                    // signing data below is also read for that card.
                    if (ZvitInterface.ContibutionFunc.IsContributionForm(_DocData.FormCode) && !_DocData.FCardData.IsIDPARENTNull())
                        docCardCode = _DocData.FCardData.IDPARENT;

                    // Signing data is loaded only while FDocSignData is unset, and only the first
                    // row is kept.
                    if (_DocData.FDocSignData == null)
                    {
                        RepDS.DOCSIGNDataTable signData = ObjHelper.GetReps.GetDocumentSigningData(docCardCode);
                        if ((signData != null) && (signData.Rows.Count > 0))
                        {
                            _DocData.FDocSignData = signData[0];
                        }
                    }

                    // Открытие документа
                    if ((_DocData.FDocState != DocState.New) &&
                        (_DocData.FDocState != DocState.Edit))
                    {
                        isArchived = true;
                    }
                    ZDocumentImplData newDocData = rep_mamager.OpenDocument(docCardCode, isArchived);


                    if (isArchived)
                    {
                        newDocData.ReadOnly = true;
                        newDocData.FCardData.FLAGS |= 1;
                    }

                    OpenedDocEdit = DocManager.OpenDocView(newDocData, SubSystems.Tex);
                }
                catch (Exception error)
                {
                    // Rethrowing the innermost exception lets the outer handlers below see the
                    // root cause, so a wrapped DocOperationException still reaches its own message
                    // box.
                    throw error.GetBaseException();
                }
            }
            catch (DocOperationException error)
            {
                // в случае ошибки вывести сообщение.
                MsgBox.Show(error.Message
                    , ZvitClientInterface.Client.Globals.PrgName
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error);
            }
            catch (Exception error)
            {
                // For any other exception the inner exception's message is shown when there is
                // one, otherwise the exception's own message.
                string errorMessage = error.Message;
                if (error.InnerException != null)
                {
                    errorMessage = error.InnerException.Message;

                }
                MsgBox.Show(errorMessage
                   , ZvitClientInterface.Client.Globals.PrgName
                   , MessageBoxButtons.OK
                   , MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Always returns an object. With no list view, no items or a non-error active row, it is
        /// an Error-kind record with empty texts; otherwise it holds the active error's message,
        /// field name and line.
        /// </summary>
        private ErorrInfoImpl GetActiveError(object sender)
        {
            ErorrInfoImpl data = new ErorrInfoImpl(ErrorInfoKind.Error, "", "");
            UltraListView lw = sender as UltraListView;
            if (lw != null && lw.Items.Count > 0)
            {
                ErorrInfo error = lw.ActiveItem.Tag as ErorrInfo;
                if (error != null)
                {
                    data.errorMessage = error.errorMessage;
                    data.filedName = error.filedName;
                    data.line = error.line;
                }
            }
            return data;
        }
        /// <summary>
        /// Сообщяем  окну редактирования о активности записи об ошибках 
        /// </summary>
        /// <param name="sender"></param>
        private void SetActiveError(object sender)
        {
            // Only a UCDocEdit2 view receives the selection, so for other view types the
            // double-click just opens the document.
            if (OpenedDocEdit != null && OpenedDocEdit is UCDocEdit2)
            {
                ErorrInfo data = GetActiveError(sender);
                ((UCDocEdit2)OpenedDocEdit).SuspendLayout();

                try
                {
                    // DoEvents first processes pending window messages, so the freshly opened view
                    // has handled them before the error is passed to it. A new ErorrInfo is built
                    // from field name, message and line.
                    System.Windows.Forms.Application.DoEvents();
                    ((UCDocEdit2)OpenedDocEdit).SelecterErrorChanged(new ErorrInfo(data.filedName, data.errorMessage, data.line));
                    // Focus goes to the opened view. The layout suspended above is resumed in
                    // finally even if the selection or focus call throws.
                    OpenedDocEdit.SetFocus();
                }
                finally
                {
                    ((UCDocEdit2)OpenedDocEdit).ResumeLayout(true);
                }
            }
        }
        #endregion
    }
}
