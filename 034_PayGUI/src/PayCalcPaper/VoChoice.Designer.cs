using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;

namespace PayGUI.PayCalcPaper
{
	public partial class VoChoice : ZvitClientInterface.FormZBase
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton13 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton14 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton15 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton16 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton17 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton18 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.p1 = new System.Windows.Forms.Panel();
			this.uсSPName1 = new System.Windows.Forms.ComboBox();
			this.uteSPCode1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ulSP1 = new Infragistics.Win.Misc.UltraLabel();
			this.nudSum1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudHours1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudDays1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudPerc1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ulPerc1 = new Infragistics.Win.Misc.UltraLabel();
			this.ulSum1 = new Infragistics.Win.Misc.UltraLabel();
			this.ulHours1 = new Infragistics.Win.Misc.UltraLabel();
			this.ulDays1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.p2 = new System.Windows.Forms.Panel();
			this.nudPeriodVac = new System.Windows.Forms.NumericUpDown();
			this.ulPeriodVac = new Infragistics.Win.Misc.UltraLabel();
			this.nudDays2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudSum2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ulSum2 = new Infragistics.Win.Misc.UltraLabel();
			this.ulDays2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.p3 = new System.Windows.Forms.Panel();
			this.nudHours3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudSum3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ulHours3 = new Infragistics.Win.Misc.UltraLabel();
			this.ulSum3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.p4 = new System.Windows.Forms.Panel();
			this.nudYear4 = new System.Windows.Forms.NumericUpDown();
			this.cbPer4 = new System.Windows.Forms.ComboBox();
			this.ulYear4 = new Infragistics.Win.Misc.UltraLabel();
			this.ulPer4 = new Infragistics.Win.Misc.UltraLabel();
			this.uteDoc4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uteDocName4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ulDoc4 = new Infragistics.Win.Misc.UltraLabel();
			this.nudPerc4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudSum4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ulPerc4 = new Infragistics.Win.Misc.UltraLabel();
			this.ulSum4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.p5 = new System.Windows.Forms.Panel();
			this.uteLicReason = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ulLicReason = new Infragistics.Win.Misc.UltraLabel();
			this.mtbDataEnd5 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.mtbDataBeg5 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.nudAvg5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudDays5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudHours5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudPerc5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudSum5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.uteNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ulNumber = new Infragistics.Win.Misc.UltraLabel();
			this.ulSum5 = new Infragistics.Win.Misc.UltraLabel();
			this.ulAvg5 = new Infragistics.Win.Misc.UltraLabel();
			this.ulPerc5 = new Infragistics.Win.Misc.UltraLabel();
			this.ulSep5 = new Infragistics.Win.Misc.UltraLabel();
			this.ulDateHour = new Infragistics.Win.Misc.UltraLabel();
			this.ulDateEnd5 = new Infragistics.Win.Misc.UltraLabel();
			this.ulDateBeg5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.p6 = new System.Windows.Forms.Panel();
			this.nudPerc6 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudDays6 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudSum6 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ulPerc6 = new Infragistics.Win.Misc.UltraLabel();
			this.ulSum6 = new Infragistics.Win.Misc.UltraLabel();
			this.ulDays6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.p7 = new System.Windows.Forms.Panel();
			this.nudPerc7 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudHours7 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudSum7 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ulPerc7 = new Infragistics.Win.Misc.UltraLabel();
			this.ulSum7 = new Infragistics.Win.Misc.UltraLabel();
			this.ulHours7 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.pNoParams = new System.Windows.Forms.Panel();
			this.p8 = new System.Windows.Forms.Panel();
			this.pOrderNum = new System.Windows.Forms.Panel();
			this.uteOrderNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ulOrderNum = new Infragistics.Win.Misc.UltraLabel();
			this.pCntChild = new System.Windows.Forms.Panel();
			this.nudCntChild = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ulCntChild = new Infragistics.Win.Misc.UltraLabel();
			this.pSum8 = new System.Windows.Forms.Panel();
			this.nudSum8 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ulSum8 = new Infragistics.Win.Misc.UltraLabel();
			this.ultab8warning = new Infragistics.Win.Misc.UltraLabel();
			this.pAvg = new System.Windows.Forms.Panel();
			this.nudAvg8 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ulAvg8 = new Infragistics.Win.Misc.UltraLabel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.nudDays8 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ulDays8 = new Infragistics.Win.Misc.UltraLabel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.mtbDataEnd8 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.ulDateEnd8 = new Infragistics.Win.Misc.UltraLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.mtbDataBeg8 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.ulDateBeg8 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.p9 = new System.Windows.Forms.Panel();
			this.ulSum9_INDFIX = new Infragistics.Win.Misc.UltraLabel();
			this.nudSum9_INDFIX = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudSum9 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ulSum9 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.p10 = new System.Windows.Forms.Panel();
			this.nudDays10 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudSum10 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ulSum10 = new Infragistics.Win.Misc.UltraLabel();
			this.ulDays10 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.p11 = new System.Windows.Forms.Panel();
			this.nudHours11 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudDays11 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudSum11 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ulSum11 = new Infragistics.Win.Misc.UltraLabel();
			this.ulHours11 = new Infragistics.Win.Misc.UltraLabel();
			this.ulDays11 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl13 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.p12 = new System.Windows.Forms.Panel();
			this.nudSumStart12 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudHours12 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudDays12 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudSum12 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ulSumStart12 = new Infragistics.Win.Misc.UltraLabel();
			this.ulSum12 = new Infragistics.Win.Misc.UltraLabel();
			this.ulHours12 = new Infragistics.Win.Misc.UltraLabel();
			this.ulDays12 = new Infragistics.Win.Misc.UltraLabel();
			this.ulPerc12 = new Infragistics.Win.Misc.UltraLabel();
			this.nudPerc12 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraTabPageControl14 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.p13 = new System.Windows.Forms.Panel();
			this.nudSumStart13 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudPilgaSum = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudPerc13 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudSum13 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ulPerc13 = new Infragistics.Win.Misc.UltraLabel();
			this.ulSum13 = new Infragistics.Win.Misc.UltraLabel();
			this.utePilga = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ulPilga = new Infragistics.Win.Misc.UltraLabel();
			this.ulSumStart13 = new Infragistics.Win.Misc.UltraLabel();
			this.ulPilgaSum = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl15 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.p14 = new System.Windows.Forms.Panel();
			this.nudKoef14 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudHours14 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudDays14 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudSum14 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ubtExecWork14 = new Infragistics.Win.Misc.UltraButton();
			this.ulKoef14 = new Infragistics.Win.Misc.UltraLabel();
			this.ulSum14 = new Infragistics.Win.Misc.UltraLabel();
			this.ulHours14 = new Infragistics.Win.Misc.UltraLabel();
			this.ulDays14 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl16 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.p15 = new System.Windows.Forms.Panel();
			this.nudPerc15 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudHours15 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudDays15 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudSum15 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ulPerc15 = new Infragistics.Win.Misc.UltraLabel();
			this.ulSum15 = new Infragistics.Win.Misc.UltraLabel();
			this.ulHours15 = new Infragistics.Win.Misc.UltraLabel();
			this.ulDays15 = new Infragistics.Win.Misc.UltraLabel();
			this.uteSchetCD15 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uteSchet15 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ulSchet15 = new Infragistics.Win.Misc.UltraLabel();
			this.utePersonCD15 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.utePerson15 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ulPerson15 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.upVo = new Infragistics.Win.Misc.UltraPanel();
			this.ugVo = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ulVo = new Infragistics.Win.Misc.UltraLabel();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.upTools = new Infragistics.Win.Misc.UltraPanel();
			this.pGrid = new System.Windows.Forms.Panel();
			this.ugCalcPeriods = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.pParams = new System.Windows.Forms.Panel();
			this.utcParams = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.upPeriod = new Infragistics.Win.Misc.UltraPanel();
			this.nudYear = new System.Windows.Forms.NumericUpDown();
			this.cbMonth = new System.Windows.Forms.ComboBox();
			this.ulYear = new Infragistics.Win.Misc.UltraLabel();
			this.ulMonth = new Infragistics.Win.Misc.UltraLabel();
			this.ulParams = new Infragistics.Win.Misc.UltraLabel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.upGroup = new Infragistics.Win.Misc.UltraPanel();
			this.uebCategory = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.ulCategory = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanelOper = new Infragistics.Win.Misc.UltraPanel();
			this.ubtnHelp = new DevExpress.XtraEditors.SimpleButton();
			this.ultraBtCancel = new DevExpress.XtraEditors.SimpleButton();
			this.ultraBtNext = new DevExpress.XtraEditors.SimpleButton();
			this.ultraBtPrevious = new DevExpress.XtraEditors.SimpleButton();
			this.WizardVo_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
			this.utcWizard = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.upMsg = new Infragistics.Win.Misc.UltraPanel();
			this.ulMsg = new Infragistics.Win.Misc.UltraLabel();
			this.upName = new Infragistics.Win.Misc.UltraPanel();
			this.tbName = new System.Windows.Forms.TextBox();
			this.tbCharcode = new System.Windows.Forms.TextBox();
			this._UCZvitSpr_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._UCZvitSpr_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._UCZvitSpr_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._UCZvitSpr_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraTabPageControl2.SuspendLayout();
			this.p1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.uteSPCode1)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudSum1)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudHours1)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudDays1)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudPerc1)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			this.p2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudPeriodVac)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudDays2)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudSum2)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			this.p3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudHours3)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudSum3)).BeginInit();
			this.ultraTabPageControl5.SuspendLayout();
			this.p4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudYear4)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.uteDoc4)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.uteDocName4)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudPerc4)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudSum4)).BeginInit();
			this.ultraTabPageControl6.SuspendLayout();
			this.p5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.uteLicReason)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudAvg5)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudDays5)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudHours5)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudPerc5)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudSum5)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.uteNumber)).BeginInit();
			this.ultraTabPageControl7.SuspendLayout();
			this.p6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudPerc6)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudDays6)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudSum6)).BeginInit();
			this.ultraTabPageControl8.SuspendLayout();
			this.p7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudPerc7)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudHours7)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudSum7)).BeginInit();
			this.ultraTabPageControl9.SuspendLayout();
			this.pNoParams.SuspendLayout();
			this.p8.SuspendLayout();
			this.pOrderNum.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.uteOrderNum)).BeginInit();
			this.pCntChild.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudCntChild)).BeginInit();
			this.pSum8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudSum8)).BeginInit();
			this.pAvg.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudAvg8)).BeginInit();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudDays8)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.ultraTabPageControl10.SuspendLayout();
			this.p9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudSum9_INDFIX)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudSum9)).BeginInit();
			this.ultraTabPageControl11.SuspendLayout();
			this.p10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudDays10)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudSum10)).BeginInit();
			this.ultraTabPageControl12.SuspendLayout();
			this.p11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudHours11)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudDays11)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudSum11)).BeginInit();
			this.ultraTabPageControl13.SuspendLayout();
			this.p12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudSumStart12)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudHours12)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudDays12)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudSum12)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudPerc12)).BeginInit();
			this.ultraTabPageControl14.SuspendLayout();
			this.p13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudSumStart13)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudPilgaSum)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudPerc13)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudSum13)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.utePilga)).BeginInit();
			this.ultraTabPageControl15.SuspendLayout();
			this.p14.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudKoef14)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudHours14)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudDays14)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudSum14)).BeginInit();
			this.ultraTabPageControl16.SuspendLayout();
			this.p15.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudPerc15)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudHours15)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudDays15)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.nudSum15)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.uteSchetCD15)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.uteSchet15)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.utePersonCD15)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.utePerson15)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			this.upVo.ClientArea.SuspendLayout();
			this.upVo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.ugVo)).BeginInit();
			this.upTools.ClientArea.SuspendLayout();
			this.upTools.SuspendLayout();
			this.pGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.ugCalcPeriods)).BeginInit();
			this.pParams.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.utcParams)).BeginInit();
			this.utcParams.SuspendLayout();
			this.upPeriod.ClientArea.SuspendLayout();
			this.upPeriod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudYear)).BeginInit();
			this.upGroup.ClientArea.SuspendLayout();
			this.upGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.uebCategory)).BeginInit();
			this.ultraPanelOper.ClientArea.SuspendLayout();
			this.ultraPanelOper.SuspendLayout();
			this.WizardVo_Fill_Panel.ClientArea.SuspendLayout();
			this.WizardVo_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.utcWizard)).BeginInit();
			this.utcWizard.SuspendLayout();
			this.upMsg.ClientArea.SuspendLayout();
			this.upMsg.SuspendLayout();
			this.upName.ClientArea.SuspendLayout();
			this.upName.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.tbManager)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.p1);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(393, 186);
			// 
			// p1
			// 
			this.p1.Controls.Add(this.uсSPName1);
			this.p1.Controls.Add(this.uteSPCode1);
			this.p1.Controls.Add(this.ulSP1);
			this.p1.Controls.Add(this.nudSum1);
			this.p1.Controls.Add(this.nudHours1);
			this.p1.Controls.Add(this.nudDays1);
			this.p1.Controls.Add(this.nudPerc1);
			this.p1.Controls.Add(this.ulPerc1);
			this.p1.Controls.Add(this.ulSum1);
			this.p1.Controls.Add(this.ulHours1);
			this.p1.Controls.Add(this.ulDays1);
			this.p1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.p1.Location = new System.Drawing.Point(0, 0);
			this.p1.Name = "p1";
			this.p1.Size = new System.Drawing.Size(393, 186);
			this.p1.TabIndex = 0;
			// 
			// uсSPName1
			// 
			this.uсSPName1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uсSPName1.FormattingEnabled = true;
			this.uсSPName1.Location = new System.Drawing.Point(186, 135);
			this.uсSPName1.Name = "uсSPName1";
			this.uсSPName1.Size = new System.Drawing.Size(147, 21);
			this.uсSPName1.TabIndex = 4;
			// 
			// uteSPCode1
			// 
			this.uteSPCode1.Location = new System.Drawing.Point(130, 135);
			this.uteSPCode1.MaxLength = 100;
			this.uteSPCode1.Name = "uteSPCode1";
			this.uteSPCode1.ReadOnly = true;
			this.uteSPCode1.Size = new System.Drawing.Size(50, 21);
			this.uteSPCode1.TabIndex = 185;
			// 
			// ulSP1
			// 
			this.ulSP1.AutoSize = true;
			this.ulSP1.Location = new System.Drawing.Point(6, 139);
			this.ulSP1.Name = "ulSP1";
			this.ulSP1.Size = new System.Drawing.Size(93, 14);
			this.ulSP1.TabIndex = 183;
			this.ulSP1.Text = "Система оплати:";
			// 
			// nudSum1
			// 
			editorButton1.Key = "del";
			editorButton1.Text = "X";
			this.nudSum1.ButtonsRight.Add(editorButton1);
			this.nudSum1.Location = new System.Drawing.Point(94, 105);
			this.nudSum1.Name = "nudSum1";
			this.nudSum1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudSum1.PromptChar = ' ';
			this.nudSum1.Size = new System.Drawing.Size(117, 21);
			this.nudSum1.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.nudSum1.SpinIncrement = 1;
			this.nudSum1.TabIndex = 3;
			// 
			// nudHours1
			// 
			editorButton2.Key = "del";
			editorButton2.Text = "X";
			this.nudHours1.ButtonsRight.Add(editorButton2);
			this.nudHours1.Location = new System.Drawing.Point(94, 46);
			this.nudHours1.MaxValue = 100000;
			this.nudHours1.MinValue = 0;
			this.nudHours1.Name = "nudHours1";
			this.nudHours1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudHours1.PromptChar = ' ';
			this.nudHours1.Size = new System.Drawing.Size(94, 21);
			this.nudHours1.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.nudHours1.SpinIncrement = 1;
			this.nudHours1.TabIndex = 1;
			// 
			// nudDays1
			// 
			editorButton3.Key = "del";
			editorButton3.Text = "X";
			this.nudDays1.ButtonsRight.Add(editorButton3);
			this.nudDays1.Location = new System.Drawing.Point(94, 17);
			this.nudDays1.MaxValue = 10000;
			this.nudDays1.MinValue = 0;
			this.nudDays1.Name = "nudDays1";
			this.nudDays1.PromptChar = ' ';
			this.nudDays1.Size = new System.Drawing.Size(94, 21);
			this.nudDays1.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.nudDays1.SpinIncrement = 1;
			this.nudDays1.TabIndex = 0;
			// 
			// nudPerc1
			// 
			editorButton4.Key = "del";
			editorButton4.Text = "X";
			this.nudPerc1.ButtonsRight.Add(editorButton4);
			this.nudPerc1.Location = new System.Drawing.Point(94, 76);
			this.nudPerc1.MaxValue = 1000;
			this.nudPerc1.MinValue = 0;
			this.nudPerc1.Name = "nudPerc1";
			this.nudPerc1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudPerc1.PromptChar = ' ';
			this.nudPerc1.Size = new System.Drawing.Size(94, 21);
			this.nudPerc1.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.nudPerc1.SpinIncrement = 1;
			this.nudPerc1.TabIndex = 2;
			// 
			// ulPerc1
			// 
			this.ulPerc1.AutoSize = true;
			this.ulPerc1.Location = new System.Drawing.Point(6, 80);
			this.ulPerc1.Name = "ulPerc1";
			this.ulPerc1.Size = new System.Drawing.Size(53, 14);
			this.ulPerc1.TabIndex = 173;
			this.ulPerc1.Text = "Відсоток:";
			// 
			// ulSum1
			// 
			this.ulSum1.Location = new System.Drawing.Point(6, 109);
			this.ulSum1.Name = "ulSum1";
			this.ulSum1.Size = new System.Drawing.Size(62, 23);
			this.ulSum1.TabIndex = 172;
			this.ulSum1.Text = "Сума:";
			// 
			// ulHours1
			// 
			this.ulHours1.Location = new System.Drawing.Point(6, 50);
			this.ulHours1.Name = "ulHours1";
			this.ulHours1.Size = new System.Drawing.Size(62, 23);
			this.ulHours1.TabIndex = 165;
			this.ulHours1.Text = "Годин:";
			// 
			// ulDays1
			// 
			this.ulDays1.Location = new System.Drawing.Point(6, 21);
			this.ulDays1.Name = "ulDays1";
			this.ulDays1.Size = new System.Drawing.Size(62, 23);
			this.ulDays1.TabIndex = 0;
			this.ulDays1.Text = "Днів:";
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.p2);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(393, 186);
			// 
			// p2
			// 
			this.p2.Controls.Add(this.nudPeriodVac);
			this.p2.Controls.Add(this.ulPeriodVac);
			this.p2.Controls.Add(this.nudDays2);
			this.p2.Controls.Add(this.nudSum2);
			this.p2.Controls.Add(this.ulSum2);
			this.p2.Controls.Add(this.ulDays2);
			this.p2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.p2.Location = new System.Drawing.Point(0, 0);
			this.p2.Name = "p2";
			this.p2.Size = new System.Drawing.Size(393, 186);
			this.p2.TabIndex = 0;
			// 
			// nudPeriodVac
			// 
			this.nudPeriodVac.Location = new System.Drawing.Point(209, 98);
			this.nudPeriodVac.Maximum = new decimal(new int[] {
            2050,
            0,
            0,
            0});
			this.nudPeriodVac.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.nudPeriodVac.Name = "nudPeriodVac";
			this.nudPeriodVac.Size = new System.Drawing.Size(70, 20);
			this.nudPeriodVac.TabIndex = 173;
			this.nudPeriodVac.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			// 
			// ulPeriodVac
			// 
			this.ulPeriodVac.Location = new System.Drawing.Point(6, 100);
			this.ulPeriodVac.Name = "ulPeriodVac";
			this.ulPeriodVac.Size = new System.Drawing.Size(164, 20);
			this.ulPeriodVac.TabIndex = 172;
			this.ulPeriodVac.Text = "Період відпустки:";
			// 
			// nudDays2
			// 
			editorButton5.Key = "del";
			editorButton5.Text = "X";
			this.nudDays2.ButtonsRight.Add(editorButton5);
			this.nudDays2.Location = new System.Drawing.Point(76, 17);
			this.nudDays2.MaxValue = 10000;
			this.nudDays2.MinValue = 0;
			this.nudDays2.Name = "nudDays2";
			this.nudDays2.PromptChar = ' ';
			this.nudDays2.Size = new System.Drawing.Size(94, 21);
			this.nudDays2.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.nudDays2.SpinIncrement = 1;
			this.nudDays2.TabIndex = 0;
			// 
			// nudSum2
			// 
			editorButton6.Key = "del";
			editorButton6.Text = "X";
			this.nudSum2.ButtonsRight.Add(editorButton6);
			this.nudSum2.Location = new System.Drawing.Point(76, 48);
			this.nudSum2.Name = "nudSum2";
			this.nudSum2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudSum2.PromptChar = ' ';
			this.nudSum2.Size = new System.Drawing.Size(117, 21);
			this.nudSum2.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.nudSum2.SpinIncrement = 1;
			this.nudSum2.TabIndex = 1;
			// 
			// ulSum2
			// 
			this.ulSum2.Location = new System.Drawing.Point(6, 52);
			this.ulSum2.Name = "ulSum2";
			this.ulSum2.Size = new System.Drawing.Size(44, 23);
			this.ulSum2.TabIndex = 171;
			this.ulSum2.Text = "Сума:";
			// 
			// ulDays2
			// 
			this.ulDays2.Location = new System.Drawing.Point(6, 21);
			this.ulDays2.Name = "ulDays2";
			this.ulDays2.Size = new System.Drawing.Size(44, 23);
			this.ulDays2.TabIndex = 167;
			this.ulDays2.Text = "Днів:";
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.p3);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(393, 186);
			// 
			// p3
			// 
			this.p3.Controls.Add(this.nudHours3);
			this.p3.Controls.Add(this.nudSum3);
			this.p3.Controls.Add(this.ulHours3);
			this.p3.Controls.Add(this.ulSum3);
			this.p3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.p3.Location = new System.Drawing.Point(0, 0);
			this.p3.Name = "p3";
			this.p3.Size = new System.Drawing.Size(393, 186);
			this.p3.TabIndex = 0;
			// 
			// nudHours3
			// 
			editorButton7.Key = "del";
			editorButton7.Text = "X";
			this.nudHours3.ButtonsRight.Add(editorButton7);
			this.nudHours3.Location = new System.Drawing.Point(76, 17);
			this.nudHours3.MaxValue = 100000;
			this.nudHours3.MinValue = 0;
			this.nudHours3.Name = "nudHours3";
			this.nudHours3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudHours3.PromptChar = ' ';
			this.nudHours3.Size = new System.Drawing.Size(94, 21);
			this.nudHours3.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.nudHours3.SpinIncrement = 1;
			this.nudHours3.TabIndex = 0;
			// 
			// nudSum3
			// 
			editorButton8.Key = "del";
			editorButton8.Text = "X";
			this.nudSum3.ButtonsRight.Add(editorButton8);
			this.nudSum3.Location = new System.Drawing.Point(76, 48);
			this.nudSum3.Name = "nudSum3";
			this.nudSum3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudSum3.PromptChar = ' ';
			this.nudSum3.Size = new System.Drawing.Size(117, 21);
			this.nudSum3.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.nudSum3.SpinIncrement = 1;
			this.nudSum3.TabIndex = 1;
			// 
			// ulHours3
			// 
			this.ulHours3.Location = new System.Drawing.Point(6, 21);
			this.ulHours3.Name = "ulHours3";
			this.ulHours3.Size = new System.Drawing.Size(44, 23);
			this.ulHours3.TabIndex = 176;
			this.ulHours3.Text = "Годин:";
			// 
			// ulSum3
			// 
			this.ulSum3.Location = new System.Drawing.Point(6, 52);
			this.ulSum3.Name = "ulSum3";
			this.ulSum3.Size = new System.Drawing.Size(44, 23);
			this.ulSum3.TabIndex = 174;
			this.ulSum3.Text = "Сума:";
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Controls.Add(this.p4);
			this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size(393, 186);
			// 
			// p4
			// 
			this.p4.Controls.Add(this.nudYear4);
			this.p4.Controls.Add(this.cbPer4);
			this.p4.Controls.Add(this.ulYear4);
			this.p4.Controls.Add(this.ulPer4);
			this.p4.Controls.Add(this.uteDoc4);
			this.p4.Controls.Add(this.uteDocName4);
			this.p4.Controls.Add(this.ulDoc4);
			this.p4.Controls.Add(this.nudPerc4);
			this.p4.Controls.Add(this.nudSum4);
			this.p4.Controls.Add(this.ulPerc4);
			this.p4.Controls.Add(this.ulSum4);
			this.p4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.p4.Location = new System.Drawing.Point(0, 0);
			this.p4.Name = "p4";
			this.p4.Size = new System.Drawing.Size(393, 186);
			this.p4.TabIndex = 2;
			// 
			// nudYear4
			// 
			this.nudYear4.Location = new System.Drawing.Point(241, 134);
			this.nudYear4.Maximum = new decimal(new int[] {
            2050,
            0,
            0,
            0});
			this.nudYear4.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.nudYear4.Name = "nudYear4";
			this.nudYear4.Size = new System.Drawing.Size(70, 20);
			this.nudYear4.TabIndex = 184;
			this.nudYear4.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			// 
			// cbPer4
			// 
			this.cbPer4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPer4.FormattingEnabled = true;
			this.cbPer4.Location = new System.Drawing.Point(95, 133);
			this.cbPer4.Name = "cbPer4";
			this.cbPer4.Size = new System.Drawing.Size(95, 21);
			this.cbPer4.TabIndex = 183;
			// 
			// ulYear4
			// 
			this.ulYear4.AutoSize = true;
			this.ulYear4.Location = new System.Drawing.Point(208, 136);
			this.ulYear4.Name = "ulYear4";
			this.ulYear4.Size = new System.Drawing.Size(23, 14);
			this.ulYear4.TabIndex = 182;
			this.ulYear4.Text = "Рік:";
			// 
			// ulPer4
			// 
			this.ulPer4.Location = new System.Drawing.Point(6, 111);
			this.ulPer4.Name = "ulPer4";
			this.ulPer4.Size = new System.Drawing.Size(384, 17);
			this.ulPer4.TabIndex = 181;
			this.ulPer4.Text = "Період, за який виконується нарахування";
			// 
			// uteDoc4
			// 
			this.uteDoc4.Location = new System.Drawing.Point(95, 77);
			this.uteDoc4.MaxLength = 100;
			this.uteDoc4.Name = "uteDoc4";
			this.uteDoc4.ReadOnly = true;
			this.uteDoc4.Size = new System.Drawing.Size(49, 21);
			this.uteDoc4.TabIndex = 180;
			// 
			// uteDocName4
			// 
			appearance9.TextHAlignAsString = "Center";
			editorButton9.Appearance = appearance9;
			editorButton9.Key = "show";
			editorButton9.Text = "...";
			appearance2.TextHAlignAsString = "Center";
			editorButton10.Appearance = appearance2;
			editorButton10.Key = "del";
			editorButton10.Text = "X";
			this.uteDocName4.ButtonsRight.Add(editorButton9);
			this.uteDocName4.ButtonsRight.Add(editorButton10);
			this.uteDocName4.Location = new System.Drawing.Point(150, 77);
			this.uteDocName4.Name = "uteDocName4";
			this.uteDocName4.ReadOnly = true;
			this.uteDocName4.Size = new System.Drawing.Size(240, 21);
			this.uteDocName4.TabIndex = 179;
			// 
			// ulDoc4
			// 
			this.ulDoc4.Location = new System.Drawing.Point(6, 81);
			this.ulDoc4.Name = "ulDoc4";
			this.ulDoc4.Size = new System.Drawing.Size(63, 16);
			this.ulDoc4.TabIndex = 178;
			this.ulDoc4.Text = "Документ:";
			// 
			// nudPerc4
			// 
			editorButton13.Key = "del";
			editorButton13.Text = "X";
			this.nudPerc4.ButtonsRight.Add(editorButton13);
			this.nudPerc4.Location = new System.Drawing.Point(94, 19);
			this.nudPerc4.MaxValue = 1000;
			this.nudPerc4.MinValue = 0;
			this.nudPerc4.Name = "nudPerc4";
			this.nudPerc4.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudPerc4.PromptChar = ' ';
			this.nudPerc4.Size = new System.Drawing.Size(94, 21);
			this.nudPerc4.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.nudPerc4.SpinIncrement = 1;
			this.nudPerc4.TabIndex = 0;
			// 
			// nudSum4
			// 
			editorButton14.Key = "del";
			editorButton14.Text = "X";
			this.nudSum4.ButtonsRight.Add(editorButton14);
			this.nudSum4.Location = new System.Drawing.Point(94, 48);
			this.nudSum4.Name = "nudSum4";
			this.nudSum4.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudSum4.PromptChar = ' ';
			this.nudSum4.Size = new System.Drawing.Size(117, 21);
			this.nudSum4.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.nudSum4.SpinIncrement = 1;
			this.nudSum4.TabIndex = 1;
			// 
			// ulPerc4
			// 
			this.ulPerc4.AutoSize = true;
			this.ulPerc4.Location = new System.Drawing.Point(6, 23);
			this.ulPerc4.Name = "ulPerc4";
			this.ulPerc4.Size = new System.Drawing.Size(53, 14);
			this.ulPerc4.TabIndex = 174;
			this.ulPerc4.Text = "Відсоток:";
			// 
			// ulSum4
			// 
			this.ulSum4.Location = new System.Drawing.Point(6, 52);
			this.ulSum4.Name = "ulSum4";
			this.ulSum4.Size = new System.Drawing.Size(62, 23);
			this.ulSum4.TabIndex = 172;
			this.ulSum4.Text = "Сума:";
			// 
			// ultraTabPageControl6
			// 
			this.ultraTabPageControl6.Controls.Add(this.p5);
			this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			this.ultraTabPageControl6.Size = new System.Drawing.Size(393, 186);
			// 
			// p5
			// 
			this.p5.Controls.Add(this.uteLicReason);
			this.p5.Controls.Add(this.ulLicReason);
			this.p5.Controls.Add(this.mtbDataEnd5);
			this.p5.Controls.Add(this.mtbDataBeg5);
			this.p5.Controls.Add(this.nudAvg5);
			this.p5.Controls.Add(this.nudDays5);
			this.p5.Controls.Add(this.nudHours5);
			this.p5.Controls.Add(this.nudPerc5);
			this.p5.Controls.Add(this.nudSum5);
			this.p5.Controls.Add(this.uteNumber);
			this.p5.Controls.Add(this.ulNumber);
			this.p5.Controls.Add(this.ulSum5);
			this.p5.Controls.Add(this.ulAvg5);
			this.p5.Controls.Add(this.ulPerc5);
			this.p5.Controls.Add(this.ulSep5);
			this.p5.Controls.Add(this.ulDateHour);
			this.p5.Controls.Add(this.ulDateEnd5);
			this.p5.Controls.Add(this.ulDateBeg5);
			this.p5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.p5.Location = new System.Drawing.Point(0, 0);
			this.p5.Name = "p5";
			this.p5.Size = new System.Drawing.Size(393, 186);
			this.p5.TabIndex = 0;
			// 
			// uteLicReason
			// 
			editorButton15.Key = "show";
			editorButton15.Text = "...";
			this.uteLicReason.ButtonsRight.Add(editorButton15);
			this.uteLicReason.Location = new System.Drawing.Point(306, 44);
			this.uteLicReason.Name = "uteLicReason";
			this.uteLicReason.ReadOnly = true;
			this.uteLicReason.Size = new System.Drawing.Size(87, 21);
			this.uteLicReason.TabIndex = 178;
			// 
			// ulLicReason
			// 
			this.ulLicReason.Location = new System.Drawing.Point(240, 47);
			this.ulLicReason.Name = "ulLicReason";
			this.ulLicReason.Size = new System.Drawing.Size(65, 22);
			this.ulLicReason.TabIndex = 179;
			this.ulLicReason.Text = "Причина:";
			// 
			// mtbDataEnd5
			// 
			editorButton16.Key = "del";
			editorButton16.Text = "X";
			this.mtbDataEnd5.ButtonsRight.Add(editorButton16);
			this.mtbDataEnd5.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
			this.mtbDataEnd5.Location = new System.Drawing.Point(122, 47);
			this.mtbDataEnd5.Name = "mtbDataEnd5";
			this.mtbDataEnd5.NonAutoSizeHeight = 20;
			this.mtbDataEnd5.Size = new System.Drawing.Size(118, 20);
			this.mtbDataEnd5.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
			dateTimeIncrement1.Days = 1;
			this.mtbDataEnd5.SpinIncrement = dateTimeIncrement1;
			this.mtbDataEnd5.TabIndex = 1;
			this.mtbDataEnd5.Text = "ultraMaskedEdit2";
			// 
			// mtbDataBeg5
			// 
			editorButton17.Key = "del";
			editorButton17.Text = "X";
			this.mtbDataBeg5.ButtonsRight.Add(editorButton17);
			this.mtbDataBeg5.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
			this.mtbDataBeg5.Location = new System.Drawing.Point(122, 18);
			this.mtbDataBeg5.Name = "mtbDataBeg5";
			this.mtbDataBeg5.NonAutoSizeHeight = 20;
			this.mtbDataBeg5.Size = new System.Drawing.Size(118, 20);
			this.mtbDataBeg5.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
			dateTimeIncrement2.Days = 1;
			this.mtbDataBeg5.SpinIncrement = dateTimeIncrement2;
			this.mtbDataBeg5.TabIndex = 0;
			this.mtbDataBeg5.Text = "ultraMaskedEdit1";
			// 
			// nudAvg5
			// 
			editorButton18.Key = "del";
			editorButton18.Text = "X";
			this.nudAvg5.ButtonsRight.Add(editorButton18);
			this.nudAvg5.Location = new System.Drawing.Point(130, 133);
			this.nudAvg5.MaxValue = 1000000;
			this.nudAvg5.MinValue = 0;
			this.nudAvg5.Name = "nudAvg5";
			this.nudAvg5.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudAvg5.PromptChar = ' ';
			this.nudAvg5.Size = new System.Drawing.Size(103, 21);
			this.nudAvg5.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.nudAvg5.SpinIncrement = 1;
			this.nudAvg5.TabIndex = 5;
			// 
			// nudDays5
			// 
			this.nudDays5.Location = new System.Drawing.Point(130, 75);
			this.nudDays5.MaxValue = 100000;
			this.nudDays5.MinValue = 0;
			this.nudDays5.Name = "nudDays5";
			this.nudDays5.PromptChar = ' ';
			this.nudDays5.Size = new System.Drawing.Size(64, 21);
			this.nudDays5.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.nudDays5.SpinIncrement = 1;
			this.nudDays5.TabIndex = 2;
			// 
			// nudHours5
			// 
			this.nudHours5.Location = new System.Drawing.Point(220, 75);
			this.nudHours5.MaxValue = 100000D;
			this.nudHours5.MinValue = 0;
			this.nudHours5.Name = "nudHours5";
			this.nudHours5.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudHours5.PromptChar = ' ';
			this.nudHours5.Size = new System.Drawing.Size(77, 21);
			this.nudHours5.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.nudHours5.SpinIncrement = 1;
			this.nudHours5.TabIndex = 3;
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
		}
	}
}
