/*
 * Runs the collapsible side panel of tabs under the document control, plus a few toolbar actions.
 * Delete, copy and caption are handed to the current document. The add action creates a new
 * multi-document and opens it. The properties tab and the check-protocol tab are found by the kind
 * stored in each tab's Tag, created when first needed, and filled from the current document, its
 * journal tables and repository lookups. A tab click toggles the panel: HideProps shrinks the
 * parent to the tab headers and saves its height in _PropsHeight, which ShowProps restores, while
 * _PropsVisible and _currTabIndex carry the state between clicks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabControl;
using ZvitClientInterface;
using ZvitInterface;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Report;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix.Doc.DocProps;
using Infragistics.Win.UltraWinToolbars;
using PrintDocument = System.Drawing.Printing.PrintDocument;
using Infragistics.Win.UltraWinTree;

namespace EvreTix
{
	public partial class UCDocMain2 : UserControl, ITabUserControl3, IPropsTabCustomTab
	{
        #region Add for every doc
        /// <summary>
        /// Creates a document record of the fixed char code, attaches an appendix and opens it in
        /// the editor as a new, savable document; the tool argument is not used.
        /// </summary>
        private void addeverydoc_Execute(ToolBase t)
        {
                        // The creator, firm code and firm id come from the client globals, so
                        // these must be set before the command runs; GenGUID asks the creator to
                        // generate an identifier for the record.
                        ZvitInterface.RTFDoc.RTFDocCrtParam crtPrm = new ZvitInterface.RTFDoc.RTFDocCrtParam
                        {
                                CharCode = "MULTIDOC",
                                GlobalEdrpou = "311131113",
                                CrtUserId = ZvitClientInterface.Client.Globals.UserID,
                                GenGUID = true,
                                OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU,
                                IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm
                        };

                        System.Int64 docId = ZvitInterface.ObjHelper.GetRtfDoc.CreateRTFDocument(crtPrm, true);
                        // An id below 1 means creation failed, so the user gets an error box and
                        // the method stops before any appendix or view is made for an invalid id.
                        if (docId < 1)
                        {
                                ZvitClientInterface.MsgBox.Show("Неможливо завантажити шаблон, перевірте з’єднання з платформою ПТАХ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                return;
                        }

    // The appendix is added before the view opens, so the editor loads the document with it
    // already in place; the out result is discarded.
    ZvitShared.Helpers.PDAppendixHelper.AddAppendix(docId, ZvitClientInterface.Client.Globals.CurrentFirm, out _, true);

                        // The char code is taken from the same creation parameters, so the opened
                        // view and the created record always agree on the document kind.
                        EvreTix.RTFDoc.PDRstUtils.OpenDocView(
                                docId: docId,
                                docHaveModalId: false,
                                isNew: true,
                                docCharcode: crtPrm.CharCode,
                                firmName: ZvitClientInterface.Client.Globals.CurrentFirmResolved,
                                openModalId: false,
                                saveEnabled: true,
                                ssLocation: SubSystems.ssUnviverslServ);
                }
		#endregion

		#region del_Execute
		/// <summary>
		/// Delete is passed to the current document control; with no document open the command does
		/// nothing.
		/// </summary>
		private void del_Execute(ToolBase tool)
		{
			if (CurDoc != null)
			{
				CurDoc.del_Execute(tool);
			}
		}
		#endregion

		#region copy_Execute
		/// <summary>
		/// Copy follows the same pattern as delete: delegated when a document is open, ignored
		/// otherwise.
		/// </summary>
		private void copy_Execute(ToolBase tool)
		{
			if (CurDoc != null)
			{
				CurDoc.copy_Execute(tool);
			}
		}
		#endregion

		/// <summary>
		/// Saves the control held in prevUCKvt when there is one; when it is null the call is a
		/// no-op.
		/// </summary>
		private void ExportKvt()
		{
			if (prevUCKvt != null)
			{
				prevUCKvt.Save();
			}
		}

		#region CustomCaption
		/// <summary>
		/// Proxies the caption of the current document; reading with no document gives null, and a
		/// value set with no document is dropped, not kept for a later one.
		/// </summary>
		public string CustomCaption
		{
			get
			{
				if (CurDoc != null)
				{
					return CurDoc.CustomCaption;
				}
				return null;
			}
			set
			{
				if (CurDoc != null)
				{
					CurDoc.CustomCaption = value;
				}
			}
		}
		#endregion

		#region Props

		#region btCloseTracePanel_Paint
		/// <summary>
		/// Draws the close glyph of the trace panel button as two 2 px black diagonals, sized from
		/// the control's own client area so the cross scales with the button.
		/// </summary>
		private void btCloseTracePanel_Paint(object sender, PaintEventArgs e)
		{
			Rectangle activeRectangle = ((Control)sender).ClientRectangle;
			// The cross is drawn in a square taken from the top-left of the client area, 6 px in
			// from each side. For example, a 40x24 area becomes 24x24, and then a 12x12 cross.
			if (activeRectangle.Width < activeRectangle.Height)
			{
				activeRectangle.Height = activeRectangle.Width;
			}
			else if (activeRectangle.Width > activeRectangle.Height)
			{
				activeRectangle.Width = activeRectangle.Height;
			}
			activeRectangle.Inflate(-6, -6);
			using (Pen pen = new Pen(Color.Black, 2f))
			{
				// The two diagonals of the shrunken square, corner to corner, form the cross.
				e.Graphics.DrawLine(pen, activeRectangle.Left, activeRectangle.Top, activeRectangle.Right, activeRectangle.Bottom);
				e.Graphics.DrawLine(pen, activeRectangle.Right, activeRectangle.Top, activeRectangle.Left, activeRectangle.Bottom);
			}

		}
		#endregion

		#region tcProps_MouseClick
		private void tcProps_MouseClick(object sender, MouseEventArgs e)
		{
			// Hit-tests the click and walks up through parent elements, since the point may fall
			// on a child element inside a tab header or its close button rather than on the tab
			// element itself.
			Infragistics.Win.UIElement element = tcProps.UIElement.ElementFromPoint(e.Location);
			while (element != null)
			{
				Infragistics.Win.UltraWinTabs.TabItemButtonUIElement buttonElement = element as Infragistics.Win.UltraWinTabs.TabItemButtonUIElement;
				Infragistics.Win.UltraWinTabs.TabItemUIElement tabItemUIElement = element as Infragistics.Win.UltraWinTabs.TabItemUIElement;
				Infragistics.Win.UltraWinTabs.ITabItem tabItem = null;
				// A close button and the tab header both resolve to the same tab item, so either
				// kind of click toggles the panel in the same way.
				if (buttonElement != null)
				{//клик на закрытие вкладки
					tabItem = buttonElement.TabItem;
				}
				else if (tabItemUIElement != null)
				{//клик на вкладку
					tabItem = tabItemUIElement.TabItem;

				}
				// Disabled elements are passed over and the walk moves on to the parent.
				if (tabItem != null && element.Enabled)
				{
					// With _currTabIndex 2 and the panel open, a click on tab 2 collapses it and
					// sets the index to -1; a click on tab 3 shows the panel (no change if already
					// shown) and makes 3 current.
					if (tabItem.Index == _currTabIndex && _PropsVisible)
					{//если нажали на закладку текущую
						HideProps();
						_currTabIndex = -1;
						break;
					}
					ShowProps();
					_currTabIndex = tabItem.Index;
					break;
				}
				element = element.Parent;
			}
			// When the click hit no tab, the previous index is applied again; after a collapse the
			// index is -1, so the tabs stay cleared as HideProps left them.
			if (_currTabIndex >= 0)
			{
				tcProps.Tabs[_currTabIndex].Active = true;
				tcProps.Tabs[_currTabIndex].Selected = true;
			}
		}
		#endregion

		#region HideProps
		/// <summary>
		/// The early return keeps _PropsHeight from being overwritten with the collapsed height,
		/// which ShowProps would then restore.
		/// </summary>
		private void HideProps()
		{
			if (!_PropsVisible)
			{
				return;
			}
			_PropsHeight = tcProps.Parent.ClientSize.Height;
			// The parent keeps only the tab control's height minus its page area, that is the
			// header strip: tcProps 200 px tall with a 170 px page leaves 30 px.
			tcProps.Parent.ClientSize = new Size(tcProps.Parent.ClientSize.Width,
				tcProps.Height - tcProps.TabPageSize.Height);
			// The splitter is hidden while collapsed so the strip cannot be dragged open.
			splitter2.Visible = false;

			_PropsVisible = false;
			tcProps.SelectedTab = null;
			tcProps.ActiveTab = null;
		}
		#endregion
		#region ShowProps
		/// <summary>
		/// Restores the height saved by the last HideProps; the early return keeps an open panel
		/// from being resized.
		/// </summary>
		private void ShowProps()
		{
			if (_PropsVisible)
			{
				return;
			}
			tcProps.Parent.ClientSize = new Size(tcProps.Parent.ClientSize.Width, _PropsHeight);
			splitter2.Visible = true;
			_PropsVisible = true;
		}
		#endregion

		#region CreatePropsTab
		/// <summary>
		/// The tab is marked by a ProtoTabData of kind pkExtraProps in its Tag, and that Tag, not
		/// the "props" key, is what CheckCreatePropsTab and FindPropsTabComponents search for. The
		/// list inside is built lazily by FindPropsTabComponents.
		/// </summary>
		private void CreatePropsTab()
		{
			UltraTab newTab = tcProps.Tabs.Add("props", "Властивості");
            ZvitInterface.Doc.ProtoTabData displayData = new ZvitInterface.Doc.ProtoTabData
            {
                Kind = ZvitInterface.Doc.ProtoTabKind.pkExtraProps,
                ItemData = null
			};
			newTab.Tag = displayData;
			newTab.Appearance.Image = Properties.Resources.empty16x161;

			// No tab is left selected, so adding the tab does not open the panel.
			tcProps.SelectedTab = null;
			tcProps.ActiveTab = null;
		}
		#endregion

		#region CheckCreatePropsTab
		/// <summary>
		/// Creates the properties tab only when no tab carries the pkExtraProps kind, so repeated
		/// calls add it once.
		/// </summary>
		private void CheckCreatePropsTab()
		{
			UltraTab propsTab = null;

			foreach (UltraTab ut in tcProps.Tabs)
			{
				ZvitInterface.Doc.ProtoTabData currTabData = ut.Tag as ZvitInterface.Doc.ProtoTabData;
				if (currTabData != null && currTabData.Kind == ZvitInterface.Doc.ProtoTabKind.pkExtraProps)
				{
					propsTab = ut;
					break;
				}
			}

			if (propsTab == null)
			{//создадим таб
				CreatePropsTab();
			}
		}
		#endregion

		#region FillPropsTab
		/// <summary>
		/// Rebuilds the property rows from the current document. A properties tab must already
		/// exist (CheckCreatePropsTab), since FindPropsTabComponents returns a null list when none
		/// is found.
		/// </summary>
		private void FillPropsTab(ZvitData.DocJournalDS.CARDJOURNALOPERDataTable operTable, ZvitData.DocJournalDS.CARDSENDSTTDataTable sendsttTable)
		{
			UltraTab propsTab;
			UltraListView lwProps;
			FindPropsTabComponents(out propsTab, out lwProps);

			// Clearing comes before the document check, so with no document the list ends up empty
			// rather than showing the rows of a previous one.
			lwProps.Items.Clear();

			if (CurDoc == null || CurDoc.Doc == null)
				return;
			// BeginUpdate and EndUpdate in try/finally batch all row changes into one redraw and
			// make sure updating resumes even if a lookup throws.
			lwProps.BeginUpdate();
			try
			{
				//Статус документа
				UltraListViewItem iProp;
				string stateProp = CurDoc.DocStateText;
				IReps reps = MELVILIAEnvironment.GetObject<IReps>();

				if (!string.IsNullOrEmpty(stateProp))
				{
					// Each row has a fixed string key, a caption as its text and its value wrapped
					// in PropItemInfo in the Tag; the width pass at the end reads those Tags.
					iProp = lwProps.Items.Add("100", ZvitInterface.Doc.DocSigner.SttCaption);
					iProp.Tag = new ZvitInterface.Doc.PropItemInfo(stateProp);
				}
				//Результат сверки контрагента
				string checkresult = String.Empty;
				if (CurDoc != null)
				{
					// The partner check is read only for form code 0 or invoice forms; CHECKCONTR
					// is converted to Int16 and cast to the result enum, and any value outside the
					// four handled cases leaves checkresult empty, so no row is added.
					if (CurDoc.Doc.FormCode == 0 || ZvitInterface.NaklFunction.IsNaklForm(CurDoc.Doc.FormCode))
					{
						object v = ((MELVILIA.Document.Data.AbstractDocumentRow)CurDoc.Doc.GetDocumentInstance()).GetValue("CHECKCONTR");
						if (v != null)
						{
							ZvitInterface.PartnerCheckDocResult c = (ZvitInterface.PartnerCheckDocResult)Convert.ToInt16(v);
							if (c == ZvitInterface.PartnerCheckDocResult.DifferentPartners)
							{
								checkresult = "Дані відрізняються від ЄДК";
							}
							else if (c == ZvitInterface.PartnerCheckDocResult.PartnerMissing)
							{
								checkresult = "Контрагент відсутній в ЄДК";
							}
							else if (c == ZvitInterface.PartnerCheckDocResult.NoConnection)
							{
								checkresult = "Відсутнє з'єднання з ЄДК";
							}
							else if (c == ZvitInterface.PartnerCheckDocResult.EqualsPartners)
							{
								checkresult = "Дані звірено з ЄДК";
							}
						}
					}
				}

				if (!string.IsNullOrEmpty(checkresult))
				{
					iProp = lwProps.Items.Add("101", "Перевірка контрагента:");
					iProp.Tag = new ZvitInterface.Doc.PropItemInfo(checkresult);
				}

				//статус сверки по схеме ошибок
				iProp = lwProps.Items.Add("200", ZvitInterface.Doc.DocSigner.ErrorCaption);
				if (CurDoc.Doc.FStatus == DocStatus.dsVerifyError)
				{
					iProp.Tag = new ZvitInterface.Doc.PropItemInfo(ZvitInterface.Doc.DocSigner.ErrorText);
				}
				else
				{
					iProp.Tag = new ZvitInterface.Doc.PropItemInfo(ZvitInterface.Doc.DocSigner.NoErrorText);
				}
				//срок отправки
				DateTime sendTerm;
				// The period type goes through its string form into Enum.Parse, which also accepts
				// a numeric string. The code treats DateTime.MinValue as no send term, and then no
				// term row appears.
				reps.GetFormSendTerm(CurDoc.Doc.FormCode, 
					(EPeriodType)Enum.Parse(typeof(EPeriodType), CurDoc.Doc.FCardData.PERTYPE.ToString()), 
					CurDoc.Doc.FCardData.PERDATE, out sendTerm);
                    if (sendTerm != DateTime.MinValue)
                    {
                        iProp = lwProps.Items.Add("210", ZvitInterface.Doc.DocSigner.SendTermCaption);
                        iProp.Tag = new ZvitInterface.Doc.PropItemInfo(sendTerm.ToString("dd.MM.yyyy HH:mm"));
                    }
				//отчетный период
				iProp = lwProps.Items.Add("700", ZvitInterface.Doc.DocSigner.PerCaption);
                    iProp.Tag = new ZvitInterface.Doc.PropItemInfo(PeriodInfo.GetPeriodAnsiName(
                    CurDoc.Doc.FCardData.PERDATE,
                    (EPeriodType)CurDoc.Doc.FCardData.PERTYPE, true));

                    //дата модификации
                    iProp = lwProps.Items.Add("400", ZvitInterface.Doc.DocSigner.ModifiedCaption);
                    iProp.Tag = new ZvitInterface.Doc.PropItemInfo(CurDoc.Doc.FCardData.MODDATE.ToString("dd.MM.yyyy HH:mm"));

                    //Пользователь-создатель тек. док. (если есть)
                    if (!CurDoc.Doc.FCardData.IsCRTUSERNull())
                    {
                        UsersDS.UserDataTable userTable = MELVILIAEnvironment.GetObject<ZvitInterface.IUser>().GetUserData(CurDoc.Doc.FCardData.CRTUSER);
                        if (userTable != null)
                        {
                            if (userTable.Rows.Count > 0)
                            {
                                string creatoruser = string.Empty;
                                UsersDS.UserRow userRow = userTable.Rows[0] as UsersDS.UserRow;
                                iProp = lwProps.Items.Add("420", ZvitInterface.Doc.DocSigner.CrtUserCaption);
                                if (!userRow.IsNAMENull())
                                {
                                    creatoruser += userRow.NAME;
                                }
                                if (!userRow.IsFIONull())
                                {
                                    if (!string.IsNullOrEmpty(creatoruser))
                                    {
                                        creatoruser = creatoruser + ": " + userRow.FIO;
                                    }
                                    else
                                    {
                                        creatoruser = userRow.FIO;
                                    }
                                }
                                iProp.Tag = new ZvitInterface.Doc.PropItemInfo(creatoruser);
                            }
                        }
                    }

                    //Пользователь, модифициеровавший тек. док. (если есть)
                    if (!CurDoc.Doc.FCardData.IsMODUSERNull())
                    {
                        UsersDS.UserDataTable userTable = MELVILIAEnvironment.GetObject<ZvitInterface.IUser>().GetUserData(CurDoc.Doc.FCardData.MODUSER);
                        if (userTable != null)
                        {
                            if (userTable.Rows.Count > 0)
                            {
                                string moduser = string.Empty;                               
                                UsersDS.UserRow userRow = userTable.Rows[0] as UsersDS.UserRow;
                                iProp = lwProps.Items.Add("410", ZvitInterface.Doc.DocSigner.ModUserCaption);
                                if (!userRow.IsNAMENull())
                                {
                                    moduser += userRow.NAME;
                                }
                                if (!userRow.IsFIONull())
                                {
                                    if (!string.IsNullOrEmpty(moduser))
                                    {
                                        moduser = moduser + ": " + userRow.FIO;
                                    }
                                    else
                                    {
                                        moduser = userRow.FIO;
                                    }
                                }
                                iProp.Tag = new ZvitInterface.Doc.PropItemInfo(moduser);
                            }
                        }
                    }

                    //получатель формы
                    string rcvr; //получатель
                string part; //группа
                // The receiver and group come from one repository lookup; the group row is added
                // whether or not the receiver is shown.
                reps.GetFormPartGroup(CurDoc.Doc.FormCode, out rcvr, out part);
                // The receiver row appears when no edit parameters are set or when they allow it.
                if ((_EditParams == null) || (_EditParams.ShowRcvrInProps == true))
                {
                    if (!string.IsNullOrEmpty(rcvr))
                    {
                        iProp = lwProps.Items.Add("500", ZvitInterface.Doc.DocSigner.RcvCaption);
                        int code;
                        int sendStt;
                        // Both codes start as dsAccepted and only covering forms fetch the real
                        // send statuses; a code of -1 from that call becomes 100 before the
                        // comparison below.
                        code = sendStt = (int)ZvitInterface.DocSendStt.dsAccepted;
                        if ((CurDoc.Doc != null) && ZvitInterface.NaklFunction.IsCoveringForm(CurDoc.Doc.FormCode))
                        {//зафиксируем кол-во статусов отправки
                            ZvitInterface.ObjHelper.GetNakl.GetNaklSendStatuses(CurDoc.Doc.FCardCode, CurDoc.Doc.FormCode, out sendStt, out code);
                        }
                        if (code == -1)
                        {
                            code = 100;
                        }
                        // A natural-type invoice needs the NAKL_TYPE property to exist, so
                        // documents without it never take that branch.
                        var isNatInv = CurDoc.VisualDoc.GetPropertyInfoByName("NAKL_TYPE") != null &&
                                       CurDoc.VisualDoc.GetLongValue("NAKL_TYPE") == (long)ZvitInterface.NaklType.NatInv;
                        // For a natural-type invoice or a send code other than accepted, the
                        // receiver is read from the document fields, except in the two
                        // error-control statuses, where the repository receiver is kept.
                        if (isNatInv || code != (int)ZvitInterface.DocSendStt.dsAccepted)
                        {
                            if (sendStt != (int)ZvitInterface.DocSendStt.dsFromAgentErrCtrl &&
                                sendStt != (int)ZvitInterface.DocSendStt.dsFromContragentErrCtrl) //оказывается, если пришла квитанция с ошибками, то получателем является временное свойство из квитанции
                            {
                                string rcvrName, edrpou;
                                // The name and code fields depend on the form kind, checked in
                                // order: natural invoice, invoice form, waybill, otherwise generic
                                // NAME and EDRPOU. The value reads "[code] name", for example
                                // "[12345678] Firm".
                                if (isNatInv)
                                {
                                    rcvrName = CurDoc.VisualDoc.GetStringValue("FIRM_NAME");
                                    edrpou = CurDoc.VisualDoc.GetStringValue("FIRM_EDRPOU");
                                }
                                else if (ZvitInterface.NaklFunction.IsNaklForm(CurDoc.Doc.FormCode))
                                {
                                    rcvrName = CurDoc.VisualDoc.GetStringValue("N3");
                                    edrpou = CurDoc.VisualDoc.GetStringValue("EDR_POK");
                                }
                                else if (ZvitInterface.NaklFunction.IsWaybill(CurDoc.Doc.FormCode))
                                {
                                    rcvrName = CurDoc.VisualDoc.GetStringValue("N16");
                                    edrpou = CurDoc.VisualDoc.GetStringValue("EDR_POK");
                                }
                                else
                                {
                                    rcvrName = CurDoc.VisualDoc.GetStringValue("NAME");
                                    edrpou = CurDoc.VisualDoc.GetStringValue("EDRPOU");
                                }
                                iProp.Tag = new ZvitInterface.Doc.PropItemInfo($"[{edrpou}] {rcvrName}");
                            }
                            else
                            {
                                iProp.Tag = new ZvitInterface.Doc.PropItemInfo(rcvr);
                            }
                        }
                        else
                        {
                            iProp.Tag = new ZvitInterface.Doc.PropItemInfo(rcvr);
                        }
                    }
                }

                    if (!string.IsNullOrEmpty(part))
                    {
                        iProp = lwProps.Items.Add("600", ZvitInterface.Doc.DocSigner.GroupCaption);
                        iProp.Tag = new ZvitInterface.Doc.PropItemInfo(part);
                    }

                    //УМ
                    iProp = lwProps.Items.Add("800", ZvitInterface.Doc.DocSigner.UMCaption);
                    // The UM row shows the document's um_name attribute.
                    iProp.Tag = new ZvitInterface.Doc.PropItemInfo(CurDoc.VisualDoc.GetAttribute("um_name"));

                    //Кол-во страниц
                    iProp = lwProps.Items.Add("900", ZvitInterface.Doc.DocSigner.PagesCaption);
                    // The page count shows only visible pages.
                    iProp.Tag = new ZvitInterface.Doc.PropItemInfo(CurDoc.VisiblePageCount.ToString());

                // Journal operations get keys from 1000 upward, increased only when a row is
                // added: of three operations where GetOperName rejects the second, the others get
                // "1000" and "1001". Rows without a type or date are skipped.
                if (operTable != null && sendsttTable != null)
                {
                    int lwPropsId = 1000;
                    foreach (DocJournalDS.CARDJOURNALOPERRow drOper in operTable)
                    {
                        if ((!drOper.IsOPERTYPENull()) && (!drOper.IsOPERDATENull()))
                        {
                            var sendstt = (ZvitInterface.DocSendStt)Enum.Parse(typeof(ZvitInterface.DocSendStt), drOper.OPERTYPE.ToString());
                            var operdate = drOper.OPERDATE;

                            string operName;
                            // GetOperName gets the status and date by ref and may change them, so
                            // the row shows the adjusted values, not the raw journal ones.
                            if (GetOperName(ref sendstt, ref operdate, sendsttTable, CurDoc, _SubSystem, out operName))
                            {
                                iProp = lwProps.Items.Add(lwPropsId.ToString(), operName + ":");
                                string users;
                                users = drOper.IsUSERNAMENull() ? string.Empty : drOper.USERNAME;
                                if (!drOper.IsNOTESNull())
                                {
                                    // Notes are appended as "user, note" only for the listed
                                    // statuses and only when non-empty; for other statuses they
                                    // are ignored.
                                    if (sendstt == ZvitInterface.DocSendStt.dsReady ||
                                        sendstt == ZvitInterface.DocSendStt.dsEntryAgent ||
                                        sendstt == ZvitInterface.DocSendStt.dsFromAgentReceiver
                                        || sendstt == ZvitInterface.DocSendStt.dsExpMessageAgent ||
                                        sendstt == ZvitInterface.DocSendStt.dsAccAllowedIncSK
                                        ) //берем коммент, если документ перевели в состояние готов.
                                    {
                                        if (drOper.NOTES.Length > 0)
                                        {
                                            users = users + ", " + drOper.NOTES;
                                        }
                                    }
                                }
                                iProp.Tag = new ZvitInterface.Doc.PropItemInfo("дата та час: " + operdate.ToString("dd.MM.yyyy HH:mm") + ", користувач: " +
                                     users);
                                lwPropsId++;
                            }
                        }
                    }
                }

                // Measures every caption, value and comment, scales each width by 1.3 and keeps
                // the maximum per column: a 100 px caption gives 130. The result is stored in
                // lwProps.Tag for layout.
                ZvitInterface.Doc.PropMaxItemInfo propInfo = new ZvitInterface.Doc.PropMaxItemInfo()
                {
                    MaxCommentLength = 0,
                    MaxValLength = 0,
                    MaxCaptionLength = 0
                };
				float maxItemLenFactor = 1.3f;
				using (var g = lwProps.CreateGraphics())
				{
					// Captions are measured with the shared font constants, values and comments
					// with the list view's own font.
					using (Font f = new Font(ZvitFontConstants.FontName, ZvitFontConstants.FontSize))
					{
						foreach (UltraListViewItem ui in lwProps.Items)
						{
							int itemlen = (int)g.MeasureString(ui.Text, f).Width;
							if (propInfo.MaxCaptionLength < (int)(maxItemLenFactor * itemlen))
							{
								propInfo.MaxCaptionLength = (int)(maxItemLenFactor * itemlen);
							}
							ZvitInterface.Doc.PropItemInfo pinfo = ui.Tag as ZvitInterface.Doc.PropItemInfo;
							if (pinfo != null)
							{
								itemlen = (int)g.MeasureString(pinfo.Value, lwProps.Font).Width;
								if (propInfo.MaxValLength < (int)(maxItemLenFactor * itemlen))
								{
									propInfo.MaxValLength = (int)(maxItemLenFactor * itemlen);
								}
								itemlen = (int)g.MeasureString(pinfo.Comment, lwProps.Font).Width;
								if (propInfo.MaxCommentLength < (int)(maxItemLenFactor * itemlen))
								{
									propInfo.MaxCommentLength = (int)(maxItemLenFactor * itemlen);
								}
							}
						}
					}
				}
				lwProps.Tag = propInfo;
			}
			finally
			{
				lwProps.EndUpdate();
			}
		}
		#endregion

		#region FindPropsTabComponents
		/// <summary>
		/// Finds the properties tab by its Tag kind and the first UltraListView on its page; with
		/// no such tab both outputs stay null. If the page has no list, it builds 8 px left and top
		/// margin panels in the window colour and a borderless single-column list with 30 px rows
		/// and the document draw filter.
		/// </summary>
		private void FindPropsTabComponents(out UltraTab propsTab, out UltraListView lwProps)
		{
			propsTab = null;
			lwProps = null;
			foreach (UltraTab ut in tcProps.Tabs)
			{
				ZvitInterface.Doc.ProtoTabData currTabData = ut.Tag as ZvitInterface.Doc.ProtoTabData;
				if (currTabData != null && currTabData.Kind == ZvitInterface.Doc.ProtoTabKind.pkExtraProps)
				{
					propsTab = ut;
					break;
				}
			}
			if (propsTab == null)
			{
				return;
			}
			// The loop stops at the first list view found on the page.
			foreach (Control ct in propsTab.TabPage.Controls)
			{
				if (lwProps == null)
				{
					lwProps = ct as UltraListView;
				}
				if (lwProps != null)
				{
					break;
				}
			}
			if (lwProps == null)
			{
				Infragistics.Win.Misc.UltraPanel lwEmptyPanelLeft = new Infragistics.Win.Misc.UltraPanel
				{
					Appearance =
					{
						BackColor = SystemColors.Window
					},
					Width = 8
				};
				propsTab.TabPage.Controls.Add(lwEmptyPanelLeft);
				lwEmptyPanelLeft.Dock = DockStyle.Left;

				Infragistics.Win.Misc.UltraPanel lwEmptyPanel = new Infragistics.Win.Misc.UltraPanel
				{
					Appearance =
					{
						BackColor = SystemColors.Window
					},
					Height = 8
				};
				propsTab.TabPage.Controls.Add(lwEmptyPanel);
				lwEmptyPanel.Dock = DockStyle.Top;

				lwProps = new UltraListView
				{
					BorderStyle = UIElementBorderStyle.None,
					View = UltraListViewStyle.List,
					ViewSettingsList =
					{
						ImageSize = new Size(0, 30),
						MultiColumn = false
					},
					DrawFilter = new Doc.DocPropsDrawFilter()
				};
				propsTab.TabPage.Controls.Add(lwProps);
				lwProps.Dock = DockStyle.Fill;
				// BringToFront makes the filled list dock last, so it takes only the space left
				// after the left and top margins.
				lwProps.BringToFront();
			}
		}
		#endregion

		#region ErrorTab
		#region CreateErrorsTab
		/// <summary>
		/// Does nothing unless EditParams.EnableErrorTab is set; otherwise adds a tab tagged
		/// pkErrorTab and fills its list. EditParams and CurDoc.Doc are used without null checks,
		/// so both must be set.
		/// </summary>
		private void CreateErrorsTab()
		{
			if (!EditParams.EnableErrorTab)
			{
				return;
			}

			UltraTab newTab = tcProps.Tabs.Add("errors", "Протокол перевірки");
            ZvitInterface.Doc.ProtoTabData displayData = new ZvitInterface.Doc.ProtoTabData
            {
                Kind = ZvitInterface.Doc.ProtoTabKind.pkErrorTab,
                ItemData = null
			};
			newTab.Tag = displayData;
			newTab.Appearance.Image = Properties.Resources.empty16x161;

			UltraTab errorsTab;
			UltraListView lwErrors;
			Infragistics.Win.Misc.UltraPanel pnlChldBottom;
			Infragistics.Win.Misc.UltraPanel pnlChldLeft;
			FindErrorsTabComponents(out errorsTab, out lwErrors, out pnlChldBottom, out pnlChldLeft);

			lwErrors.Items.Clear();

			if (CurDoc.Doc.ErrorInfo != null)
			{
				lwErrors.BeginUpdate();
				try
				{
					// The counter i keeps pace with the foreach, so ErrorInfo[i] is the same entry
					// as eInfo; rows are red by default and green for the Purpl kind.
					int i = 0;
					foreach (MELVILIA.Report.Document.ErorrInfo eInfo in CurDoc.Doc.ErrorInfo)
					{
						// Keys are fresh GUIDs in "N" form, 32 hex digits, so identical messages
						// still become separate rows.
						UltraListViewItem li = lwErrors.Items.Add(Guid.NewGuid().ToString("N"), eInfo);
						li.Tag = eInfo;

                        li.Appearance.ForeColor = Color.Red;
						if (CurDoc.Doc.ErrorInfo[i].Kind == ZvitInterface.ErrorInfoKind.Purpl)
						{
							li.Appearance.ForeColor = Color.Green;
						}

						i++;
					}
				}
				finally
				{
					lwErrors.EndUpdate();
				}
			}
			else
			{
				// With no error info a single row tells which case applies: dsNoVerifyError shows
				// that errors are absent, and any other status shows that no check was run.
				if (CurDoc.Doc.FStatus == ZvitInterface.DocStatus.dsNoVerifyError)
				{
					lwErrors.Items.Add(Guid.NewGuid().ToString("N"), ZvitInterface.Doc.DocEdit.ErrorsAbsent);
				}
				else
				{
					lwErrors.Items.Add(Guid.NewGuid().ToString("N"), ZvitInterface.Doc.DocEdit.NoVerify);
				}
			}
			// The handlers are attached once the list is filled, so activating or clicking an
			// error row reaches LWErrors_ItemActivated and LWErrors_Click.
			lwErrors.ItemActivated += new ItemActivatedEventHandler(LWErrors_ItemActivated);
			lwErrors.Click += new EventHandler(LWErrors_Click);

			tcProps.SelectedTab = null;
			tcProps.ActiveTab = null;
		}
		#endregion

		#region CheckCreateErrorsTab
		/// <summary>
		/// Returns at once when the error tab is disabled; otherwise creates it only when no tab
		/// carries pkErrorTab, so repeated calls add it once.
		/// </summary>
		private void CheckCreateErrorsTab()
		{
			UltraTab errorsTab = null;

			if (!EditParams.EnableErrorTab)
			{
				return;
			}

			foreach (UltraTab ut in tcProps.Tabs)
			{
				ZvitInterface.Doc.ProtoTabData currTabData = ut.Tag as ZvitInterface.Doc.ProtoTabData;
				if (currTabData != null && currTabData.Kind == ZvitInterface.Doc.ProtoTabKind.pkErrorTab)
				{
					errorsTab = ut;
					break;
				}
			}

			if (errorsTab == null)
			{//создадим таб
				CreateErrorsTab();
			}
		}
		#endregion
		#endregion

		#endregion
	}
}
