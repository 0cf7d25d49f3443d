/*
 * Shows a tree of partners and their form groups next to a grid of blank templates, and lets the
 * user pick, view or edit blanks. The selection constructor adds period and year combos and a
 * select callback. The constructor that takes the main window opens the control as a registry tab,
 * reached through Run. Load builds the tree from GetFormPRT and restores the partner and group
 * saved in UserConfig. Each node activation calls RefreshUG, which queries GetTemplateByParam for
 * that node level, trims and binds the rows, lays out the columns and then saves the node
 * position. Toolbar and menu handlers route to text filtering, property editing, viewers and the
 * grid controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface.Adm;
using ZvitShared;
using MELVILIA.Config;
using MELVILIA.Document;

namespace EvreTix.Blnk
{
	using Utils = ZvitClientInterface.Utils;
	/// <summary>
	/// Управляющий элемент выбора бланка
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	public class UCSelectReport : UserControl, ITabUserControl2, ISelectRepControl
	{
		/// <summary>
		/// Уникальный ключ для хранения/загрузки параметров для партнера
		/// </summary>
		private const String SETK_PART = "part-code";
		/// <summary>
		/// Уникальный ключ для хранения/загрузки параметров для группы форм
		/// </summary>
		private const String SETK_GRP = "grp-code";

		/// <summary>
		/// Текущий режим работы
		/// </summary>
		private enum mode
		{
			/// <summary>
			/// Просмотр
			/// </summary>
			rst,
			/// <summary>
			/// Выбор
			/// </summary>
			view
		};

		/// <summary>
		/// Режим работы
		/// </summary>
		private mode m = mode.view;

		/// <summary>
		/// Partner code to preselect in the tree, or -1 for none. The selection constructor sets it
		/// from initPart. Load replaces it with the saved SETK_PART value when it is -1 or when m
		/// is rst, and matches it against partner node DataKeys as strings.
		/// </summary>
		private int initialPart = -1;

		/// <summary>
		/// Wraps ugRep3 for the filter row, search and saving or loading the user's column layout.
		/// </summary>
		private ZvitClientInterface.GridController _GridCtrl = null;

		/// <summary>
		/// Both constructors set this to -1, meaning every partner. Any other value limits Load to
		/// that partner's node and makes the root query in RefreshUG ask for that partner only.
		/// </summary>
		private long partCode = 0;
		/// <summary>
		/// Код партнера
		/// </summary>
		public long PartCode { 
			// The getter is private, so only this class reads the code; outside callers can only
			// assign it, before Load runs.
			private get 
			{
				return partCode;
			} 
			set 
			{
				partCode = value;
			} }

		/// <summary>
		/// Called on a grid double-click only when nobody subscribes to OnReportDblClick.
		/// </summary>
		private EventHandler selectEvent = null;

		/// <summary>
		/// Raised by UpdateMenu while it copies onlyActual into the main menu button, so
		/// only_actual_Execute ignores the change event that this copy causes.
		/// </summary>
		private bool lockOnlyActualExec = false;

		/// <summary>
		/// When true, RefreshUG deletes rows whose DATEEND has passed or whose NOTUSED is non-zero.
		/// The selection constructor starts it at false. Load reads it from config, and SavePos
		/// writes it, only when Globals.EnableDesign is set.
		/// </summary>
		private bool onlyActual = true;

		/// <summary>
		/// When true, RefreshUG also loads the child level and links it to the parent table, so the
		/// grid shows a second band.
		/// </summary>
		private bool PacketView = false;

		/// <summary>
		/// Switches which of btnFilterOn and btnFilterOff is shown.
		/// </summary>
		private Utils _FilterUtils = null;

		/// <summary>
		/// Source bound to ugRep3. Its Filter holds the text search expression. A non-null
		/// DataSource tells RefreshUG that data was already shown before.
		/// </summary>
		public BindingSource dtbindingSource;

		/// <summary>
		/// Owns the period and year combos. Its PerDate and PerType feed the template queries, the
		/// period label and every SelectedReport.
		/// </summary>
		public PerComboInfragistics PerCombos = new PerComboInfragistics();

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Splitter splitter1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.Panel panel1;
		public Infragistics.Win.UltraWinGrid.UltraGrid ugRep3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private ZvitClientInterface.ZvitColorPanel zvitColorPanel1;
		private Infragistics.Win.UltraWinTree.UltraTree uTree;
		private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;

		/// <summary>
		/// Selection-mode constructor: m stays view, so the period toolbar is used, packetView
		/// picks the two-band layout, and selectEvent receives double-clicks.
		/// </summary>
		public UCSelectReport(int initPart, DateTime perDate, EPeriodType ePeriodType, EventHandler selectEvent, bool packetView)
		{
			m = mode.view;
			InitializeComponent();
			ColorComponents(ZvitColors.BaseColor);
			_FilterUtils = new Utils(tbManager, "btnFilterOn", "btnFilterOff");

			// Возьмем и сделаем основные иконки
			MenuUtils.ChangeImagesForToolBarOld(tbManager, false);
			ugRep3.DrawFilter = new GridSelectionDrawFilter();
			dtbindingSource = new BindingSource();
			// -1 leaves the tree unrestricted. A caller may still set PartCode before the control
			// loads.
			PartCode = -1;
			initialPart = initPart;
			UltraToolbar tbs = tbManager.Toolbars[0];
			ComboBoxTool cb = tbs.Tools["cbPeriod"] as ComboBoxTool;

			// Fills the period and year combos starting from the given date and period type.
			PerCombos.InitCombos(perDate, ePeriodType, cb, tbs.Tools["cbYear"] as ComboBoxTool, false);
			
			PerCombos.ColorPerCombo(cb);
			
			// Нужно установить количество отображаемых строк в комбO
			cb.ValueList.MaxDropDownItems = cb.ValueList.ValueListItems.Count;

			_GridCtrl = new GridController(ugRep3);

			this.selectEvent = selectEvent;
			PacketView = packetView;
			// Selection mode starts by showing retired blanks as well; design mode may still turn
			// this on from saved config in Load.
			onlyActual = false;

			// In Doc1C mode the icon map also covers tsbtnProperty.
			if (Globals.InteropMode == PrgInteropMode.Doc1C)
			{
				MenuUtils.ChangeImagesForToolBar(tbManager, _customRes1С, false);
			}
			else
				MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
		}

		/// <summary>
		/// Paints the tree panel and both header labels in the subsystem base colour.
		/// </summary>
		private void ColorComponents(Color clr)
		{
			zvitColorPanel1.BackColor = clr;
			ultraLabel2.Appearance.BackColor = clr;
			zvitColorLabel1.Appearance.BackColor = clr;

		}

		/// <summary>
		/// Конструктор для просмотра реквизитов
		/// </summary>
		public UCSelectReport(IMainWindow w)
		{
			// _MainWindow is stored first because the tree panel width below is read from it.
			m = mode.rst;
			_MainWindow = w;
			InitializeComponent();
			ColorComponents(ZvitColors.BaseColor);
			// Возьмем и сделаем основные иконки
			MenuUtils.ChangeImagesForToolBarOld(tbManager, false);
			_FilterUtils = new Utils(tbManager, "btnFilterOn", "btnFilterOff");

			// Lines the tree panel up with the left part of the main window.
			zvitColorPanel1.Width = _MainWindow.GetLeftPartWidth();
			splitter1.Visible = false;
			ugRep3.DrawFilter = new GridSelectionDrawFilter();
			dtbindingSource = new BindingSource();
			PartCode = -1;
			// The period toolbar is hidden here. The rst branches of RefreshUG pass no period, so
			// cbPeriod is not read in this mode.
			tbManager.Toolbars[0].Visible = false;
			// Removes the PopupMenuTool2 context menu that InitializeComponent attached to the
			// grid.
			tbManager.SetContextMenuUltra(ugRep3, null);

			_GridCtrl = new GridController(ugRep3);

			// Состояние кнопки фильтра
			(tbManager.Toolbars["UltraToolbar1"].Tools["tsFilterCheck"] as StateButtonTool).Checked = !Globals.EnableDesign;

			// This mode always uses the plain icon map, whatever the interop mode.
			MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
		}

		/// <summary>
		/// Saves the grid layout and never refuses the close.
		/// </summary>
		public bool CloseQuery()
		{
			SaveView();
			return true;
		}
		

		#region ITabUserControl2 Members

		/// <summary>
		/// Fixed tab caption; assignments are ignored.
		/// </summary>
		public string Caption
		{
			get
			{
				return "Реєстр бланків";
			}
			set
			{
				
			}
		}

		/// <summary>
		/// Проствые моменты запуска просмотра 
		/// </summary>
		/// <param name="w">Интерфеейс главного окна</param>
		public static void Run(IMainWindow w)
		{
			
			// If no form-partner rows come back, the law blanks wizard opens first; the tab is
			// shown afterwards either way.
			TmplDS.FormPRTDataTable dt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps).GetFormPRT(!Globals.EnableDesign,
				Globals.CurrentFirm, Globals.UserID, Globals.InZvit);

			if (dt.Rows.Count == 0)
			{
				Org.Wizard.ManageOrgInstance.ManageLawBlanks(Globals.MainWindow);
			}

			UserControl uc = null;
			// Reuses an open UCSelectReport tab, so the main window holds at most one instance
			// created here.
			foreach (UserControl u in w.TabUserControls)
			{
				if (u is UCSelectReport)
				{
					uc = u;
					break;
				}
			}

			if (uc == null)
			{
				uc = new UCSelectReport(w);
				w.LinkControl(uc);
			}
			w.ActivateControl(uc);
			w.ApplySubSysSubColor(SubSystems.sollafenBlnkClss, uc);
		}
		#endregion

		/// <summary>
		/// Подтвержает (перечитывает) изменения в данных
		/// </summary>
		public void RefreshView()
		{
			// Does anything only in rst mode with design enabled: it rebuilds the tree, then
			// reloads the grid for the active node.
			if (m != mode.view && Globals.EnableDesign)
			{
				UCSelectReport_Load(null, null);
				if (uTree != null && uTree.ActiveNode != null)
				{
					RefreshUG(uTree.ActiveNode, (tbManager.Toolbars["UltraToolbar1"].Tools["tsFilterCheck"] as StateButtonTool).Checked);
				}
			}
		}

		/// <summary>
		/// Всё отображение и обновление
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UCSelectReport_Load(object sender, EventArgs e)
		{
			// Design mode asks for the full "FORMPRT" list without a user. Otherwise the
			// tsFilterCheck state and the user id narrow the list.
			TmplDS.FormPRTDataTable dt = null;
			IReps iReps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
			if (Globals.EnableDesign)
				dt = iReps.GetFormPRT("FORMPRT", Globals.CurrentFirm, null, Globals.InZvit);
			else dt = iReps.GetFormPRT((tbManager.Toolbars["UltraToolbar1"].Tools["tsFilterCheck"] as StateButtonTool).Checked,
				Globals.CurrentFirm, Globals.UserID, Globals.InZvit);


			// The tree is cleared and rebuilt inside one update, so repeated calls from
			// RefreshView, tsFilterCheck or property edits do not duplicate nodes.
			uTree.BeginUpdate();
			uTree.Nodes.Clear();
			string text = null, key = null;
			UltraTreeNode node = null, nodeGrp = null;
			// RefreshUG treats a node whose parent has this key as a partner node.
			UltraTreeNode node1 = uTree.Nodes.Add("qwescz", "Бланки");
			node1.Expanded = true;

			for (int i = 0; i < dt.Rows.Count; i++)
			{				
				// The first row of a partner creates the partner node, keyed PARTNAME + PARTCODE,
				// together with its first group. Later rows of the same partner reach the block
				// below and add one more group. For example, rows (A,5,G1,1) and (A,5,G2,2) give
				// the node "A5" with the groups G1 and G2. Rows of other partners are skipped
				// while PartCode is fixed.
				if (node1.Nodes.IndexOf(dt[i].PARTNAME + dt[i].PARTCODE) == -1)
				{
					if (PartCode == -1 || PartCode == dt[i].PARTCODE)
					{
						text = dt[i].PARTNAME;
						key = dt[i].PARTNAME + dt[i].PARTCODE;
						node = node1.Nodes.Add(key, text);
						node.DataKey = dt[i].PARTCODE;
						text = dt[i].GROUPNAME;
						// The row index is part of the key, so two rows with the same group name
						// and code do not collide.
						key = dt[i].GROUPNAME + dt[i].GROUPCODE + i;
						nodeGrp = node.Nodes.Add(key, text);
						nodeGrp.DataKey = dt[i].GROUPCODE;
						// When PartCode is fixed, the grid loads once, when that partner's node is
						// created.
						if (PartCode == dt[i].PARTCODE)
						{
							RefreshUG(node, (tbManager.Toolbars[0].Tools["tsFilterCheck"] as StateButtonTool).Checked);
						}
						// Skips the block below, which would otherwise add the same first group a
						// second time.
						continue;
					}
				}

				if (node1.Nodes.Exists(dt[i].PARTNAME + dt[i].PARTCODE))
				{
					node = node1.Nodes[dt[i].PARTNAME + dt[i].PARTCODE];
					text = dt[i].GROUPNAME;
					key = dt[i].GROUPNAME + dt[i].GROUPCODE + Convert.ToString(i);
					nodeGrp = new UltraTreeNode();
					nodeGrp.Text = text;
					nodeGrp.DataKey = dt[i].GROUPCODE;
					node.Nodes.Add(nodeGrp);
				}
			}
			uTree.EndUpdate(true);

			// Пробуем применить сохраненые параметры
			bool applyFirstNode = PartCode == -1;
			
			try
			{
				// Settings are stored under the class name and shared by both modes.
				Dictionary<String, String> cfg = UserConfig.GetConfig(this.GetType().Name);

				if (Globals.EnableDesign)
				{
					if (cfg.ContainsKey("OnlyActual"))
					{
						bool b = false;
						if (bool.TryParse(cfg["OnlyActual"], out b))
							onlyActual = b;
					}
				}

				UltraTreeNode n = null;
				String s;
				// The saved partner is used only when no partner was passed in, or in rst mode. An
				// empty value leaves initialPart unchanged, and a value that cannot be parsed
				// resets it to -1.
				if (initialPart == -1 || m == mode.rst)
				{
					if (cfg.ContainsKey(SETK_PART))
					{
						s = cfg[SETK_PART];
						if (!string.IsNullOrEmpty(s))
							if (!int.TryParse(s, out initialPart))
								initialPart = -1;
					}
				}
				if (initialPart >= 0)
				{
					// Nodes[0] is the root. Partner DataKeys hold PARTCODE, compared as text, so
					// initialPart 5 matches DataKey 5.
					foreach (UltraTreeNode child in uTree.Nodes[0].Nodes)
					{
						if (child.DataKey != null && child.DataKey.ToString() == initialPart.ToString())
						{
							n = child;
							break;
						}
					}
				}

				if (n != null)
				{
					// Goes down to the saved group when it exists under that partner; otherwise n
					// stays on the partner node.
					if (cfg.ContainsKey(SETK_GRP))
					{
						s = cfg[SETK_GRP];
						if (!string.IsNullOrEmpty(s))
						{
							foreach (UltraTreeNode child in n.Nodes)
							{
								if (child.DataKey != null && child.DataKey.ToString() == s)
								{
									n = child;
									break;
								}
							}
						}
					}
				}

				if (n != null)
				{
					uTree.SelectedNodes.Clear();
					// Setting the active node raises AfterActivate, whose handler loads the grid
					// for n; that is why applyFirstNode is cleared.
					uTree.ActiveNode = n;
					n.Selected = true;
					n.ExpandAll();
					applyFirstNode = false;
					// Попробуем что бы не отобраться в середине
					uTree.TopNode = n.RootNode;
				}
			}
			catch { }

			// Fallback: the whole-list grid for the root node.
			if (applyFirstNode)
				RefreshUG(node1, (tbManager.Toolbars["UltraToolbar1"].Tools["tsFilterCheck"] as StateButtonTool).Checked);
			// Syncs the filter buttons with the grid: a visible filter row shows btnFilterOff,
			// otherwise btnFilterOn.
			if (m == mode.view)
				if (_GridCtrl.Grid != null)
				{
					if (_GridCtrl.Grid.Rows.FilterRow != null && !_GridCtrl.Grid.Rows.FilterRow.Hidden)
						SetActiveFilterOperation(false, true);
					else SetActiveFilterOperation(true, false);
				}

			Form f = this.FindForm();
			if (f != null)
				if (f is FormSelectReport2)
				{
					f.FormClosing += new FormClosingEventHandler(UCSelectReport_FormClosing);
				}

			// In Doc1C mode the saved grid layout is applied after the first load.
			if (Globals.InteropMode == PrgInteropMode.Doc1C)
			{
				_GridCtrl.LoadView(true, false);
			}
		}

		private void UCSelectReport_FormClosing(object sender, FormClosingEventArgs e)
		{
		}
		/// <summary>
		/// Управление отображения кнопок фильтра
		/// </summary>
		/// <param name="p"></param>
		/// <param name="p_2"></param>
		private void SetActiveFilterOperation(bool p, bool p_2)
		{
			// The two flags follow the order of the keys given to Utils: btnFilterOn first, then
			// btnFilterOff.
			_FilterUtils.SwitchPanelFilterButtons(p, p_2);
		}

		/// <summary>
		/// Осуществляет фильтрацию
		/// </summary>
		/// <param name="s"></param>
		/// <param name="columnName"></param>
		private void FilterUG(TextBoxTool txt, string columnName)
		{
			// Only one text filter applies at a time, so typing in the other search box replaces
			// this one. For example, "a%b" on NAME gives Convert(NAME, 'System.String') LIKE
			// '%a[%]b%'.
			if (string.IsNullOrEmpty(txt.Text))
			{
				dtbindingSource.Filter = string.Empty;
			}
			else
			{
				dtbindingSource.Filter = string.Format("Convert({0}, 'System.String') LIKE '%{1}%'",
					columnName, EscapeLikeValue(txt.Text));
			}
		}

		/// <summary>
		/// Экранирует значение для выражения LIKE фильтра
		/// </summary>
		private static string EscapeLikeValue(string value)
		{
			// Brackets the wildcard characters * % [ ] so they match literally, and doubles single
			// quotes inside the quoted literal. For example, O'Neil* becomes O''Neil[*].
			System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
			foreach (char ch in value)
			{
				if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
					sb.Append('[').Append(ch).Append(']');
				else if (ch == '\'')
					sb.Append("''");
				else sb.Append(ch);
			}
			return sb.ToString();
		}

		private void uTree_AfterActivate(object sender, NodeEventArgs e)
		{
			// Every node activation reloads the grid with the current tsFilterCheck state.
			RefreshUG(e.TreeNode, (tbManager.Toolbars["UltraToolbar1"].Tools["tsFilterCheck"] as StateButtonTool).Checked);
		}

		private void tscbPeriod_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A change of period or year reloads the grid for the active node.
			if (uTree != null && uTree.ActiveNode != null)
				RefreshUG(uTree.ActiveNode, (tbManager.Toolbars["UltraToolbar1"].Tools["tsFilterCheck"] as StateButtonTool).Checked);
		}

		/// <summary>
		/// Picks the query from the node level: root without a partner, root with a fixed PartCode,
		/// partner node, or group node. View mode passes PerDate and the period name from cbPeriod.
		/// rst passes no period and always asks for pfChild. isFORMPRTUSR carries the tsFilterCheck
		/// state.
		/// </summary>
		private void RefreshUG(UltraTreeNode treeNode, bool isFORMPRTUSR)
		{
			// The default cursor comes back in finally, even when a query or a column lookup
			// throws.
			this.Cursor = Cursors.WaitCursor;
			try
			{
				IReps iReps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
				DataSet ds = new DataSet();
				DataTable dt = new DataTable();
				DataTable ct = new DataTable();
				

				// Root with no partner: every partner. Only this branch passes Globals.InZvit as
				// the last argument; the other branches pass false.
				if (treeNode.Parent == null && PartCode == -1)
				{
					if(m == mode.view)
					{
						dt = iReps.GetTemplateByParam(null, null, PerCombos.PerDate, (((tbManager.Toolbars["UltraToolbar1"].Tools["cbPeriod"] as ComboBoxTool).SelectedItem as ValueListItem).DataValue as PeriodInfo).PerName,
							isFORMPRTUSR, true, Globals.EditForm, Globals.CurrentFirm, Globals.UserID,
							(PacketView ? PacketFormType.pfLevelParent : PacketFormType.pfChild), Globals.InZvit);
						// Packet view fetches the child level separately; the two tables are
						// linked below through CODE and IDPARENT.
						if (PacketView)
						{
							ct = iReps.GetTemplateByParam(null, null, PerCombos.PerDate, (((tbManager.Toolbars["UltraToolbar1"].Tools["cbPeriod"] as ComboBoxTool).SelectedItem as ValueListItem).DataValue as PeriodInfo).PerName,
							isFORMPRTUSR, true, Globals.EditForm, Globals.CurrentFirm, Globals.UserID,
							PacketFormType.pfLevelChild, Globals.InZvit);
						}
					}
					else
					{
						dt = iReps.GetTemplateByParam(null, null, null, null,
							isFORMPRTUSR, false, Globals.EditForm, Globals.CurrentFirm, Globals.UserID,
							PacketFormType.pfChild, Globals.InZvit);
					}
				}
				else if (treeNode.Parent == null && PartCode != -1)
				{
					if(m == mode.view)
					{
						dt = iReps.GetTemplateByParam(Convert.ToInt32(PartCode), null, PerCombos.PerDate, (((tbManager.Toolbars["UltraToolbar1"].Tools["cbPeriod"] as ComboBoxTool).SelectedItem as ValueListItem).DataValue as PeriodInfo).PerName,
							isFORMPRTUSR, true, Globals.EditForm, Globals.CurrentFirm, Globals.UserID,
						(PacketView ? PacketFormType.pfLevelParent : PacketFormType.pfChild), false);
						if (PacketView)
						{
							ct = iReps.GetTemplateByParam(Convert.ToInt32(PartCode), null, PerCombos.PerDate, (((tbManager.Toolbars["UltraToolbar1"].Tools["cbPeriod"] as ComboBoxTool).SelectedItem as ValueListItem).DataValue as PeriodInfo).PerName,
							isFORMPRTUSR, true, Globals.EditForm, Globals.CurrentFirm, Globals.UserID,
						PacketFormType.pfLevelChild, false);
						}
					}
					else
					{
						dt = iReps.GetTemplateByParam(Convert.ToInt32(PartCode), null, null, null,
							isFORMPRTUSR, false, Globals.EditForm, Globals.CurrentFirm, Globals.UserID,
							PacketFormType.pfChild, false);
					}
				}
				else if (treeNode.Parent.Key == "qwescz")
				{
					if(m == mode.view)
					{
					dt = iReps.GetTemplateByParam(Convert.ToInt32(treeNode.DataKey), null, PerCombos.PerDate, (((tbManager.Toolbars["UltraToolbar1"].Tools["cbPeriod"] as ComboBoxTool).SelectedItem as ValueListItem).DataValue as PeriodInfo).PerName,
							isFORMPRTUSR, true, Globals.EditForm, Globals.CurrentFirm, Globals.UserID,
							(PacketView ? PacketFormType.pfLevelParent : PacketFormType.pfChild), false);
						if (PacketView)
						{
							ct = iReps.GetTemplateByParam(Convert.ToInt32(treeNode.DataKey), null, PerCombos.PerDate, (((tbManager.Toolbars["UltraToolbar1"].Tools["cbPeriod"] as ComboBoxTool).SelectedItem as ValueListItem).DataValue as PeriodInfo).PerName,
							isFORMPRTUSR, true, Globals.EditForm, Globals.CurrentFirm, Globals.UserID,
							PacketFormType.pfLevelChild, false);
						}
					}
					else
					{
					dt = iReps.GetTemplateByParam(Convert.ToInt32(treeNode.DataKey), null, null, null,
							isFORMPRTUSR, false, Globals.EditForm, Globals.CurrentFirm, Globals.UserID,
							PacketFormType.pfChild, false);
					}
				}
				else
				{
					if(m == mode.view)
					{
					dt = iReps.GetTemplateByParam(Convert.ToInt32(treeNode.Parent.DataKey), Convert.ToInt32(treeNode.DataKey), PerCombos.PerDate, (((tbManager.Toolbars["UltraToolbar1"].Tools["cbPeriod"] as ComboBoxTool).SelectedItem as ValueListItem).DataValue as PeriodInfo).PerName,
							isFORMPRTUSR, true, Globals.EditForm, Globals.CurrentFirm, Globals.UserID,
							(PacketView ? PacketFormType.pfLevelParent : PacketFormType.pfChild), false);
					if (PacketView)
					{
						ct = iReps.GetTemplateByParam(Convert.ToInt32(treeNode.Parent.DataKey), Convert.ToInt32(treeNode.DataKey), PerCombos.PerDate, (((tbManager.Toolbars["UltraToolbar1"].Tools["cbPeriod"] as ComboBoxTool).SelectedItem as ValueListItem).DataValue as PeriodInfo).PerName,
							isFORMPRTUSR, true, Globals.EditForm, Globals.CurrentFirm, Globals.UserID,
							PacketFormType.pfLevelChild, false);
					}
					}
					else
					{
						dt = iReps.GetTemplateByParam(Convert.ToInt32(treeNode.Parent.DataKey), Convert.ToInt32(treeNode.DataKey), null, null,
							isFORMPRTUSR, false, Globals.EditForm, Globals.CurrentFirm, Globals.UserID,
							PacketFormType.pfChild, false);
					}
				}

				// In rst mode the current layout is saved before rebinding, but only when data was
				// bound before, so the first load does not store an empty layout.
				if (dtbindingSource.DataSource != null)
					if (m == mode.rst)
						SaveView();

				// For example, a row with DATEEND yesterday, or with NOTUSED = 1, is deleted.
				// AcceptChanges makes the deletions final, so Copy below no longer carries those
				// rows.
				if (onlyActual)
				{
					foreach (DataRow r in dt.Select("(DATEEND IS NOT NULL AND DATEEND < '" + DateTime.Now + "') OR ( NOTUSED IS NOT NULL AND NOTUSED <> 0 )"))
						r.Delete();
					dt.AcceptChanges();
				}

				try
				{
					if (dt != null)
						ds.Tables.Add(dt.Copy());
					if (PacketView)
					{
						// The relation CODE → IDPARENT is what gives the grid its child band.
						ds.Tables[0].TableName = "TAB_PARENT";
						ds.Tables.Add(ct.Copy());
						ds.Tables[1].TableName = "TAB_CHILD";
						ds.Relations.Add("TAB_PARENT_TAB_CHILD", ds.Tables[0].Columns["CODE"], ds.Tables[1].Columns["IDPARENT"]);
					}
				}
				catch { }
				dtbindingSource.DataSource = ds;
				dtbindingSource.DataMember = ds.Tables[0].TableName;
				string filter = String.Empty;
				// Applies only when the control sits directly on the page named
				// ultraTabPageControl1. For a legal entity it drops rows whose trimmed CHARCODE
				// starts with F and whose PARTNAME equals the given recipient, and J plays that
				// role otherwise. Three listed codes are always dropped.
				if (this.Parent != null)
					if (this.Parent.Name == "ultraTabPageControl1")
					{
						filter = Globals.IsCurrFirmJur ? "( (TRIM(CHARCODE) NOT LIKE 'F*') OR (PARTNAME <> 'Податкова інспекція')" : "( (TRIM(CHARCODE) NOT LIKE 'J*') OR (PARTNAME <> 'Податкова інспекція')";
						filter += " ) AND TRIM(CHARCODE) <> 'Z0100203' AND TRIM(CHARCODE) <> 'Z0100301' AND TRIM(CHARCODE) <> 'Z0100401'";
					}
				// The grid shows the copy in ds, so the rows outside the filter are dropped from
				// that copy, as onlyActual drops its rows above.
				if (filter.Length > 0)
				{
					// Rows are compared by reference; every row that the filter does not return is
					// deleted from the bound copy.
					DataRow[] shown = ds.Tables[0].Select(filter);
					foreach (DataRow r in ds.Tables[0].Select())
						if (Array.IndexOf(shown, r) < 0)
							r.Delete();
					ds.AcceptChanges();
				}
				ugRep3.DataSource = dtbindingSource;
				int VisiblePos = 0;
				UltraGridColumn col = ugRep3.DisplayLayout.Bands[0].Columns["IDPARENT"];
				col.Hidden = true;

				col = ugRep3.DisplayLayout.Bands[0].Columns["PARTNAME"];
				col.Header.Caption = "Одержувач";
				col.Header.VisiblePosition = VisiblePos++;				
				col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
				col.MinWidth = 100;

				col = ugRep3.DisplayLayout.Bands[0].Columns["charcode"];
				col.Header.Caption = "Код";
				col.Header.VisiblePosition = VisiblePos++;
				col.MinWidth = 80;

				col = ugRep3.DisplayLayout.Bands[0].Columns["NAME"];
				col.Header.Caption = "Найменування";
				col.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
				col.Header.VisiblePosition = VisiblePos++;
				col.Width = 150;

				col = ugRep3.DisplayLayout.Bands[0].Columns["DATEBEG"];
				col.Header.Caption = "Прийнято";
				col.Header.VisiblePosition = VisiblePos++;
				col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
				col.MinWidth = 100;

				col = ugRep3.DisplayLayout.Bands[0].Columns["DATEEND"];
				col.Header.Caption = "Скасовано";
				col.Header.VisiblePosition = VisiblePos++;
				col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
				col.MinWidth = 100;

				col = ugRep3.DisplayLayout.Bands[0].Columns["EMAILABLE"];
				col.Header.Caption = "E-mail";
				col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
				col.Header.VisiblePosition = VisiblePos++;
				col.FilterOperandStyle = FilterOperandStyle.UseColumnEditor;
				col.MinWidth = 60;

				// The five period flag columns are set up only in rst: 25 px check boxes with
				// headers turned 90 degrees. View mode hides them below.
				col = ugRep3.DisplayLayout.Bands[0].Columns["MNTH"];
				if (m == mode.rst)
				{
					col.Header.Caption = "Місяць";
					col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
					col.Header.VisiblePosition = VisiblePos++;
					col.MinWidth = 25;
					col.MaxWidth = 25;
					col.Header.TextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);
				}

				col = ugRep3.DisplayLayout.Bands[0].Columns["QUART"];
				if (m == mode.rst)
				{
					col.Header.Caption = "Квартал";
					col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
					col.Header.VisiblePosition = VisiblePos++;
					col.MinWidth = 25;
					col.MaxWidth = 25;
					col.Header.TextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);
				}

				col = ugRep3.DisplayLayout.Bands[0].Columns["HALF"];
				if (m == mode.rst)
				{
					col.Header.Caption = "Півріччя";
					col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
					col.Header.VisiblePosition = VisiblePos++;
					col.MinWidth = 25;
					col.MaxWidth = 25;
					col.Header.TextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);
				}
				col = ugRep3.DisplayLayout.Bands[0].Columns["MONTH9"];
				if (m == mode.rst)
				{
					col.Header.Caption = "9 місяців";
					col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
					col.Header.VisiblePosition = VisiblePos++;
					col.MinWidth = 25;
					col.MaxWidth = 25;
					col.Header.TextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);
				}

				col = ugRep3.DisplayLayout.Bands[0].Columns["ISYEAR"];
				if (m == mode.rst)
				{
					col.Header.Caption = "Рік";
					col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
					col.Header.VisiblePosition = VisiblePos++;
					col.MinWidth = 25;
					col.MaxWidth = 25;
					col.Header.TextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);
				}

				ugRep3.DisplayLayout.Bands[0].Columns["TEST"].Hidden = true;
				ugRep3.DisplayLayout.Bands[0].Columns["NOTUSED"].Hidden = true;
				ugRep3.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
				ugRep3.DisplayLayout.Bands[0].Columns["CANDUPLICATE"].Hidden = true;
				ugRep3.DisplayLayout.Bands[0].Columns["IDCLASSIF"].Hidden = true;

				// The saved user layout is loaded after the defaults. The lines after it then
				// force the hidden states again, so a saved layout cannot show them.
				if (m == mode.rst)
					_GridCtrl.LoadView();

				// Below the root only one partner is listed, so its name column is hidden.
				ugRep3.DisplayLayout.Bands[0].Columns["PARTNAME"].Hidden = treeNode.Parent != null;
				ugRep3.DisplayLayout.Bands[0].Columns["ISYEAR"].Hidden = m == mode.view;
				ugRep3.DisplayLayout.Bands[0].Columns["MONTH9"].Hidden = m == mode.view;
				ugRep3.DisplayLayout.Bands[0].Columns["HALF"].Hidden = m == mode.view;
				ugRep3.DisplayLayout.Bands[0].Columns["QUART"].Hidden = m == mode.view;
				ugRep3.DisplayLayout.Bands[0].Columns["MNTH"].Hidden = m == mode.view;
				
				if (m == mode.rst)
					ugRep3.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
				else
				{
					ugRep3.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
					ugRep3.DisplayLayout.Bands[0].Columns["NAME"].Header.VisiblePosition = VisiblePos;					
				}
				#region Добавим сумирование
				// The Count check adds the blank counter only once across repeated refreshes.
				if (ugRep3.DisplayLayout.Bands[0].Summaries.Count == 0)
				{
					ugRep3.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.True;
					ugRep3.DisplayLayout.Override.SummaryFooterCaptionVisible = DefaultableBoolean.False;
					ugRep3.DisplayLayout.Override.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed;
					ugRep3.DisplayLayout.Override.SummaryFooterAppearance.FontData.SizeInPoints = 10;
					SummarySettings ss = ugRep3.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Count,
						ugRep3.DisplayLayout.Bands[0].Columns["CHARCODE"], SummaryPosition.Left);

					ss.DisplayFormat = "Бланків: {0}";
				}
				#endregion

				// Заголовки закрепляем сверху
				ugRep3.DisplayLayout.Bands[0].Override.HeaderPlacement = HeaderPlacement.FixedOnTop;

				// A second band exists only in packet view. It copies caption, width limits,
				// position, style and visibility from the band-0 column with the same key.
				if (ugRep3.DisplayLayout.Bands.Count > 1)
				{
					// Настроим дочерний бенд
					foreach (UltraGridColumn column1 in ugRep3.DisplayLayout.Bands[1].Columns)
						foreach (UltraGridColumn column0 in ugRep3.DisplayLayout.Bands[0].Columns)
							if (column1.Key == column0.Key)
							{
								column1.Hidden = column0.Hidden;
								column1.Header.Caption = column0.Header.Caption;
								column1.MinWidth = column0.MinWidth;
								column1.MaxWidth = column0.MaxWidth;
								column1.Header.VisiblePosition = column0.Header.VisiblePosition;
								column1.Style = column0.Style;
								break;
							}
				
					ugRep3.Rows.ExpandAll(true);
					ugRep3.DisplayLayout.Bands[1].ColHeadersVisible = false;
					ugRep3.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

			// Сохранение позиции
			SavePos();
			// Only view mode has the period label.
			if (m == mode.view)
				RefreshLblPeriod();
		}

		/// <summary>
		/// Stores the active node by depth. A group node stores its partner and group codes. A
		/// partner node stores its code and clears the group. The root clears both. For example,
		/// group 12 under partner 5 saves "5" and "12".
		/// </summary>
		private void SavePos()
		{
			if (uTree == null || uTree.ActiveNode == null)
				return;
			UltraTreeNode n = uTree.ActiveNode;
			try
			{
				Dictionary<String, String> cfg = UserConfig.GetConfig(this.GetType().Name);

				// Root → partner → group: a node whose parent has a parent is a group.
				if (n.Parent != null && n.Parent.Parent != null)
				{
					SaveNodePosition(cfg, n.Parent, SETK_PART);
					SaveNodePosition(cfg, n, SETK_GRP);
				}
				else if (n.Parent != null)
				{
					SaveNodePosition(cfg, n, SETK_PART);
					SaveNodePosition(cfg, null, SETK_GRP);
				}
				else
				{
					SaveNodePosition(cfg, null, SETK_PART);
					SaveNodePosition(cfg, null, SETK_GRP);
				}

				// OnlyActual is persisted only in design mode, matching where Load reads it.
				if (Globals.EnableDesign)
				{
					if (!cfg.ContainsKey("OnlyActual"))
						cfg.Add("OnlyActual", onlyActual.ToString());
					else cfg["OnlyActual"] = onlyActual.ToString();
				}

				UserConfig.SaveConfig(this.GetType().Name, cfg);
			}
			catch { }
		}

		/// <summary>
		/// Данные по выбранному бланку
		/// </summary>
		public int FormCode
		{
			get
			{
				// CODE of the active row. Returns -1 when no row is active or the active row is
				// not a data row, for example a group-by row.
				if (ugRep3.ActiveRow != null && ugRep3.ActiveRow.IsDataRow)
					return Convert.ToInt32(ugRep3.ActiveRow.Cells["CODE"].Value);
				else return -1;
			}
		}

		public void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			// Needs stStructure access. After the property dialog, design mode saves the position
			// and rebuilds the tree; otherwise the grid is refreshed and the edited blank is found
			// again by its CODE.
			if (!SubSystemAccess.IsAccess(SubSystems.sollafenBlnkClss, SettingsType.stStructure))
				return;

			if (ugRep3.ActiveRow != null && ugRep3.ActiveRow.Cells["CODE"].Value != System.DBNull.Value)
			{
				long code = Convert.ToInt64(ugRep3.ActiveRow.Cells["CODE"].Value);

				FormBlankProperty.Edit(code);
				if (Globals.EnableDesign)
				{
					SavePos();
					UCSelectReport_Load(null, null);
				}
				else
				{
					if (uTree != null && uTree.ActiveNode != null)
					{
						RefreshUG(uTree.ActiveNode, (tbManager.Toolbars["UltraToolbar1"].Tools["tsFilterCheck"] as StateButtonTool).Checked);

						// Rebinding drops the old row objects, so the edited blank is found again
						// by matching CODE.
						foreach (UltraGridRow r in ugRep3.Rows)
						{
							if (r.Cells["CODE"].Value != DBNull.Value && Convert.ToInt64(r.Cells["CODE"].Value) == code)
							{
								ugRep3.ActiveRow = r;
								break;
							}
						}
						if (ugRep3.ActiveRow != null)
						{
							// Scrolls only when the row is off screen, then selects it.
							if (!ugRep3.ActiveRowScrollRegion.VisibleRows.Contains(ugRep3.ActiveRow))
							{
								ugRep3.ActiveRowScrollRegion.ScrollRowIntoView(ugRep3.ActiveRow);
							}
							ugRep3.ActiveRow.Selected = true;
						}
					}
				}
			}
		}

		public void SetUGFilterOn()
		{
			// Passes false when the top-level form is FormSelectReport and true otherwise. This
			// reads Parent, so the control must already be placed in a container.
			if (this.Parent.TopLevelControl is FormSelectReport)
				_GridCtrl.FilterOn(false);
			else _GridCtrl.FilterOn(true);
		}

		public void SetUGFilterOff()
		{
			bool isTabControlPage = !(this.Parent.TopLevelControl is FormSelectReport);
			_GridCtrl.FilterOff(isTabControlPage);
		}

		/// <summary>
		/// Реакция меню для поиска нажатия
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
		{
			// Each key is tested on its own. tsFilterCheck rebuilds the tree, because Load reads
			// that button's state.
			if (e.Tool.Key == "tsFilterCheck")
			{
				UCSelectReport_Load(null, null);
			}
			// Both clear buttons reset the filter and empty both search boxes.
			if (e.Tool.Key == "tsbtnClearFilter")
			{
				// Сбрасываем фильтр
				dtbindingSource.Filter = string.Empty;
				(tbManager.Toolbars["utlbSearch"].Tools["tstxtByName"] as TextBoxTool).Text = string.Empty;
				(tbManager.Toolbars["utlbSearch"].Tools["tstxtCharCode"] as TextBoxTool).Text = string.Empty;
			}
			if (e.Tool.Key == "tsbtnClearCodeFilter")
			{
				// Сбрасываем фильтр
				dtbindingSource.Filter = string.Empty;
				(tbManager.Toolbars["utlbSearch"].Tools["tstxtCharCode"] as TextBoxTool).Text = string.Empty;
				(tbManager.Toolbars["utlbSearch"].Tools["tstxtByName"] as TextBoxTool).Text = string.Empty;
			}
			if (e.Tool.Key == "tsbtnProperty")
			{
				toolStripMenuItem1_Click(sender, e);
			}
			if (e.Tool.Key == "btnFilterOn")
			{
				_FilterUtils.SwitchPanelFilterButtons(false, true);
				SetUGFilterOn();
			}
			if (e.Tool.Key == "btnFilterOff")
			{
				_FilterUtils.SwitchPanelFilterButtons(true, false);
				SetUGFilterOff();
			}
			if (e.Tool.Key == "btnFind")
			{
				_GridCtrl.Search();
			}
			// Opens the read-only viewer without the access check or mode switch done in
			// show_blank_Execute.
			if (e.Tool.Key == "BtShowBlank")
			{
				int code = FormCode;
				if (code != -1)
					FormBlankView.ShowBlank(code);
			}
			else if (e.Tool.Key == "only_actual_blanks")
			{
				only_actual_Execute(e.Tool);
			}
		}

		/// <summary>
		/// Each edit in a search box refilters at once. Both the year and the period combo reload
		/// the grid.
		/// </summary>
		private void ultraToolbarsManager1_ToolValueChanged(object sender, ToolEventArgs e)
		{
			if (e.Tool.Key == "tstxtByName")
			{
				FilterUG((sender as UltraToolbarsManager).Toolbars["utlbSearch"].Tools["tstxtByName"] as TextBoxTool, "NAME");
			}

			if (e.Tool.Key == "tstxtCharCode")
			{
				FilterUG((sender as UltraToolbarsManager).Toolbars["utlbSearch"].Tools["tstxtCharCode"] as TextBoxTool, "CHARCODE");
			}
			if (e.Tool.Key == "cbPeriod")
			{
				tscbPeriod_SelectedIndexChanged(sender, e);
			}
			if (e.Tool.Key == "cbYear")
			{
				tscbPeriod_SelectedIndexChanged(sender, e);
			}
		}

		/// <summary>
		/// Copies onlyActual into the main menu button under lockOnlyActualExec. Hides packetforms
		/// outside InZvit, then refreshes the filter state and access-driven buttons.
		/// </summary>
		public void UpdateMenu()
		{
			StateButtonTool mi = (StateButtonTool)Globals.MainWindow.GetMenuItemByName("only_actual");
			if (mi != null)
			{
				lockOnlyActualExec = true;
				mi.Checked = onlyActual;

				mi.SharedProps.Visible = true;
				lockOnlyActualExec = false;
			}

			if (!Globals.InZvit)
			{
				ToolBase i = Globals.MainWindow.GetMenuItemByName("packetforms");
				if (i != null)
				{
					((ToolBase)i).SharedProps.Visible = false;
					((ToolBase)i).SharedProps.Enabled = false;
				}
			}

			_GridCtrl.ActualizeFilterState();

			UpdateAccessButtonTool();
		}

		public void add_Execute(ToolBase tool)
		{
			// -1 opens the designer for a new blank.
			if (Globals.EnableDesign)
			{
				ZvitDesign.OpenDesign(-1);
			}
		}

		public void show_blank_Execute(ToolBase tool)
		{
			
			// Needs stEvidence access. Design mode opens the designer; otherwise view mode uses
			// the dialog viewer and rst opens a viewer tab.
			if (!SubSystemAccess.IsAccess(SubSystems.sollafenBlnkClss, SettingsType.stEvidence))
				return;

			int code = FormCode;
			if (code != -1)
			{
				if (Globals.EnableDesign)
				{
					ZvitDesign.OpenDesign(code);
					return;
				}

				if (m == mode.view)
					FormBlankView.ShowBlank(code);
				else UCBlankView.Run(Globals.MainWindow, code);
			}
		}

		public void edit_blank_help_Execute(ToolBase tool)
		{
			if (!SubSystemAccess.IsAccess(SubSystems.sollafenBlnkClss, SettingsType.stEvidence))
				return;

			int code = FormCode;
			if (code != -1 && Globals.InZvit)
			{
				UCBlankHelpView.Run(Globals.MainWindow, code);
			}
		}

		public void check_doc_Execute(ToolBase tool)
		{
			int code = FormCode;
			// Requires a positive code and InZvit. It unloads the cached template, then opens the
			// current month's document for this firm, reusing an existing card or creating one.
			if (code > 0 && Globals.InZvit)
			{
				String charCode = String.Empty;

				long CardCode = 0;

				IReps iReps = MELVILIAEnvironment.GetObject<IReps>();
				iReps.UnloadTemplateByCode(code);

				DocCrtParam par = new DocCrtParam();

				par.CrtUserId = Globals.UserID;
				par.FormCode = code;
				par.IDOrg = Globals.CurrentFirm;
				par.ModUserId = Globals.UserID;
				par.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
				par.PerType = EPeriodType.Month;
				// First day of the current month: on the 17th, AddDays(1 - 17) moves back 16 days
				// to the 1st.
				par.PerDate = DateTime.Now.Date.AddDays(1 - DateTime.Now.Day);


				charCode = iReps.GetCHARCODEByFormCode(code);

				List<long> lCode = iReps.GetCardCodesByParam(charCode, (int)par.PerType, par.PerDate, Globals.CurrentFirm, false, false, true);
				
				// The first matching card is reused; a new document is created only when none is
				// found.
				if (lCode.Count > 0)
					CardCode = lCode[0];
				else CardCode = iReps.CreateDocument(par);
					
				ZvitInterface.ZDocumentImplData docData = iReps.OpenDocument(CardCode, false);

				if (docData != null)
				{
					UCDocMain2.OpenDocView(docData, SubSystems.sollafenFilesAccounts);
				}
			}
		}

		public void update_xfld_blob_Execute(ToolBase tool)
		{
			int res = 0;
			string errorStr = null;
			// res and errorStr are set only inside the delegate, and the message below reads them
			// after RunInThread returns.
			Utils.RunInThread(new System.Threading.ThreadStart(() =>
			{
				try
				{
					res = ObjHelper.GetReps.UpdateXFLDBlob();
				}
				catch (Exception ex)
				{
					errorStr = ex.Message;
					MELVILIA.Config.Logger.LogException("update_xfld_blob_Execute", ex);
				}
			}));

			if (string.IsNullOrEmpty(errorStr))
				MsgBox.Show(string.Format("Оновлено XFLD: {0}", res), MessageBoxIcon.Information);
			else MsgBox.Show(errorStr, MessageBoxIcon.Error);
		}

		public void property_Execute(ToolBase tool)
		{
			this.toolStripMenuItem1_Click(null, null);
		}
		public void filter_on_Execute(ToolBase tool)
		{
			this.SetUGFilterOn();
		}

		public void filter_off_Execute(ToolBase tool)
		{
			SetUGFilterOff();
		}

		public void SaveView()
		{
			if (Globals.InteropMode == PrgInteropMode.Doc1C)
			{
				try
				{
					// In Doc1C mode the config is read and written back under class name + firm +
					// "@" + user, for example UCSelectReport12@7. Then the grid layout is saved
					// and OuterHiddenSettings cleared; errors are ignored.
					String cfgStorageKey = GetType().Name + Globals.CurrentFirm.ToString() + "@" + Globals.UserID.ToString();
					Dictionary<string, string> configValue = UserConfig.GetConfig(cfgStorageKey);

					UserConfig.SaveConfig(cfgStorageKey, configValue);

					_GridCtrl.SaveView();
					_GridCtrl.OuterHiddenSettings = null;
				}
				catch (Exception)
				{
				}
			}
			else
				_GridCtrl.SaveView();
		}

		private void find_Execute(ToolBase tool)
		{
			_GridCtrl.Search();
		}

		private void find_next_Execute(ToolBase tool)
		{
			_GridCtrl.SearchNext();
		}


		private void only_actual_Execute(ToolBase tool)
		{
			// Skipped while UpdateMenu is syncing the button. Otherwise it stores the flag and
			// position, lets RefreshView rebuild the tree in rst design mode, then reloads the
			// grid.
			if (!lockOnlyActualExec)
			{
				StateButtonTool mi = tool as StateButtonTool;
				if (mi != null)
				{
					onlyActual = mi.Checked;
					SavePos();
					
					RefreshView();
					if (uTree.ActiveNode != null)
						RefreshUG(uTree.ActiveNode, (tbManager.Toolbars["UltraToolbar1"].Tools["tsFilterCheck"] as StateButtonTool).Checked);
				}
			}
		}

		private void consrules_Execute(ToolBase tool)
		{
			if (FormCode < 1) return;

			using (FormBlankConsProperty f = new FormBlankConsProperty(FormCode))
			{
				// The wait screen is hidden when the dialog appears, or in finally if it never
				// appears. Clearing waitKey stops a second hide.
				object waitKey = null;
				try
				{
					Application.DoEvents();
					waitKey = Globals.MainWindow.ShowWaitScreen();
					f.Shown += delegate
					{
						if (waitKey != null)
						{
							Globals.MainWindow.HideWait(waitKey);
							waitKey = null;
						}
					};

					// The owner comes from _MainWindow, which only the registry constructor sets.
					f.ShowDialog(_MainWindow.Win32Window);
				}
				finally
				{
					if (waitKey != null)
						Globals.MainWindow.HideWait(waitKey);
				}

			}
		}

		private void packetforms_Execute(ToolBase tool)
		{
			UCPacketForms.Run(_MainWindow);
		}

		#region Иконки кнопок
		/// <summary>
		/// Maps toolbar tool keys to image names for MenuUtils.
		/// </summary>
		private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
			{
				{ "btnFind", "find" },
				{ "BtShowBlank", "document_view" },
				{ "btnFilterOn", "filter_on" },
				{ "btnFilterOff", "filter_off" }
			};
		private static Dictionary<string, string> _customRes1С = new Dictionary<string, string>()
			{
				{ "btnFind", "find" },
				{ "BtShowBlank", "document_view" },
				{ "btnFilterOn", "filter_on" },
				{ "btnFilterOff", "filter_off" },
				{ "tsbtnProperty", "properties2" },
			};
		#endregion

		/// <summary>
		/// In rst mode, rows not yet in force or already ended are painted in the error colour. At
		/// 10:00 on day D, a DATEBEG of D does not count, since midnight is earlier than now, but
		/// D+1 does; a DATEEND of D counts. NOTUSED = 1 is checked later and overrides the colour.
		/// Test blanks get a background only in InZvit.
		/// </summary>
		private void ugRep_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			if (m == mode.rst)
			{
				// Выделяем невалидные бланки
				DateTime curDate = DateTime.Now;

				if ((e.Row.Cells["DATEBEG"].Value != DBNull.Value && Convert.ToDateTime(e.Row.Cells["DATEBEG"].Value).Date >= curDate) ||
					 (e.Row.Cells["DATEEND"].Value != DBNull.Value && Convert.ToDateTime(e.Row.Cells["DATEEND"].Value).Date <= curDate))
				{
					e.Row.Appearance.ForeColor = ZvitColors.RecError;
				}

				if (e.Row.Cells["NOTUSED"].Value != DBNull.Value && Convert.ToInt32(e.Row.Cells["NOTUSED"].Value) == 1)
				{
					e.Row.Appearance.ForeColor = ZvitColors.RecNotUsed;
				}
			}
			
			// Выделяем тестовые бланки
			if (Globals.InZvit)
				if (Convert.ToInt32(e.Row.Cells["TEST"].Value) == 1)
				{
					e.Row.Appearance.BackColor = ZvitColors.RecTest;
				}
		}

		private void ugRep_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			// Priority: OnReportDblClick subscribers first, then selectEvent, then the blank
			// viewer in rst mode.
			if (OnReportDblClick != null)
			{
				if (ugRep3.ActiveRow != null)
				{
					SelectedReport rep = GetSelectedReportByRow(ugRep3.ActiveRow);
					if(rep != null)
						OnReportDblClick.Invoke(rep);
				}
			}
			else
			{
				if (selectEvent != null)
				{
					selectEvent(sender, e);
				}
				else if (m == mode.rst)
					show_blank_Execute(null);
			}
		}

		private void SaveNodePosition(Dictionary<String, String> cfg, UltraTreeNode node, String key)
		{
			String s;
			// Stores the node's DataKey as text, or an empty string for no node, adding the key or
			// overwriting it.
			if (node != null && node.DataKey != null)
				s = node.DataKey.ToString();
			else s = String.Empty;

			if (!cfg.ContainsKey(key))
				cfg.Add(key, s);
			else cfg[key] = s;
		}

		private void ugRep3_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+A in view mode adds every row not hidden by the filter to the selection.
			if (e.Control && e.KeyCode == Keys.A && m == mode.view)
			{
				this.ugRep3.BeginUpdate();
				foreach (UltraGridRow row in ugRep3.Rows)
				{
					if(!row.IsFilteredOut)
						ugRep3.Selected.Rows.Add(row);
				}
				ugRep3.EndUpdate();
			}
		}

		/// <summary>
		/// Turns selected cells into their rows and falls back to the active row when nothing is
		/// selected. The cells are copied first, so the loop reads a fixed list while the selection
		/// changes.
		/// </summary>
		private RowsCollection GetSelectedRows(UltraGrid sender)
		{

			RowsCollection retVal;
			int cellsCount = sender.Selected.Cells.Count;
			UltraGridCell[] cellCollection = new UltraGridCell[cellsCount];

			for (int i = 0; i < cellsCount; i++)
			{
				cellCollection[i] = (UltraGridCell)sender.Selected.Cells.GetItem(i);
			}
			for (int i = 0; i < cellsCount; i++)
			{
				sender.Selected.Rows.Add(cellCollection[i].Row);
			}
			if (sender.Selected.Rows.Count == 0 && sender.ActiveRow != null)
			{
				sender.Selected.Rows.Add(sender.ActiveRow);
			}
			retVal = sender.Selected.Rows;

			return retVal;
		}

		/// <summary>
		/// Custom context menu show check
		/// </summary>
		private void tbManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
		{
			// Before the context menu opens, activates the row under the mouse. If that row is not
			// selected, the selection is replaced by it alone.
			UltraGrid sourceGrid = e.SourceControl as UltraGrid;
			if (sourceGrid == null)
				return;

			Point p = sourceGrid.PointToClient(Control.MousePosition);
			UIElement ui = sourceGrid.DisplayLayout.UIElement.ElementFromPoint(p);

			if (ui != null)
			{
				UIElement row = ui.GetAncestor(typeof(RowUIElement));
				UltraGridRow ugr = null;
				if (row != null)
				{
					ugr = row.GetContext(typeof(UltraGridRow)) as UltraGridRow;
				}
				if (ugr != null && ugr != sourceGrid.ActiveRow)
				{
					ugr.Activate();
				}

				if (sourceGrid.ActiveRow == null)
					return;

				if (!sourceGrid.ActiveRow.Selected)
				{
					sourceGrid.Selected.Rows.Clear();
					sourceGrid.ActiveRow.Selected = true;
				}
			}
			e.Cancel = false;
		}

		/// <summary>
		/// Отображает выбранный период
		/// </summary>
		private void RefreshLblPeriod()
		{
			// Leading space pads the period text in the header label.
			ultraLabel2.Text = " " + PeriodInfo.GetPeriodAnsiName(PerCombos.PerDate, PerCombos.PerType, true);
		}

		#region interface ISelectRepControl
		public SelectedReports GetSelected()
		{
			SelectedReports retVal = new SelectedReports();
			// Rows without a CODE produce no entry.
			RowsCollection rows = GetSelectedRows(ugRep3);
			
			foreach (UltraGridRow row in rows)
			{
				SelectedReport rep = GetSelectedReportByRow(row);
				if(rep != null)
					retVal.Add(rep);
			}
			return retVal;
		}

		private SelectedReport GetSelectedReportByRow(UltraGridRow row)
		{
			// The period comes from the combos, not from the row. A null CANDUPLICATE means false
			// and only 1 means true; a null IDCLASSIF becomes -1.
			if (row.Cells["CODE"].Value != System.DBNull.Value)
			{
				SelectedReport sr = new SelectedReport();
				sr.FormCode = Convert.ToInt32(row.Cells["CODE"].Value);
				
				sr.PerDate = PerCombos.PerDate;
				sr.PerType = PerCombos.PerType;
				sr.CanDuplicate = row.Cells["CANDUPLICATE"].Value == DBNull.Value ? false : (Convert.ToInt32(row.Cells["CANDUPLICATE"].Value) == 1);
				sr.IdClassif = row.Cells["IDCLASSIF"].Value == DBNull.Value ? -1 : Convert.ToInt32(row.Cells["IDCLASSIF"].Value);

				sr.Charcode = row.Cells["CHARCODE"].Value == DBNull.Value ? string.Empty : row.Cells["CHARCODE"].Value.ToString();
				sr.DocName = row.Cells["NAME"].Value == DBNull.Value ? string.Empty : row.Cells["NAME"].Value.ToString();

				return sr;
			}
			return null;
		}

		public event ReportDblClickHandler OnReportDblClick;

		#endregion

		/// <summary>
		/// Set only by the registry constructor. It stays null in selection mode, where
		/// UpdateAccessButtonTool returns early.
		/// </summary>
		private IMainWindow _MainWindow;

		/// <summary>
		/// show_blank and property are changed only while enabled, so a tool disabled earlier stays
		/// hidden here. add follows design mode; the Zvit-only tools follow InZvit.
		/// </summary>
		private void UpdateAccessButtonTool()
		{
			if (_MainWindow == null)
				return;

			ButtonTool tool = null;

			//add
			tool = _MainWindow.GetButtonToolByName("add");
			if (tool != null)
				tool.SharedProps.Visible = Globals.EnableDesign;

			//edit_blank_help
			tool = _MainWindow.GetButtonToolByName("edit_blank_help");
			if (tool != null)
				tool.SharedProps.Visible = Globals.InZvit;

			//check_doc
			tool = _MainWindow.GetButtonToolByName("check_doc");
			if (tool != null)
				tool.SharedProps.Visible = Globals.InZvit && Globals.EnableDesign;

			//update_xfld_blob
			tool = _MainWindow.GetButtonToolByName("update_xfld_blob");
			if (tool != null)
				tool.SharedProps.Visible = Globals.InZvit && Globals.EnableDesign;

			//show_blank
			tool = _MainWindow.GetButtonToolByName("show_blank");
			if (tool != null)
				if (tool.SharedProps.Enabled)
					tool.SharedProps.Enabled = tool.SharedProps.Visible = SubSystemAccess.IsAccess(SubSystems.sollafenBlnkClss, SettingsType.stEvidence, false);

			//property
			tool = _MainWindow.GetButtonToolByName("property");
			if (tool != null)
				if (tool.SharedProps.Enabled)
					tool.SharedProps.Enabled = tool.SharedProps.Visible = SubSystemAccess.IsAccess(SubSystems.sollafenBlnkClss, SettingsType.stStructure, false);

			//context property
			ButtonTool tbProp = tbManager.Tools["tsbtnProperty"] as ButtonTool;
			if (tbProp != null)
				tbProp.SharedProps.Enabled = tbProp.SharedProps.Visible = SubSystemAccess.IsAccess(SubSystems.sollafenBlnkClss, SettingsType.stStructure, false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The period combos are disposed on every call, whether or not disposing is true.
			PerCombos.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the toolbar: the period and year combos, tsFilterCheck and only_actual_blanks
		/// checked by default, Ctrl+F on btnFilterOn and Ctrl+G on btnFind. It also builds the grid
		/// and tree, and wires the tool, row, key and node events to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSelectReport));
			UltraToolbar ultraToolbar1 = new UltraToolbar("UltraToolbar1");
			LabelTool labelTool1 = new LabelTool("lblPeriod");
			ComboBoxTool comboBoxTool1 = new ComboBoxTool("cbPeriod");
			ComboBoxTool comboBoxTool3 = new ComboBoxTool("cbYear");
			StateButtonTool stateButtonTool3 = new StateButtonTool("tsFilterCheck", "");
			ButtonTool buttonTool1 = new ButtonTool("tsbtnProperty");
			ButtonTool buttonTool2 = new ButtonTool("btnFind");
			ButtonTool buttonTool4 = new ButtonTool("btnFilterOn");
			ButtonTool buttonTool6 = new ButtonTool("btnFilterOff");
			StateButtonTool stateButtonTool4 = new StateButtonTool("only_actual_blanks", "");
			ButtonTool buttonTool8 = new ButtonTool("BtShowBlank");
			ComboBoxTool comboBoxTool2 = new ComboBoxTool("cbPeriod");
			ValueList valueList1 = new ValueList(0);
			LabelTool labelTool4 = new LabelTool("lblYear");
			ComboBoxTool comboBoxTool4 = new ComboBoxTool("cbYear");
			ValueList valueList2 = new ValueList(0);
			ComboBoxTool comboBoxTool6 = new ComboBoxTool("ComboBoxTool1");
			ValueList valueList3 = new ValueList(0);
			LabelTool labelTool6 = new LabelTool("lblName");
			TextBoxTool textBoxTool2 = new TextBoxTool("tstxtByName");
			ButtonTool buttonTool3 = new ButtonTool("tsbtnClearFilter");
			StateButtonTool stateButtonTool2 = new StateButtonTool("tsFilterCheck", "");
			LabelTool labelTool8 = new LabelTool("lblCharCode");
			TextBoxTool textBoxTool4 = new TextBoxTool("tstxtCharCode");
			ButtonTool buttonTool5 = new ButtonTool("tsbtnClearCodeFilter");
			ButtonTool buttonTool9 = new ButtonTool("tsbtnProperty");
			PopupMenuTool popupMenuTool3 = new PopupMenuTool("PopupMenuTool2");
			ButtonTool buttonTool14 = new ButtonTool("tsbtnProperty");
			ButtonTool buttonTool7 = new ButtonTool("btnFilterOn");
			ButtonTool buttonTool10 = new ButtonTool("btnFilterOff");
			ButtonTool buttonTool11 = new ButtonTool("btnFind");
			ButtonTool buttonTool13 = new ButtonTool("BtShowBlank");
			StateButtonTool stateButtonTool1 = new StateButtonTool("only_actual_blanks", "");
			LabelTool labelTool3 = new LabelTool("lblPeriod");
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this._UCSelectReport_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.ugRep3 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this._UCSelectReport_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._UCSelectReport_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._UCSelectReport_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.zvitColorPanel1 = new ZvitClientInterface.ZvitColorPanel();
			this.uTree = new Infragistics.Win.UltraWinTree.UltraTree();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
			((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugRep3)).BeginInit();
			this.zvitColorPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uTree)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitter1
			// 
			resources.ApplyResources(this.splitter1, "splitter1");
			this.splitter1.Name = "splitter1";
			this.splitter1.TabStop = false;
			// 
			// _UCSelectReport_Toolbars_Dock_Area_Right
			// 
			this._UCSelectReport_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._UCSelectReport_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._UCSelectReport_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._UCSelectReport_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._UCSelectReport_Toolbars_Dock_Area_Right, "_UCSelectReport_Toolbars_Dock_Area_Right");
			this._UCSelectReport_Toolbars_Dock_Area_Right.Name = "_UCSelectReport_Toolbars_Dock_Area_Right";
			this._UCSelectReport_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
			// 
			// tbManager
			// 
			this.tbManager.DesignerFlags = 1;
			this.tbManager.DockWithinContainer = this;
			this.tbManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.tbManager.LockToolbars = true;
			this.tbManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.tbManager.ShowFullMenusDelay = 500;
			this.tbManager.ShowQuickCustomizeButton = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			stateButtonTool3.Checked = true;
			stateButtonTool3.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.StateButton;
			stateButtonTool4.Checked = true;
			stateButtonTool4.InstanceProps.IsFirstInGroup = true;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
				labelTool1,
				comboBoxTool1,
				comboBoxTool3,
				stateButtonTool3,
				buttonTool1,
				buttonTool2,
				buttonTool4,
				buttonTool6,
				stateButtonTool4,
				buttonTool8});
			ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
			this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
				ultraToolbar1});
			this.tbManager.ToolbarSettings.ToolSpacing = 8;
			resources.ApplyResources(comboBoxTool2.SharedPropsInternal, "comboBoxTool2.SharedPropsInternal");
			comboBoxTool2.ValueList = valueList1;
			comboBoxTool2.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(labelTool4.SharedPropsInternal, "labelTool4.SharedPropsInternal");
			labelTool4.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(comboBoxTool4.SharedPropsInternal, "comboBoxTool4.SharedPropsInternal");
			comboBoxTool4.SharedPropsInternal.Width = 75;
			comboBoxTool4.ValueList = valueList2;
			comboBoxTool4.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(comboBoxTool6.SharedPropsInternal, "comboBoxTool6.SharedPropsInternal");
			comboBoxTool6.ValueList = valueList3;
			comboBoxTool6.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(labelTool6.SharedPropsInternal, "labelTool6.SharedPropsInternal");
			labelTool6.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
			buttonTool3.ForceApplyResources = "SharedPropsInternal";
			stateButtonTool2.Checked = true;
			resources.ApplyResources(stateButtonTool2.SharedPropsInternal, "stateButtonTool2.SharedPropsInternal");
			stateButtonTool2.SharedPropsInternal.Visible = false;
			stateButtonTool2.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.StateButton;
			stateButtonTool2.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(labelTool8.SharedPropsInternal, "labelTool8.SharedPropsInternal");
			labelTool8.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(textBoxTool4.SharedPropsInternal, "textBoxTool4.SharedPropsInternal");
			textBoxTool4.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
			buttonTool5.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool9.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
			buttonTool9.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(popupMenuTool3.SharedPropsInternal, "popupMenuTool3.SharedPropsInternal");
			popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
				buttonTool14});
			popupMenuTool3.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
			buttonTool7.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
			buttonTool7.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
			buttonTool10.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool11.SharedPropsInternal, "buttonTool11.SharedPropsInternal");
			buttonTool11.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
			buttonTool11.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool13.SharedPropsInternal, "buttonTool13.SharedPropsInternal");
			buttonTool13.ForceApplyResources = "SharedPropsInternal";
			stateButtonTool1.Checked = true;
			resources.ApplyResources(stateButtonTool1.SharedPropsInternal, "stateButtonTool1.SharedPropsInternal");
			stateButtonTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			stateButtonTool1.SharedPropsInternal.Visible = false;
			stateButtonTool1.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(appearance17, "appearance17");
			labelTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
			resources.ApplyResources(labelTool3.SharedPropsInternal, "labelTool3.SharedPropsInternal");
			labelTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			labelTool3.ForceApplyResources = "SharedPropsInternal";
			this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
				comboBoxTool2,
				labelTool4,
				comboBoxTool4,
				comboBoxTool6,
				labelTool6,
				textBoxTool2,
				buttonTool3,
				stateButtonTool2,
				labelTool8,
				textBoxTool4,
				buttonTool5,
				buttonTool9,
				popupMenuTool3,
				buttonTool7,
				buttonTool10,
				buttonTool11,
				buttonTool13,
				stateButtonTool1,
				labelTool3});
			this.tbManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.tbManager_BeforeToolDropdown);
			this.tbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			this.tbManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.ultraToolbarsManager1_ToolValueChanged);
			// 
			// ugRep3
			// 
			this.tbManager.SetContextMenuUltra(this.ugRep3, "PopupMenuTool2");
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugRep3.DisplayLayout.Appearance = appearance1;
			this.ugRep3.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.ugRep3.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugRep3.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.ugRep3.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugRep3.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.ugRep3.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugRep3.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.ugRep3.DisplayLayout.MaxColScrollRegions = 1;
			this.ugRep3.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugRep3.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugRep3.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.ugRep3.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugRep3.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugRep3.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.ugRep3.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugRep3.DisplayLayout.Override.CellAppearance = appearance8;
			this.ugRep3.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugRep3.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.ugRep3.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			resources.ApplyResources(appearance10, "appearance10");
			this.ugRep3.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.ugRep3.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugRep3.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.ugRep3.DisplayLayout.Override.RowAppearance = appearance11;
			this.ugRep3.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugRep3.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.ugRep3.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugRep3.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			resources.ApplyResources(this.ugRep3, "ugRep3");
			this.ugRep3.Name = "ugRep3";
			this.ugRep3.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugRep_InitializeRow);
			this.ugRep3.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugRep_DoubleClickRow);
			this.ugRep3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugRep3_KeyDown);
			// 
			// _UCSelectReport_Toolbars_Dock_Area_Left
			// 
			this._UCSelectReport_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._UCSelectReport_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._UCSelectReport_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._UCSelectReport_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._UCSelectReport_Toolbars_Dock_Area_Left, "_UCSelectReport_Toolbars_Dock_Area_Left");
			this._UCSelectReport_Toolbars_Dock_Area_Left.Name = "_UCSelectReport_Toolbars_Dock_Area_Left";
			this._UCSelectReport_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
			// 
			// _UCSelectReport_Toolbars_Dock_Area_Bottom
			// 
			this._UCSelectReport_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._UCSelectReport_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._UCSelectReport_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._UCSelectReport_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._UCSelectReport_Toolbars_Dock_Area_Bottom, "_UCSelectReport_Toolbars_Dock_Area_Bottom");
			this._UCSelectReport_Toolbars_Dock_Area_Bottom.Name = "_UCSelectReport_Toolbars_Dock_Area_Bottom";
			this._UCSelectReport_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
			// 
			// _UCSelectReport_Toolbars_Dock_Area_Top
			// 
			this._UCSelectReport_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._UCSelectReport_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._UCSelectReport_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._UCSelectReport_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._UCSelectReport_Toolbars_Dock_Area_Top, "_UCSelectReport_Toolbars_Dock_Area_Top");
			this._UCSelectReport_Toolbars_Dock_Area_Top.Name = "_UCSelectReport_Toolbars_Dock_Area_Top";
			this._UCSelectReport_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
			// 
			// zvitColorPanel1
			// 
			this.zvitColorPanel1.Controls.Add(this.uTree);
			resources.ApplyResources(this.zvitColorPanel1, "zvitColorPanel1");
			this.zvitColorPanel1.Name = "zvitColorPanel1";
			// 
			// uTree
			// 
			resources.ApplyResources(this.uTree, "uTree");
			this.uTree.HideSelection = false;
			this.uTree.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.uTree.Name = "uTree";
			this.uTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
			this.uTree.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.uTree_AfterActivate);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.ugRep3);
			this.panel1.Controls.Add(this.ultraLabel2);
			this.panel1.Controls.Add(this.zvitColorLabel1);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// ultraLabel2
			// 
			appearance13.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
			resources.ApplyResources(appearance13, "appearance13");
			this.ultraLabel2.Appearance = appearance13;
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.Name = "ultraLabel2";
			// 
			// zvitColorLabel1
			// 
			resources.ApplyResources(appearance14, "appearance14");
			this.zvitColorLabel1.Appearance = appearance14;
			resources.ApplyResources(this.zvitColorLabel1, "zvitColorLabel1");
			this.zvitColorLabel1.Name = "zvitColorLabel1";
			// 
			// UCSelectReport
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.zvitColorPanel1);
			this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Top);
			this.Name = "UCSelectReport";
			this.Load += new System.EventHandler(this.UCSelectReport_Load);
			((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugRep3)).EndInit();
			this.zvitColorPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uTree)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
