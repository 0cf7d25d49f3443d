/*
 * A Windows Forms user control for browsing and editing kinds of pay. An explorer bar of category
 * groups filters the kinds-of-pay grid. The grid's current row fills a detail area with code,
 * name, validity dates, flags, calculation method, postings, an entry tree and parameters. The
 * constructor wires events and fills the combos and the entry tree; the Load handler then builds
 * the groups, binds the grid and shows the first row. Grid position changes and list-item
 * activations both lead to SetDetail, which reads the current VOSRow into the controls and
 * refreshes the main window's toolbar through UpdateMenu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using Common.UI;
using MELVILIA.Common;
using MELVILIA.Config;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;
using static PayData.Vos;
using PayInterface;
using PayInterface.Envr;
using ZvitClientInterface.Client;
using ZvitInterface;
using Globals = ZvitClientInterface.Client.Globals;

namespace PayGUI.PayTools.Vos
{
	public partial class Vos : UserControl, EvreTix.ITabUserControl2, EvreTix.ITabUserControl
	{
		/// <summary>
		/// Binding source behind the kinds-of-pay grid; group filtering and position changes act on
		/// it, and its Current row feeds SetDetail.
		/// </summary>
		private BindingSource dtbindingSource;

		/// <summary>
		/// Binding source behind the posting grid; SetDetail swaps its table for each kind of pay
		/// shown.
		/// </summary>
		private BindingSource dtbindingSourcePost;

		private GridController _GridCtrl;

		private GridController _GridCtrlPost;

		/// <summary>
		/// Enables the main window's add and copy buttons in UpdateMenu.
		/// </summary>
		private bool isVisibleTool = true;

		/// <summary>
		/// Enables the delete button; SetDetail sets it only for rows whose CM_SYS is non-zero and
		/// clears it when no row is current.
		/// </summary>
		private bool isVisibleToolDel = false;

		/// <summary>
		/// Enables the filter and find buttons in UpdateMenu.
		/// </summary>
		private bool isVisibleOther = false;

		private bool isEditing = false;

		private bool[] isChPrm = new bool[4];

		private bool isChPrmGlb = false;

		private int CntPart = 0;

		private int CntSubPart = 0;

		/// <summary>
		/// Code of the kind of pay now shown in the detail area, or 0 when the grid has no current
		/// row.
		/// </summary>
		private int _CdVo = 0;

		private VO_TYPE vo_type = VO_TYPE.ALL;

		private VoEdit vo_edit;

		private MethodList method = null;

		private VOSDataTable tabDefaultVo = null;

		private PostingList posting = null;

		private TabEntrList tabentr = null;

		/// <summary>
		/// Maps group code keys to resource captions. ulv_ItemActivated uses an entry's position
		/// here as the index into uebCategory.Groups, so the order must match the order of the
		/// explorer bar groups.
		/// </summary>
		private Dictionary<string, string> Group;

		private bool IsInitForm = false;

		private bool isCopy = false;

		private long initGroup = 0L;

		private long initItem = 0L;

		/// <summary>
		/// True only while SetDetail is pushing a row into the controls; it is cleared on both of
		/// SetDetail's exit paths.
		/// </summary>
		private bool isSetDetail = false;

		/// <summary>
		/// Drives the enabled state of the main window's Save button through UpdateMenu.
		/// </summary>
		private bool isChange = false;

		/// <summary>
		/// True when the current row has its own non-empty EXPLAIN text, which then takes
		/// precedence over the method's explanation.
		/// </summary>
		private bool _methodHaveCustomExplain = false;

		private IContainer components = null;

		private UltraPanel ultraPanel1;

		private UltraLabel ulCategory;

		private Splitter splitter1;

		private UltraPanel ultraPanel2;

		private UltraLabel ulVo;

		private Splitter splitter2;

		private UltraPanel ultraPanel3;

		private UltraLabel ulDetail;

		private UltraGrid ugVo;

		private UltraExplorerBar uebCategory;

		private UltraPanel ultraPanel4;

		private UltraTextEditor uteCharCode;

		private UltraLabel ulCharCode;

		private UltraTextEditor uteName;

		private UltraLabel ulName;

		private UltraMaskedEdit umeDTBegin;

		private UltraMaskedEdit umeDTEnd;

		private CheckBox cbNotUsed;

		private UltraLabel ulPeriod;

		private UltraPanel ultraPanel5;

		private CheckBox cbCalcAll;

		private UltraTabControl utcParams;

		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;

		private UltraTabPageControl utpcPosting;

		private UltraTabPageControl utpcTE;

		private UltraTabPageControl utpcParams;

		private UltraPanel upPostingCheck;

		private UltraLabel ulMethodPost;

		private UltraTabControl utscPosting;

		private UltraTabSharedControlsPage ultraTabSharedControlsPage2;

		private UltraTabPageControl ultraTabPageControl4;

		private UltraGrid ugPosting;

		private ToolStrip toolStrip1;

		private ToolStripButton tsbAddPosting;

		private ToolStripButton tsbDelPosting;

		private UltraTabPageControl ultraTabPageControl5;

		private CheckBox cbClass8;

		private UltraTree utTE;

		private CheckBox cbFuturePeriod;

		private UltraTabPageControl utpcDetail;

		private UltraGroupBox ugbDetail;

		private UltraFormattedTextEditor ufteDetail;

		private RadioButton rbPostPrg;

		private RadioButton rbPostTab;

		private UltraPanel upMethod;

		private UltraComboEditor uceMethod;

		private UltraLabel ulMethod;

		private UltraTabControl utcParamsMain;

		private UltraTabSharedControlsPage ultraTabSharedControlsPage3;

		private UltraTabPageControl utpcPrmDialog;

		private UltraTabPageControl utpcPrmCalc;

		private UltraTabPageControl utpcPrmTE;

		private UltraTabPageControl utpcPrmOther;

		private Panel pPrmDlg;

		private Panel pPrmCalc;

		private UltraLabel ultraLabel1;

		private UltraLabel ultraLabel2;

		private UltraNumericEditor unePrmPart;

		private UltraNumericEditor unePrmSubPart;

		private Panel pPrmOther;

		private UltraTabPageControl utpcPrmLast;

		private Panel panel1;

		private DevExpress.XtraEditors.SimpleButton ubPrmLast;

		public bool IsChange
		{
			get
			{
				return isChange;
			}
			set
			{
				isChange = value;
			}
		}

		private UltraLabel ulGroup;

		private UltraComboEditor uceGroup;

		private DevExpress.XtraEditors.SimpleButton ubLoadPrmDefaultVo;

		private UltraComboEditor uceDefaultVo;

		private UltraLabel ulDefaultVo;

		public Vos(PostingList postingLst, MethodList methodLst, TabEntrList tabentrLst)
		{
			// When the provider supplies no IPayVos, tabDefaultVo stays null.
			IPayVos obj = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVos)) as IPayVos;
			if (obj != null)
			{
				tabDefaultVo = obj.GetVos(-1L);
			}
			method = methodLst;
			posting = postingLst;
			tabentr = tabentrLst;
			// The editing helper is created and initialised before the designer controls exist,
			// because later steps pass it those controls.
			vo_edit = new VoEdit();
			vo_edit.Init();
			InitializeComponent();
			tsbAddPosting.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "add", 22);
			tsbDelPosting.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 22);
			dtbindingSource = new BindingSource();
			// Every position change in the grid can refresh the detail area; see the handler for
			// when it does.
			dtbindingSource.PositionChanged += dtbindingSource_PositionChanged;
			_GridCtrl = new GridController(ugVo);
			_GridCtrl.FilterOff();
			dtbindingSourcePost = new BindingSource();
			_GridCtrlPost = new GridController(ugPosting);
			unePrmPart.ButtonsRight.Add(new SpinEditorButton());
			unePrmSubPart.ButtonsRight.Add(new SpinEditorButton());
			// Both numeric editors share one spin handler, so ClickSpinButton must tell them apart
			// by sender.
			unePrmPart.EditorSpinButtonClick += ClickSpinButton;
			unePrmSubPart.EditorSpinButtonClick += ClickSpinButton;
			// The two text editors also run MethodValidating when they leave edit mode; the check
			// boxes and date editors get only the Enter and Leave handlers.
			uteCharCode.Enter += On_Enter;
			uteCharCode.BeforeExitEditMode += On_ValueChanged;
			uteCharCode.Leave += On_Leave;
			uteName.Enter += On_Enter;
			uteName.BeforeExitEditMode += On_ValueChanged;
			uteName.Leave += On_Leave;
			cbNotUsed.Enter += On_Enter;
			cbNotUsed.Leave += On_Leave;
			cbCalcAll.Enter += On_Enter;
			cbCalcAll.Leave += On_Leave;
			umeDTBegin.Enter += On_Enter;
			umeDTBegin.Leave += On_Leave;
			umeDTEnd.Enter += On_Enter;
			umeDTEnd.Leave += On_Leave;
			cbClass8.Enter += On_Enter;
			cbClass8.Leave += On_Leave;
			ugPosting.ContextMenuStrip = new ContextMenuStrip();
			ultraPanel1.Width = 200;
			ultraPanel2.Width = 350;
			Group = new Dictionary<string, string>
			{
				{
					"51",
					PayGUI.Properties.Resources.NameCharge
				},
				{
					"52",
					PayGUI.Properties.Resources.NameDeducate
				}
			};
			FillMethodCombo();
			FillGroupCombo();
			BuildTETree();
			// The main window's sub-system colour is used for active and selected rows in both
			// grids and for nodes in the entry tree; each gets a custom draw filter.
			Color subSysSubColor = Globals.MainWindow.GetSubSysSubColor(SubSystems.AllPayments);
			ugPosting.DisplayLayout.Override.ActiveRowAppearance.BackColor = subSysSubColor;
			ugPosting.DisplayLayout.Override.SelectedRowAppearance.BackColor = subSysSubColor;
			ugPosting.DisplayLayout.Bands[0].Override.ActiveRowAppearance.BackColor = subSysSubColor;
			ugPosting.DisplayLayout.Bands[0].Override.SelectedRowAppearance.BackColor = subSysSubColor;
			ugPosting.DrawFilter = new ZvitColorSelection(ugPosting);
			ugVo.DisplayLayout.Override.ActiveRowAppearance.BackColor = subSysSubColor;
			ugVo.DisplayLayout.Override.SelectedRowAppearance.BackColor = subSysSubColor;
			ugVo.DisplayLayout.Bands[0].Override.ActiveRowAppearance.BackColor = subSysSubColor;
			ugVo.DisplayLayout.Bands[0].Override.SelectedRowAppearance.BackColor = subSysSubColor;
			ugVo.DrawFilter = new ZvitColorSelection(ugVo);
			utTE.Override.ActiveNodeAppearance.BackColor = subSysSubColor;
			utTE.Override.SelectedNodeAppearance.BackColor = subSysSubColor;
			utTE.DrawFilter = new ZvitColorSelection(utTE);
			Translate();
			// Caps the detail box at 145 pixels. A 200-pixel page gives 145, while a 120-pixel
			// page keeps 120.
			ugbDetail.Height = ((utpcDetail.Height >= 145) ? 145 : utpcDetail.Height);
			// The shared button styling is skipped only in integrated interop mode.
			if (Globals.InteropMode != PrgInteropMode.Integrated)
			{
				CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[2] { ubPrmLast, ubLoadPrmDefaultVo });
			}
		}

		/// <summary>
		/// Never blocks the host from closing the tab.
		/// </summary>
		public bool CloseQuery()
		{
			return true;
		}

		public void RefreshView()
		{
			_GridCtrl.ActualizeFilterState();
		}

		/// <summary>
		/// Fixed tab caption "Kinds of pay"; assigned values are ignored.
		/// </summary>
		public string Caption
		{
			get
			{
				return "Види оплат";
			}
			set
			{
			}
		}

		/// <summary>
		/// Syncs the main window's shared toolbar with this control's flags. Buttons the main
		/// window does not return are skipped. Edit is always disabled. Add and copy follow
		/// isVisibleTool, delete follows isVisibleToolDel, save follows isChange, and filter and
		/// find follow isVisibleOther.
		/// </summary>
		public void UpdateMenu()
		{
			ButtonTool buttonToolByName = Globals.MainWindow.GetButtonToolByName("add_rec");
			if (buttonToolByName != null)
			{
				((ToolBase)buttonToolByName).SharedProps.Enabled = isVisibleTool;
			}
			ButtonTool buttonToolByName2 = Globals.MainWindow.GetButtonToolByName("edit_rec");
			if (buttonToolByName2 != null)
			{
				((ToolBase)buttonToolByName2).SharedProps.Enabled = false;
			}
			ButtonTool buttonToolByName3 = Globals.MainWindow.GetButtonToolByName("del_rec");
			if (buttonToolByName3 != null)
			{
				((ToolBase)buttonToolByName3).SharedProps.Enabled = isVisibleToolDel;
			}
			ButtonTool buttonToolByName4 = Globals.MainWindow.GetButtonToolByName("copy");
			if (buttonToolByName4 != null)
			{
				((ToolBase)buttonToolByName4).SharedProps.Enabled = isVisibleTool;
			}
			ButtonTool buttonToolByName5 = Globals.MainWindow.GetButtonToolByName("save");
			if (buttonToolByName5 != null)
			{
				((ToolBase)buttonToolByName5).SharedProps.Enabled = isChange;
			}
			ButtonTool buttonToolByName6 = Globals.MainWindow.GetButtonToolByName("filter_on");
			if (buttonToolByName6 != null)
			{
				((ToolBase)buttonToolByName6).SharedProps.Enabled = isVisibleOther;
			}
			ButtonTool buttonToolByName7 = Globals.MainWindow.GetButtonToolByName("filter_off");
			if (buttonToolByName7 != null)
			{
				((ToolBase)buttonToolByName7).SharedProps.Enabled = isVisibleOther;
			}
			ButtonTool buttonToolByName8 = Globals.MainWindow.GetButtonToolByName("find");
			if (buttonToolByName8 != null)
			{
				((ToolBase)buttonToolByName8).SharedProps.Enabled = isVisibleOther;
			}
		}

		/// <summary>
		/// Sets the Ukrainian captions. The tab indexes require at least four tabs on utcParams,
		/// five on utcParamsMain and two on utscPosting. It runs both in the constructor and again
		/// on Load.
		/// </summary>
		private void Translate()
		{
			ulCategory.Text = "Групи";
			ulVo.Text = "Види оплат";
			ulDetail.Text = "Реквізити";
			ulCharCode.Text = "Символьний код :";
			ulName.Text = "Найменування :";
			ulPeriod.Text = "Термін дії :";
			cbNotUsed.Text = "Не використовується";
			cbCalcAll.Text = "Розраховується для всіх";
			utcParams.Tabs[0].Text = "Параметри розрахунку";
			utcParams.Tabs[1].Text = "Таблиця входжень";
			utcParams.Tabs[2].Text = "Проведення";
			utcParams.Tabs[3].Text = "Опис";
			utcParamsMain.Tabs[0].Text = "Діалогова форма";
			utcParamsMain.Tabs[1].Text = "Часові показники";
			utcParamsMain.Tabs[2].Text = "Входження видів оплат";
			utcParamsMain.Tabs[3].Text = "Додаткові показники";
			utcParamsMain.Tabs[4].Text = "Початкові параметри";
			ulMethodPost.Text = "Задання проведень :";
			utscPosting.Tabs[0].Text = "Таблично";
			utscPosting.Tabs[1].Text = "Програмно";
			rbPostTab.Text = "Таблично";
			rbPostPrg.Text = "Програмно";
			cbClass8.Text = "Використовувати рахунки 8-го класу";
			cbFuturePeriod.Text = "Оброблювати розрахунки за майбутні періоди";
			ulMethod.Text = "Метод розрахунку :";
			tsbAddPosting.ToolTipText = "Додати проведення";
			tsbDelPosting.ToolTipText = "Видалити проведення";
			ubPrmLast.Text = "Завантажити параметри за замовчанням";
		}

		/// <summary>
		/// Order matters here. The category groups must exist before the first group and item are
		/// selected, and the grid must be bound before SetDetail reads the current row. The first
		/// group's first item is chosen when the firm has one (a fresh firm has no groups of kinds of pay).
		/// </summary>
		private void Vos_Load(object sender, EventArgs e)
		{
			Translate();
			SetProfil();
			vo_edit.InitVo(Group, uebCategory, vo_edit.ZrpVosGroup, true);
			setGroupEvent();
			uebCategory.ActiveGroup = uebCategory.Groups[0];
			if (((UltraListView)uebCategory.ActiveGroup.Container.Controls[0]).Items.Count > 0)
			{
			((UltraListView)uebCategory.ActiveGroup.Container.Controls[0]).ActiveItem = ((UltraListView)uebCategory.ActiveGroup.Container.Controls[0]).Items[0];
			((UltraListView)uebCategory.ActiveGroup.Container.Controls[0]).SelectedItems.Add(((UltraListView)uebCategory.ActiveGroup.Container.Controls[0]).Items[0], true);
			}
			vo_edit.SetGrid(dtbindingSource, vo_edit.ZrpVos, ugVo, AutoFitStyle.ExtendLastColumn, true);
			SetDetail();
			StartInForm();
			UpdateMenu();
		}

		/// <summary>
		/// A null argument keeps the current list. A new method list refills the method combo at
		/// once, but a new posting list is first read on the next SetDetail.
		/// </summary>
		public void SetEnvrObj(PostingList posting_lst, MethodList method_lst)
		{
			if (posting_lst != null)
			{
				posting = posting_lst;
			}
			if (method_lst != null)
			{
				method = method_lst;
				FillMethodCombo();
			}
		}

		private void dtbindingSource_PositionChanged(object sender, EventArgs e)
		{
			// Mono's binding source tells its first position, -1, when a table with rows is set, and its Current then throws;
			// there is no current kind of pay there.
			if (dtbindingSource.DataSource != null && dtbindingSource.Position > -1)
			{
				SetDetail();
			}
		}

		/// <summary>
		/// Filters the grid to the activated item's group and hides rows whose ISCHANGE is 3 or
		/// more. The item Key goes straight into the filter expression. The item Tag holds the
		/// group code, and its position in Group picks the explorer bar group; for example, tag
		/// "52" gives position 1.
		/// </summary>
		private void ulv_ItemActivated(object sender, ItemActivatedEventArgs e)
		{
			if (e.Item == null)
			{
				return;
			}
			dtbindingSource.Filter = "ISCHANGE < 3 AND CD_GROUP = " + e.Item.Key;
			string code = e.Item.Tag.ToString();
			// The detail refresh runs before the group lookup, so it still happens when the tag
			// matches no Group key and the method returns early.
			FillDefaultVoCombo(code);
			SetGridColor();
			SetDetail();
			int position = 0;
			int groupIndex = -1;
			foreach (KeyValuePair<string, string> item in Group)
			{
				if (item.Key == code)
				{
					groupIndex = position;
					break;
				}
				position++;
			}
			if (groupIndex == -1)
			{
				return;
			}
			// Selections in the other groups are cleared only when the target group's list already
			// has an active item, so only one group shows a selection.
			if (((UltraListView)uebCategory.Groups[groupIndex].Container.Controls[0]).ActiveItem != null)
			{
				UltraExplorerBarGroupsCollection.UltraExplorerBarGroupEnumerator enumerator = uebCategory.Groups.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						UltraExplorerBarGroup current = enumerator.Current;
						if (code != current.Key)
						{
							((UltraListView)uebCategory.Groups[current.Index].Container.Controls[0]).SelectedItems.Clear();
							((UltraListView)uebCategory.Groups[current.Index].Container.Controls[0]).ResetActiveItem();
						}
					}
				}
				finally
				{
					(enumerator as System.IDisposable)?.Dispose();
				}
			}
			uebCategory.ActiveGroup = uebCategory.Groups[groupIndex];
		}

		/// <summary>
		/// Pushes the binding source's current row into every detail control, the posting grid, the
		/// entry tree and the parameter panels, and then refreshes the toolbar.
		/// </summary>
		public void SetDetail()
		{
			isSetDetail = true;
			// Runs before _CdVo is updated, so it receives the code of the kind of pay shown
			// before this call.
			SetParams(_CdVo);
			DataRowView dataRowView = dtbindingSource.Current as DataRowView;
			// With no current row, every control is reset, the code becomes 0, the tree and
			// parameters are rebuilt for code 0, and delete is disabled.
			if (dataRowView == null)
			{
				_CdVo = 0;
				uteCharCode.Text = "";
				uteName.Text = "";
				umeDTBegin.Text = "";
				umeDTEnd.Text = "";
				cbNotUsed.Checked = false;
				cbCalcAll.Checked = false;
				ufteDetail.Text = "";
				cbClass8.Checked = false;
				cbFuturePeriod.Checked = false;
				ugPosting.DataSource = null;
				rbPostTab.Checked = false;
				rbPostPrg.Checked = false;
				utscPosting.SelectedTab = utscPosting.Tabs[0];
				FillTETree(_CdVo);
				BuildParams(_CdVo);
				isVisibleToolDel = false;
				UpdateMenu();
				isSetDetail = false;
				return;
			}
			VOSRow vOSRow = dataRowView.Row as VOSRow;
			VOSDataTable vOSDataTable = dtbindingSource.DataSource as VOSDataTable;
			_CdVo = vOSRow.CODE;
			uteCharCode.Text = vOSRow.CHARCODE;
			uteName.Text = vOSRow.NAME;
			// An empty date shows as blank whether it is stored as DBNull or DateTime.MinValue;
			// other dates use the current culture's short date format.
			if (vOSRow[vOSDataTable.DT_BEGColumn.ColumnName] == DBNull.Value)
			{
				umeDTBegin.Text = "";
			}
			else if (vOSRow.DT_BEG == DateTime.MinValue)
			{
				umeDTBegin.Text = "";
			}
			else
			{
				umeDTBegin.Text = vOSRow.DT_BEG.ToShortDateString();
			}
			if (vOSRow[vOSDataTable.DT_ENDColumn.ColumnName] == DBNull.Value)
			{
				umeDTEnd.Text = "";
			}
			else if (vOSRow.DT_END == DateTime.MinValue)
			{
				umeDTEnd.Text = "";
			}
			else
			{
				umeDTEnd.Text = vOSRow.DT_END.ToShortDateString();
			}
			cbNotUsed.Checked = vOSRow.PARAM3 != 0;
			if (IsEnabledCalcAll(vOSRow))
			{
				cbCalcAll.Enabled = true;
			}
			else
			{
				cbCalcAll.Enabled = false;
				// Displaying a row whose group and method forbid "calculate for all" alters the
				// row itself. PARAM1 is cleared and ISCHANGE is set to 2, and method validation
				// then runs.
				if (vOSRow.PARAM1 == 1)
				{
					vOSRow.ISCHANGE = 2;
					vOSRow.PARAM1 = 0;
					cbCalcAll.Checked = false;
					MethodValidating();
				}
			}
			// Reads PARAM1 after the reset above, so a forbidden combination always shows
			// unchecked.
			cbCalcAll.Checked = vOSRow.PARAM1 != 0;
			cbClass8.Checked = vOSRow.USECLASS8 != 0;
			cbFuturePeriod.Checked = vOSRow.MAKEFUTURE != 0;
			PayData.Posting.POSTINGNAMEDataTable postingName = posting.GetPostingName(vOSRow.CODE, false);
			dtbindingSourcePost.DataSource = postingName;
			_GridCtrlPost.FilterOff();
			// Setting the DataSource to null before rebinding makes the grid rebuild its band
			// layout for the new posting table.
			ugPosting.DataSource = null;
			ugPosting.DataSource = dtbindingSourcePost;
			// The markers added here to the table's columns are read by the loop below: CODE is
			// hidden, the other columns are shown and auto-sized, and DEBET, KREDIT and NAME
			// cannot be edited.
			postingName.CODEColumn.ExtendedProperties.Add("invisible", 1);
			postingName.DEBETColumn.ExtendedProperties.Add("readonly", 1);
			postingName.KREDITColumn.ExtendedProperties.Add("readonly", 1);
			postingName.NAMEColumn.ExtendedProperties.Add("readonly", 1);
			foreach (DataColumn column in postingName.Columns)
			{
				if (column.ExtendedProperties.Contains("invisible"))
				{
					((UltraGridBase)ugPosting).DisplayLayout.Bands[0].Columns[column.ColumnName].Hidden = true;
				}
				else
				{
					((UltraGridBase)ugPosting).DisplayLayout.Bands[0].Columns[column.ColumnName].Hidden = false;
					((UltraGridBase)ugPosting).DisplayLayout.Bands[0].Columns[column.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
				}
				if (column.ExtendedProperties.Contains("readonly"))
				{
					((UltraGridBase)ugPosting).DisplayLayout.Bands[0].Columns[column.ColumnName].CellActivation = Activation.NoEdit;
				}
			}
			((UltraGridBase)ugPosting).DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
			// A TYPEPOSTING of 0 selects table-based postings; any other value selects
			// program-based postings, and the matching tab follows.
			if (vOSRow.TYPEPOSTING == 0)
			{
				rbPostTab.Checked = true;
				rbPostPrg.Checked = !rbPostTab.Checked;
			}
			else
			{
				rbPostTab.Checked = false;
				rbPostPrg.Checked = !rbPostTab.Checked;
			}
			utscPosting.SelectedTab = ((vOSRow.TYPEPOSTING == 0) ? utscPosting.Tabs[0] : utscPosting.Tabs[1]);
			PayInterface.Envr.MethodItem item = method.GetItem(vOSRow.METHOD);
			// A row's own explanation wins. Without one, the method's explanation is shown, or
			// blank when METHOD matches no item in the method list.
			_methodHaveCustomExplain = !vOSRow.EXPLAIN.Equals("");
			if (_methodHaveCustomExplain)
			{
				ufteDetail.Text = vOSRow.EXPLAIN;
			}
			if (item != null)
			{
				if (!_methodHaveCustomExplain)
				{
					ufteDetail.Text = item.Explan;
				}
				SetActivMethodCombo(item.Code);
			}
			else
			{
				if (!_methodHaveCustomExplain)
				{
					ufteDetail.Text = "";
				}
				uceMethod.Text = "";
			}
			SetActivGroupCombo(vOSRow.CD_GROUP);
			SetActivDefaultVoCombo(vOSRow.NUM, vOSRow.CM_SYS);
			FillTETree(vOSRow.CODE);
			BuildParams(vOSRow.CODE);
			// Rows with CM_SYS 0, which the key handler below labels as base, never enable delete.
			isVisibleToolDel = vOSRow.CM_SYS != 0;
			UpdateMenu();
			isSetDetail = false;
		}

		/// <summary>
		/// Decides whether "calculate for all" may be ticked, by group and then by method. Group 2
		/// allows only the listed methods, and group 3 allows only methods 6 and 27. Groups 4, 5,
		/// 6, 8 and 11 never allow it, and every other group always does. For example, group 3 with
		/// method 27 gives true, while group 3 with method 18 gives false.
		/// </summary>
		private bool IsEnabledCalcAll(VOSRow row_)
		{
			switch (row_.CD_GROUP)
			{
			case 2:
				if (row_.METHOD == 18 || row_.METHOD == 21 || row_.METHOD == 22 || row_.METHOD == 23 || row_.METHOD == 25 || row_.METHOD == 45 || row_.METHOD == 51)
				{
					return true;
				}
				return false;
			case 3:
				if (row_.METHOD == 6 || row_.METHOD == 27)
				{
					return true;
				}
				return false;
			case 4:
			case 5:
			case 6:
			case 8:
			case 11:
				return false;
			default:
				return true;
			}
		}

		/// <summary>
		/// Re-expanding at once keeps every category group permanently open.
		/// </summary>
		private void uebCategory_GroupCollapsed(object sender, GroupEventArgs e)
		{
			e.Group.Expanded = true;
		}

		private void ugVo_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Alt && e.Control && e.KeyCode == Keys.I)
			{
				if (dtbindingSource.Current == null)
				{
					return;
				}
				DataRowView dataRowView = dtbindingSource.Current as DataRowView;
				if (dataRowView == null)
				{
					return;
				}
				VOSRow vOSRow = dataRowView.Row as VOSRow;
				if (vOSRow == null)
				{
					return;
				}
				// The DataSource check comes after the row casts, but the box is still shown only
				// for a VOSDataTable source.
				if (!(dtbindingSource.DataSource is VOSDataTable))
				{
					return;
				}
				string text;
				if (vOSRow.CM_SYS == 0)
				{
					text = "\nБазовий";
				}
				else if (vOSRow.CM_SYS == 1)
				{
					text = "\nНовостворений";
				}
				else
				{
					text = "\nСтворено з ВО \"" + vo_edit.GetNameByCode(vOSRow.CM_SYS) + "\"";
				}
				MsgBox.Show("Код: " + vOSRow.CODE + "\nНомер: " + vOSRow.NUM + text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Raised from BeforeExitEditMode of the character code and name editors, so validation
		/// runs each time one of them leaves edit mode.
		/// </summary>
		private void On_ValueChanged(object sender, EventArgs e)
		{
			MethodValidating();
		}
	}
}
