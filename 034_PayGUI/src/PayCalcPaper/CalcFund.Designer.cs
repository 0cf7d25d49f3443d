using PayData;
using PayInterface;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel;
using System.Windows.Forms;
using ZvitInterface;
using PayGUI.PayEnv;
using PayGUI.PayTools.HandBook;
using ZvitClientInterface;
using PayGUI.Properties;
using MELVILIA.Config;
using EvreTix;

namespace PayGUI.PayCalcPaper
{
    public class CalcFund : UserControl, ITabUserControl2
    {
        private DataRow rowCalc;
        private BindingSource dtbindFund;
        private PayData.Funds.CALCFUNDDataTable tabFund;
        private UserControl _CalcPaperMng;
        private string _Caption = "Фонди";
        private bool isVisibleTool = false;
        private EnvrObjItem _envr;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel upMsg;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pBackGround;
        private System.Windows.Forms.Panel pPaper;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugFund;
        private System.Windows.Forms.Splitter splitter2;
        private Infragistics.Win.Misc.UltraPanel upInfo;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceExtSum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteDeducate;
        private Infragistics.Win.Misc.UltraLabel ulDeducate;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteCharge;
        private Infragistics.Win.Misc.UltraLabel ulCharge;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utePeriod;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteDateEnd;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteDateAdd;
        private Infragistics.Win.Misc.UltraLabel ulDateEnd;
        private Infragistics.Win.Misc.UltraLabel ulDateAdd;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteFactHours;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteFactDays;
        private Infragistics.Win.Misc.UltraLabel ulFactHours;
        private Infragistics.Win.Misc.UltraLabel ulFactDays;
        private Infragistics.Win.Misc.UltraLabel ulFactTime;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteGraphic;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteGraphicName;
        private Infragistics.Win.Misc.UltraLabel ulGraphic;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utePlanHours;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utePlanDays;
        private Infragistics.Win.Misc.UltraLabel ulPlanHours;
        private Infragistics.Win.Misc.UltraLabel ulPlanDays;
        private Infragistics.Win.Misc.UltraLabel ulPlanTime;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteWorker;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteWorkerName;
        private Infragistics.Win.Misc.UltraLabel ulPeriod;
        private Infragistics.Win.Misc.UltraLabel ulWorker;
        private Infragistics.Win.Misc.UltraLabel ulPeriodType;

        public CalcFund(UserControl CalcPaperMng)
        {
            InitializeComponent();

            IPayEnvr PayEvnrApp = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            _envr = PayEvnrApp.GetEnvr(Client.Globals.CurrentFirm);

            dtbindFund = new BindingSource();
            _CalcPaperMng = CalcPaperMng;
            CalcPaperMng mng = _CalcPaperMng as CalcPaperMng;
            if (mng != null)            
            {
                rowCalc = mng._RowCalc;
            }

            this.uceExtSum.CheckedChanged += new System.EventHandler(this.uceExtSum_CheckedChanged);
            this.uteWorkerName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteWorkerName_EditorButtonClick);
            this.utePeriod.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utePeriod_EditorButtonClick);

            CellDrawFilter Filter = new CellDrawFilter("RSUM", new ColumnDrawFilter(typeof(double), 0.00, Envr.TOperation.NotEqu, 0, Color.Red));
            Filter.Add("HAND", new ColumnDrawFilter(typeof(short), (short)1, Envr.TOperation.Equ, 0, Color.Blue));
            this.ugFund.DrawFilter = Filter;

            this.upMsg.Visible = false;
            this.splitter1.Visible = false;

            this.upInfo.AutoScroll = true;

            Color rowColorTemp = Client.Globals.MainWindow.GetSubSysSubColor(SubSystems.PAYCALC);
            ugFund.DisplayLayout.Override.ActiveRowAppearance.BackColor = rowColorTemp;
            ugFund.DisplayLayout.Override.SelectedRowAppearance.BackColor = rowColorTemp;

            this.pBackGround.Padding = new Padding(0, 0, 0, 0);
            this.pPaper.Padding = new Padding(5, 5, 5, 5);

            Image _image_back = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_left", 36);
            Image _image_next = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_right", 36);
            Image _image_back_h = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_left_Fill", 36);
            Image _image_next_h = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_right_Fill", 36);

