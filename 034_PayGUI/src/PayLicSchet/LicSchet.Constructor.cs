/*
 * Constructor and first event handlers of the user control that edits one or more LICSCHET rows
 * passed in as a table. The constructor sets toolbar icons, makes sure the handbooks are
 * initialised, and records the CODE of every row. It then asks the environment for the document
 * status of the period, which decides between view mode and an edit context menu. After that it
 * creates the binding sources, subscribes the controls to their handlers, limits the menu when
 * several rows are edited together, and applies the subsystem colour to the grids. The handlers
 * shown write through rowLS or the leave-coefficient binding source and then report the change
 * with ChangeLS.
 */
using MELVILIA.Config;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using PayData;
using static PayData.LicSchet;
using PayGUI.PayEnv;
using PayGUI.PayTools;
using PayInterface;
using PayPublishedObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix;
using ZvitInterface;

namespace PayGUI.PayLicSchet
{
    public partial class LicSchet : UserControl, ITabUserControl2, ITabUserControl
	{
		/// <summary>
		/// Subsystem identifier, cast to ZvitInterface.SubSystems both to fetch the subsystem
		/// colour and to have the main window colour individual grids and the menu list.
		/// </summary>
		private const int LicSchetSubSystem = 49152;

		/// <summary>
		/// Handbook number passed to HandBookEdit.GetRecord when the user picks a reason in
		/// uteREASONSZV.
		/// </summary>
		private const int ReasonsSzvHandbook = 255;

		private string _Caption = ResourceLS.NameLSShort;

		private readonly List<string> ExcludeCol = new List<string>();

		/// <summary>
		/// Receives the CODE of every row of the incoming table, one entry per row in table order,
		/// with no check for duplicates.
		/// </summary>
		private readonly List<string> BlockCodeList = new List<string>();

		private bool isEdited = true;

		private Dictionary<string, List<int>> dtLeaveVo = new Dictionary<string, List<int>>();

        private PayGUI.PayEnv.Env _ReestrEnv = PayGUI.PayEnv.Env.Instance();

		private bool flag_close = true;

		private bool flag = true;

