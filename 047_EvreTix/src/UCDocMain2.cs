/*
 * Shows one document editor (UCDocEdit2) inside a main-window tab, together with a panel of
 * property tabs: properties, errors, receipts from the journal, notation, the change history of a
 * cell and linked documents. The constructor builds the controls, reads the user's panel height
 * and visibility and adds the document. AddDoc subscribes this control to the editor's events,
 * whose handlers fill the error list and the cell-history grid. Receipt tabs are collected between
 * BeginOpJrnUpdate and EndOpJrnUpdate and created only when the outermost end is reached. The Load
 * handler fills the journal once and then starts a short one-shot timer that gives focus and
 * scroll position back to the editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELVILIA.Report.Control;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using EvreTix.Nakl;
using EvreTix.RTFDoc;
using ZvitClientInterface;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitShared.Resource;

namespace EvreTix
{
	[ToolboxItem(false), DesignTimeVisible(false)]
	public partial class UCDocMain2 : UserControl, ITabUserControl3, ITabUserControl2, ITabUserControl, ITabUserClose, IPropsTabCustomTab
	{
		/// <summary>
		/// Config key for the panel height; unlike SETK_PROPSVISIBLE it does not include the user
		/// login, so every login on the machine shares one height.
		/// </summary>
		private const string SETK_PROPSHEIGHT = "propsheight";

		/// <summary>
		/// The editor shown in Panel_Doc. It stays null when no document was given or when AddDoc
		/// failed, so every member checks it before use.
		/// </summary>
		public UCDocEdit2 CurDoc;

		private USKVT prevUCKvt;
		private bool startShowOper;
		private int _PropsHeight;
		private bool _PropsVisible;
		private bool _DisableActionTab;
		/// <summary>
		/// Last index of a selected tab; the Escape handler sets it to -1 when it closes the panel.
		/// </summary>
		private bool _ResendVisible;
		private int _currTabIndex;
		private SubSystems _SubSystem;
		private bool showLastKvt;
		/// <summary>
		/// Text of lblAction as the designer set it, taken right after InitializeComponent;
		/// SetStateActions puts it back when no actions are passed.
		/// </summary>
		private string _InitialContent;
		/// <summary>
		/// One-shot timer: Load enables it, and its Tick disables it before doing any work.
		/// </summary>
		private Timer _DelayTimer;

		/// <summary>
		/// Passes a null editParams, so the field's default DocEditParams stays in place.
		/// </summary>
		public UCDocMain2(ZDocumentImplData pDoc, SubSystems subSystem, DocOpenMode openMode) : this(pDoc, null, subSystem, openMode)
		{
		}

		public UCDocMain2(ZDocumentImplData pDoc, DocEditParams editParams, SubSystems subSystem, DocOpenMode openMode, bool showLastKvt = false)
		{
			this.showLastKvt = showLastKvt;

				this._OpenMode = openMode;

			Infragistics.Win.UltraWinExplorerBar.Resources.Customizer.SetCustomizedString("NavigationPaneExpansionButton_ToolTipText_Collapse", "Згорнути");
			Infragistics.Win.UltraWinExplorerBar.Resources.Customizer.SetCustomizedString("NavigationPaneExpansionButton_ToolTipText_Expand", "Розгорнути");
			Infragistics.Win.UltraWinExplorerBar.Resources.Customizer.SetCustomizedString("NavigationPaneCollapsedGroupArea_ToolTipText", "Розгорнути");

			// With null, _EditParams keeps its field initializer, so EditParams is never null
			// here.
			if (editParams != null)
			{
				_EditParams = editParams;
			}

			_SubSystem = subSystem;

			InitializeComponent();

			// Whenever panel1 is resized, the rich text box of the active proto tab grows by one
			// pixel in width, but only when it holds text. With no active tab, or an empty box,
			// nothing changes.
			panel1.SizeChanged += (o, arg) =>
			{
				FindProtoTabComponents(tcProps.ActiveTab, out var rtb);

				if (rtb != null && !string.IsNullOrEmpty(rtb.Text))
				{
					rtb.Size = new Size(rtb.Size.Width + 1, rtb.Size.Height);
				}
			};

			MenuUtils.ChangeImagesForToolBarOld(tbMgrProps, false);

			tbMgrProps.DrawFilter = new ColorToolbarDrawFilter(Color.White);

			// Must come after InitializeComponent, because lblAction only exists from that point.
			this._InitialContent = lblAction.Value.ToString();

			// Keeps tableLayout at half the width of the tab control; see tcSizeChanged.
			tcProps.SizeChanged += new EventHandler(tcSizeChanged);

			// The title depends on the subsystem: income documents, certificate requests, and
			// every other subsystem falls back to the report title.
			if (_SubSystem == SubSystems.PoDohodam)
			{
				ultraLabel1.Text = DocEditAction.DocumentTitle;
			}
			else if (_SubSystem == SubSystems.PoSpravke)
			{
				ultraLabel1.Text = DocEditAction.CertReqTitle;
			}
			else
			{
				ultraLabel1.Text = DocEditAction.ReportTitle;
			}

			// The blink period of unread receipt tabs, in milliseconds; each tick flips the bold
			// state.
			tmBlink.Interval = 800;

			// The property tabs are shown only in the modern view.
			tcProps.Visible = Client.Globals.ModernView;

			tcProps.DrawFilter = new TabDrawFilter();

			// No tab is active at the start, so the panel does not open on its own before it is
			// filled.
			tcProps.SelectedTab = null;
			tcProps.ActiveTab = null;

			_PropsVisible = false;
			_PropsHeight = 200;

			bool propsVisible = false;
			// The default values set above stay in place for any key that is missing.
			Dictionary<string, string> cfg = UserConfig.GetConfig(typeof(UCDocMain2).Name);

			// If the saved text does not parse, TryParse sets 0 and the clamp below raises it to
			// 100. For example, "abc" gives 100, "60" gives 100, "250" stays 250, and a missing
			// key leaves 200.
			if (cfg.ContainsKey(SETK_PROPSHEIGHT))
				int.TryParse(cfg[SETK_PROPSHEIGHT], out _PropsHeight);
			if (_PropsHeight < 100)
				_PropsHeight = 100;
			// The visibility key includes the login, so each user keeps their own setting; a value
			// that fails to parse leaves it false.
			if (cfg.ContainsKey(SETK_PROPSVISIBLE))
				bool.TryParse(cfg[SETK_PROPSVISIBLE], out propsVisible);

			CurDoc = null;
			if (pDoc != null)
			{
				if (Client.Globals.EnableDesign && ObjHelper.GetReps.NeedCardTables(pDoc.FormCode))
				{
					MsgBox.Show("Старая версия формы использовала хранение данных в реальных таблицах");
				}

				// The linked documents tab is offered only for nakl forms; UpdateCardJournal reads
				// this flag when it builds the tab.
				_LinkedDocsTabEnabled = NaklFunction.IsNaklForm(pDoc.FormCode);
				AddDoc(pDoc, subSystem);

				// RNN forms, blocked documents, read-only contribution, receipt and answer-card
				// forms, form part 27 and the two listed form codes all get a disabled actions
				// tab.
				if (
					ZTemplateImplData.IsRNNForm(pDoc.FTmpl.FTmplData.CHARCODE)
					|| pDoc.IsBlocked
					|| (pDoc.ReadOnly && 
						(
							ContibutionFunc.IsContributionFormWoutYrl(pDoc.FTmpl.FTmplData.CHARCODE) || NaklFunction.isKvtDoc(pDoc.FTmpl.FTmplData.CHARCODE) ||
							pDoc.FTmpl.FTmplData.CHARCODE.Contains(NaklFunction.GRPCODEJAnswerInfoCard) ||
							pDoc.FTmpl.FTmplData.CHARCODE.Contains(NaklFunction.GRPCODEFAnswerInfoCard)
							)
						)
					|| pDoc.FTmpl.FormPart == 27
					|| pDoc.FTmpl.FTmplData.CHARCODE == "PD010112"
					|| pDoc.FTmpl.FTmplData.CHARCODE == "PD010113"
                    )
                {
					_DisableActionTab = true;
					// A read-only receipt also starts with the panel closed, whatever the saved
					// setting says.
					if (NaklFunction.isKvtDoc(pDoc.FTmpl.FTmplData.CHARCODE))
					{
						propsVisible = false;
					}
				}

				// New documents always open with the panel hidden; otherwise the saved per-user
				// visibility decides.
				if (pDoc.FStatus == DocStatus.New || propsVisible == false)
				{
					HideProps();
				}
				else
				{
					ShowProps();
				}
			}

			// Marks the notation tab as a Notation proto tab. tcProps_ActiveTabChanging fills only
			// tabs of kind Content, so this tab is skipped there.
			if (tcProps.Tabs.Exists("notation"))
			{
				var prtd = new ProtoTabData();
				prtd.Kind = ProtoTabKind.Notation;
                (tcProps.Tabs["notation"]).Tag = prtd;
			}

			// Applies only to a nakl that is opened through OutNaklEditParams, was not opened from
			// an RNN, and has never been saved. In that case the user is warned when the server
			// reports that the nakl is already bound to an RNN.
			if (pDoc != null && NaklFunction.IsNaklForm(pDoc.FCardData.CHARCODE)
				&& editParams is OutNaklEditParams && !(editParams as OutNaklEditParams).IsOpenFromRNN
				&& pDoc.FDocSendStt == DocSendStatus.NotSaved)
			{
				DocRnnParam rnn = ObjHelper.GetNakl.CheckNaklBindToRNN(pDoc.FCardCode);
				if (rnn != null)
				{
					MsgBox.Show(string.Format(NaklResource.CheckBindNN, PeriodInfo.GetPeriodAnsiName(rnn.PerDate, rnn.PerType, true), DocNaklRst.GetTestNklItem((int)rnn.RstType)), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}

			// Copies the card's parent id into the edit params unless the form matches
			// IsNBU2GNAUBankInc. A contribution form dated before Date01_2016 also keeps its own
			// IDParent.
			if (CurDoc != null && CurDoc.Doc != null && CurDoc.Doc.FCardData != null && !(CurDoc.Doc.FCardData.IsIDPARENTNull()) && !NaklFunction.IsNBU2GNAUBankInc(CurDoc.Doc.FormCode))
			{
				if (!(CurDoc.Doc.FCardData.PERDATE < ZMonthPersValidate.Date01_2016 && ContibutionFunc.IsContributionForm(CurDoc.Doc.FormCode)))
				{
					_EditParams.IDParent = CurDoc.Doc.FCardData.IDPARENT;
				}
			}
			_DelayTimer = new Timer();
			_DelayTimer.Enabled = false;
			_DelayTimer.Interval = 50;
			// The handler can run after the tab was closed, so a disposed control does nothing. A
			// remembered cell gets focus back; otherwise the editor itself takes focus. After
			// either, the scroll position is restored.
			_DelayTimer.Tick += (object sender, EventArgs e) =>
				{
					_DelayTimer.Enabled = false;
					if (IsDisposed)
						return;
					if (CurDoc != null)
					{
						CurDoc.TabChanging();
						if (_CurrentCellInfo.HasValue)
						{
							CurDoc.CurrentCellInfo = _CurrentCellInfo;
						}
						else
						{
							CurDoc.SetFocus();
						}
						CurDoc.RestoreScroll();
					}
				};

			// The constructor's final step re-images the toolbar through MenuUtils, using the
			// _customRes key pairs.
			MenuUtils.ChangeImagesForToolBar(tbMgrProps, _customRes, false);
        }

        /// <summary>
        /// Example: when the tab control is 800 pixels wide, tableLayout is set to 400.
        /// </summary>
        protected void tcSizeChanged(object sender, EventArgs e)
        {
			tableLayout.Width = ((Control)sender).Width / 2;
        }

        public DocEditParams EditParams
		{
			get
			{
				return _EditParams;
			}
		}

		/// <summary>
		/// добавляет в окно редактирования и отображение документа
		/// </summary>
		/// <param name="pDoc"></param>
		public void AddDoc(ZDocumentImplData pDoc, SubSystems subSystem)
		{
			// Clearing both the active and the selected tab means no tab content is refreshed
			// while the editor is being built.
			tcProps.SelectedTab = null;
			tcProps.ActiveTab = null;

			var ll = tbMgrProps.Toolbars[0].Tools["caption"] as LabelTool;
			if (pDoc != null)
			{
				ll.SharedProps.Caption = pDoc.FDocumentName;
			}

			// Any exception, a Win32 one included, is caught here and reported in two message
			// boxes: a general one and one with the details. It is not rethrown, so the caller
			// continues and CurDoc can stay null.
			try
			{
				// A committed document that was received or processed can be edited only if the
				// user agrees. Yes makes it New again; No, the default button, opens it read-only.
				if (pDoc.ExchangeStatus == ExchangeStatus.Commited && !pDoc.ReadOnly)
				{
					if (pDoc.FDocState == DocState.Received || pDoc.FDocState == DocState.Processed)
					{
						if (MsgBox.Show(DocEdit.EditBuhDoc,
								MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
							DialogResult.Yes)
						{
							pDoc.ExchangeStatus = ExchangeStatus.New;
						}
						else
						{
							pDoc.ReadOnly = true;
						}
					}
				}

				// создание окна редактирования
				UCDocEdit2 doc = new UCDocEdit2(pDoc, 0, false, EditParams, this, subSystem, _OpenMode);

				// создание элемента в списке открытых документов
				var item = new UltraListViewItem() { Value = pDoc.FDocumentName };
				item.Tag = doc;

				// Only the first editor becomes CurDoc and is placed into Panel_Doc. On a later
				// call the new editor is created, but the handlers are still attached to CurDoc.
				if (CurDoc == null)
				{
					CurDoc = doc;
					doc.Dock = DockStyle.Fill;
					Panel_Doc.ClientArea.Controls.Add(doc);
				}

				// Each handler is removed before it is added, so repeated AddDoc calls leave
				// exactly one subscription per event.
				CurDoc.OnAddErrorInfo -= new UCDocEdit2.AddErrorInfoEventHandler(Doc_AddErrorInfo);
				CurDoc.OnAddErrorInfo += new UCDocEdit2.AddErrorInfoEventHandler(Doc_AddErrorInfo);

				CurDoc.OnAddRangeErrorInfo -= new UCDocEdit2.AddRangeErrorInfoEventHandler(Doc_AddRangeErrorInfo);
				CurDoc.OnAddRangeErrorInfo += new UCDocEdit2.AddRangeErrorInfoEventHandler(Doc_AddRangeErrorInfo);

				CurDoc.OnSelectedCellChanged -= new UCDocEdit2.SelectedCellChangedEventHandler(Doc_SelectedCellChanged);
				CurDoc.OnSelectedCellChanged += new UCDocEdit2.SelectedCellChangedEventHandler(Doc_SelectedCellChanged);

				CurDoc.OnClearErrorList -= new UCDocEdit2.ClearErrorListEventHandler(Doc_ClearErrorList);
				CurDoc.OnClearErrorList += new UCDocEdit2.ClearErrorListEventHandler(Doc_ClearErrorList);

				CurDoc.OnUpdateErrorInfoView -= new UCDocEdit2.UpdateErrorInfoViewEventHandler(Doc_UpdateErrorInfoView);
				CurDoc.OnUpdateErrorInfoView += new UCDocEdit2.UpdateErrorInfoViewEventHandler(Doc_UpdateErrorInfoView);

				CurDoc.OnShowProtoTab -= new UCDocEdit2.ShowProtoTabEventHandler(ShowStateTab);
				CurDoc.OnShowProtoTab += new UCDocEdit2.ShowProtoTabEventHandler(ShowStateTab);
			}
			catch (Win32Exception W32ex)
			{
				MsgBox.Show(DocEdit.LoadDocError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				MsgBox.Show("Описание ошибки win32: " + W32ex.Message + "\r\nStackTrace: " + W32ex.StackTrace + "\r\n" + (W32ex.InnerException == null ? "dont have inner exception" : W32ex.InnerException.Message + "\r\n" + W32ex.InnerException.StackTrace), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				MsgBox.Show(DocEdit.LoadDocError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				MsgBox.Show("Описание ошибки exe: " + ex.Message + "\r\nStackTrace: " + ex.StackTrace + "\r\n" + (ex.InnerException == null ? "dont have inner exception" : ex.InnerException.Message + "\r\n" + ex.InnerException.StackTrace), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

        /// <summary>
        /// True only when the conshist tab exists and its key equals the key of the active tab;
        /// false when either is missing.
        /// </summary>
        public bool IsConsHistoryTabActive()
		{
			bool rt = false;

			Infragistics.Win.UltraWinTabControl.UltraTab consHistControl;
			FindCustomTabComponent(CONSHIST, out consHistControl);
			if (consHistControl != null && tcProps.ActiveTab != null && tcProps.ActiveTab.Key == consHistControl.Key)
				rt = true;

			return rt;
		}

		/// <summary>
		/// One-shot flag used by UpdateCardJournal.
		/// </summary>
		bool needActivateFirstJournalItem = true;
		DocEditParams _EditParams = new DocEditParams();
		/// <summary>
		/// Help field positions; the help tab is refilled on activation only while this dictionary
		/// holds entries.
		/// </summary>
		Dictionary<string, long> _FieldHelpPos = new Dictionary<string, long>();
		const string CONSHIST = "conshist";
		CellInfo _CurrentCellInfo = new CellInfo(); // no cell remembered (HasValue false): the delayed focus goes to the document

		bool _firstShow = true;

		DocOpenMode _OpenMode;
		/// <summary>
		/// Created once by UpdateCardJournal, together with the linked documents tab.
		/// </summary>
		protected UCLinkedDocs _UCLinkedDocs;
		protected bool _LinkedDocsTabVisible;
		protected Bitmap EMPTY16x161_BMP = Properties.Resources.empty16x161;

		/// <summary>
		/// Depth of nested BeginOpJrnUpdate calls.
		/// </summary>
		private int _JrnUpdateCounter;
		/// <summary>
		/// Receipts collected during a journal update. Non-null only from the outermost begin to
		/// the outermost end.
		/// </summary>
		private List<ProtoItemData> _ProtoData;
		private GridController gridContrConsHist;
		private bool _LinkedDocsTabEnabled;
		private string _LastSelectedCell;
		private IEnumerable<RtfAppendixe> _AppendixesArchiveDS;
		protected List<RtfAppendixe> _AppendixData;
		private bool _AppendixTabEnabled;

		private IContainer components;
		private UltraPanel Panel_Doc;
		private Panel panel1;
		private UltraTabControl tcProps;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Splitter splitter2;
		private UltraTabPageControl ultraTabPageControl3;
		private UltraPanel ultraPanel1;
		private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Left;
		private UltraToolbarsManager tbMgrProps;
		private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Bottom;
		private Timer tmBlink;
		private UltraTabPageControl ultraTabPageControl1;
		private Panel tableLayout;
		private UltraFormattedLinkLabel lblState;
		private UltraFormattedLinkLabel lblAction;
		private UltraLabel ultraLabel1;
		private UltraLabel ultraLabel2;
		private UltraTabPageControl ultraTabPageControl2;
		private RichTextBox utxtNotations;

		/// <summary>
		/// Called by the editor whenever the selected cell changes, and by tcProps_ActiveTabChanged
		/// when the history tab is opened. The grid is filled only while the conshist tab is
		/// active, so a cell change with the tab hidden costs nothing.
		/// </summary>
		void Doc_SelectedCellChanged(CellInfo ci)
		{
			if (CurDoc != null && CurDoc.Doc != null && CurDoc.Doc.FTmpl.ExistsHelpFields)
			{
				SelectedCellChanged(ci.FieldName);				
			}

			//журнал изменений ячейки
			if (CurDoc == null || !CurDoc.DocHasConsHistory)
				return;

			UltraTab consHistControl;
			FindCustomTabComponent(CONSHIST, out consHistControl);
			if (consHistControl != null && consHistControl.Active)
			{
				// The editor's own current cell wins when it names a field; otherwise the cell
				// from the event is used.
				if (CurDoc.CurrentCellInfo.FieldName != null)
					CurDoc.RefreshConsHistory(CurDoc.CurrentCellInfo);
				else
					CurDoc.RefreshConsHistory(ci);

				// The history grid is expected to be the first control on the tab page.
				UltraGrid ugCons = (UltraGrid)(consHistControl.TabPage).Controls[0];

				try
				{
					ugCons.BeginUpdate();

					// An empty or missing history does not rebind the grid, so the previous data
					// source stays in place and the filters below then match no rows.
					if (CurDoc.ConsHistory != null
						&& CurDoc.ConsHistory.Count > 0
					)
					{
						// привязываем к гриду источник данных
						ugCons.DataSource = CurDoc.ConsHistory;
						if (gridContrConsHist != null)
							gridContrConsHist.LoadView();
					}

					ugCons.DisplayLayout.Bands[0].Header.Caption = string.Empty;

					if (ci != null && ci.FieldName != null)
					{
						ugCons.DisplayLayout.Bands[0].Header.Appearance.TextHAlign = HAlign.Left;
						ugCons.DisplayLayout.Bands[0].HeaderVisible = true;
						ugCons.DisplayLayout.Bands[0].Header.Caption = string.Format("[{0}] ", ci.FieldName);
						// Cells of the main table are looked up by field name alone; the others
						// use "TABLE.FIELD". For example, table T1 and field F2 give "T1.F2".
						string tableFieldName = ci.TableName == "MAIN" ? ci.FieldName : ci.TableName + "." + ci.FieldName;
						var propertyInfo = CurDoc.VisualDoc.GetPropertyInfo(tableFieldName);
						if (propertyInfo != null)
						{
							ugCons.DisplayLayout.Bands[0].Header.Caption += propertyInfo.Description;
							int displayDigit = 2;
							int noPresionDigitCount = 0;
							// Digits that are null or -1 fall back to the document's um_digit
							// attribute.
							if (propertyInfo.Digits != null && propertyInfo.Digits > -1)
							{
								displayDigit = (int)propertyInfo.Digits;
							}
							else
							{
								displayDigit = Convert.ToInt32(CurDoc.VisualDoc.GetAttribute("um_digit"));
							}

							if (propertyInfo.HightPrecisionDigitVal > displayDigit)
							{
								noPresionDigitCount = propertyInfo.HightPrecisionDigitVal - displayDigit;
							}
							
							// Two digits or fewer always gives "#,##0.00". Example: Digits 4 and
							// HightPrecisionDigitVal 6 give two optional places, so the format is
							// "#,##0.0000##" and the summary uses "{0:#,##0.0000##}".
							ugCons.DisplayLayout.Bands[0].Columns["FLOATVAL"].Format = displayDigit <= 2 ? "#,##0.00" : "#,##0." + new string('0', displayDigit) + new string('#', noPresionDigitCount);

							ugCons.DisplayLayout.Bands[0].Summaries["FLOATVAL"].DisplayFormat = displayDigit <= 2 ? "{0:#,##0.00}" : "{0:#,##0." + new string('0', displayDigit) + new string('#', noPresionDigitCount) + "}";
						}
					}
					// The header is shown only when a caption was actually built.
					if (ugCons.DisplayLayout.Bands[0].Header.Caption == string.Empty)
					{
						ugCons.DisplayLayout.Bands[0].HeaderVisible = false;
					}

					ugCons.DisplayLayout.Bands[0].Columns["DATEVAL"].Hidden = true;
					ugCons.DisplayLayout.Bands[0].Columns["DSTROWIDX"].Hidden = true;

					// Filters are cleared first so that the conditions of the previous cell do not
					// add up. Only rows of this table and field remain, and for rows outside MAIN
					// only the cell's line as well.
					ugCons.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();

					ugCons.DisplayLayout.Bands[0].ColumnFilters["TABLENAME"].FilterConditions.Add(FilterComparisionOperator.Equals, ci.TableName);
					ugCons.DisplayLayout.Bands[0].ColumnFilters["FIELDNAME"].FilterConditions.Add(FilterComparisionOperator.Equals, ci.FieldName);

					if (ci.TableName != "MAIN")
					{
						ugCons.DisplayLayout.Bands[0].ColumnFilters["DSTROWIDX"].FilterConditions.Add(FilterComparisionOperator.Equals, ci.Line);
					}

					// With no matching rows, every value column and organization column is hidden.
					if (ugCons.DisplayLayout.Rows.VisibleRowCount == 0)
					{
						ugCons.DisplayLayout.Bands[0].Columns["LONGVAL"].Hidden = true;
						ugCons.DisplayLayout.Bands[0].Columns["FLOATVAL"].Hidden = true;
						ugCons.DisplayLayout.Bands[0].Columns["STRVAL"].Hidden = true;
						ugCons.DisplayLayout.Bands[0].Columns["ORGEDRPOU"].Hidden = true;
						ugCons.DisplayLayout.Bands[0].Columns["ORGDEPT"].Hidden = true;
						ugCons.DisplayLayout.Bands[0].Columns["ORGNAME"].Hidden = true;
					}
					else
					{
						UltraGridRow first = ugCons.Rows.GetRowAtVisibleIndex(0);
						UltraGridRow[] cons = ugCons.Rows.GetFilteredInNonGroupByRows();
						object orgidObj = first.Cells["ORGID"].Value;
						object edrpouObj = first.Cells["ORGEDRPOU"].Value;
						object classifNumObj = first.Cells["CLASSIFNUM"].Value;
						object longObj = first.Cells["LONGVAL"].Value;
						object floatObj = first.Cells["FLOATVAL"].Value;
						object strObj = first.Cells["STRVAL"].Value;
						bool showClassif = false;
						bool showOrganization = false;
						// A single row shows its classification when it has one and comes from no
						// organization or from the document's own organization; otherwise it shows
						// the organization.
						if (cons.Length == 1)
						{
							if ((orgidObj == null || orgidObj == DBNull.Value || orgidObj.ToString() == CurDoc.Doc.FCardData.IDORG.ToString()) && classifNumObj != null && classifNumObj.ToString() != string.Empty)
							{
								showClassif = true;
							}
							else
							{
								showOrganization = true;
							}
						}
						else
						{
							// Among several rows, any EDRPOU that differs from the first row shows
							// the organization columns. Any differing classification number shows
							// the classification columns. Example: EDRPOUs A, A, B turn the
							// organization columns on.
							foreach (UltraGridRow row in cons)
							{
								if (row != first)
								{
									object edrpouOtherObj = row.Cells["ORGEDRPOU"].Value;
									object classifNumOtherObj = row.Cells["CLASSIFNUM"].Value;
									if (!object.Equals(edrpouOtherObj, edrpouObj))
									{
										showOrganization = true;
									}

									if (!object.Equals(classifNumOtherObj, classifNumObj))
									{
										showClassif = true;
									}
								}
							}
						}

						// Rows that agree on both fall back to the same rule used for a single
						// row.
						if (!showClassif && !showOrganization)
						{
							if ((orgidObj == null || orgidObj == DBNull.Value || orgidObj.ToString() == CurDoc.Doc.FCardData.IDORG.ToString()) && classifNumObj != null && classifNumObj.ToString() != string.Empty)
							{
								showClassif = true;
							}
							else
							{
								showOrganization = true;
							}
						}

						if (cons.Length == 0)
						{
							showClassif = false;
							showOrganization = true;
						}

						ugCons.DisplayLayout.Bands[0].Columns["CLASSIFNUM"].Hidden = !showClassif;
						ugCons.DisplayLayout.Bands[0].Columns["CLASSIFNAME"].Hidden = !showClassif;
						ugCons.DisplayLayout.Bands[0].Columns["ORGEDRPOU"].Hidden = !showOrganization;
						ugCons.DisplayLayout.Bands[0].Columns["ORGDEPT"].Hidden = !showOrganization;
						ugCons.DisplayLayout.Bands[0].Columns["ORGNAME"].Hidden = !showOrganization;

						// Value columns are chosen by the first visible row: a null, DBNull or
						// empty value hides that column.
						ugCons.DisplayLayout.Bands[0].Columns["LONGVAL"].Hidden = longObj == null || longObj == DBNull.Value;
						ugCons.DisplayLayout.Bands[0].Columns["FLOATVAL"].Hidden = floatObj == null || floatObj == DBNull.Value;
						ugCons.DisplayLayout.Bands[0].Columns["STRVAL"].Hidden = strObj == null || String.IsNullOrEmpty(strObj.ToString());
						// ROWNUM is numbered 1..n in the current filtered order; the sort handler
						// repeats this after each re-sort.
						int order = 1;
						foreach (UltraGridRow row in cons)
						{
							row.Cells["ROWNUM"].Value = order++;
						}

						ugCons.AfterSortChange += ugCons_AfterSortChange;
					}
				}
				finally
				{
					ugCons.EndUpdate();
				}
				CurDoc.Focus();
			}
		}

		/// <summary>
		/// Example: for login "user1" the key is "user1_propsvisible".
		/// </summary>
		private string SETK_PROPSVISIBLE
		{
			get
			{
				return Client.Globals.UserLogin + "_propsvisible";
			}
		}

		/// <summary>
		/// Zero until the linked documents tab has created its control.
		/// </summary>
		int LinkedDocsCount
		{
			get { return (_UCLinkedDocs == null) ? 0 : _UCLinkedDocs.LinkedDocCount; }
		}

		/// <summary>
		/// Renumbers ROWNUM 1..n in the new order, counting only the rows that pass the filter, so
		/// the numbers follow what is on screen.
		/// </summary>
		private void ugCons_AfterSortChange(object sender, BandEventArgs e)
		{
			UltraGridRow[] cons = ((UltraGrid)sender).Rows.GetFilteredInNonGroupByRows();
			int order = 1;
			foreach (UltraGridRow row in cons)
			{
				row.Cells["ROWNUM"].Value = order++;
			}
		}
			#region Opening a document in a tab of the main window
		public static IUCDocEdit OpenDocView(ZDocumentImplData Doc, SubSystems subSystem)
		{
			return OpenDocView(Doc, null, subSystem);
		}

		public static IUCDocEdit OpenDocView(ZDocumentImplData Doc, DocEditParams editParams, SubSystems subSystem)
		{
			return OpenDocView(Doc, editParams, null, subSystem, false, true);
		}

		/// <summary>
		/// Opens the document in its own tab, or brings forward the tab that already shows it, and
		/// gives back the editor of that tab. A blocked document opens read-only if the user
		/// agrees; otherwise nothing opens and null is returned.
		/// </summary>
		public static IUCDocEdit OpenDocView(ZDocumentImplData Doc, DocEditParams editParams, string ShowMsgOnOpen, SubSystems subSystem, bool showLastKvt, bool activateControl)
		{
			// A document in dataset mode has its dataset cleared before it is opened or looked up.
			if (Doc.IsDSDataMode && Doc.vDocumentDS != null)
				Doc.SetDocumentDS(null);

			UCDocMain2 NewWindow = null;
			IMainWindow mainWindow = Client.Globals.MainWindow;

			// A tab counts when it, or one of its parents, shows a document of this card code.
			foreach (UserControl tab in mainWindow.TabUserControls)
			{
				Control control = tab;
				while (control != null)
				{
					UCDocMain2 docMain = control as UCDocMain2;
					if (docMain != null && docMain.CurDoc != null && docMain.CurDoc.Doc != null && docMain.CurDoc.Doc.FCardCode == Doc.FCardCode)
					{
						NewWindow = docMain;
						break;
					}
					control = control.Parent;
				}
				if (NewWindow != null)
					break;
			}

			if (NewWindow == null)
			{
				// The block question is asked only when a new tab is about to be created; an
				// already open tab is just brought forward.
				if (Doc.IsBlocked)
				{
					if (MsgBox.Show(DocEdit.BlockDocMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						Doc.ReadOnly = true;
					else
						return null;
				}

				NewWindow = new UCDocMain2(Doc, editParams, subSystem, DocOpenMode.Edit, showLastKvt);
				// With a message to show, the new tab is linked through LinkControlBeforeThis
				// instead of LinkControl.
				if (!string.IsNullOrEmpty(ShowMsgOnOpen))
					mainWindow.LinkControlBeforeThis(NewWindow);
				else
					mainWindow.LinkControl(NewWindow);
			}

			if (activateControl)
			{
				mainWindow.ActivateControl(NewWindow);
				NewWindow.BringToFront();
			}
			// The warning appears after the tab has been activated, so it is shown above the
			// document.
			if (!string.IsNullOrEmpty(ShowMsgOnOpen))
				MsgBox.Show(ShowMsgOnOpen, MessageBoxButtons.OK, MessageBoxIcon.Warning);

			// Can be null when AddDoc failed inside the constructor.
			return NewWindow.CurDoc;
		}
		#endregion

		#region The tab's interfaces
		public string Caption
		{
			get { return CurDoc != null ? CurDoc.Caption : string.Empty; }
			// The caption always comes from the editor, so assignments are ignored.
			set { }
		}

		public bool CloseQuery()
		{
			// A tab with no editor can always be closed.
			return CurDoc == null || CurDoc.CloseQuery();
		}

		public void RefreshView()
		{
			if (CurDoc != null)
			{
				CurDoc.RefreshView();
				UpdateCardJournal();
			}
		}

		public void UpdateMenu()
		{
			if (CurDoc != null)
				CurDoc.UpdateMenu();
		}

		public CloseControlResult TryCloseControl(ref object userData)
		{
			return CurDoc == null ? CloseControlResult.Yes : CurDoc.TryCloseControl(ref userData);
		}

		public bool CloseControlQueryUser(object userData)
		{
			return CurDoc == null || CurDoc.CloseControlQueryUser(userData);
		}
		#endregion

		#region Settings, state and actions of the properties panel
		private const string LINKEDDOCS = "linkeddocs";

		/// <summary>
		/// Tool key and replacement pairs that the constructor passes to
		/// MenuUtils.ChangeImagesForToolBar.
		/// </summary>
		private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
		{
			{ "add_attachment", "add_item" },
			{ "export", "save" }
		};

		public IReps RepManagerObject
		{
			get { return ObjHelper.GetReps; }
		}

		/// <summary>The height and the visibility of the properties panel, kept per user.</summary>
		public void SaveSettings()
		{
			Dictionary<string, string> cfg = UserConfig.GetConfig(typeof(UCDocMain2).Name);
			// While the panel is visible its current height is stored; while it is hidden, the
			// height it last had is stored.
			UserConfig.SetParam(cfg, SETK_PROPSHEIGHT, _PropsVisible ? tcProps.Parent.ClientSize.Height : _PropsHeight);
			UserConfig.SetParam(cfg, SETK_PROPSVISIBLE, _PropsVisible);
			UserConfig.SaveConfig(typeof(UCDocMain2).Name, cfg);
		}

		public void SetStateCaption(string caption)
		{
			lblState.Value = caption;
		}

		/// <summary>The actions the document allows now, as links; none leaves the initial text.</summary>
		public void SetStateActions(string actions)
		{
			lblAction.Value = string.IsNullOrEmpty(actions) ? _InitialContent : actions;
			// Each update also re-applies the disabled state of the actions tab.
			if (tcProps.Tabs.Exists("actions"))
				tcProps.Tabs["actions"].Enabled = !_DisableActionTab;
		}

		/// <summary>The check is offered while the document can be edited.</summary>
		public bool IsCheckActionEnabled()
		{
			return CurDoc != null && CurDoc.Doc != null && !CurDoc.Doc.ReadOnly;
		}

		private void lblAction_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
		{
			// The link names an action of the document, not an address.
			e.OpenLink = false;
			if (CurDoc != null)
				CurDoc.ActionExecute(e.LinkRef);
		}

		private void utxtNotations_Leave(object sender, EventArgs e)
		{
			// Only changed text is written, both to the document and through the reps manager
			// under the current login; leaving without edits makes no call.
			if (CurDoc != null && CurDoc.Doc != null && CurDoc.Doc.Notation != utxtNotations.Text)
			{
				CurDoc.Doc.Notation = utxtNotations.Text;
				RepManagerObject.SetNotationInOpenedDoc(utxtNotations.Text, CurDoc.Doc.FCardCode, Client.Globals.UserLogin);
			}
		}

		private void tbMgrProps_ToolClick(object sender, ToolClickEventArgs e)
		{
			// Keys that are not listed here are ignored.
			switch (e.Tool.Key)
			{
				case "export":
					ExportProps();
					break;
				case "print":
					PrintProps();
					break;
				case "resendkvt":
					ResendKvt();
					break;
				case "sign_check":
					CheckSigns();
					break;
				case "add_attachment":
					addeverydoc_Execute(e.Tool);
					break;
				case "close":
					HideProps();
					break;
			}
		}
		#endregion

		#region The tabs of the properties panel
		private void tcProps_ActiveTabChanging(object sender, ActiveTabChangingEventArgs e)
		{
			// The tab shows once its content is filled; a tab of a receipt reads it from the journal.
			ProtoTabData tabData = e.Tab == null ? null : e.Tab.Tag as ProtoTabData;
			if (tabData != null && tabData.Kind == ProtoTabKind.Content)
				FillContentTab(e.Tab, tabData);
		}

		private void tcProps_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
		{
			if (e.Tab == null)
				return;
			// The notation box is reloaded from the document each time its tab opens.
			if (e.Tab.Key == "notation" && CurDoc != null && CurDoc.Doc != null)
				utxtNotations.Text = CurDoc.Doc.Notation;
			else if (e.Tab.Key == CONSHIST && CurDoc != null)
				Doc_SelectedCellChanged(CurDoc.CurrentCellInfo);
			else if (_FieldHelpPos.Count > 0 && e.Tab == FindHelpFieldsComponent())
				FillHelpFieldsTab();
		}

		private void tcProps_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			if (e.Tab != null)
				_currTabIndex = e.Tab.Index;
		}

		private void tcProps_SizeChanged(object sender, EventArgs e)
		{
			// the fold's own resize (to the strip, no page shown) is not the height ShowProps opens to
			if (_PropsVisible && tcProps.TabPageSize.Height > 0)
				_PropsHeight = tcProps.Parent.ClientSize.Height;
		}

		private void tcProps_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape && _PropsVisible)
			{
				HideProps();
				_currTabIndex = -1;
				if (CurDoc != null)
					CurDoc.Focus();
			}
		}

		/// <summary>
		/// Only a move while the panel is shown counts; the last height is kept for SaveSettings
		/// and for the next show.
		/// </summary>
		private void splitter2_SplitterMoved(object sender, SplitterEventArgs e)
		{
			if (_PropsVisible)
				_PropsHeight = tcProps.Parent.ClientSize.Height;
		}

		/// <summary>A tab of a receipt the user has not read blinks until it is opened.</summary>
		private void tmBlink_Tick(object sender, EventArgs e)
		{
			bool any = false;
			foreach (UltraTab tab in tcProps.Tabs)
			{
				ProtoTabData tabData = tab.Tag as ProtoTabData;
				if (tabData != null && tabData.ItemData != null && !tabData.ItemData.IsUReaded && !tab.Active)
				{
					any = true;
					// Each tick flips bold on every unread receipt tab that is not active, which
					// makes them blink at the 800 ms interval.
					tab.Appearance.FontData.Bold = tab.Appearance.FontData.Bold == DefaultableBoolean.True ? DefaultableBoolean.False : DefaultableBoolean.True;
				}
			}
			// The timer stops itself once no unread inactive tab is left, so it must be enabled
			// again when a new receipt arrives.
			if (!any)
				tmBlink.Enabled = false;
		}

		private void UCDocMain2_Load(object sender, EventArgs e)
		{
			// Load can fire again when the control is re-parented; the journal is filled only the
			// first time.
			if (!_firstShow)
				return;
			_firstShow = false;
			UpdateCardJournal();
			if (CurDoc != null && CurDoc.Doc != null && CurDoc.Doc.FTmpl.ExistsHelpFields)
				CheckCreateHelpFieldsTab();
			if (showLastKvt)
				ShowStateTab(DocSendStt.ACCEPTD);
			// Started last, so focus and scroll are restored 50 ms after all the tabs above have
			// been built.
			_DelayTimer.Enabled = true;
		}

		private void UCDocMain2_SizeChanged(object sender, EventArgs e)
		{
			// The properties panel never takes more than the control leaves for the document.
			if (_PropsVisible && tcProps.Parent.ClientSize.Height > Height - 100 && Height > 200)
				tcProps.Parent.ClientSize = new Size(tcProps.Parent.ClientSize.Width, Height - 100);
		}

		private void consGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			// A row of the cell's history opens the document it came from.
			object cardCode = e.Row.Cells.Exists("CARDCODE") ? e.Row.Cells["CARDCODE"].Value : null;
			// A row that belongs to the open document itself does nothing; a missing or DBNull
			// CARDCODE does nothing either.
			if (cardCode != null && cardCode != DBNull.Value && Convert.ToInt64(cardCode) != CurDoc.Doc.FCardCode)
				DocManager.OpenDocView(RepManagerObject.OpenDocument(Convert.ToInt64(cardCode), true), _SubSystem);
		}
		#endregion

		#region The journal of the document's operations
		/// <summary>
		/// Nested begin/end calls are counted; only the outermost begin starts a fresh list of
		/// receipts and locks the painting of the tabs, and only the outermost end makes their tabs.
		/// </summary>
		public void BeginOpJrnUpdate()
		{
			if (_JrnUpdateCounter == 0)
			{
				// A fresh list is started only at depth 0, so nested calls add to the same list.
				_ProtoData = new List<ProtoItemData>();
				tcProps.BeginUpdate();
			}
			_JrnUpdateCounter++;
		}

		public void EndOpJrnUpdate()
		{
			// Example: begin, begin, end, end. The counter goes 1, 2, 1, 0, and only the last end
			// creates the tabs. Extra end calls stay clamped at 0.
			_JrnUpdateCounter--;
			if (_JrnUpdateCounter <= 0)
			{
				_JrnUpdateCounter = 0;
				if (_ProtoData != null)
				{
					// Receipt tabs get the keys 0, 1, 2 and so on, in the order the journal listed
					// them.
					int key = 0;
					foreach (ProtoItemData data in _ProtoData)
						CheckCreateProtoTab(key++, data);
				}
				_ProtoData = null;
				tcProps.EndUpdate();
			}
		}

		/// <summary>
		/// Reads the document's journal again and rebuilds the properties, errors, receipts and
		/// linked documents tabs from it.
		/// </summary>
		public void UpdateCardJournal()
		{
			if (CurDoc == null || CurDoc.Doc == null)
				return;
			ZDocumentImplData doc = CurDoc.Doc;

			ZvitData.DocJournalDS journal = new ZvitData.DocJournalDS();
			// The send-state names are merged in first; GetOperName looks up each operation's name
			// in them.
			journal.CARDSENDSTT.Merge(RepManagerObject.GetCardSttNames());
			journal.CARDJOURNALOPER.Merge(RepManagerObject.GetCardJournalWithoutDataLite(doc.FCardCode));

			// Opens the outer batch, so the receipts collected below become tabs only in the
			// finally block.
			BeginOpJrnUpdate();
			try
			{
				CheckCreatePropsTab();
				FillPropsTab(journal.CARDJOURNALOPER, journal.CARDSENDSTT);
				CheckCreateErrorsTab();
				CheckCreateDocSignersTab();

				foreach (ZvitData.DocJournalDS.CARDJOURNALOPERRow row in journal.CARDJOURNALOPER)
				{
					// Operations that came with a file (a receipt, a reply) get a tab of their own.
					if (row.IsOPERTYPENull() || row.IsOPERDATENull() || row.IsFILENAMENull() || row.FILENAME.Length == 0)
						continue;
					// OPERTYPE is parsed through its string form, so a number with no matching
					// DocSendStt member is still accepted as a value of that enum.
					DocSendStt sendstt = (DocSendStt)Enum.Parse(typeof(DocSendStt), row.OPERTYPE.ToString());
					DateTime operdate = row.OPERDATE;
					string operName;
					if (!GetOperName(ref sendstt, ref operdate, journal.CARDSENDSTT, CurDoc, _SubSystem, out operName))
						continue;
					_ProtoData.Add(new ProtoItemData
					{
						RowCode = (long)row.CODE,
						Status = sendstt,
						Date = operdate,
						FileName = row.FILENAME,
						Text = operName,
						IdForm = doc.FormCode
					});
				}

				// The linked documents tab is created only once; on later updates only its
				// document is set again.
				if (_LinkedDocsTabEnabled && !tcProps.Tabs.Exists(LINKEDDOCS))
				{
					UltraTab tab = tcProps.Tabs.Add(LINKEDDOCS, "Пов'язані документи");
					_UCLinkedDocs = new UCLinkedDocs();
					_UCLinkedDocs.Dock = DockStyle.Fill;
					tab.TabPage.Controls.Add(_UCLinkedDocs);
					tab.Appearance.Image = EMPTY16x161_BMP;
				}
				if (_UCLinkedDocs != null)
					_UCLinkedDocs.DocData = doc;
			}
			finally
			{
				EndOpJrnUpdate();
			}

			if (tcProps.Tabs.Exists("actions"))
				tcProps.Tabs["actions"].Enabled = !_DisableActionTab;
			// Runs at most once, and only when startShowOper is set and the panel is visible.
			if (needActivateFirstJournalItem && startShowOper && _PropsVisible)
			{
				needActivateFirstJournalItem = false;
				CheckCreatePropsTab();
			}
		}

		/// <summary>
		/// The name of a journal operation as the send states book (CARDSENDSTT) gives it; an
		/// operation the book does not name is not listed.
		/// </summary>
		private static bool GetOperName(ref DocSendStt sendstt, ref DateTime operdate, ZvitData.DocJournalDS.CARDSENDSTTDataTable sendsttTable,
			UCDocEdit2 doc, SubSystems subSystem, out string operName)
		{
			operName = null;
			// Linear scan; the first row whose CODE matches and whose name is not empty wins.
			foreach (ZvitData.DocJournalDS.CARDSENDSTTRow row in sendsttTable)
			{
				if (row.CODE == (long)sendstt && !row.IsNAMENull() && row.NAME.Length > 0)
				{
					operName = row.NAME;
					return true;
				}
			}
			return false;
		}
		#endregion

		#region The errors of the document
		void Doc_ClearErrorList()
		{
			UltraListView lw = FindErrorListView();
			if (lw != null)
				lw.Items.Clear();
		}

		void Doc_AddErrorInfo(MELVILIA.Report.Document.ErorrInfo ci)
		{
			CheckCreateErrorsTab();
			UltraListView lw = FindErrorListView();
			if (lw == null)
				return;
			// Each item gets a new GUID in N format, 32 hex digits, so adding the same error twice
			// gives two items.
			UltraListViewItem li = lw.Items.Add(Guid.NewGuid().ToString("N"), ci);
			li.Tag = ci;
			li.Appearance.ForeColor = Color.Red;
		}

		void Doc_AddRangeErrorInfo(MELVILIA.Report.Document.ErorrInfo[] ci, UCDocEdit2.MessType messType)
		{
			CheckCreateErrorsTab();
			UltraListView lw = FindErrorListView();
			if (lw == null)
				return;
			lw.BeginUpdate();
			try
			{
				foreach (MELVILIA.Report.Document.ErorrInfo info in ci)
				{
					UltraListViewItem li = lw.Items.Add(Guid.NewGuid().ToString("N"), info);
					li.Tag = info;
					// Only MessType.Error is red; every other message type is green.
					li.Appearance.ForeColor = messType == UCDocEdit2.MessType.Error ? Color.Red : Color.Green;
				}
			}
			finally
			{
				lw.EndUpdate();
			}
		}

		/// <summary>
		/// After a check the errors tab shows what the check found; after a save with errors it
		/// opens by itself.
		/// </summary>
		void Doc_UpdateErrorInfoView(bool callFromSave)
		{
			if (!EditParams.EnableErrorTab || CurDoc == null || CurDoc.Doc == null)
				return;
			UltraTab tab; UltraListView lw; UltraPanel pnlClient, pnlBottom;
			FindErrorsTabComponents(out tab, out lw, out pnlClient, out pnlBottom);
			// The old errors tab is removed and created again, so it starts from an empty list.
			if (tab != null)
				tcProps.Tabs.Remove(tab);
			CreateErrorsTab();
			// Example: a save that finds errors opens the tab, and a save without errors does not.
			// A check opens it in both cases.
			if (CurDoc.Doc.ErrorInfo != null && CurDoc.Doc.ErrorInfo.Count > 0)
				ShowErrorsTab();
			else if (!callFromSave)
				ShowErrorsTab();
		}
		#endregion
	}
}