            PayUi.InitEditorButtonHover(this.utePeriod, "prev", _image_back, _image_back_h);
            PayUi.InitEditorButtonHover(this.utePeriod, "next", _image_next, _image_next_h);
            PayUi.InitEditorButtonHover(this.uteWorkerName, "prev", _image_back, _image_back_h);
            PayUi.InitEditorButtonHover(this.uteWorkerName, "next", _image_next, _image_next_h);
        }

        public bool CloseQuery()
        {
            return true;            
        }

        #region ITabUserControl Members

        public String Caption
        {
            get { return _Caption; }
            set { }
        }

        public void RefreshView()
        {
            
        }

        public void UpdateMenu()
        {
            Infragistics.Win.UltraWinToolbars.ButtonTool btn = null;

            btn = Client.Globals.MainWindow.GetButtonToolByName("add_rec");

            if (btn != null)
            {
                btn.SharedProps.Visible = setMainMenu();
                btn.SharedProps.Enabled = btn.SharedProps.Visible;
            }

            btn = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");

            if (btn != null)
            {
                btn.SharedProps.Visible = setMainMenu();
                btn.SharedProps.Enabled = btn.SharedProps.Visible;
            }

            btn = Client.Globals.MainWindow.GetButtonToolByName("del_rec");

            if (btn != null)
            {
                btn.SharedProps.Visible = setMainMenu();
                btn.SharedProps.Enabled = btn.SharedProps.Visible;
            }

            btn = Client.Globals.MainWindow.GetButtonToolByName("copy");

            if (btn != null)
            {
                btn.SharedProps.Enabled = isVisibleTool;
            }

            btn = Client.Globals.MainWindow.GetButtonToolByName("save");

            if (btn != null)
            {
                btn.SharedProps.Enabled = isVisibleTool;
            }

            btn = Client.Globals.MainWindow.GetButtonToolByName("filter_on");

            if (btn != null)
            {
                btn.SharedProps.Enabled = isVisibleTool;
            }

            btn = Client.Globals.MainWindow.GetButtonToolByName("filter_off");

            if (btn != null)
            {
                btn.SharedProps.Enabled = isVisibleTool;
            }

            btn = Client.Globals.MainWindow.GetButtonToolByName("find");

            if (btn != null)
            {
                btn.SharedProps.Enabled = isVisibleTool;
            }

            btn = Client.Globals.MainWindow.GetButtonToolByName("zrp_viewexplan");

            if (btn != null)
            {
                btn.SharedProps.Visible = false;
                btn.SharedProps.Enabled = false;
            }

            btn = Client.Globals.MainWindow.GetButtonToolByName("zrp_calcreturn");

            if (btn != null)
            {
                btn.SharedProps.Visible = false;
                btn.SharedProps.Enabled = false;
            }

            btn = Client.Globals.MainWindow.GetButtonToolByName("zrp_recalcded");

            if (btn != null)
            {
                btn.SharedProps.Visible = false;
                btn.SharedProps.Enabled = false;
            }

            btn = Client.Globals.MainWindow.GetButtonToolByName("zrp_recalcfund");

            if (btn != null)
            {
                btn.SharedProps.Visible = setMainMenu();
                btn.SharedProps.Enabled = btn.SharedProps.Visible;
            }
        }

        #endregion

        private void Translate()
        {
            this.ulWorker.Text = "Працівник";
            this.ulPeriod.Text = "Період";
            this.ulPlanTime.Text = "Плановий робочий час :";
            this.ulPlanDays.Text = "днів";
            this.ulPlanHours.Text = "годин";
            this.ulGraphic.Text = "Графік роботи";
            this.ulFactTime.Text = "Фактично відпрацьовано :";
            this.ulFactDays.Text = "днів";
            this.ulFactHours.Text = "годин";
            this.ulDateAdd.Text = "Прийнято";
            this.ulDateEnd.Text = "Звільнено";
            this.ulCharge.Text = "Нараховано :";
            this.ulDeducate.Text = "Утримано :";
            this.uceExtSum.Text = "Суми з підвищеною точністю";
        }

        #region Events

        private void CalcFund_Load(object sender, EventArgs e)
        {
            Translate();
            this.ugFund.DataSource = dtbindFund;
            Env.Instance().EnvView.SetPropGrid(this.ugFund, true, 0);

            SetUnit();
            SetGrid();

        }

        public void SetUnit()
        {
            rowCalc = (_CalcPaperMng as CalcPaperMng)._RowCalc;

            this.utePeriod.Value = Env.Instance().Utils.GetPeriodName((_CalcPaperMng as CalcPaperMng)._Period);
            this.uteWorker.Value = GetValue(Env.Instance().Unit.ZrpLicSchet.TNColumn.ColumnName);
            this.uteWorkerName.Value = GetValue(Env.Instance().Unit.ZrpLicSchet.NAMEColumn.ColumnName);
            this.utePlanDays.Value = GetValue("PLANDAYS");
            this.utePlanHours.Value = GetValue("PLANHOURS");
            this.uteFactDays.Value = GetValue("FACTDAYS");
            this.uteFactHours.Value = GetValue("FACTHOURS");
            this.uteDateAdd.Value = GetValue(Env.Instance().Unit.ZrpLicSchet.DATEADDColumn.ColumnName);
            this.uteDateEnd.Value = GetValue(Env.Instance().Unit.ZrpLicSchet.DATEENDColumn.ColumnName);
            this.ulPeriodType.Text = (_CalcPaperMng as CalcPaperMng)._PeriodType;

            string _column;

            IPayEnvr PayEvnrApp = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;

            _column = Env.Instance().Unit.ZrpLicSchet.GRAPHICColumn.ColumnName;
            if (rowCalc.Table.Columns.Contains(_column))
            {
                int _idgraphic = rowCalc[_column] == System.DBNull.Value ? 0 : int.Parse(rowCalc[_column].ToString());

                PayData.Graphic.GRAPHICRow _grow = PayEvnrApp.GetEnvr(Client.Globals.CurrentFirm)._Graphics.GetGraphic(_idgraphic, false);
                if (_grow != null)
                {
                    this.uteGraphicName.Value = _grow["NAME"] == System.DBNull.Value ? string.Empty : _grow.NAME;
                    this.uteGraphic.Value = _grow["NUM"] == System.DBNull.Value ? 0 : _grow.NUM;
                }
            }

            double _sumch = 0;
            Envr.MethodList _methods = PayEvnrApp.GetEnvr(Client.Globals.CurrentFirm)._Methods;
            Envr.VoList _vos = PayEvnrApp.GetEnvr(Client.Globals.CurrentFirm)._Vo;
            foreach (int _vo in (_vos.GetVoByMethod(Envr.VO_NUM.Charge, _methods.GetVOMethods(Envr.VO_NUM.Charge))))
            {
                _column = "$CALC" + _vo.ToString();
                if (rowCalc.Table.Columns.Contains(_column) && rowCalc[_column] != System.DBNull.Value)
                {
                    _sumch += double.Parse(rowCalc[_column].ToString());
                }
            }
            this.uteCharge.Value = string.Format("{0:0.00}", _sumch).ToString();

            double _sumdc = 0;
            foreach (int _vo in (_vos.GetVoByMethod(Envr.VO_NUM.Decrease, _methods.GetVOMethods(Envr.VO_NUM.Decrease))))
            {
                _column = "$CALC" + _vo.ToString();
                if (rowCalc.Table.Columns.Contains(_column) && rowCalc[_column] != System.DBNull.Value)
                {
                    _sumdc += double.Parse(rowCalc[_column].ToString());
                }
            }
            this.uteDeducate.Value = string.Format("{0:0.00}", _sumdc).ToString();

            GetFund();

            uceExtSum_CheckedChanged(uceExtSum, null);

            UpdateMenu();
        }

        private string GetValue(string colname)
        {
            string _val = string.Empty;

            if (rowCalc.Table.Columns.Contains(colname) && rowCalc[colname] != System.DBNull.Value)
            {
                if (rowCalc.Table.Columns[colname].DataType == Type.GetType("System.DateTime"))
                {
                    _val = DateTime.Parse(rowCalc[colname].ToString()).ToShortDateString();
                }
                else if (rowCalc.Table.Columns[colname].DataType == Type.GetType("System.Double"))
                {
                    _val = string.Format("{0:0.00}", double.Parse(rowCalc[colname].ToString()));
                }
                else
                {
                    _val = rowCalc[colname].ToString();
                }
            }

            return _val;
        }

        private void GetFund()
        {


            int _idpers = rowCalc["IDPERS"] == System.DBNull.Value ? 0 : int.Parse(rowCalc["IDPERS"].ToString());

            tabFund = Env.Instance().Unit.LoadCalcFunds(_idpers, (_CalcPaperMng as CalcPaperMng)._Period);

            List<DateTime> _periodlist = new List<DateTime>();
            foreach (PayData.Funds.CALCFUNDRow _row in tabFund.Rows)
            {
                if (_row[tabFund.DT_UPColumn.ColumnName] != System.DBNull.Value && !_periodlist.Contains(_row.DT_UP))
                {
                    _periodlist.Add(_row.DT_UP);
                }
            }

            DataTable _main = new DataTable("MAIN");
            Env.Instance().Unit.AddColumn(_main, tabFund.DT_UPColumn.ColumnName, tabFund.DT_UPColumn.DataType, "", null, true, true, false, false);
            Env.Instance().Unit.AddColumn(_main, tabFund.NAMEColumn.ColumnName, tabFund.NAMEColumn.DataType, "", null, true, false, false, false);

            foreach (DateTime _per in _periodlist)
            {
                DataRow _val = _main.NewRow();
                _val[tabFund.DT_UPColumn.ColumnName] = _per;
                _val[tabFund.NAMEColumn.ColumnName] = Env.Instance().Utils.GetPeriodName(_per);

                _val.Table.Rows.Add(_val);
                _val.Table.AcceptChanges();
            }

            tabFund.TableName = "REL";


            DataSet _DataSet = new DataSet();
            _DataSet.Tables.Add(_main);
            _DataSet.Tables.Add(tabFund);

            DataColumn parentA = _DataSet.Tables["MAIN"].Columns[tabFund.DT_UPColumn.ColumnName];
            DataColumn childA = _DataSet.Tables["REL"].Columns[tabFund.DT_UPColumn.ColumnName];

            _DataSet.Relations.Add("relMAIN", parentA, childA);

            dtbindFund.DataSource = _DataSet;

            this.ugFund.Rows.ExpandAll(true);
            this.ugFund.DisplayLayout.Bands[0].Expandable = false;
            this.ugFund.DisplayLayout.Bands[0].ColHeadersVisible = false;
            this.ugFund.DisplayLayout.Bands[0].Override.ExpansionIndicator = ShowExpansionIndicator.Never;

            // Округление до 3х знаков после запятой, если необходимо
            if (tabFund.Columns.Contains("RPERCENT") && tabFund.Columns["RPERCENT"].ExtendedProperties.Contains("formatdouble2"))
            {
                DateTime calcPeriod = (_CalcPaperMng as CalcPaperMng)._Period;
                DataTable t = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).GetTableByQry("SELECT * FROM HBDECRCOEF WHERE YEARS = " + calcPeriod.Year + " AND MONTHES = " + calcPeriod.Month + " AND IDORG = " + Client.Globals.CurrentFirm);
                double extCoefOne = 0;
                if (t.Rows.Count > 0)
                    extCoefOne = (double)t.Rows[0]["VAL"];
                if (extCoefOne != 0.0 && extCoefOne != 1.0)
                {
                    tabFund.Columns["RPERCENT"].ExtendedProperties.Remove("formatdouble2");
                    tabFund.Columns["RPERCENT"].ExtendedProperties.Add("formatdouble3", 1);
                }
            }

            Env.Instance().EnvView.SetViewGrid(this.ugFund, _main, 0);
            Env.Instance().EnvView.SetViewGrid(this.ugFund, tabFund, 1);
        }

        private UltraGridRow getActiveRow()
        {
            UltraGridRow _row = null;

            if (this.ugFund.Focused && this.ugFund.ActiveRow != null)
            {

                _row = this.ugFund.ActiveRow;
            }

            return _row;
        }

        public PayData.LicSchet.LICSCHETRow GetPerson()
        {
            return (_CalcPaperMng as CalcPaperMng)._RowLS;
        }

        #endregion

        #region Actions

        #region Calc Events

        private void uceExtSum_CheckedChanged(object sender, EventArgs e)
        {
            var _uce = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;

            this.ugFund.DisplayLayout.Bands[1].Columns[tabFund.RSUMColumn.ColumnName].Hidden = _uce.Checked;
            this.ugFund.DisplayLayout.Bands[1].Columns[tabFund.EXTSUMColumn.ColumnName].Hidden = !(_uce.Checked);
        }

        private void uteWorkerName_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            bool _flag = false;

            switch (e.Button.Key)
            {
                case "show":

                    if ((_CalcPaperMng as CalcPaperMng).PersonChoice(CalcPaperMng.ToolsControlKey.FUNDS))
                    {
                        _flag = true;
                    }

                    break;
                case "prev":

                    (_CalcPaperMng as CalcPaperMng).PersonPrev(CalcPaperMng.ToolsControlKey.FUNDS);

                    _flag = true;

                    break;
                case "next":

                    (_CalcPaperMng as CalcPaperMng).PersonNext(CalcPaperMng.ToolsControlKey.FUNDS);

                    _flag = true;

                    break;
            }

            if (_flag)
            {
                rowCalc = (_CalcPaperMng as CalcPaperMng)._RowCalc;
                SetUnit();
            }

        }

        private void utePeriod_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            bool _flag = false;

            switch (e.Button.Key)
            {
                case "show":

                    if ((_CalcPaperMng as CalcPaperMng).PeriodChoice(CalcPaperMng.ToolsControlKey.FUNDS))
                    {
                        _flag = true;
                    }

                    break;
                case "prev":

                    (_CalcPaperMng as CalcPaperMng).PeriodPrev(CalcPaperMng.ToolsControlKey.FUNDS);

                    _flag = true;

                    break;
                case "next":

                    (_CalcPaperMng as CalcPaperMng).PeriodNext(CalcPaperMng.ToolsControlKey.FUNDS);

                    _flag = true;

                    break;
            }

            if (_flag)
            {
                rowCalc = (_CalcPaperMng as CalcPaperMng)._RowCalc;
                SetUnit();
            }

        }

        #endregion

        private void SetGrid()
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow boss in ugFund.Rows)
            {
                if (boss.Band.Index == 0)
                {
                    boss.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                    continue;
                }
            }
        }

        public void SetViewBtn(PayGUI.PayCalcPaper.CalcPaperMng.BtnState state)
        {
            switch (state)
            {
                case PayGUI.PayCalcPaper.CalcPaperMng.BtnState.DisableBeg:
                    utePeriod.ButtonsRight["prev"].Enabled = false;
                    utePeriod.ButtonsRight["next"].Enabled = true;
                    break;
                case PayGUI.PayCalcPaper.CalcPaperMng.BtnState.DisableEnd:
                    utePeriod.ButtonsRight["prev"].Enabled = true;
                    utePeriod.ButtonsRight["next"].Enabled = false;
                    break;
                case PayGUI.PayCalcPaper.CalcPaperMng.BtnState.DisableAll:
                    utePeriod.ButtonsRight["prev"].Enabled = false;
                    utePeriod.ButtonsRight["next"].Enabled = false;
                    break;
                case PayGUI.PayCalcPaper.CalcPaperMng.BtnState.EnableAll:
                    utePeriod.ButtonsRight["prev"].Enabled = true;                    
                    utePeriod.ButtonsRight["next"].Enabled = true;
                    break;
                default:
                    break;
            }
        }

        #region MenuItem

        #region Main Menu

        private bool setMainMenu()
        {
            return PayEnv.Env.Instance().Unit.IsCalcPeriod((_CalcPaperMng as CalcPaperMng)._Period);
        }

        private double[] ShowDialog(int code, double rsumcalc, double rsum)
        {
            bool _edit = true;

            double[] val = new double[2] { -1, -1 };

            BindingSource _source = new BindingSource();
            var _mcol = "RSUMCALC";
            var _pcol = "RSUM";
            DataTable _dtable = new DataTable();
            DataColumn _col = _dtable.Columns.Add(_mcol, Type.GetType("System.Double"));
            _col.Caption = "Сума для розрахунку:";
            _col.AllowDBNull = false;
            _col = _dtable.Columns.Add(_pcol, Type.GetType("System.Double"));
            _col.Caption = "Сума нарахування:    ";
            _col.AllowDBNull = false;
            _source.DataSource = _dtable;

            DataRow _row = (_source.AddNew() as DataRowView).Row;

            if (code > 0)
            {
                _edit = false;
            }

            _row[_mcol] = rsumcalc;
            _row[_pcol] = rsum;

            HandBookModif _ModifForm = new HandBookModif(_edit);

            _ModifForm.LoadForm(_row);

            _ModifForm.ShowDialog();

            if (_ModifForm.DialogResult == DialogResult.OK)
            {
                var mval = _row[_mcol] == DBNull.Value ? -1 : Convert.ToDouble(_row[_mcol].ToString());
                var pval = _row[_pcol] == DBNull.Value ? -1 : Convert.ToDouble(_row[_pcol].ToString());

                if (mval == -1 || pval == -1)
                {
                    MsgBox.Show(PayGUI.Properties.Resources.ErrorEmptyField, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (mval == rsumcalc && mval != 0)
                    {
                        val[0] = -1;
                    }
                    else
                    {
                        val[0] = mval;
                    }

                    if (pval == rsum && pval != 0)
                    {
                        val[1] = -1;
                    }
                    else
                    {
                        val[1] = pval;
                    }

                }

            }

            _ModifForm.Dispose();

            return val;
        }

        public void ReCalc()
        {
            PayData.LicSchet.LICSCHETDataTable _temp = new PayData.LicSchet.LICSCHETDataTable();
            Env.Instance().Unit.CopyLicShet(_temp, (_CalcPaperMng as CalcPaperMng)._RowLS);

            if (Recalc.Run(RecalcMode.RcFund, _temp))
            {
                Env.Instance().Unit.RefreshCP((_CalcPaperMng as CalcPaperMng)._MainWindow, 
                                              (_CalcPaperMng as CalcPaperMng)._RowLS, 
                                              (_CalcPaperMng as CalcPaperMng)._Period);
            }
        }

        #endregion

        #region Control Menu

        public void DelVo()
        {
            UltraGridRow _cell = getActiveRow();

            if (_cell == null)
            {
                return;
            }

            long _code = 0;

            if (_cell.Cells.Exists("CODE") && _cell.Cells["CODE"].Value != null && _cell.Cells["CODE"].Value != System.DBNull.Value)
            {
                _code = long.Parse(_cell.Cells["CODE"].Value.ToString());
            }

            if (_code == 0)
            {
                return;
            }

            string _msg = Properties.Resources.AskDelVo;

            DateTime _cp = (_CalcPaperMng as CalcPaperMng)._Period;

            if (MsgBox.Show(_msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).DeleteFund(_code);
                PayEnv.Env.Instance().EnvCalc.CalculateFund(GetPerson(), _cp);
                PayEnv.Env.Instance().EnvCalc.CalculatePosting(GetPerson(), _cp);

                PayEnv.Env.Instance().Unit.RefreshCP((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);

            }
        }

        public void EditVo()
        {
            UltraGridRow _cell = getActiveRow();
            if (_cell != null)
            {

                EditRow(_cell);

            }

        }

        public void AddVo()
        {
            DateTime _cp = (_CalcPaperMng as CalcPaperMng)._Period;


            DataTable _settings = new DataTable();

            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("req", true);
            param.Add("dictid", 487);
            param.Add("coderef", "NUM");
            param.Add("nameref", "NAME");

            _settings.Columns.Add("Код", Type.GetType("System.String"));
            _settings.Columns["Код"].MaxLength = 4;
            _settings.Columns["Код"].ExtendedProperties.Add("disabled", 1);
            _settings.Columns["Код"].ReadOnly = true;

            _settings.Columns.Add("Найменування", Type.GetType("System.String"));
            _settings.Columns["Найменування"].MaxLength = 50;
            _settings.Columns["Найменування"].ExtendedProperties.Add("params", param);

            _settings.Columns.Add("COD", Type.GetType("System.String"));
            _settings.Columns.Add("Сума для розрахунку", Type.GetType("System.Double"));
            _settings.Columns.Add("Відсоток", Type.GetType("System.Double"));
            _settings.Columns.Add("Сума нарахування", Type.GetType("System.Double"));
            _settings.Columns.Add("Період", Type.GetType("System.DateTime"));


            HandBookModif _ModifForm = new HandBookModif(true);


            DataRow row = _settings.NewRow();

            row["Код"] = System.DBNull.Value;
            row["COD"] = "";
            row["Найменування"] = "";
            row["Період"] = _cp;
            row["Сума для розрахунку"] = 0;
            row["Сума нарахування"] = 0;
            row["Відсоток"] = 0;

            _ModifForm.LoadForm(row);

            _ModifForm.GetValueByCode("Код", "CHARCODE");

            _ModifForm.ShowDialog();

            if (_ModifForm.DialogResult == DialogResult.OK)
            {
                double _summcalc = row["Сума для розрахунку"] == DBNull.Value ? 0 : Convert.ToDouble(row["Сума для розрахунку"].ToString());
                double _sumpercalc = row["Сума нарахування"] == DBNull.Value ? 0 : Convert.ToDouble(row["Сума нарахування"].ToString());
                double _sumpercent = row["Відсоток"] == DBNull.Value ? 0 : Convert.ToDouble(row["Відсоток"].ToString());
                DateTime _period = row["Період"] == DBNull.Value ? _cp : Convert.ToDateTime(row["Період"]);


                IPayVBApplication vbp = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;

                int _vo = _ModifForm.Str.ContainsKey("CODE") ? int.Parse(_ModifForm.Str["CODE"].ToString()) : 0;


                if (_vo > 0)
                {
                    vbp.InsertFund(GetPerson().CODE, _cp, new DateTime(_period.Year, _period.Month, 1), _vo, _sumpercalc, _summcalc, _sumpercent, _sumpercalc, _sumpercalc, true, 0);
                }
                else
                {
                    return;
                }

                PayEnv.Env.Instance().EnvCalc.CalculatePosting(GetPerson(), _cp);

                PayEnv.Env.Instance().Unit.RefreshCP((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);


            }
        }

        private void EditRow(UltraGridRow row)
        {
            DateTime _cp = (_CalcPaperMng as CalcPaperMng)._Period;
            long _code = 0;
            double _rsum = 0;
            double _rsumcalc = 0;
            double _percent = 0;

            if (row.Cells.Exists("CODE") && row.Cells["CODE"].Value != null && row.Cells["CODE"].Value != System.DBNull.Value)
            {
                _code = int.Parse(row.Cells["CODE"].Value.ToString());
            }

            if (row.Cells.Exists("RSUM") && row.Cells["RSUM"].Value != null && row.Cells["RSUM"].Value != System.DBNull.Value)
            {
                _rsum = double.Parse(row.Cells["RSUM"].Value.ToString());
            }

            if (row.Cells.Exists("RSUMCALC") && row.Cells["RSUMCALC"].Value != null && row.Cells["RSUMCALC"].Value != System.DBNull.Value)
            {
                _rsumcalc = double.Parse(row.Cells["RSUMCALC"].Value.ToString());
            }

            if (_code == 0)
            {
                return;
            }

            double[] med = ShowDialog(1, _rsumcalc, _rsum);
            bool _insertflag = false;

            if ((_rsum != med[1] && med[1] != -1) || (_rsumcalc != med[0] && med[0] != -1))
            {
                _insertflag = true;
            }

            if (_insertflag)
            {
                if (med[1] == -1)
                {
                    med[1] = _rsum;
                }

                if (med[0] == -1)
                {
                    med[0] = _rsumcalc;
                }
                else
                {
                    if (row.Cells.Exists("RPERCENT") && row.Cells["RPERCENT"].Value != null && row.Cells["RPERCENT"].Value != System.DBNull.Value)
                    {
                        _percent = double.Parse(row.Cells["RPERCENT"].Value.ToString());
                    }

                    med[1] = (med[0] * _percent) / 100;
                    MsgBox.Show("При зміні значення 'Сума для розрахунку' суму нарахування буде перераховано автоматично", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).UpdateFund(_code, med[0], med[1], true);

                PayEnv.Env.Instance().EnvCalc.CalculateFund(GetPerson(), _cp);
                PayEnv.Env.Instance().EnvCalc.CalculatePosting(GetPerson(), _cp);

                PayEnv.Env.Instance().Unit.RefreshCP((_CalcPaperMng as CalcPaperMng)._MainWindow, (_CalcPaperMng as CalcPaperMng)._RowLS, (_CalcPaperMng as CalcPaperMng)._Period);

            }

        }

        public void RefreshCF()
        {
            // A page not shown yet binds its grid and reads its data when it loads (CalcFund_Load).
            if (!Created) return;
            SetUnit();
        }


        #endregion

        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("prev");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("next");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("prev");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("next");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this.upMsg = new Infragistics.Win.Misc.UltraPanel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pBackGround = new System.Windows.Forms.Panel();
            this.pPaper = new System.Windows.Forms.Panel();
            this.ugFund = new Infragistics.Win.UltraWinGrid.UltraGrid();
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
            ((System.ComponentModel.ISupportInitialize)(this.ugFund)).BeginInit();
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
            this.upMsg.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 316);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(850, 3);
            this.splitter1.TabIndex = 2;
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
            this.pPaper.Controls.Add(this.ugFund);
            this.pPaper.Controls.Add(this.splitter2);
            this.pPaper.Controls.Add(this.upInfo);
            this.pPaper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPaper.Location = new System.Drawing.Point(10, 10);
            this.pPaper.Name = "pPaper";
            this.pPaper.Padding = new System.Windows.Forms.Padding(10);
            this.pPaper.Size = new System.Drawing.Size(830, 296);
            this.pPaper.TabIndex = 1;
            // 
            // ugFund
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugFund.DisplayLayout.Appearance = appearance1;
            this.ugFund.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugFund.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugFund.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugFund.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugFund.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugFund.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugFund.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugFund.DisplayLayout.MaxColScrollRegions = 1;
            this.ugFund.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugFund.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugFund.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugFund.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugFund.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugFund.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugFund.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugFund.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            this.ugFund.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugFund.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugFund.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugFund.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugFund.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ugFund.DisplayLayout.Override.MaxSelectedCells = 0;
            this.ugFund.DisplayLayout.Override.MaxSelectedRows = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugFund.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugFund.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugFund.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugFund.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugFund.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugFund.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugFund.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugFund.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugFund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugFund.Location = new System.Drawing.Point(10, 127);
            this.ugFund.Name = "ugFund";
            this.ugFund.Size = new System.Drawing.Size(810, 159);
            this.ugFund.TabIndex = 0;
            this.ugFund.Text = "ultraGrid1";
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(10, 124);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(810, 3);
            this.splitter2.TabIndex = 6;
            this.splitter2.TabStop = false;
            // 
            // upInfo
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
            this.upInfo.TabIndex = 5;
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
            this.ulCharge.Size = new System.Drawing.Size(112, 18);
            this.ulCharge.TabIndex = 135;
            this.ulCharge.Text = "Нараховано:";
            // 
            // utePeriod
            // 
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance13.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            editorButton2.Appearance = appearance13;
            editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            editorButton2.Key = "prev";
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance14.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            editorButton2.PressedAppearance = appearance14;
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance15.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            editorButton3.Appearance = appearance15;
            editorButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            editorButton3.Key = "next";
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance16.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            editorButton3.PressedAppearance = appearance16;
            this.utePeriod.ButtonsRight.Add(editorButton1);
            this.utePeriod.ButtonsRight.Add(editorButton2);
            this.utePeriod.ButtonsRight.Add(editorButton3);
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
            this.ulDateEnd.Size = new System.Drawing.Size(83, 23);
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
            editorButton4.Key = "show";
            editorButton4.Text = "...";
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance17.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            editorButton5.Appearance = appearance17;
            editorButton5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            editorButton5.Key = "prev";
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance18.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            editorButton5.PressedAppearance = appearance18;
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance19.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            editorButton6.Appearance = appearance19;
            editorButton6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            editorButton6.Key = "next";
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance20.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            editorButton6.PressedAppearance = appearance20;
            this.uteWorkerName.ButtonsRight.Add(editorButton4);
            this.uteWorkerName.ButtonsRight.Add(editorButton5);
            this.uteWorkerName.ButtonsRight.Add(editorButton6);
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
            // CalcFund
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pBackGround);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.upMsg);
            this.Name = "CalcFund";
            this.Size = new System.Drawing.Size(850, 350);
            this.Load += new System.EventHandler(this.CalcFund_Load);
            this.upMsg.ResumeLayout(false);
            this.pBackGround.ResumeLayout(false);
            this.pPaper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugFund)).EndInit();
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