        /// <summary>
        /// tab must contain at least one row, because the caption is built from tab.Rows[0]; period
        /// selects the document status, and parent is only stored.
        /// </summary>
        public LicSchet(IMainWindow w, LICSCHETDataTable tab, DateTime period, int parent)
		{
			// The main window is stored before InitializeComponent so the reference is already set
			// when the designer code runs.
			_MainWindow = w;
            this.InitializeComponent();

			#region Добавление подсветки кнопок меню инструментов
			// The file toolbar buttons use 28-pixel icons, while the leave-coefficient buttons
			// below use 36-pixel icons.
			this.tsbSaveOnDisk.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "save", 28);
			this.tsbClear.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 28);
			this.tsbLoad.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "add", 28);

			this.tsbLeavesCoeffEdit.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "edit", 36);
			this.tsbLeavesCoeffAdd.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "add", 36);
			this.tsbLeavesCoeffDel.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36);
			this.tsbLeavesCoeffRefresh.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "zrp_pay", 36);
			this.tsbLeavesCoeffRefreshAll.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "refresh", 36);
			#endregion

			// Default menu; it is replaced below by a reduced MenuList when more than one row is
			// being edited.
			LSMenu = new MenuList();
			LSEdit = new LicSchetEdit();
            rc_handle = LS_DataRowChange;
            contexMenu = _ReestrEnv.EnvView.CreateContextMenu();

			var env = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;

			// The payroll environment is re-initialised for the current firm first, and the hot
			// handbooks are reloaded only when that environment reports them as not yet
			// initialised.
			env.ReInitEnvr(Globals.CurrentFirm);
			if (!env.GetEnvr(Globals.CurrentFirm)._HotSpr.IsInitHB())
			{
				_ReestrEnv.Handbooks.ReinitHotSpr();
			}

			foreach (PayData.LicSchet.LICSCHETRow row in tab.Rows)
			{
				BlockCodeList.Add(row.CODE.ToString());
			}

			// The status for the period decides the mode: VIEW gets SetViewReg, and any other
			// status gets the context menu instead.
			_Status = PayGUI.PayEnv.Env.Instance().Unit.GetDocStatus(period);
			_Parent = parent;
			_Period = period;

			// Called before isEditPack is assigned below, so the multi-row state is taken from
			// the row count directly.
			SetCaption(tab.Rows[0] as LICSCHETRow, tab.Rows.Count <= 1);

			if (_Status == DOC_STATUS.VIEW)
			{
				SetViewReg();
			}
			else
			{
				SetContextMenu();
			}

            umePension.ValueChanged += LS2_ValueChanged;

            // Only the main binding source gets a data source here, the whole incoming table; the
            // other sources are created empty.
            dtbindingSrcLS = new BindingSource() { DataSource = tab };

			dtbindingSrcMin = new BindingSource();
			// Minimum and experience sources react to list changes (rows added, removed or
			// edited), while the remaining sources react to changes of the current position.
			dtbindingSrcMin.ListChanged += dtbindingSrcMin_ListChanged;

			dtbindingSrcExp = new BindingSource();
			dtbindingSrcExp.ListChanged += dtbindingSrcExp_ListChanged;

			dtbindingSrcAddr = new BindingSource();

			dtbindAcc = new BindingSource();
			dtbindAcc.PositionChanged += dtbindAcc_PositionChanged;
			dtbindCatCh = new BindingSource();

            tabLS = tab;

			dtbindSrcCharge = new BindingSource();
			dtbindSrcCharge.PositionChanged += dtbindSrcCharge_PositionChanged;

			dtbindSrcDeducate = new BindingSource();
			dtbindSrcDeducate.PositionChanged += dtbindSrcDeducate_PositionChanged;

			dtbindSrcFund = new BindingSource();
			dtbindSrcFund.PositionChanged += dtbindSrcFund_PositionChanged;

			dtbindSrcIndPrices = new BindingSource();
			dtbindSrcIndPrices.PositionChanged += dtbindSrcIndPrices_PositionChanged;

			dtbindSrcPilgi = new BindingSource();
			dtbindSrcPilgi.PositionChanged += dtbindSrcPilgi_PositionChanged;
			dtbindCatZO = new BindingSource();
			dtbindCatZO.PositionChanged += dtbindCatZO_PositionChanged;

			dtbindSrcSeniority = new BindingSource();
			dtbindSrcSeniority.PositionChanged += dtbindSrcSeniority_PositionChanged;

			dtbindCalcPaper = new BindingSource();
			dtbindLeaves = new BindingSource();
			dtbindLeavesCoeff = new BindingSource();

			// All four leave check boxes share one handler, which therefore has to tell them apart
			// by sender.
			cbLeave1.CheckedChanged += cbLeave_CheckedChanged;
			cbLeave2.CheckedChanged += cbLeave_CheckedChanged;
			cbLeave3.CheckedChanged += cbLeave_CheckedChanged;
			cbLeave4.CheckedChanged += cbLeave_CheckedChanged;

			ulvMenu.ItemActivated += ulvMenu_ItemActivated;
			pBackGround.ClientSizeChanged += pBackGround_ClientSizeChanged;                    
            pWrkNav.ClientSizeChanged += pWrkNav_ClientSizeChanged;

            uteTn.EditorButtonClick += uteTn_EditorButtonClick;
            uteTn.BeforeExitEditMode += uteTn_BeforeExitEditMode;
            uteTn.BeforeEnterEditMode += uteTn_BeforeEnterEditMode;

			uteINN.AfterExitEditMode += uteINN_AfterExitEditMode;
			// The start-date field is checked twice: on Leave it may add an indexing record, and
			// on every ValueChanged it checks that the field is filled, even though that handler's
			// name mentions a button click.
			DT_BEG.Leave += new EventHandler(this.DT_BEG_Leave);
			DT_BEG.ValueChanged += new EventHandler(this.DT_BEG_EditorButtonClick);
            uteSalary.BeforeExitEditMode += uteSalary_BeforeExitEditMode;
			uteSalary.KeyPress += uteSalary_KeyPress;
			edCert.EditorButtonClick += edCert_EditorButtonClick;
			uteSpSostName.EditorButtonClick += uteSpSostName_EditorButtonClick;
			uteREASONSZV.EditorButtonClick += new EditorButtonEventHandler(this.uteREASONSZV_EditorButtonClick);
			utxtDepartment.EditorButtonClick += utxtDepartment_EditorButtonClick;
			utePostName.EditorButtonClick += utePostName_EditorButtonClick;
            uteGraphicName.EditorButtonClick += uteGraphicName_EditorButtonClick;
            utePaymentName.EditorButtonClick += utePaymentName_EditorButtonClick;
            uteRankName.EditorButtonClick += uteRankName_EditorButtonClick;
            uteTitleName.EditorButtonClick += uteTitleName_EditorButtonClick;
            uteQualifName.EditorButtonClick += uteQualifName_EditorButtonClick;
            uteDiffName.EditorButtonClick += uteDiffName_EditorButtonClick;
            uteProfyName.EditorButtonClick += uteProfyName_EditorButtonClick;

			tsbAddAcc.Click += tsbAddAcc_Click;
			tsbEditAcc.Click += tsbEditAcc_Click;
			tsbDelAcc.Click += tsbDelAcc_Click;

            // Several unrelated fields share LS2_ValueChanged, as umePension already does above,
            // so any change to one of them goes through the same change handling.
            uteRNStrax.ValueChanged += LS2_ValueChanged;
			umeMobTel.ValueChanged += LS2_ValueChanged;
			utxtEmail.ValueChanged += LS2_ValueChanged;

			uteTaxInsp.EditorButtonClick += uteTaxInsp_EditorButtonClick;
            uteCatZO.EditorButtonClick += uteCatZO_EditorButtonClick;
			uteSchet.EditorButtonClick += uteSchet_EditorButtonClick;

			uteInvalid.AfterCloseUp += uteInvalid_AfterCloseUp;
			uteInvalid.ValueChanged += uteInvalid_ValueChanged;

			utePayNPP.BeforeExitEditMode += utePayNPP_BeforeExitEditMode;
			utePayNPP.KeyPress += utePayNPP_KeyPress;

            uteNameD.EditorButtonClick += uteNameD_EditorButtonClick;
            uteNameR.EditorButtonClick += uteNameR_EditorButtonClick;

            ugSeniority.BeforeExitEditMode += this.ugSeniority_BeforeExitEditMode;
			tsbAddSen.Click += this.tsbAddSen_Click;
			tsbDelSen.Click += this.tsbDelSen_Click;

			ugCharge.CellChange += ugCharge_CellChange;
			ugCharge.DoubleClick += ugCharge_DoubleClick;

			tsbChargeAdd.Click += tsbChargeAdd_Click;
			tsbChargeDel.Click += tsbChargeDel_Click;
			tsbChargeEdit.Click += tsbChargeEdit_Click;

			ugDeducate.CellChange += ugDeducate_CellChange;
			ugDeducate.DoubleClick += ugDeducate_DoubleClick;

			tsbDeducateAdd.Click += tsbDeducateAdd_Click;
			tsbDeducateDel.Click += tsbDeducateDel_Click;
			tsbDeducateEdit.Click += tsbDeducateEdit_Click;

			ugFund.CellChange += ugFund_CellChange;

			tsbFundAdd.Click += tsbFundAdd_Click;
			tsbFundDel.Click += tsbFundDel_Click;

			ugPilgi.AfterExitEditMode += ugPilgi_AfterExitEditMode;
			ugPilgi.CellChange += ugPilgi_CellChange;
			ugCatZO.AfterExitEditMode += ugCatZO_AfterExitEditMode;

			tsbAddPilgi.Click += tsbAddPilgi_Click;
			tsbDelPilgi.Click += tsbDelPilgi_Click;

			tsbAddCatZO.Click += tsbAddCatZO_Click;
			tsbEditCatZO.Click += tsbEditCatZO_Click;
			tsbDelCatZO.Click += tsbDelCatZO_Click;

			ugMin.CellChange     += ugMin_CellChange;
			ugMin.ClickCellButton += ugMin_ClickCellButton;

			tsbAddMin.Click += tsbAddMin_Click;
			tsbDelMin.Click += tsbDelMin_Click;

			ugExp.CellChange			+= ugExp_CellChange;
			ugExp.ClickCellButton += ugExp_ClickCellButton;

			tsbAddExp.Click += tsbAddExp_Click;
			tsbDelExp.Click += tsbDelExp_Click;

			// The two check boxes go through LS1_ValueChanged, a different handler from the LS2
			// fields.
			cbChernobyl.CheckedChanged += LS1_ValueChanged;
			cbDiffWork.CheckedChanged += LS1_ValueChanged;

			ugIndex.CellChange += ugIndex_CellChange;
			ugIndex.BeforeExitEditMode += ugIndex_BeforeExitEditMode;
			tsbIndexAdd.Click += tsbIndexAdd_Click;
			tsbIndexDel.Click += tsbIndexDel_Click;
			cbNotIndexing.CheckedChanged += cbNotIndexing_CheckedChanged;

			cbResizeMinZrp.CheckedChanged += cbResizeMinZrp_CheckedChanged;

            utxtDoc.EditorButtonClick += utxtDoc_EditorButtonClick; //Тип

			// Identity-document fields, the individual code and the citizenship check box all
			// report through Pass_ValueChanged.
			utxtDocNum.ValueChanged += Pass_ValueChanged; //Номер
            utxtDocSeries.ValueChanged += Pass_ValueChanged; //Серия
            uteUNIQEDR.ValueChanged += Pass_ValueChanged;  //Индивидуальный код 
			utxtDocWhoGive.ValueChanged += Pass_ValueChanged; //Кем выдан
            umeWhenGive.ValueChanged += Pass_ValueChanged; //Когда

            ucbUKR.CheckedChanged += Pass_ValueChanged;//Українець


            // Pensioner category and its document fields share Ch_ValueChanged, separate from the
            // identity-document group.
            uteCatCh.ValueChanged     += Ch_ValueChanged;        //Категория пенсионера
			utxtDocNumCh.ValueChanged  += Ch_ValueChanged;       //Номер документа
			utxtDocSeriesCh.ValueChanged  += Ch_ValueChanged;    //Серия докуента
			utxtDocWhoGiveCh.ValueChanged += Ch_ValueChanged;   //Кем выдан
			umeWhenGiveCh.ValueChanged    += Ch_ValueChanged;    //Дата выдачи

			btAddress1.Click += btAddress1_Click;
			btAddress1_1.Click += btAddress1_1_Click;
            
			btAddress2.Click += btAddress2_Click;
			btAddress2_1.Click += btAddress2_1_Click;

			btAddress3.Click += btAddress3_Click;
			btAddress3_1.Click += btAddress3_1_Click;

			upPhoto.DoubleClick += upPhoto_DoubleClick;
			upPhoto.PreviewKeyDown += upPhoto_PreviewKeyDown;

			tsbLoad.Click += tsbLoad_Click;
			tsbSaveOnDisk.Click += tsbSaveOnDisk_Click;
			tsbClear.Click += tsbClear_Click;

			tsbPageFirst.Click += tsbPageFirst_Click;
			tsbPageLast.Click += tsbPageLast_Click;
			tsbPageNext.Click += tsbPageNext_Click;
            tsbPagePrev.Click += tsbPagePrev_Click;

			uteWrkNav.EditorButtonClick += uteWrkNav_EditorButtonClick;

			pBackGround.AutoScroll = true;
			pForm.AutoScroll = true;

			ugCalcPaper.DoubleClick += ugCalcPaper_DoubleClick;

			// Pack editing means the table holds more than one row; in that case the menu is
			// rebuilt from only the listed item indexes.
			isEditPack = tabLS.Rows.Count > 1;
			if (isEditPack)
			{
				List<int> items = new List<int>() { 0, 1, 8 };
				LSMenu = new MenuList(items);
			}

			// The colour is fetched once. Grids that also need a DrawFilter get it set by hand on
			// both the layout override and band 0, for the active and the selected row. The other
			// grids are coloured through ApplySubSysSubColor.
			System.Drawing.Color color = Globals.MainWindow.GetSubSysSubColor((ZvitInterface.SubSystems)LicSchetSubSystem);
			w.ApplySubSysSubColor((ZvitInterface.SubSystems)LicSchetSubSystem, (Control)ugAccount);

			w.ApplySubSysSubColor((ZvitInterface.SubSystems)LicSchetSubSystem, (Control)ugCatZO);

			this.ugSeniority.DisplayLayout.Override.ActiveRowAppearance.BackColor = color;
			this.ugSeniority.DisplayLayout.Override.SelectedRowAppearance.BackColor = color;
			this.ugSeniority.DisplayLayout.Bands[0].Override.ActiveRowAppearance.BackColor = color;
			this.ugSeniority.DisplayLayout.Bands[0].Override.SelectedRowAppearance.BackColor = color;
			ugSeniority.DrawFilter = new ZvitClientInterface.ZvitColorSelection(ugSeniority);

			w.ApplySubSysSubColor((ZvitInterface.SubSystems)LicSchetSubSystem, (Control)ugCalcPaper);

			w.ApplySubSysSubColor((ZvitInterface.SubSystems)LicSchetSubSystem, (Control)ugCharge);

			w.ApplySubSysSubColor((ZvitInterface.SubSystems)LicSchetSubSystem, (Control)ugDeducate);

			w.ApplySubSysSubColor((ZvitInterface.SubSystems)LicSchetSubSystem, (Control)ugFund);

			ugPilgi.DisplayLayout.Override.ActiveRowAppearance.BackColor   = color;
			ugPilgi.DisplayLayout.Override.SelectedRowAppearance.BackColor = color;
			ugPilgi.DisplayLayout.Bands[0].Override.ActiveRowAppearance.BackColor   = color;
			ugPilgi.DisplayLayout.Bands[0].Override.SelectedRowAppearance.BackColor = color;
			ugPilgi.DrawFilter = new ZvitClientInterface.ZvitColorSelection(ugPilgi);

			ugExp.DisplayLayout.Override.ActiveRowAppearance.BackColor = color;
			ugExp.DisplayLayout.Override.SelectedRowAppearance.BackColor = color;
			ugExp.DisplayLayout.Bands[0].Override.ActiveRowAppearance.BackColor = color;
			ugExp.DisplayLayout.Bands[0].Override.SelectedRowAppearance.BackColor = color;
			ugExp.DrawFilter = new ZvitClientInterface.ZvitColorSelection(ugExp);

			ugIndex.DisplayLayout.Override.ActiveRowAppearance.BackColor = color;
			ugIndex.DisplayLayout.Override.SelectedRowAppearance.BackColor = color;
			ugIndex.DisplayLayout.Bands[0].Override.ActiveRowAppearance.BackColor = color;
			ugIndex.DisplayLayout.Bands[0].Override.SelectedRowAppearance.BackColor = color;
			ugIndex.DrawFilter = new ZvitClientInterface.ZvitColorSelection(ugIndex);

			tsbLeavesCoeffAdd.Click += leavesCoeffAdd_Click;
			tsbLeavesCoeffDel.Click += leavesCoeffDel_Click;
			// Refresh-all and single refresh are bound to the same handler, and double-clicking a
			// coefficient row opens the same editor as the Edit button.
			tsbLeavesCoeffRefreshAll.Click += tsbLeavesCoeffRefresh_Click;
			tsbLeavesCoeffEdit.Click += tsbLeavesCoeffEdit_Click;
			tsbLeavesCoeffRefresh.Click += tsbLeavesCoeffRefresh_Click;
			ugLeavesCoeff.DoubleClickRow += tsbLeavesCoeffEdit_Click;
			w.ApplySubSysSubColor((ZvitInterface.SubSystems)LicSchetSubSystem, (Control)ugLeaves);
			w.ApplySubSysSubColor((ZvitInterface.SubSystems)LicSchetSubSystem, (Control)ugLeavesCoeff);

			w.ApplySubSysSubColor((ZvitInterface.SubSystems)LicSchetSubSystem, ulvMenu);

			pPaper.Padding = new Padding(5, 5, 5, 5);
			pPaper.Resize += new EventHandler(this.pPaper_Resize);
			// The background colour is set last, after all subsystem colouring, so it is not
			// overwritten by the calls above.
			pBackGround.BackColor = Color.FromArgb(14936559);
		}

		#region Обработчики событий

        /// <summary>
        /// The "show" and "del" keys are tested independently; a button with any other key does
        /// nothing.
        /// </summary>
        private void uteREASONSZV_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                // The picker result is applied only when the returned dictionary has more than one
                // entry, so an empty or single-entry result leaves the row unchanged and ChangeLS
                // is not called.
                Dictionary<string,object> recode = PayGUI.PayTools.HandBook.HandBookEdit.GetRecord(ReasonsSzvHandbook);
                if (recode.Count > 1)
                {                                       
                    // Only the REASONS value of the chosen record is copied, as text, into the
                    // row's REASONSZV column.
                    rowLS[tabLS.REASONSZVColumn.ColumnName] = recode["REASONS"].ToString();

                    ChangeLS(2, 0);
                }
            }
            if (e.Button.Key == "del")
            {
                // Deleting stores DBNull rather than an empty string, so the column reads as null
                // afterwards.
                rowLS[tabLS.REASONSZVColumn.ColumnName] = DBNull.Value;
                
                ChangeLS(2, 0);
            }
        }

        private void DT_BEG_Leave(object sender, EventArgs eventArgs)
		{
            // The text ".." is an empty mask with only the separators left, and it is treated as
            // no date. DateTime.MinValue then falls outside the range, so nothing is added. Text
            // that does not parse is treated the same way.
            DateTime date;
            if ((sender as UltraMaskedEdit).Text == ".." || !DateTime.TryParse((sender as UltraMaskedEdit).Text, out date))
                date = DateTime.MinValue;

			// The month before the entered date is the one checked and added. For example, a date
			// in the window on the 31st of a month that follows a 30-day month gives the 30th of
			// that earlier month, because AddMonths clamps to the last day. ExistIndexing stops a
			// second record for the same date when the field is left again.
			if(date >= new DateTime(2012, 6, 21) && date <= new DateTime(2015, 11, 30) && !ExistIndexing(date.AddMonths(-1)))
			{
				AddIndexing(date.AddMonths(-1), false);                
			}
		}

		private void DT_BEG_EditorButtonClick(object sender, EventArgs eventArgs)
		{
			    try
				{
					// Convert.ToDateTime throws on text that is only partly filled, and the empty
					// catch swallows that, so an incomplete date shows no message. Only the fully
					// empty mask ".." reaches the required-field check.
					DateTime date = (sender as UltraMaskedEdit).Text != ".." ? Convert.ToDateTime((sender as UltraMaskedEdit).Text) : DateTime.MinValue;
					if(date == DateTime.MinValue)
					{
						// The warning is shown only when the date is empty and CheCKed() returns
						// false.
						if(!CheCKed())
							MsgBox.Show("Поле \"Дата прийняття\" обов'язкове для заповнення!", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				catch(Exception)
				{}
		}

		private void leavesCoeffDel_Click(object sender, EventArgs e)
		{
			// Current is null when the coefficient list is empty or has no position, and then
			// nothing is deleted or reported.
			if (this.dtbindLeavesCoeff.Current == null)
			{
				return;
			}
			DataRow row = (this.dtbindLeavesCoeff.Current as DataRowView).Row;
			if (row != null)
			{
				// Delete only marks an existing row as deleted until the table's changes are
				// accepted, while a newly added row is removed at once. ChangeLS(2, 12) then
				// reports the change, using the same first argument as the reason handler but a
				// different second one.
				row.Delete();
				this.ChangeLS(2, 12);
			}
		}
        #endregion
    }
}
