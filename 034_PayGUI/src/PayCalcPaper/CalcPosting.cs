/*
 * Shows one worker's postings for one period, both taken from the owning CalcPaperMng, as a
 * read-only header above a grid. The header holds the worker, plan and fact time, dates, work
 * graphic and charged and deducted totals; the grid groups the postings by kind. The constructor
 * reads the owner's current row, and Load binds the grid once and then calls SetUnit. SetUnit is
 * the refresh path: it re-reads the owner's row, fills the header, rebuilds the posting tables
 * through GetPosting, then reapplies the RSUM/RSUMEXT column choice and the bold group rows. The
 * worker and period editor buttons ask the owner to move and then call SetUnit, and the owner can
 * call RefreshCPst and SetViewBtn. State shared across these calls is rowCalc, tabPosting and the
 * grid's BindingSource.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using System.Data;

using System.Collections.Generic;
using System.Linq;
using EvreTix;
using static PayData.Posting; 

namespace PayGUI.PayCalcPaper
{
	/// <summary>
	/// Отображение
	/// </summary>
	public class CalcPosting : System.Windows.Forms.UserControl, ITabUserControl2, ITabUserControl
	{
		#region Designer

		private System.ComponentModel.IContainer components;
        private UltraPanel upMsg;
        private Splitter splitter1;
        private Panel pBackGround;
        private Panel pPaper;
        private UltraGrid ugPosting;
		/// <summary>
		/// Tab caption returned by Caption; the property setter ignores assignments, so this text
		/// never changes at run time.
		/// </summary>
		private string _Caption = "Проведення";
		private Splitter splitter2;
        private UltraPanel upInfo;
        private UltraCheckEditor uceExtSum;
        private UltraTextEditor uteDeducate;
        private UltraLabel ulDeducate;
        private UltraTextEditor uteCharge;
        private UltraLabel ulCharge;
        private UltraTextEditor utePeriod;
        private UltraTextEditor uteDateEnd;
        private UltraTextEditor uteDateAdd;
        private UltraLabel ulDateEnd;
        private UltraLabel ulDateAdd;
        private UltraTextEditor uteFactHours;
        private UltraTextEditor uteFactDays;
        private UltraLabel ulFactHours;
        private UltraLabel ulFactDays;
        private UltraLabel ulFactTime;
        private UltraTextEditor uteGraphic;
        private UltraTextEditor uteGraphicName;
        private UltraLabel ulGraphic;
        private UltraTextEditor utePlanHours;
        private UltraTextEditor utePlanDays;
        private UltraLabel ulPlanHours;
        private UltraLabel ulPlanDays;
        private UltraLabel ulPlanTime;
        private UltraTextEditor uteWorker;
        private UltraTextEditor uteWorkerName;
        private UltraLabel ulPeriod;
        private UltraLabel ulWorker;
        private UltraLabel ulPeriodType;
        #endregion Designer

		#region Свойства и методы ITabUserControl Members

		/// <summary>
		/// The page has no unsaved edits to guard, so it never blocks closing.
		/// </summary>
		public bool CloseQuery()
		{
            return true;
		}

		public string Caption
		{
			get { return _Caption; }
			set { }
		}

		public void RefreshView()
		{
		}

		public void UpdateMenu()
		{
            // The record editing tools are switched on or off together from isVisibleTool, which
            // is false unless something assigns it.
            string[] editTools = new string[] { "add_rec", "edit_rec", "del_rec", "copy", "save", "filter_on", "filter_off", "find" };
            foreach (string toolKey in editTools)
            {
                ButtonTool btnTool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName(toolKey);
                // GetButtonToolByName can return null when the main window has no tool with that
                // key; such keys are skipped.
                if (btnTool != null)
                {
                    btnTool.SharedProps.Enabled = isVisibleTool;
                }
            }

            // Tools of other calculation pages are both hidden and disabled while this page is
            // active.
            string[] hiddenTools = new string[] { "zrp_viewexplan", "zrp_calcreturn", "zrp_recalcded", "zrp_recalcfund" };
            foreach (string toolKey in hiddenTools)
            {
                ButtonTool btnTool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName(toolKey);
                if (btnTool != null)
                {
                    btnTool.SharedProps.Visible = false;
                    btnTool.SharedProps.Enabled = false;
                }
            }
		}
		#endregion Свойства IBrowseTabUserControl Members

        #region Конструктор

        /// <summary>
        /// The owner's current calculation row for the worker; every header value and the IDPERS
        /// used for loading postings come from it, and it is re-read at the start of each SetUnit.
        /// </summary>
        private DataRow rowCalc;
        /// <summary>
        /// The grid stays bound to this one BindingSource from Load on; each GetPosting swaps only
        /// its DataSource, so the grid itself is never re-bound.
        /// </summary>
        private BindingSource dtbindPosting = new BindingSource();
        /// <summary>
        /// Posting rows for the worker and period, renamed REL in GetPosting; the extended-sum
        /// toggle also uses it for column names, so it must be filled before that handler runs.
        /// </summary>
        private PayData.Posting.CALCPOSTDataTable tabPosting;
        /// <summary>
        /// Held as UserControl and cast to CalcPaperMng at each use, so the control passed in must
        /// be a CalcPaperMng or those casts give null.
        /// </summary>
        UserControl _CalcPaperMng;

        private bool isVisibleTool;

        #endregion Конструктор

        #region Указатели на объекты

        /// <summary>
        /// Only layout and images are set here; data loading and event wiring wait for Load, once
        /// the control is created.
        /// </summary>
        public CalcPosting(UserControl calcPaperMng)
		{
			InitializeComponent();

            _CalcPaperMng = calcPaperMng;

            // Reads the row early so that the owner's row is in place before any later call;
            // SetUnit reads it again anyway.
            rowCalc = (_CalcPaperMng as CalcPaperMng)._RowCalc;

            // The bottom message panel and its splitter are not used by this page.
            upMsg.Visible = false;
            splitter1.Visible = false;

            upInfo.AutoScroll = true;
			
			// Внешний вид грида
			System.Drawing.Color clr = ZvitClientInterface.Client.Globals.MainWindow.GetSubSysSubColor(ZvitInterface.SubSystems.Zvit);
			// Active and selected rows use the subsystem colour, so the highlight matches the rest
			// of the main window.
			ugPosting.DisplayLayout.Override.ActiveRowAppearance.BackColor = clr;
			ugPosting.DisplayLayout.Override.SelectedRowAppearance.BackColor = clr;

            pBackGround.Padding = new Padding(0, 0, 0, 0);
            pPaper.Padding = new Padding(5, 5, 5, 5);

            // Мои стрелки для источника (не путать с источниками настроек)
            Image lPic = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_left", 36);
            // The same 36-pixel left and right arrow images, each with a filled variant for hover,
            // go on both the period and the worker editor.
            Image rPic = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_right", 36);

            Image lPicHover = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_left_Fill", 36);
            Image rPicHover = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_right_Fill", 36);

            // The keys "prev" and "next" must match the editor button keys created in
            // InitializeComponent and the keys handled in the click handlers.
            PayUi.InitEditorButtonHover(utePeriod, "prev", lPic, lPicHover);
            PayUi.InitEditorButtonHover(utePeriod, "next", rPic, rPicHover);

            PayUi.InitEditorButtonHover(uteWorkerName, "prev", lPic, lPicHover);
            PayUi.InitEditorButtonHover(uteWorkerName, "next", rPic, rPicHover);
		}
        #endregion Указатели на объекты


        /// <summary>
        /// Загрузка формы.
        /// </summary>
        private void CalcPosting_Load(object sender, System.EventArgs e)
        {
            // Labels are set first so that they read right before any data is shown.
            Translate();
            
            // Binding here, before SetUnit, lets GetPosting only swap the BindingSource's
            // DataSource and find bands 0 and 1 ready in the grid.
            ugPosting.DataSource = dtbindPosting;

            // Handlers are attached once here; the constructor does not attach them, so a control
            // that never loads never reacts to these buttons.
            uceExtSum.CheckedChanged += new EventHandler(uceExtSum_CheckedChanged);

            uteWorkerName.EditorButtonClick += new EditorButtonEventHandler(uteWorkerName_EditorButtonClick);
            utePeriod.EditorButtonClick += new EditorButtonEventHandler(utePeriod_EditorButtonClick);

            PayGUI.PayEnv.Env.Instance().EnvView.SetPropGrid(ugPosting, true, 0);

            SetUnit();

			SetGrid();
		}


        /// <summary>
        /// Установка информации о текущем работнике
        /// </summary>
        public void SetUnit()
        {
            // Picks up the owner's current row first, since a worker or period change in the owner
            // replaces it and everything below reads from it.
            rowCalc = (_CalcPaperMng as CalcPaperMng)._RowCalc;

            // Plan and fact values go through GetValue, so a missing or null column shows as an
            // empty box instead of failing.
            utePeriod.Value = PayGUI.PayEnv.Env.Instance().Utils.GetPeriodName((_CalcPaperMng as CalcPaperMng)._Period);

            uteWorker.Value = GetValue(PayGUI.PayEnv.Env.Instance().Unit.ZrpLicSchet.TNColumn.ColumnName);
            uteWorkerName.Value = GetValue(PayGUI.PayEnv.Env.Instance().Unit.ZrpLicSchet.NAMEColumn.ColumnName); 
            
            utePlanDays.Value = GetValue("PLANDAYS");
            utePlanHours.Value = GetValue("PLANHOURS");

            uteFactDays.Value = GetValue("FACTDAYS");
            uteFactHours.Value = GetValue("FACTHOURS");
            
            uteDateAdd.Value = GetValue(PayGUI.PayEnv.Env.Instance().Unit.ZrpLicSchet.DATEADDColumn.ColumnName);
            uteDateEnd.Value = GetValue(PayGUI.PayEnv.Env.Instance().Unit.ZrpLicSchet.DATEENDColumn.ColumnName);

            // The period type text comes straight from the owner and replaces the designer
            // default.
            ulPeriodType.Text = (_CalcPaperMng as CalcPaperMng)._PeriodType;

            string strColName;

            PayInterface.IPayEnvr iPayEnvr = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
            strColName = PayGUI.PayEnv.Env.Instance().Unit.ZrpLicSchet.GRAPHICColumn.ColumnName;

            // The graphic number is parsed from the row's text, so the column must hold an integer
            // or DBNull (DBNull counts as graphic 0).
            if (rowCalc.Table.Columns.Contains(strColName))
            {
                int graphic = rowCalc[strColName] == DBNull.Value ? 0 : int.Parse(rowCalc[strColName].ToString());
                PayData.Graphic.GRAPHICRow graphicRow = iPayEnvr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Graphics.GetGraphic(graphic, false);
                if (graphicRow != null)
                {
                    uteGraphicName.Value = graphicRow["NAME"] == DBNull.Value ? string.Empty : graphicRow.NAME;
                    uteGraphic.Value = graphicRow["NUM"] == DBNull.Value ? 0 : graphicRow.NUM;
                }
            }

            double dSum = 0;
            PayInterface.Envr.MethodList iMethods = iPayEnvr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Methods;
            PayInterface.Envr.VoList iVoList = iPayEnvr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Vo;

            // Column names are "$CALC" followed by a VO number, e.g. VO 101 reads column
            // "$CALC101"; columns that are absent or DBNull add nothing.
            int[] chargeVo = iVoList.GetVoByMethod(PayInterface.Envr.VO_NUM.CHARGE, iMethods.GetVOMethods(PayInterface.Envr.VO_NUM.CHARGE)).ToArray();

            foreach (int vo_num in chargeVo)
            {
                strColName = "$CALC"+vo_num.ToString();

                if (rowCalc.Table.Columns.Contains(strColName) && rowCalc[strColName] != DBNull.Value)
                {
                    dSum += double.Parse(rowCalc[strColName].ToString());
                }
            }

            // The total always shows two decimals: values 1234.5 and 100 give "1334.50", and no
            // matching columns give "0.00".
            uteCharge.Value = string.Format("{0:0.00}", dSum);

            dSum = 0;
            int[] deducateVo = iVoList.GetVoByMethod(PayInterface.Envr.VO_NUM.DEDUCATE, iMethods.GetVOMethods(PayInterface.Envr.VO_NUM.DEDUCATE)).ToArray();

            foreach (int vo_num in deducateVo)
            {
                strColName = "$CALC" + vo_num.ToString();

                if (rowCalc.Table.Columns.Contains(strColName) && rowCalc[strColName] != DBNull.Value)
                {
                    dSum += double.Parse(rowCalc[strColName].ToString());
                }
            }
            uteDeducate.Value = string.Format("{0:0.00}", dSum);

            // The order matters: GetPosting rebuilds the bands, then the toggle handler hides RSUM
            // or RSUMEXT in band 1, then SetGrid bolds the new group rows.
            GetPosting();
            uceExtSum_CheckedChanged(uceExtSum, null);
            SetGrid();
        }

        /// <summary>
        /// Возвращает строковое значение
        /// </summary>
        private string GetValue(string colname)
        {
            // Returns an empty string when the column is missing or holds DBNull. Dates become
            // short dates in the current culture, doubles get two decimals (12.5 gives "12.50"),
            // and any other type uses ToString.
            string value = string.Empty;
            if (rowCalc.Table.Columns.Contains(colname) && rowCalc[colname] != DBNull.Value)
            {
                if (rowCalc.Table.Columns[colname].DataType == Type.GetType("System.DateTime"))
                {
                    value = DateTime.Parse(rowCalc[colname].ToString()).ToShortDateString();
                }
                else if (rowCalc.Table.Columns[colname].DataType == Type.GetType("System.Double"))
                {
                    value = string.Format("{0:0.00}", double.Parse(rowCalc[colname].ToString()));
                }
                else
                {
                    value = rowCalc[colname].ToString();
                }
            }

            return value;
        }

        /// <summary>
        /// Проводки по работнику
        /// </summary>
        private void GetPosting()
        {
            // A DBNull IDPERS loads postings for person 0.
            int idpers = rowCalc["IDPERS"] == DBNull.Value ? 0 : int.Parse(rowCalc["IDPERS"].ToString());

            // FORMULA postings form the base table, and the FONDSAL postings for the same person
            // and period are appended to it as copies.
            tabPosting = PayGUI.PayEnv.Env.Instance().Unit.LoadCalcPostings(idpers, (_CalcPaperMng as CalcPaperMng)._Period, PayInterface.Envr.VO_TYPE.FORMULA);
            
            foreach (PayData.Posting.CALCPOSTRow row in PayGUI.PayEnv.Env.Instance().Unit.LoadCalcPostings(idpers, (_CalcPaperMng as CalcPaperMng)._Period, PayInterface.Envr.VO_TYPE.FONDSAL).Rows)
            {
                PayData.Posting.CALCPOSTRow newRow = tabPosting.NewRow() as PayData.Posting.CALCPOSTRow;
                // Values are copied column by column by name; both tables are CALCPOSTDataTable,
                // so every column exists on both sides.
                foreach (DataColumn col in tabPosting.Columns)
                {
                    newRow[col.ColumnName] = row[col.ColumnName];
                }

                newRow.Table.Rows.Add(newRow);
                // Accepting after each add leaves the merged rows unchanged rather than added, as
                // if loaded together.
                newRow.Table.AcceptChanges();
            }

            // Collects each distinct non-null VO_TYPE in first-seen order; this order sets the
            // order of the group rows.
            List<int> kinds = new List<int>();

            foreach (PayData.Posting.CALCPOSTRow row in tabPosting.Rows)
            {
                if (row[tabPosting.VO_TYPEColumn.ColumnName] != DBNull.Value && !kinds.Contains(row.VO_TYPE))
                {
                    kinds.Add(row.VO_TYPE);
                }
            }

            DataTable tabMain = new DataTable("MAIN");
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(tabMain, tabPosting.VO_TYPEColumn.ColumnName, tabPosting.VO_TYPEColumn.DataType, "", null, true, true, false, false);
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(tabMain, tabPosting.NAMEColumn.ColumnName, tabPosting.NAMEColumn.DataType, "", null, true, false, false, false);

            foreach (int kind in kinds)
            {
                string name = string.Empty;
                // Only FORMULA, FUNCTION and FONDSAL get a group name; any other kind gets no
                // group row, because of the empty-name check below.
                if (kind == (int)PayInterface.Envr.VO_TYPE.FORMULA)
                {
                    name = PayGUI.Properties.Resources.NameCharge;
                }
                else if (kind == (int)PayInterface.Envr.VO_TYPE.FUNCTION)
                {
                    name = PayGUI.Properties.Resources.NameDeducate;
                }

                if (kind == (int)PayInterface.Envr.VO_TYPE.FONDSAL)
                {
                    name = PayGUI.Properties.Resources.NameFund;
                }

                if (!string.IsNullOrEmpty(name))
                {
                    DataRow row = tabMain.NewRow();
                    row[tabPosting.VO_TYPEColumn.ColumnName] = kind;
                    row[tabPosting.NAMEColumn.ColumnName] = name;

                    row.Table.Rows.Add(row);
                    row.Table.AcceptChanges();
                }
            }

            // The table is renamed so that it can be looked up as "REL" in the DataSet and so that
            // it stays distinct from "MAIN".
            tabPosting.TableName = "REL";

            DataSet ds = new DataSet();
            ds.Tables.Add(tabMain);
            ds.Tables.Add(tabPosting);

            DataColumn dc1 = ds.Tables["MAIN"].Columns[tabPosting.VO_TYPEColumn.ColumnName];
            DataColumn dc2 = ds.Tables["REL"].Columns[tabPosting.VO_TYPEColumn.ColumnName];

            // The relation makes MAIN band 0 and the postings band 1 of the grid. With ADO.NET's
            // default constraints, each non-null VO_TYPE in REL needs a MAIN row with the same
            // value.
            ds.Relations.Add("relMAIN", dc1, dc2);

            dtbindPosting.DataSource = ds;

            // Groups are expanded and then made non-expandable with no headers or indicators, so
            // band 0 acts as fixed group captions over their postings.
            ugPosting.Rows.ExpandAll(true);
            ugPosting.DisplayLayout.Bands[0].Expandable = false;
            ugPosting.DisplayLayout.Bands[0].ColHeadersVisible = false;
            ugPosting.DisplayLayout.Bands[0].Override.ExpansionIndicator = ShowExpansionIndicator.Never;
            PayGUI.PayEnv.Env.Instance().EnvView.SetViewGrid(ugPosting, tabMain, 0);
            PayGUI.PayEnv.Env.Instance().EnvView.SetViewGrid(ugPosting, tabPosting, 1);
        }

        /// <summary>
        /// Возвращает заголовок от сотрудника
        /// </summary>
        private string GetCaption()
        {
            // Builds e.g. "Проведення Тн 123 Name" from the tab number and name, leaving out any
            // part whose column is missing or DBNull.
            string cap = "Проведення";

            string strColName = PayGUI.PayEnv.Env.Instance().Unit.ZrpLicSchet.TNColumn.ColumnName;
            if (rowCalc.Table.Columns.Contains(strColName))
            {
                cap += rowCalc[strColName] == DBNull.Value ? string.Empty : " Тн " + rowCalc[strColName].ToString();
            }

            strColName = PayGUI.PayEnv.Env.Instance().Unit.ZrpLicSchet.NAMEColumn.ColumnName;
            if (rowCalc.Table.Columns.Contains(strColName))
            {
                cap += rowCalc[strColName] == DBNull.Value ? string.Empty : " " + rowCalc[strColName].ToString();
            }

            return cap;
        }

        /// <summary>
        /// Включение и выключение сумм с повышенной точностью
        /// </summary>
        private void uceExtSum_CheckedChanged(object sender, EventArgs e)
        {
            // Exactly one of RSUM and RSUMEXT is visible: checked shows RSUMEXT, unchecked shows
            // RSUM. SetUnit calls this directly with uceExtSum as sender, since the columns are
            // recreated with each rebuild.
            UltraCheckEditor chkExtSum = sender as UltraCheckEditor;
            ugPosting.DisplayLayout.Bands[1].Columns[tabPosting.RSUMColumn.ColumnName].Hidden = chkExtSum.Checked;
            ugPosting.DisplayLayout.Bands[1].Columns[tabPosting.RSUMEXTColumn.ColumnName].Hidden = !chkExtSum.Checked;
        }
        
        /// <summary>
        /// Выбор работника
        /// </summary>
        private void uteWorkerName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // "show" refreshes only when the owner's chooser reports a choice; "prev" and "next"
            // always refresh, and unknown keys do nothing.
            bool bFlag = false;

            switch (e.Button.Key)
            {
                case "show":
                    {
                        if ((_CalcPaperMng as CalcPaperMng).PersonChoice(CalcPaperMng.ToolsControlKey.POSTINGS))
                        {
                            bFlag = true;
                        }
                    }
                    break;
                case "prev":
                    {
                        (_CalcPaperMng as CalcPaperMng).PersonPrev(CalcPaperMng.ToolsControlKey.POSTINGS);
                        bFlag = true;
                    }
                    break;
                case "next":
                    {
                        (_CalcPaperMng as CalcPaperMng).PersonNext(CalcPaperMng.ToolsControlKey.POSTINGS);
                        bFlag = true;
                    }
                    break;
            }

            if (bFlag)
            {
                // The owner has moved to another worker, so its row is read again before SetUnit
                // fills the page.
                rowCalc = (_CalcPaperMng as CalcPaperMng)._RowCalc;
                SetUnit();
            }
        }

        /// <summary>
        /// Выбор периода
        /// </summary>
        private void utePeriod_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Same pattern as the worker handler, but it moves the owner's period; the POSTINGS
            // key tells the owner which page made the request.
            bool bFlag = false;

            switch (e.Button.Key)
            {
                case "show":
                    {
                        if ((_CalcPaperMng as CalcPaperMng).PeriodChoice(CalcPaperMng.ToolsControlKey.POSTINGS))
                        {
                            bFlag = true;
                        }
                    }
                    break;
                case "prev":
                    {
                        (_CalcPaperMng as CalcPaperMng).PeriodPrev(CalcPaperMng.ToolsControlKey.POSTINGS);
                        bFlag = true;
                    }
                    break;
                case "next":
                    {
                        (_CalcPaperMng as CalcPaperMng).PeriodNext(CalcPaperMng.ToolsControlKey.POSTINGS);
                        bFlag = true;
                    }
                    break;
            }

            if (bFlag)
            {
                // A new period gives a new owner row and new postings, so the whole page is
                // rebuilt.
                rowCalc = (_CalcPaperMng as CalcPaperMng)._RowCalc;
                SetUnit();
            }
        }

		/// <summary>
		/// Настройка грида
		/// </summary>
		private void SetGrid()
		{
			// Only top-level rows of band 0, the group captions, are bolded; posting rows are left
			// as they are.
			foreach (UltraGridRow row in ugPosting.Rows)
			{
				if (row.Band.Index != 0) continue;

				row.Appearance.FontData.Bold = DefaultableBoolean.True;
			}
		}

		#region IPayTabUserControl Members

        /// <summary>
        /// Установка стрелок
        /// </summary>
        public void SetViewBtn(CalcPaperMng.BtnState state)
        {
            // Only the period editor's arrows are switched; the worker arrows stay as they are,
            // and any state not listed here changes nothing.
            switch (state)
            {
                case CalcPaperMng.BtnState.DisableBeg:
                    {
                        utePeriod.ButtonsRight["prev"].Enabled = false;
                        utePeriod.ButtonsRight["next"].Enabled = true;
                    }
                    break;
                case CalcPaperMng.BtnState.DisableEnd:
                    {
                        utePeriod.ButtonsRight["prev"].Enabled = true;
                        utePeriod.ButtonsRight["next"].Enabled = false;
                    }
                    break;
                case CalcPaperMng.BtnState.DisableAll:
                    {
                        utePeriod.ButtonsRight["prev"].Enabled = false;
                        utePeriod.ButtonsRight["next"].Enabled = false;
                    }
                    break;
                case CalcPaperMng.BtnState.EnableAll:
                    {
                        utePeriod.ButtonsRight["prev"].Enabled = true;
                        utePeriod.ButtonsRight["next"].Enabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Обновление настроек после изменения календарной настройки
        /// </summary>
        public void RefreshCPst()
        {
            // A page not shown yet binds its grid and reads its data when it loads (CalcPosting_Load).
            if (!Created) return;
            // Redoes the full refresh so that header values and postings reflect the changed
            // calendar setting.
            SetUnit();
        }

		#endregion

        #region String & Print Resources

        /// <summary>
        /// Установка заголовков
        /// </summary>
        private void Translate()
        {
            // Replaces designer texts at load; some differ only by spacing before the colon.
            ulWorker.Text = "Працівник";

            ulPeriod.Text = "Період";

            ulPlanTime.Text = "Плановий робочий час :";
            ulPlanDays.Text = "днів";
            ulPlanHours.Text = "годин";

            ulGraphic.Text = "Графік роботи";

            ulFactTime.Text = "Фактично відпрацьовано :";
            ulFactDays.Text = "днів";
            ulFactHours.Text = "годин";

            ulDateAdd.Text = "Прийнято";
            ulDateEnd.Text = "Звільнено";

            ulCharge.Text = "Нараховано :";
            ulDeducate.Text = "Утримано :";

            uceExtSum.Text = "Суми з підвищеною точністю";
        }

        #endregion String
		/// <summary>
		/// Освобождает все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes only the designer components container; the base class then disposes the
			// child controls.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Требуемый метод для поддержки конструктора - не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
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
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("prev");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("next");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("prev");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("next");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this.upMsg = new Infragistics.Win.Misc.UltraPanel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pBackGround = new System.Windows.Forms.Panel();
            this.pPaper = new System.Windows.Forms.Panel();
            this.ugPosting = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.upInfo = new Infragistics.Win.Misc.UltraPanel();
            this.ulPeriodType = new Infragistics.Win.Misc.UltraLabel();
            this.uceExtSum = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uteDeducate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulDeducate = new Infragistics.Win.Misc.UltraLabel();
            this.uteCharge = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulCharge = new Infragistics.Win.Misc.UltraLabel();
            this.utePeriod = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteDateEnd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteDateAdd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulDateEnd = new Infragistics.Win.Misc.UltraLabel();
            this.ulDateAdd = new Infragistics.Win.Misc.UltraLabel();
            this.uteFactHours = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteFactDays = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulFactHours = new Infragistics.Win.Misc.UltraLabel();
            this.ulFactDays = new Infragistics.Win.Misc.UltraLabel();
            this.ulFactTime = new Infragistics.Win.Misc.UltraLabel();
            this.uteGraphic = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteGraphicName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulGraphic = new Infragistics.Win.Misc.UltraLabel();
            this.utePlanHours = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utePlanDays = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulPlanHours = new Infragistics.Win.Misc.UltraLabel();
            this.ulPlanDays = new Infragistics.Win.Misc.UltraLabel();
            this.ulPlanTime = new Infragistics.Win.Misc.UltraLabel();
            this.uteWorker = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteWorkerName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulPeriod = new Infragistics.Win.Misc.UltraLabel();
            this.ulWorker = new Infragistics.Win.Misc.UltraLabel();
            this.upMsg.SuspendLayout();
            this.pBackGround.SuspendLayout();
            this.pPaper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPosting)).BeginInit();
            this.upInfo.ClientArea.SuspendLayout();
            this.upInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceExtSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDeducate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDateEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDateAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteFactHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteFactDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteGraphic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteGraphicName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePlanHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePlanDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteWorker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteWorkerName)).BeginInit();
            this.SuspendLayout();
            // 
            // upMsg
            // 
            this.upMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.upMsg.Location = new System.Drawing.Point(0, 319);
            this.upMsg.Name = "upMsg";
            this.upMsg.Size = new System.Drawing.Size(850, 31);
            this.upMsg.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 316);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(850, 3);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // pBackGround
            // 
            this.pBackGround.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pBackGround.Controls.Add(this.pPaper);
            this.pBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBackGround.Location = new System.Drawing.Point(0, 0);
            this.pBackGround.Name = "pBackGround";
            this.pBackGround.Padding = new System.Windows.Forms.Padding(10);
            this.pBackGround.Size = new System.Drawing.Size(850, 316);
            this.pBackGround.TabIndex = 3;
            // 
            // pPaper
            // 
            this.pPaper.BackColor = System.Drawing.Color.White;
            this.pPaper.Controls.Add(this.ugPosting);
            this.pPaper.Controls.Add(this.splitter2);
            this.pPaper.Controls.Add(this.upInfo);
            this.pPaper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPaper.Location = new System.Drawing.Point(10, 10);
            this.pPaper.Name = "pPaper";
            this.pPaper.Padding = new System.Windows.Forms.Padding(10);
            this.pPaper.Size = new System.Drawing.Size(830, 296);
            this.pPaper.TabIndex = 0;
            // 
            // ugPosting
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugPosting.DisplayLayout.Appearance = appearance1;
            this.ugPosting.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPosting.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPosting.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPosting.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugPosting.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPosting.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPosting.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugPosting.DisplayLayout.MaxColScrollRegions = 1;
            this.ugPosting.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugPosting.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugPosting.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugPosting.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugPosting.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugPosting.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugPosting.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugPosting.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            this.ugPosting.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPosting.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugPosting.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugPosting.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugPosting.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            this.ugPosting.DisplayLayout.Override.MaxSelectedCells = 0;
            this.ugPosting.DisplayLayout.Override.MaxSelectedRows = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugPosting.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugPosting.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugPosting.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugPosting.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugPosting.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugPosting.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugPosting.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugPosting.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugPosting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugPosting.Location = new System.Drawing.Point(10, 127);
            this.ugPosting.Name = "ugPosting";
            this.ugPosting.Size = new System.Drawing.Size(810, 159);
            this.ugPosting.TabIndex = 0;
            this.ugPosting.Text = "ultraGrid1";
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(10, 124);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(810, 3);
            this.splitter2.TabIndex = 7;
            this.splitter2.TabStop = false;
            // 
            // upInfo
            // 
            // 
            // upInfo.ClientArea
            // 
            this.upInfo.ClientArea.Controls.Add(this.ulPeriodType);
            this.upInfo.ClientArea.Controls.Add(this.uceExtSum);
            this.upInfo.ClientArea.Controls.Add(this.uteDeducate);
            this.upInfo.ClientArea.Controls.Add(this.ulDeducate);
            this.upInfo.ClientArea.Controls.Add(this.uteCharge);
            this.upInfo.ClientArea.Controls.Add(this.ulCharge);
            this.upInfo.ClientArea.Controls.Add(this.utePeriod);
            this.upInfo.ClientArea.Controls.Add(this.uteDateEnd);
            this.upInfo.ClientArea.Controls.Add(this.uteDateAdd);
            this.upInfo.ClientArea.Controls.Add(this.ulDateEnd);
            this.upInfo.ClientArea.Controls.Add(this.ulDateAdd);
            this.upInfo.ClientArea.Controls.Add(this.uteFactHours);
            this.upInfo.ClientArea.Controls.Add(this.uteFactDays);
            this.upInfo.ClientArea.Controls.Add(this.ulFactHours);
            this.upInfo.ClientArea.Controls.Add(this.ulFactDays);
            this.upInfo.ClientArea.Controls.Add(this.ulFactTime);
            this.upInfo.ClientArea.Controls.Add(this.uteGraphic);
            this.upInfo.ClientArea.Controls.Add(this.uteGraphicName);
            this.upInfo.ClientArea.Controls.Add(this.ulGraphic);
            this.upInfo.ClientArea.Controls.Add(this.utePlanHours);
            this.upInfo.ClientArea.Controls.Add(this.utePlanDays);
            this.upInfo.ClientArea.Controls.Add(this.ulPlanHours);
            this.upInfo.ClientArea.Controls.Add(this.ulPlanDays);
            this.upInfo.ClientArea.Controls.Add(this.ulPlanTime);
            this.upInfo.ClientArea.Controls.Add(this.uteWorker);
            this.upInfo.ClientArea.Controls.Add(this.uteWorkerName);
            this.upInfo.ClientArea.Controls.Add(this.ulPeriod);
            this.upInfo.ClientArea.Controls.Add(this.ulWorker);
            this.upInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.upInfo.Location = new System.Drawing.Point(10, 10);
            this.upInfo.Name = "upInfo";
            this.upInfo.Size = new System.Drawing.Size(810, 114);
            this.upInfo.TabIndex = 6;
            // 
            // ulPeriodType
            // 
            this.ulPeriodType.AutoSize = true;
            this.ulPeriodType.Location = new System.Drawing.Point(690, 11);
            this.ulPeriodType.Name = "ulPeriodType";
            this.ulPeriodType.Size = new System.Drawing.Size(85, 14);
            this.ulPeriodType.TabIndex = 138;
            this.ulPeriodType.Text = "Розрахунковий";
            // 
            // uceExtSum
            // 
            this.uceExtSum.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uceExtSum.Location = new System.Drawing.Point(530, 91);
            this.uceExtSum.Name = "uceExtSum";
            this.uceExtSum.Size = new System.Drawing.Size(220, 20);
            this.uceExtSum.TabIndex = 14;
            this.uceExtSum.Text = "Суми з підвищеною точністю";
            // 
            // uteDeducate
            // 
            this.uteDeducate.Location = new System.Drawing.Point(335, 87);
            this.uteDeducate.MaxLength = 100;
            this.uteDeducate.Name = "uteDeducate";
            this.uteDeducate.ReadOnly = true;
            this.uteDeducate.Size = new System.Drawing.Size(73, 21);
            this.uteDeducate.TabIndex = 13;
            // 
            // ulDeducate
            // 
            this.ulDeducate.AutoSize = true;
            this.ulDeducate.Location = new System.Drawing.Point(260, 90);
            this.ulDeducate.Name = "ulDeducate";
            this.ulDeducate.Size = new System.Drawing.Size(59, 14);
            this.ulDeducate.TabIndex = 137;
            this.ulDeducate.Text = "Утримано:";
            // 
            // uteCharge
            // 
            this.uteCharge.Location = new System.Drawing.Point(120, 87);
            this.uteCharge.MaxLength = 100;
            this.uteCharge.Name = "uteCharge";
            this.uteCharge.ReadOnly = true;
            this.uteCharge.Size = new System.Drawing.Size(91, 21);
            this.uteCharge.TabIndex = 12;
            // 
            // ulCharge
            // 
            this.ulCharge.Location = new System.Drawing.Point(8, 91);
            this.ulCharge.Name = "ulCharge";
            this.ulCharge.Size = new System.Drawing.Size(95, 18);
            this.ulCharge.TabIndex = 135;
            this.ulCharge.Text = "Нараховано:";
            // 
            // utePeriod
            // 
            editorButton5.Key = "show";
            editorButton5.Text = "...";
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance13.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            editorButton6.Appearance = appearance13;
            editorButton6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton6.Key = "prev";
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance14.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            editorButton6.PressedAppearance = appearance14;
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance15.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            editorButton7.Appearance = appearance15;
            editorButton7.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton7.Key = "next";
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance16.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            editorButton7.PressedAppearance = appearance16;
            this.utePeriod.ButtonsRight.Add(editorButton5);
            this.utePeriod.ButtonsRight.Add(editorButton6);
            this.utePeriod.ButtonsRight.Add(editorButton7);
            this.utePeriod.Location = new System.Drawing.Point(510, 7);
            this.utePeriod.Name = "utePeriod";
            this.utePeriod.ReadOnly = true;
            this.utePeriod.Size = new System.Drawing.Size(180, 21);
            this.utePeriod.TabIndex = 3;
            // 
            // uteDateEnd
            // 
            this.uteDateEnd.Location = new System.Drawing.Point(676, 60);
            this.uteDateEnd.MaxLength = 100;
            this.uteDateEnd.Name = "uteDateEnd";
            this.uteDateEnd.ReadOnly = true;
            this.uteDateEnd.Size = new System.Drawing.Size(77, 21);
            this.uteDateEnd.TabIndex = 11;
            // 
            // uteDateAdd
            // 
            this.uteDateAdd.Location = new System.Drawing.Point(510, 60);
            this.uteDateAdd.MaxLength = 100;
            this.uteDateAdd.Name = "uteDateAdd";
            this.uteDateAdd.ReadOnly = true;
            this.uteDateAdd.Size = new System.Drawing.Size(77, 21);
            this.uteDateAdd.TabIndex = 10;
            // 
            // ulDateEnd
            // 
            this.ulDateEnd.Location = new System.Drawing.Point(595, 64);
            this.ulDateEnd.Name = "ulDateEnd";
            this.ulDateEnd.Size = new System.Drawing.Size(84, 23);
            this.ulDateEnd.TabIndex = 131;
            this.ulDateEnd.Text = "Звільнено";
            // 
            // ulDateAdd
            // 
            this.ulDateAdd.Location = new System.Drawing.Point(411, 64);
            this.ulDateAdd.Name = "ulDateAdd";
            this.ulDateAdd.Size = new System.Drawing.Size(93, 23);
            this.ulDateAdd.TabIndex = 130;
            this.ulDateAdd.Text = "Прийнято";
            // 
            // uteFactHours
            // 
            this.uteFactHours.Location = new System.Drawing.Point(335, 60);
            this.uteFactHours.MaxLength = 100;
            this.uteFactHours.Name = "uteFactHours";
            this.uteFactHours.ReadOnly = true;
            this.uteFactHours.Size = new System.Drawing.Size(73, 21);
            this.uteFactHours.TabIndex = 9;
            // 
            // uteFactDays
            // 
            this.uteFactDays.Location = new System.Drawing.Point(235, 60);
            this.uteFactDays.MaxLength = 100;
            this.uteFactDays.Name = "uteFactDays";
            this.uteFactDays.ReadOnly = true;
            this.uteFactDays.Size = new System.Drawing.Size(52, 21);
            this.uteFactDays.TabIndex = 8;
            // 
            // ulFactHours
            // 
            this.ulFactHours.AutoSize = true;
            this.ulFactHours.Location = new System.Drawing.Point(285, 64);
            this.ulFactHours.Name = "ulFactHours";
            this.ulFactHours.Size = new System.Drawing.Size(34, 14);
            this.ulFactHours.TabIndex = 125;
            this.ulFactHours.Text = "годин";
            // 
            // ulFactDays
            // 
            this.ulFactDays.AutoSize = true;
            this.ulFactDays.Location = new System.Drawing.Point(200, 64);
            this.ulFactDays.Name = "ulFactDays";
            this.ulFactDays.Size = new System.Drawing.Size(26, 14);
            this.ulFactDays.TabIndex = 124;
            this.ulFactDays.Text = "днів";
            // 
            // ulFactTime
            // 
            this.ulFactTime.Location = new System.Drawing.Point(8, 64);
            this.ulFactTime.Name = "ulFactTime";
            this.ulFactTime.Size = new System.Drawing.Size(190, 23);
            this.ulFactTime.TabIndex = 123;
            this.ulFactTime.Text = "Фактично відпрацьовано:";
            // 
            // uteGraphic
            // 
            this.uteGraphic.Location = new System.Drawing.Point(510, 33);
            this.uteGraphic.MaxLength = 100;
            this.uteGraphic.Name = "uteGraphic";
            this.uteGraphic.ReadOnly = true;
            this.uteGraphic.Size = new System.Drawing.Size(45, 21);
            this.uteGraphic.TabIndex = 6;
            // 
            // uteGraphicName
            // 
            this.uteGraphicName.Location = new System.Drawing.Point(558, 33);
            this.uteGraphicName.Name = "uteGraphicName";
            this.uteGraphicName.ReadOnly = true;
            this.uteGraphicName.Size = new System.Drawing.Size(195, 21);
            this.uteGraphicName.TabIndex = 7;
            // 
            // ulGraphic
            // 
            this.ulGraphic.Location = new System.Drawing.Point(411, 37);
            this.ulGraphic.Name = "ulGraphic";
            this.ulGraphic.Size = new System.Drawing.Size(110, 23);
            this.ulGraphic.TabIndex = 120;
            this.ulGraphic.Text = "Графік роботи";
            // 
            // utePlanHours
            // 
            this.utePlanHours.Location = new System.Drawing.Point(335, 33);
            this.utePlanHours.MaxLength = 100;
            this.utePlanHours.Name = "utePlanHours";
            this.utePlanHours.ReadOnly = true;
            this.utePlanHours.Size = new System.Drawing.Size(73, 21);
            this.utePlanHours.TabIndex = 5;
            // 
            // utePlanDays
            // 
            this.utePlanDays.Location = new System.Drawing.Point(235, 33);
            this.utePlanDays.MaxLength = 100;
            this.utePlanDays.Name = "utePlanDays";
            this.utePlanDays.ReadOnly = true;
            this.utePlanDays.Size = new System.Drawing.Size(52, 21);
            this.utePlanDays.TabIndex = 4;
            // 
            // ulPlanHours
            // 
            this.ulPlanHours.AutoSize = true;
            this.ulPlanHours.Location = new System.Drawing.Point(285, 37);
            this.ulPlanHours.Name = "ulPlanHours";
            this.ulPlanHours.Size = new System.Drawing.Size(34, 14);
            this.ulPlanHours.TabIndex = 117;
            this.ulPlanHours.Text = "годин";
            // 
            // ulPlanDays
            // 
            this.ulPlanDays.AutoSize = true;
            this.ulPlanDays.Location = new System.Drawing.Point(200, 37);
            this.ulPlanDays.Name = "ulPlanDays";
            this.ulPlanDays.Size = new System.Drawing.Size(26, 14);
            this.ulPlanDays.TabIndex = 116;
            this.ulPlanDays.Text = "днів";
            // 
            // ulPlanTime
            // 
            this.ulPlanTime.Location = new System.Drawing.Point(8, 37);
            this.ulPlanTime.Name = "ulPlanTime";
            this.ulPlanTime.Size = new System.Drawing.Size(200, 23);
            this.ulPlanTime.TabIndex = 115;
            this.ulPlanTime.Text = "Плановий робочий час:";
            // 
            // uteWorker
            // 
            this.uteWorker.Location = new System.Drawing.Point(86, 7);
            this.uteWorker.MaxLength = 100;
            this.uteWorker.Name = "uteWorker";
            this.uteWorker.ReadOnly = true;
            this.uteWorker.Size = new System.Drawing.Size(58, 21);
            this.uteWorker.TabIndex = 1;
            // 
            // uteWorkerName
            // 
            editorButton8.Key = "show";
            editorButton8.Text = "...";
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance17.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            editorButton9.Appearance = appearance17;
            editorButton9.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton9.Key = "prev";
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance18.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            editorButton9.PressedAppearance = appearance18;
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance19.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            editorButton10.Appearance = appearance19;
            editorButton10.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton10.Key = "next";
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance20.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            editorButton10.PressedAppearance = appearance20;
            this.uteWorkerName.ButtonsRight.Add(editorButton8);
            this.uteWorkerName.ButtonsRight.Add(editorButton9);
            this.uteWorkerName.ButtonsRight.Add(editorButton10);
            this.uteWorkerName.Location = new System.Drawing.Point(150, 7);
            this.uteWorkerName.Name = "uteWorkerName";
            this.uteWorkerName.ReadOnly = true;
            this.uteWorkerName.Size = new System.Drawing.Size(258, 21);
            this.uteWorkerName.TabIndex = 2;
            // 
            // ulPeriod
            // 
            this.ulPeriod.Location = new System.Drawing.Point(411, 11);
            this.ulPeriod.Name = "ulPeriod";
            this.ulPeriod.Size = new System.Drawing.Size(93, 23);
            this.ulPeriod.TabIndex = 1;
            this.ulPeriod.Text = "Період";
            // 
            // ulWorker
            // 
            this.ulWorker.Location = new System.Drawing.Point(8, 11);
            this.ulWorker.Name = "ulWorker";
            this.ulWorker.Size = new System.Drawing.Size(75, 23);
            this.ulWorker.TabIndex = 0;
            this.ulWorker.Text = "Працівник";
            // 
            // CalcPosting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pBackGround);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.upMsg);
            this.Name = "CalcPosting";
            this.Size = new System.Drawing.Size(850, 350);
            this.Load += new System.EventHandler(this.CalcPosting_Load);
            this.upMsg.ResumeLayout(false);
            this.pBackGround.ResumeLayout(false);
            this.pPaper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugPosting)).EndInit();
            this.upInfo.ClientArea.ResumeLayout(false);
            this.upInfo.ClientArea.PerformLayout();
            this.upInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceExtSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDeducate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDateAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteFactHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteFactDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteGraphic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteGraphicName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePlanHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePlanDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteWorker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteWorkerName)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
