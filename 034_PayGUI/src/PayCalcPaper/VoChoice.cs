/*
 * Lets the user pick a pay kind from the charge or deduction groups of the current firm and, when
 * parameters are shown, edit its values on a parameter page. The constructor loads the firm's
 * pay-kind list into a VoEdit, creates binding sources and grid controllers for the two grids, and
 * wires every handler. Init must run before the form is shown, because Load reads the flags and
 * items it stores. On load the month list, period editor, groups and pay-kind grid are filled.
 * After that, choosing a group filters the pay-kind rows, and each change of row position
 * refreshes the code and name boxes and the parameter pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using Infragistics.Shared;
using Infragistics.Win.Layout;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using PayInterface.Envr;
using PayInterface.Units;
using PayInterface;
using PayGUI.PayTools.Params;
using PayRes = PayGUI.Properties.Resources;
using MELVILIA.Config;
using DevExpress.XtraEditors;
using Common.UI;


namespace PayGUI.PayCalcPaper
{
	public partial class VoChoice : FormZBase
	{
		#region Constants
		/// <summary>
		/// Blink settings for the message area; the maximum is doubled when a group is activated,
		/// so the blink counter is compared against 14.
		/// </summary>
		private const int _blinkFrequency = 350;                              //Frequency to blink
		private const int _maxNumberOfBlinks = 7;                            //Total number of blinks
		#endregion Constants

		#region Variables
		private BindingSource dtbindingSrc;
		private BindingSource dtbindCalcPer;
		/// <summary>
		/// Defaults to charges; Init overwrites it with the caller's group.
		/// </summary>
		VO_TYPE _ActiveGroup = VO_TYPE.Charge;
		/// <summary>
		/// Init replaces this; its value decides whether the person id comes from the charge item
		/// or the deduction item.
		/// </summary>
		ChoiceItem _ChItem = ChoiceItem.ONLY_CHARGE;
		/// <summary>
		/// Wraps the pay-kind grid; the constructor turns its filtering off.
		/// </summary>
		private GridController _GridCtrl;
		/// <summary>
		/// Wraps the calculation-periods grid in the same way as the pay-kind grid controller.
		/// </summary>
		private GridController _GridCtrlCP;
		/// <summary>
		/// Holds the firm's pay-kind list, built in the constructor from ParamVo; it fills the name
		/// and code boxes whenever the row position changes.
		/// </summary>
		private PayGUI.PayTools.Vos.VoEdit vo_edit;
		/// <summary>
		/// Maps the numeric value of each VO_TYPE, as a string, to its display name.
		/// ulv_ItemActivated uses the position of a key in this dictionary's enumeration as the
		/// index into uebCategory.Groups, so both must list the groups in the same order.
		/// </summary>
		private Dictionary<string, string> Group;
		/// <summary>
		/// Created empty in the constructor.
		/// </summary>
		private Dictionary<int, VoItem> _SysPayments;
		/// <summary>
		/// DateTime.MinValue until Init supplies the period being edited.
		/// </summary>
		private DateTime _Period = DateTime.MinValue;
		/// <summary>
		/// The firm's pay-kind list, taken from the environment object and handed to vo_edit.
		/// </summary>
		private VoList ParamVo;
		public bool isRefreshBrd = false;
		public int _CdVo;
		private BoardItem _BoardOnPeriod = new BoardItem();
		/// <summary>
		/// True unless the seven-argument Init passes false; when false, the parameter pages are
		/// not refreshed and the tool panel and wizard buttons are hidden on load.
		/// </summary>
		private bool _ViewParams = true;

		/// <summary>
		/// Created with a 500 ms interval in the constructor; its Tick handler drives the blinking.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		int _blinkCount;                                     //Current number of blinks
		Color _colorMsg;//Placement color

		private CalcPaper _CalcPaper;
		/// <summary>
		/// The charge and deduction items come from Init; which one must be non-null depends on the
		/// ChoiceItem passed.
		/// </summary>
		private LicChargeItem charge;
		private LicDeducateItem deducate;
		/// <summary>
		/// Taken from the charge item for ONLY_CHARGE and ALL, and from the deduction item for
		/// ONLY_DEDUCATE.
		/// </summary>
		private long _IdPers;
		private PayData.LicSchet.LICSENIORITYDataTable tabSeniority;
		private JobsItem _Jobs;
		private PayInterface.EnvrObjItem envr;
		private double hadidSum;
		private double didSum;
		#endregion Variables

		#region Controls
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraPanel ultraPanelOper;
		private DevExpress.XtraEditors.SimpleButton ubtnHelp;
		private DevExpress.XtraEditors.SimpleButton ultraBtCancel;
		private DevExpress.XtraEditors.SimpleButton ultraBtNext;
		private DevExpress.XtraEditors.SimpleButton ultraBtPrevious;
		private Infragistics.Win.Misc.UltraPanel WizardVo_Fill_Panel;
		private Infragistics.Win.Misc.UltraPanel upName;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Top;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.TextBox tbCharcode;
		private Infragistics.Win.Misc.UltraPanel upMsg;
		private Infragistics.Win.Misc.UltraLabel ulMsg;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl utcWizard;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private System.Windows.Forms.Splitter splitter1;
		private Infragistics.Win.Misc.UltraPanel upGroup;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar uebCategory;
		private Infragistics.Win.Misc.UltraLabel ulCategory;
		private Infragistics.Win.Misc.UltraPanel upTools;
		private Infragistics.Win.Misc.UltraPanel upVo;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugVo;
		private Infragistics.Win.Misc.UltraLabel ulVo;
		private System.Windows.Forms.Splitter splitter2;
		private Infragistics.Win.Misc.UltraLabel ulParams;
		private Infragistics.Win.Misc.UltraPanel upPeriod;
		private Infragistics.Win.Misc.UltraLabel ulMonth;
		private Infragistics.Win.Misc.UltraLabel ulYear;
		private System.Windows.Forms.NumericUpDown nudYear;
		private System.Windows.Forms.ComboBox cbMonth;
		private System.Windows.Forms.Panel pParams;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl utcParams;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private System.Windows.Forms.Panel p1;
		private Infragistics.Win.Misc.UltraLabel ulHours1;
		private Infragistics.Win.Misc.UltraLabel ulDays1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private System.Windows.Forms.Panel p2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private System.Windows.Forms.Panel p3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private System.Windows.Forms.Panel p4;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private System.Windows.Forms.Panel p5;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
		private System.Windows.Forms.Panel p6;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
		private System.Windows.Forms.Panel pNoParams;
		private Infragistics.Win.Misc.UltraLabel ulSum2;
		private Infragistics.Win.Misc.UltraLabel ulDays2;
		private Infragistics.Win.Misc.UltraLabel ulSum3;
		private Infragistics.Win.Misc.UltraLabel ulHours3;
		private Infragistics.Win.Misc.UltraLabel ulDateEnd5;
		private Infragistics.Win.Misc.UltraLabel ulDateBeg5;
		private Infragistics.Win.Misc.UltraLabel ulDateHour;
		private Infragistics.Win.Misc.UltraLabel ulSep5;
		private Infragistics.Win.Misc.UltraLabel ulAvg5;
		private Infragistics.Win.Misc.UltraLabel ulPerc5;
		private Infragistics.Win.Misc.UltraLabel ulSum5;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteNumber;
		private Infragistics.Win.Misc.UltraLabel ulNumber;
		private Infragistics.Win.Misc.UltraLabel ulDays6;
		private System.Windows.Forms.Panel p7;
		private Infragistics.Win.Misc.UltraLabel ulHours7;
		private System.Windows.Forms.Panel p8;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
		private System.Windows.Forms.Panel p9;
		private Infragistics.Win.Misc.UltraLabel ulSum9;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
		private System.Windows.Forms.Panel p10;
		private Infragistics.Win.Misc.UltraLabel ulSum10;
		private Infragistics.Win.Misc.UltraLabel ulDays10;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
		private System.Windows.Forms.Panel p11;
		private Infragistics.Win.Misc.UltraLabel ulSum11;
		private Infragistics.Win.Misc.UltraLabel ulHours11;
		private Infragistics.Win.Misc.UltraLabel ulDays11;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl13;
		private System.Windows.Forms.Panel p12;
		private Infragistics.Win.Misc.UltraLabel ulSumStart12;
		private Infragistics.Win.Misc.UltraLabel ulSum12;
		private Infragistics.Win.Misc.UltraLabel ulHours12;
		private Infragistics.Win.Misc.UltraLabel ulDays12;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl14;
		private System.Windows.Forms.Panel p13;
		private Infragistics.Win.Misc.UltraLabel ulSumStart13;
		private Infragistics.Win.Misc.UltraLabel ulPilgaSum;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utePilga;
		private Infragistics.Win.Misc.UltraLabel ulPilga;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl15;
		private System.Windows.Forms.Panel p14;
		private Infragistics.Win.Misc.UltraLabel ulKoef14;
		private Infragistics.Win.Misc.UltraLabel ulSum14;
		private Infragistics.Win.Misc.UltraLabel ulHours14;
		private Infragistics.Win.Misc.UltraLabel ulDays14;
		private Infragistics.Win.Misc.UltraButton ubtExecWork14;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl16;
		private System.Windows.Forms.Panel p15;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteSchetCD15;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteSchet15;
		private Infragistics.Win.Misc.UltraLabel ulSchet15;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utePersonCD15;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utePerson15;
		private Infragistics.Win.Misc.UltraLabel ulPerson15;
		private Infragistics.Win.Misc.UltraLabel ulHours15;
		private Infragistics.Win.Misc.UltraLabel ulDays15;
		private Infragistics.Win.Misc.UltraLabel ulSum1;
		private Infragistics.Win.Misc.UltraLabel ulSum4;
		private Infragistics.Win.Misc.UltraLabel ulSum6;
		private Infragistics.Win.Misc.UltraLabel ulSum7;
		private Infragistics.Win.Misc.UltraLabel ulPerc1;
		private Infragistics.Win.Misc.UltraLabel ulSum13;
		private Infragistics.Win.Misc.UltraLabel ulSum15;
		private Infragistics.Win.Misc.UltraLabel ulPerc4;
		private Infragistics.Win.Misc.UltraLabel ulPerc6;
		private Infragistics.Win.Misc.UltraLabel ulPerc7;
		private Infragistics.Win.Misc.UltraLabel ulPerc12;
		private Infragistics.Win.Misc.UltraLabel ulPerc13;
		private Infragistics.Win.Misc.UltraLabel ulPerc15;
		private System.Windows.Forms.Panel pGrid;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugCalcPeriods;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudPerc12;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum12;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudHours12;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudDays12;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSumStart12;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudHours1;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudDays1;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudPerc1;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudDays2;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum2;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudHours3;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum3;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum4;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudPerc5;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum5;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudDays6;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum6;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum7;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum9;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudDays10;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum10;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudHours11;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudDays11;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum11;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum13;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudHours14;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudDays14;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum14;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudHours15;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudDays15;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum15;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum1;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudPerc4;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudHours5;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudPerc6;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudHours7;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudPerc13;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudKoef14;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudPerc15;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudDays5;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudAvg5;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudPerc7;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSumStart13;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudPilgaSum;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mtbDataEnd5;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mtbDataBeg5;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteSPCode1;
		private Infragistics.Win.Misc.UltraLabel ulSP1;
		private System.Windows.Forms.ComboBox uсSPName1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteDoc4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteDocName4;
		private Infragistics.Win.Misc.UltraLabel ulDoc4;
		private Infragistics.Win.Misc.UltraLabel ulSum9_INDFIX;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum9_INDFIX;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteLicReason;
		private Infragistics.Win.Misc.UltraLabel ulLicReason;
		private System.Windows.Forms.NumericUpDown nudYear4;
		private System.Windows.Forms.ComboBox cbPer4;
		private Infragistics.Win.Misc.UltraLabel ulYear4;
		private Infragistics.Win.Misc.UltraLabel ulPer4;
		private System.Windows.Forms.NumericUpDown nudPeriodVac;
		private Infragistics.Win.Misc.UltraLabel ulPeriodVac;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mtbDataBeg8;
		private Infragistics.Win.Misc.UltraLabel ulDateBeg8;
		private System.Windows.Forms.Panel panel3;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudDays8;
		private Infragistics.Win.Misc.UltraLabel ulDays8;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mtbDataEnd8;
		private Infragistics.Win.Misc.UltraLabel ulDateEnd8;
		private Infragistics.Win.Misc.UltraLabel ultab8warning;
		private System.Windows.Forms.Panel pCntChild;
		private System.Windows.Forms.Panel pSum8;
		private System.Windows.Forms.Panel pAvg;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudAvg8;
		private Infragistics.Win.Misc.UltraLabel ulAvg8;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudCntChild;
		private Infragistics.Win.Misc.UltraLabel ulCntChild;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum8;
		private Infragistics.Win.Misc.UltraLabel ulSum8;
		private System.Windows.Forms.Panel pOrderNum;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteOrderNum;
		private Infragistics.Win.Misc.UltraLabel ulOrderNum;
		#endregion Controls

		#region Constructor
		public VoChoice()
		{
			InitializeComponent();
			// Only outside the Common interop mode are the Previous, Cancel and Help buttons
			// restyled; Next keeps its designer style.
			if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Common)
			{
				Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { this.ultraBtPrevious, this.ultraBtCancel, this.ubtnHelp });
			}

			_SysPayments = new Dictionary<int, VoItem>();

			// Assumes the provider returns an IPayEnvr; the firm's environment is then read for
			// Globals.CurrentFirm.
			IPayEnvr cpEnvr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
			envr = cpEnvr.GetEnvr(Globals.CurrentFirm);
			ParamVo = envr._Vo;

			vo_edit = new PayGUI.PayTools.Vos.VoEdit();
			// The editor gets the firm's list, a null second argument and the CalcPeriod
			// parameter, and then groups the list.
			vo_edit.Init(ParamVo, null, Params.Param.CalcPeriod);
			vo_edit.GroupByVo();

			#region Binding Source

			dtbindingSrc = new BindingSource();
			// Each move of the pay-kind binding source re-reads the current row into the name
			// boxes and parameter pages.
			dtbindingSrc.PositionChanged += new EventHandler(dtbindingSrc_PositionChanged);
			_GridCtrl = new GridController(ugVo);
			// Filtering is turned off on both grids; rows are narrowed only through the binding
			// source Filter set when a group is activated.
			_GridCtrl.FilterOff();
			
			//==
			dtbindCalcPer = new BindingSource();
			_GridCtrlCP = new GridController(ugCalcPeriods);
			_GridCtrlCP.FilterOff();

			#endregion Binding Source
			
			this.utcParams.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisioOffice2007;
			KeyDown += new KeyEventHandler(VoChoice_KeyDown);
			// Cancelling this event stops the user from opening the toolbar list.
			tbManager.BeforeToolbarListDropdown += new BeforeToolbarListDropdownEventHandler(ultraToolbarsManager1_BeforeToolbarListDropdown);
			tbManager.ToolClick += new ToolClickEventHandler(tbManager_ToolClick);

			// Настройка кнопок выбора
			utePerson15.EditorButtonClick += new EditorButtonEventHandler(utePerson15_EditorButtonClick);
			// Each lookup editor's button opens its own chooser; the person and account choosers
			// pass charge values only when the active group is charges.
			uteSchet15.EditorButtonClick += new EditorButtonEventHandler(uteSchet15_EditorButtonClick);
			utePilga.EditorButtonClick += new EditorButtonEventHandler(utePilga_EditorButtonClick);
			uteLicReason.EditorButtonClick += new EditorButtonEventHandler(uteLicReason_EditorButtonClick);
			uteDocName4.EditorButtonClick += new EditorButtonEventHandler(uteDocName4_EditorButtonClick);
			cbMonth.SelectedIndexChanged += new EventHandler(cbMonth_SelectedIndexChanged);
			// Настройка дат
			mtbDataBeg5.Validated += new EventHandler(mtbDataBeg_Validated);
			mtbDataEnd5.Validated += new EventHandler(mtbDataEnd_Validated);
			mtbDataBeg8.Validated += new EventHandler(mtbDataBeg_Validated);
			mtbDataEnd8.Validated += new EventHandler(mtbDataEnd_Validated);
			mtbDataBeg5.KeyDown += new KeyEventHandler(Date_KeyDown);
			mtbDataEnd5.KeyDown += new KeyEventHandler(Date_KeyDown);
			mtbDataBeg8.KeyDown += new KeyEventHandler(Date_KeyDown);
			mtbDataEnd8.KeyDown += new KeyEventHandler(Date_KeyDown);
			// Ending date and day count on the eighth page also react to every value change, not
			// only on validation.
			mtbDataEnd8.ValueChanged += new EventHandler(mtbDataEnd8_ValueChanged);
			
			// Настройка nud
			nudDays5.Validated += new EventHandler(nud_Validated);
			nudDays8.Validated += new EventHandler(nud_Validated);
			nudDays8.ValueChanged += new EventHandler(nudDays8_ValueChanged);
			
			// Настройка формирования оплачиваемых выходных дней
			uсSPName1.SelectedIndexChanged += new EventHandler(uсSPName1_SelectedIndexChanged);

			ubtExecWork14.Click += new EventHandler(ubtExecWork14_Click);
			
			#region DrawFilters
			// Rows are painted according to the CM_SYS column of the pay-kind table; the filter
			// compares that column as a short with TOperation.Equal against 0 and uses blue.
			ugVo.DrawFilter = new PayGUI.PayEnv.CellDrawFilter(vo_edit.ZrpVos.CM_SYSColumn.ColumnName, new PayGUI.PayEnv.ColumnDrawFilter(typeof(short), (Int16)0, TOperation.Equal, 0, System.Drawing.Color.Blue));
			#endregion

			setCalcVal();
			setNudEvent();
			setNudSumEvent(true);

			// The timer is only created and wired here; the constructor does not start it.
			timer1 = new System.Windows.Forms.Timer();
			timer1.Interval = 500;
			timer1.Tick += new EventHandler(timer1_Tick);

			// Starting width of the group panel; Load widens it to 250 when parameters are hidden.
			upGroup.Width = 185;
			// Keys are the enum's integer value turned into text, so they can be compared with the
			// Tag string of an activated list item and with explorer bar group keys.
			Group = new Dictionary<string, string> {
				{ ((int)VO_TYPE.Charge).ToString(), PayRes.NameCharge},
				{ ((int)VO_TYPE.Deducate).ToString(), PayRes.NameDeducate},
			};

			// Runs after InitializeComponent so that the captions set here replace the designer
			// texts.
			Translate();
			MenuUtils.ChangeImagesForToolBar(this.tbManager, _customRes, false);
		}

		/// <summary>
		/// Stores everything that Load and the event handlers read later. For ONLY_CHARGE and ALL,
		/// pcharge must be non-null. For ONLY_DEDUCATE, pdeducate must be non-null. Any other
		/// ChoiceItem value leaves _IdPers as it was.
		/// </summary>
		public void Init(CalcPaper calcpaper, DateTime period, LicChargeItem pcharge, LicDeducateItem pdeducate, VO_TYPE activegroup, ChoiceItem item, bool viewParams)
		{
			_CalcPaper = calcpaper;
			charge = pcharge;
			deducate = pdeducate;
			_ActiveGroup = activegroup;
			_ChItem = item;
			_Period = period;
			switch (item)
			{
				case ChoiceItem.ONLY_CHARGE:
				case ChoiceItem.ALL:
					_IdPers = pcharge.Idpers;
					break;
				case ChoiceItem.ONLY_DEDUCATE:
					_IdPers = pdeducate.Idpers;
					break;
			}
			_ViewParams = viewParams;
		}

		/// <summary>
		/// Same as the full overload with viewParams set to true, so the parameter pages are shown.
		/// </summary>
		public void Init(CalcPaper calcpaper, DateTime period, LicChargeItem pcharge, LicDeducateItem pdeducate, VO_TYPE activegroup, ChoiceItem item)
		{
			Init(calcpaper, period, pcharge, pdeducate, activegroup, item, true);
		}

		#endregion Constructor

		/// <summary>
		/// Sets the form caption and the group, pay-kind and parameter labels.
		/// </summary>
		void Translate()
		{
			this.Text = "Майстер додавання виду оплати";
			this.ulCategory.Text = "Групи";
			this.ulVo.Text = "Види оплат";
			this.ulParams.Text = "Параметри";
		}

		private void VoChoice_Load(object sender, EventArgs e)
		{
			// With a single wizard tab there is nothing to step back to, so Previous is hidden and
			// Next acts as the Save button.
			if (utcWizard.Tabs.Count == 1)
			{
				ultraBtPrevious.Visible = false;
				ultraBtNext.Visible = true;
				ultraBtNext.Text = PayGUI.Wizards.WizardRes.ButtonSave;
			}

			// Clearing first keeps a repeated load from duplicating months; item i of the combo is
			// MON_PER_NM[i], so the selected index is the array index.
			this.cbMonth.Items.Clear();
			for (int i = 0; i < Period.MON_PER_NM.Length; i++)
				this.cbMonth.Items.Add( Period.MON_PER_NM[i] );
			
			// The period editors are set first, then the group lists, and then the pay-kind rows
			// are loaded starting from 0.
			SetPeriodEdit();
			InitVoGroup();
			InitVo(0);

			// Without parameters the form is only a chooser, so the tools panel, the explanation
			// button and the wizard button are hidden and the freed space goes to the groups.
			if (!_ViewParams)
			{
				//Убираем Wizard из выбора счетов
				upTools.Visible = false;
				upGroup.Width = 250;
				(tbManager.Tools["btnCalcExplan"] as ButtonTool).SharedProps.Visible = false;
				(tbManager.Tools["btnWizard"] as ButtonTool).SharedProps.Visible = false;
			}
			SetRegEdit();
			if (utcParams.SelectedTab.Index == 7 ) // больничный лист
			{
				// A CodeRec of 0 means there is no stored record to look up, and the order-number
				// box keeps its current text.
				PayInterface.Units.LicVoItem act = GetActivePage();
				if (act.CodeRec != 0)
				{
					// The order number for the stored record is fetched through IPayCalculate by
					// that record's code.
					PayInterface.IPayCalculate itfCalc = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayCalculate)) as PayInterface.IPayCalculate;
					this.uteOrderNum.Text = itfCalc.GetNUMMEDCERTIFByCode(act.CodeRec);
				}
			}
		}

		#region Events
		private void dtbindingSrc_PositionChanged(object sender, EventArgs e)
		{
			// Mono's binding source tells its first position, -1, when the kinds of pay are set (VoEdit.SetGrid), and its
			// Current then throws; there is no current kind there.
			if (dtbindingSrc.Position < 0)
				return;
			// For a valid position, the code and name boxes always refresh; the parameter pages
			// refresh only when parameters are shown.
			vo_edit.SetVoName(dtbindingSrc, tbCharcode, tbName);
			if (_ViewParams)
			{
				SetVoParam();
			}
		}

		private void ulv_ItemActivated(object sender, ItemActivatedEventArgs e)
		{
			// Activation can report no item; nothing is then filtered or cleared.
			if (e.Item == null)
			{
				return;
			}
			// The item key is appended unquoted, so it must be a numeric literal; a key of 5 gives
			// "ISCHANGE < 3 AND CD_GROUP = 5". Rows with ISCHANGE of 3 or more are always hidden.
			this.dtbindingSrc.Filter = "ISCHANGE < 3 AND CD_GROUP = " + e.Item.Key;

			// Refreshed explicitly, since a new filter need not move the binding position and
			// raise PositionChanged.
			vo_edit.SetVoName(dtbindingSrc, tbCharcode, tbName);
			if (_ViewParams)
			{
				SetVoParam();
			}

			// Raises the counter to at least 14 (7 × 2); a count already above that is kept.
			if (_blinkCount < _maxNumberOfBlinks * 2)
				_blinkCount = _maxNumberOfBlinks * 2;

			// Finds the position of the item's Tag among the Group keys. With the charge group
			// first and the deduction group second, a charge tag gives k = 0 and a deduction tag
			// gives k = 1.
			int index = 0;
			int k = -1;
			string grp = e.Item.Tag.ToString();
			foreach (KeyValuePair<string, string> kvp in Group)
			{
				if (kvp.Key == grp)
				{
					k = index;
					break;
				}
				index++;
			}
			// A tag that matches no Group key leaves the other lists untouched.
			if ( k == -1 )
				return;

			// Each explorer bar group is expected to hold its UltraListView as the first control
			// of its container.
			UltraListView ulv = this.uebCategory.Groups[k].Container.Controls[0] as UltraListView;

			if (ulv.ActiveItem != null)
			{
				// Once this list has an active item, the selection and active item of every other
				// group are cleared, so only one group shows a choice. Group keys must equal the
				// Group dictionary keys for the comparison to skip the current group.
				foreach(UltraExplorerBarGroup grp0 in uebCategory.Groups)
				{
					if (grp != grp0.Key)
					{
						UltraListView ulv0 = this.uebCategory.Groups[grp0.Index].Container.Controls[0] as UltraListView;
						ulv0.SelectedItems.Clear();
						ulv0.ResetActiveItem();
					}
				}
			}
		}

		private void ultraToolbarsManager1_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
		{
			// Отскочить при попытке выбрать тулбар
			e.Cancel = true;
		}

		/// <summary>
		/// Deductions pass 0; for charges the charge item's Filltn value is passed to the person
		/// chooser.
		/// </summary>
		void utePerson15_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			int intOk = 0;
			if (vo_edit.GetActiveGroup(this.uebCategory) == VO_TYPE.Charge)
				intOk = charge.Filltn;

			PersonChoice(intOk);
		}

		/// <summary>
		/// Same pattern as the person chooser, but passing the charge item's Intt value to the
		/// calculation-type chooser.
		/// </summary>
		void uteSchet15_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			int intOk = 0;
			if (vo_edit.GetActiveGroup(this.uebCategory) == VO_TYPE.Charge)
				intOk = charge.Intt;

			TypeCalcChoice(intOk);
		}
		#endregion Events

	}
}
