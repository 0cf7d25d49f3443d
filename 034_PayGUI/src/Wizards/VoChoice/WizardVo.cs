/*
 * Runs a dialog in which the user picks a kind of pay from a grouped list and enters its
 * calculation parameters, then writes them into the charge or deduction item it was given. The
 * caller builds it with the codes to exclude, calls Init with the two items, a start index and a
 * ChoiceItem, and then shows it. On Load, FillVoType sets the type combo, and InitVo builds the
 * groups and grid through VoEdit and selects the item's current kind. Whenever the current grid
 * row changes or a group item is activated, SetVoParam picks one of eight parameter tabs and
 * SetActivePage fills it from the items. Saving runs DoExecute, which validates the selected tab
 * and the dates, overwrites the item in place and closes with OK. Validation failures are shown as
 * a red message that timer1 makes blink.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MELVILIA.Config;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using PayData;
using PayGUI.PayEnv;
using PayGUI.PayTools;
using PayGUI.PayTools.Finder;
using PayGUI.PayTools.HandBook;
using PayGUI.PayTools.Params;
using PayGUI.PayTools.Vos;
using PayGUI.Properties;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using ZvitClientInterface;
using VOSRow = PayData.Vos.VOSRow;

namespace PayGUI.Wizards.VoChoice
{
    public partial class WizardVo : FormZBase
    {
        #region Перечисление Типа Формы

        #region ChoiceItem
        /// <summary>
        /// Members start at 1 so that value minus one is the index in the cbType combo list:
        /// ONLY_CHARGE is item 0 and ONLY_DEDUCATE is item 1. FillVoType, GetVoType and SetVoType
        /// all rely on this offset, so renumbering the members changes which group is shown.
        /// </summary>
        public enum ChoiceItem
        {
            /// <summary>
            /// Только вид начисления
            /// </summary>
            ONLY_CHARGE = 1,
            /// <summary>
            /// Только вид удержания
            /// </summary>
            ONLY_DEDUCATE,
            /// <summary>
            /// Начисление и удержание
            /// </summary>
            ALL,
        }
        #endregion
        #endregion
        #region Свойства и поля
        /// <summary>
        /// Which kinds the wizard offers. Init sets it and Load reads it once in FillVoType.
        /// ONLY_CHARGE and ONLY_DEDUCATE fix the combo and hide it, while ALL leaves it visible.
        /// </summary>
        WizardVo.ChoiceItem _ChItem = ChoiceItem.ONLY_CHARGE;

        /// <summary>
        /// биндинговый источник
        /// </summary>
        BindingSource dtbindingSrc;

        /// <summary>
        /// Wraps ugVo. The constructor only uses it to turn the grid's filtering off.
        /// </summary>
        private GridController _GridCtrl;
        /// <summary>
        /// Класс редактирования видов оплат
        /// </summary>
        VoEdit vo_edit;
        /// <summary>
        /// Maps each VO_TYPE value, written as a decimal string, to its group caption. The charge
        /// key is added first and the deduction key second. setGroupEvent looks up groups by these
        /// keys, and ulv_ItemActivated takes an entry's position here as the group's position in
        /// uebCategory, so both must agree with the groups VoEdit.InitVo builds.
        /// </summary>
        Dictionary<string, string> Group;
        /// <summary>
        /// Таймер для мигания сообщения
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// Timer interval, in milliseconds, while a message blinks. StartMsg sets it, replacing the
        /// 500 given when timer1 is created.
        /// </summary>
        private const int _blinkFrequency = 350;
        /// <summary>
        /// One blink is two ticks, hide and show. A message therefore toggles 2 × 7 = 14 times,
        /// about 14 × 350 = 4900 ms, before timer1_Tick stops it.
        /// </summary>
        private const int _maxNumberOfBlinks = 7;
        /// <summary>
        /// Ticks counted since StartMsg; the blinking ends when it reaches 14. Setting it to 14
        /// from elsewhere makes the very next tick end the blinking.
        /// </summary>
        private int _blinkCount;
        /// <summary>
        /// Combo index to preselect when Init is given ChoiceItem.ALL. FillVoType replaces a value
        /// outside 0 to item count minus one with 0.
        /// </summary>
        private int start;
        /// <summary>
        /// ulMsg's colour before the blinking began. timer1_Tick restores it when the blinking
        /// ends.
        /// </summary>
        private Color _colorMsg;

        /// <summary>
        /// The items being edited. Their values fill the pages, and DoExecute overwrites them in
        /// place, so the caller reads the result from the same objects after DialogResult.OK.
        /// SetVoParam reads both items whatever the mode, so neither may be null while a grid row
        /// is current.
        /// </summary>
        private LicChargeItem charge;
        private LicDeducateItem deducate;
        /// <summary>
        /// Person the items belong to. DoExecute copies it into Idpers, and PersonChoice drops this
        /// person from the list of replacement workers.
        /// </summary>
        private Int64 _IdPers;
        /// <summary>
        /// Codes passed to VoEdit.Init each time the list is rebuilt: in the constructor and again
        /// after an add, edit or copy.
        /// </summary>
        private List<int> cdvoExclude;
        #endregion
        #region Конструктор
        /// <summary>
        /// Prepares the data side before Load. VoEdit is set up with the excluded codes and the
        /// calculation period and then grouped, the handlers are wired, and Group is filled. Init
        /// must still be called before the form is shown, because Load reads the mode and the items
        /// that Init stores.
        /// </summary>
        public WizardVo(List<int> cdvo_exclude)
        {
            InitializeComponent();
            // Button styling is applied in every interop mode except MDI_MDYAPPLICATION.
            if (Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.MDI_MDYAPPLICATION)
            {
                Common.UI.CustomControls.SetButtonsStyle(ultraBtPrevious, ultraBtCancel, ubtnHelp);
            }
            cdvoExclude = cdvo_exclude;
            vo_edit = new VoEdit();
            vo_edit.Init(cdvoExclude, PayGUI.PayTools.Params.Params.Param.CalcPeriod);
            vo_edit.GroupByVo();

            dtbindingSrc = new BindingSource();
            // Each move of the current row refreshes the code and name boxes and the parameter
            // page.
            dtbindingSrc.PositionChanged += dtbindingSrc_PositionChanged;
            _GridCtrl = new GridController(ugVo);

            _GridCtrl.FilterOff();

            utcParam.Style = UltraTabControlStyle.UltraFlat;
            KeyDown += WizardVo_KeyDown;
            // Each pair has a handler only on its percent radio. The two radios share a panel, so
            // checking the sum radio unchecks the percent one, which raises this same handler with
            // Checked false.
            rbPerc.CheckedChanged += rbPerc_CheckedChanged;
            rbAlimPerc.CheckedChanged += rbAlimPerc_CheckedChanged;
            rbZamPerc.CheckedChanged += rbZamPerc_CheckedChanged;
            rbAvnPerc.CheckedChanged += rbAvnPerc_CheckedChanged;
            rbAvnCal.CheckedChanged += rbAvnCal_CheckedChanged;
            rbAvnSum.CheckedChanged += rbAvnSum_CheckedChanged;
            rbOnCalDays.CheckedChanged += rbOnCalDays_CheckedChanged;
            nudCalDays.ValueChanged += nudCalDays_ValueChanged;
            uteSysGraphName.EditorButtonClick += uteSysGraphName_EditorButtonClick;
            uteZamName.EditorButtonClick += uteZamName_EditorButtonClick;
            uteZamChName.EditorButtonClick += uteZamChName_EditorButtonClick;
            tbManager.BeforeToolbarListDropdown += ultraToolbarsManager1_BeforeToolbarListDropdown;
            tbManager.ToolClick += tbManager_ToolClick;
            this.timer1 = new Timer{Interval = 500};
            this.timer1.Tick += this.timer1_Tick;
            upGroup.Width = 185;
            Group = new Dictionary<string, string>();
            // Keys are the numeric VO_TYPE values as strings, the same form that FillVoType
            // indexes with and that ulv_ItemActivated compares with an item's Tag.
            Group.Add(((int)VO_TYPE.VO_CHARGE).ToString(), Resources.NameCharge);
            Group.Add(((int)VO_TYPE.VO_DEDUCAT).ToString(), Resources.NameDeducate);
            Translate();
            // Swaps toolbar images using _customRes, which maps tool keys such as tsbtnAdd to
            // image names.
            MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
        }
        /// <summary>
        /// Stores the items and the mode for Load. The person id is taken from pcharge for
        /// ONLY_CHARGE and ALL, and from pdeducate for ONLY_DEDUCATE, so that argument must not be
        /// null in that mode.
        /// </summary>
        public void Init(LicChargeItem pcharge, LicDeducateItem pdeducate, int index, ChoiceItem item)
        {
            charge = pcharge;
            deducate = pdeducate;
            start = index;
            _ChItem = item;
            if (item == ChoiceItem.ONLY_CHARGE || item == ChoiceItem.ALL)
                _IdPers = pcharge.Idpers;
            else if (item == ChoiceItem.ONLY_DEDUCATE)
                _IdPers = pdeducate.Idpers;
        }
        private void Translate()
        {
            Text = "Майстер додавання виду оплати";
            ulCategory.Text = "Групи";
            ulVo.Text = "Види оплат";
            ulParams.Text = "Параметри";
        }
        /// <summary>
        /// FillVoType must run before InitVo, because SetVoType reads the combo's selected index to
        /// choose the group. The wizard tab control has a single page, so the Next button is
        /// relabelled as a save button, and Next then goes straight to DoExecute.
        /// </summary>
        private void WizardVo_Load(object sender, EventArgs e)
        {
            FillVoType(_ChItem);
            if(utcWizard.Tabs.Count == 1)
            {
                ultraBtPrevious.Visible = false;
                ultraBtNext.Visible = true;
                ultraBtNext.Text = WizardRes.ButtonSave;
            }
            // 0 means no new code to preselect, so the selection follows the items' own Cdvo.
            InitVo(0);
        }
        #endregion
        #region Обработка событий
        private void dtbindingSrc_PositionChanged(object sender, EventArgs e)
        {
            // Mono's binding source tells its first position, -1, when the kinds of pay are set (VoEdit.SetGrid), and its
            // Current then throws; there is no current kind there.
            if (dtbindingSrc.Position < 0)
                return;
            vo_edit.SetVoName(dtbindingSrc, tbCharcode, tbName);
            SetVoParam();
        }

        private void ultraToolbarsManager1_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
 	        // Cancelling this event keeps the toolbar-list dropdown from opening, so the user
 	        // cannot show or hide toolbars.
 	        e.Cancel = true;
        }

        /// <summary>
        /// Runs when an item in a group's list view is activated.
        /// </summary>
        private void ulv_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            if (e.Item == null)
                return;
            // Keeps the grid rows whose CD_GROUP equals the item's Key and whose ISCHANGE is below
            // 3. The name boxes and parameter page are then refreshed for the row that becomes
            // current.
            dtbindingSrc.Filter = "ISCHANGE < 3 AND CD_GROUP = " + e.Item.Key;
            vo_edit.SetVoName(dtbindingSrc, tbCharcode, tbName);
            SetVoParam();
            // Raising the count to the limit makes the next timer tick end any running blink and
            // restore the default message.
            if (this._blinkCount < 2 * _maxNumberOfBlinks)
            {
                this._blinkCount = 2 * _maxNumberOfBlinks;
            }
            int i = 0;
            int index = -1;
            // The item's Tag holds a Group key, and that key's position among Group's entries is
            // used as the group index. A deduction key, added second, gives index 1. An unknown
            // key leaves -1 and the method returns.
            string sKey = e.Item.Tag.ToString();
            foreach(KeyValuePair<string, string> item in Group)
            {
                if(item.Key == sKey)
                {
                    index = i;
                    break;
                }
                i++;
            }
            if(index == -1)
                return;

            // Once the activated list has an active item, the selection and active item of every
            // other group's list are cleared, so at most one group shows a chosen item.
            if(((UltraListView)uebCategory.Groups[index].Container.Controls[0]).ActiveItem != null)
            {
                foreach(Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup item in uebCategory.Groups)
                {
                    if(sKey != item.Key)
                    {
                        ((UltraListView)uebCategory.Groups[item.Index].Container.Controls[0]).SelectedItems.Clear();
                        ((UltraListView)uebCategory.Groups[item.Index].Container.Controls[0]).ResetActiveItem();
                    }
                }
            }
        }

        private void uteItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (int)Keys.Escape)
            {
                UltraTextEditor ed = sender as UltraTextEditor;
                ed.Editor.ExitEditMode(true, false);
                ed.Focus();
                return;                
            }
        }

        /// <summary>
        /// Opens handbook record 471, starting at the schedule of the item for the active group. A
        /// result with more than one field is taken as a chosen record. Its CODE is stored in
        /// uteSysGraphCD.Tag as an int, and DoExecute casts that tag straight back, so the tag must
        /// hold a boxed int.
        /// </summary>
        private void uteSysGraphName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            long grid = 0;
            if(vo_edit.GetActiveGroup(uebCategory) == VO_TYPE.VO_CHARGE)
                grid = charge.Graphic;
            else
                grid = deducate.Graphic;
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic = HandBookEdit.GetRecord(471, grid);
            if(dic.Count > 1)
            {
                uteSysGraphCD.Text = dic["NUM"].ToString();
                uteSysGraphCD.Tag = int.Parse(dic["CODE"].ToString());
                uteSysGraphName.Text = dic["NAME"].ToString();
            }
        }

        /// <summary>
        /// Starts the person picker at charge.Filltn for a charge and at 0 for a deduction.
        /// </summary>
        private void uteZamName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            int idpers = 0;
            if (vo_edit.GetActiveGroup(uebCategory) == VO_TYPE.VO_CHARGE)
            {
                idpers = charge.Filltn;
            }
            PersonChoice(idpers);
        }
        /// <summary>
        /// Starts the replacement-type picker at charge.Intt for a charge and at 0 for a deduction.
        /// </summary>
        private void uteZamChName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            int tpzm = 0;
            if (vo_edit.GetActiveGroup(uebCategory) == VO_TYPE.VO_CHARGE)
            {
                tpzm = charge.Intt;
            }
            TypeCalcChoice(tpzm);
        }

        /// <summary>
        /// Dispatches on the tool key; these keys are the same strings that _customRes maps to
        /// images. Any other key does nothing.
        /// </summary>
        private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            string sKey = e.Tool.Key;
            if (sKey == "tsbtnAdd")
                AddVo();
            else if (sKey == "tsbtnEdit")
                EditVo();
            else if (sKey == "tsbtnDelete")
                DelVo();
            else if (sKey == "tsbtnCopy")
                CopyVo();
            else if(sKey == "bntFind")
                FindVo();
        }
        /// <summary>
        /// Escape closes the form with Cancel. Only DoExecute writes to the items, so they keep the
        /// values they had when passed in.
        /// </summary>
        private void WizardVo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
                return;
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion
        #region Процедуры
        /// <summary>
        /// Rebuilds the groups and the grid, then selects a row. item is a code to preselect, or 0
        /// for none.
        /// </summary>
        private void InitVo(Int64 item)
        {
            bool changecharge = false;
            bool changededucate = false;
            
            vo_edit.InitVo(Group, uebCategory, vo_edit.ZrpVosGroup, true);
            setGroupEvent();
            vo_edit.SetGrid(dtbindingSrc, vo_edit.ZrpVos, ugVo, AutoFitStyle.ResizeAllColumns, false);
            // A new code is used only when VoList knows it and its type matches the combo's type.
            // It is then written into the item's Cdvo, but only if that Cdvo is 0, so that
            // SetVoParam and SetVoType, which use Cdvo to choose the group, list item and grid
            // row, select it. Afterwards Cdvo goes back to 0, so the item stays as the caller
            // passed it.
            if (item != 0)
            {
                VoItem vo = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Client.Globals.CurrentFirm)._Vo.GetVo((int)item);

                if (vo != null && vo.Vo_type == GetVoType())
                {
                    if (vo.Vo_type == VO_TYPE.VO_CHARGE)
                    {
                        if (this.charge.Cdvo == 0)
                        {
                            this.charge.Cdvo = (int)item;
                            changecharge = true;
                        }
                    }
                    else if (vo.Vo_type == VO_TYPE.VO_DEDUCAT)
                    {
                        if (this.deducate.Cdvo == 0)
                        {
                            this.deducate.Cdvo = (int)item;
                            changededucate = true;
                        }
                    }
                }
            }
            vo_edit.SetVoName(dtbindingSrc, tbCharcode, tbName);
            SetVoParam();
            SetVoType();
            if(changecharge)
                this.charge.Cdvo = 0;
            if (changededucate)
                this.deducate.Cdvo = 0;

        }

        /// <summary>
        /// Attaches ulv_ItemActivated to the first control of each group's container, treated as an
        /// UltraListView. Groups are found by Group's keys, so the group keys in uebCategory must
        /// equal them.
        /// </summary>
        private void setGroupEvent()
        {
            foreach(KeyValuePair<string, string> pair in Group)
            {
                ((UltraListView)uebCategory.Groups[pair.Key].Container.Controls[0]).ItemActivated += new ItemActivatedEventHandler(this.ulv_ItemActivated);
            }
        }
        /// <summary>
        /// Заполнение типов начислений и удержаний
        /// </summary>
        private void FillVoType(ChoiceItem pos)
        {
            // Builds a fresh two-item list in Group's order, charges then deductions, and replaces
            // the combo's list with it.
            ValueList VoTypes = new ValueList();
            
            ValueListItem VoCharge = new ValueListItem { DisplayText = Group[((int)VO_TYPE.VO_CHARGE).ToString()] };
            ValueListItem VoDeducate = new ValueListItem{DisplayText = Group[((int)VO_TYPE.VO_DEDUCAT).ToString()]};

            VoTypes.ValueListItems.Add(VoCharge);
            VoTypes.ValueListItems.Add(VoDeducate);
            (tbManager.Toolbars["tbSpr"].Tools["cbType"] as ComboBoxTool).ValueList = VoTypes;
            

            // A fixed mode selects value minus one and hides the combo. ONLY_DEDUCATE (2) selects
            // index 1, and the user cannot switch type. For ALL, start picks the index: 1 selects
            // deductions, while 5 or -1 fall back to 0.
            if (pos == ChoiceItem.ONLY_CHARGE || pos == ChoiceItem.ONLY_DEDUCATE)
            {
                (tbManager.Toolbars["tbSpr"].Tools["cbType"] as ComboBoxTool).ValueList.SelectedIndex = (int)pos - 1;
                (tbManager.Toolbars["tbSpr"].Tools["cbType"] as ComboBoxTool).SharedProps.Visible = false;
                return;
            }
            if (start >= 0 && start <= (tbManager.Toolbars["tbSpr"].Tools["cbType"] as ComboBoxTool).ValueList.ValueListItems.Count - 1)
                (tbManager.Toolbars["tbSpr"].Tools["cbType"] as ComboBoxTool).ValueList.SelectedIndex = start;
            else
                (tbManager.Toolbars["tbSpr"].Tools["cbType"] as ComboBoxTool).ValueList.SelectedIndex = 0;
            (tbManager.Toolbars["tbSpr"].Tools["cbType"] as ComboBoxTool).SharedProps.Visible = true;

        }
        /// <summary>
        /// Определяем вариант расчета вида оплаты и делаем активной соответствующую страницу параметров
        /// </summary>
        private void SetVoParam()
        {
            // getActiveVo returns null when there is no data source or current row; nothing is
            // changed then.
            VOSRow vosrow = getActiveVo();
            if (vosrow == null)
                return;

            VoList vo = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Client.Globals.CurrentFirm)._Vo;
            int _vocode = vosrow.CODE;
            // 7 is the page with no parameters; it is kept when no rule below matches.
            int index = 7;
            VO_TYPE type = vo_edit.GetActiveGroup(uebCategory);

            // Dates come from the item whose Cdvo matches the code, charge checked first, whatever
            // group is active. A MinValue date is not written, so the box keeps its earlier text.
            // For a code matching neither item, only an empty begin box is filled, with the
            // calculation period.
            if (_vocode == charge.Cdvo)
            {
                if(charge.Dt_beg != DateTime.MinValue)
                    mtbDataBeg.Text = charge.Dt_beg.ToShortDateString();
                if(charge.Dt_end != DateTime.MinValue)
                    mtbDataEnd.Text = charge.Dt_end.ToShortDateString();
            }
            else if (_vocode == deducate.Cdvo)
            {
                if (deducate.Dt_beg != DateTime.MinValue)
                    mtbDataBeg.Text = deducate.Dt_beg.ToShortDateString();
                if (deducate.Dt_end != DateTime.MinValue)
                    mtbDataEnd.Text = deducate.Dt_end.ToShortDateString();

            }
            else
            {
                if(Env.Instance().Utils.IsEmptyPeriod(mtbDataBeg))
                    mtbDataBeg.Text = PayGUI.PayTools.Params.Params.Param.CalcPeriod.ToShortDateString();
            }

            // Rules are tested in this order and the first match wins: parameter 300 gives page 0,
            // 219 gives 7, method WOB126 gives 4, parameter 212 gives 3, WOB123 gives 5 and WOB111
            // gives 6. A code with both 300 and 212 set therefore gets page 0.
            if (vo.GetParamAsBool(_vocode, (short)300))
            {
                index = 0;
            }
            else if (vo.GetParamAsBool(_vocode, (short)219))
            {
                index = 7;
            }
            else if (Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.WOB126, _vocode))
            {
                index = 4;
            }
            else if (vo.GetParamAsBool(_vocode, (short)212))
            {
                index = 3;
            }
            else if (Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.WOB123, _vocode))
            {
                index = 5;
            }
            else if (Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.WOB111, _vocode))
            {
                index = 6;
            }
            else
            {
                // Otherwise the view code from GetViewVo chooses between page 1 (percent or sum)
                // and page 2 (sum with percent). Any code not listed keeps page 7.
                switch (vo_edit.GetViewVo(vo, _vocode))
                {
                    case 1:
                    case 4:
                    case 6:
                    case 7:
                    case 13:
                        index = 1;
                        break;
                    case 2:
                    case 3:
                    case 5:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 14:
                        index = 2;
                        break;
                    default:
                        break;
                }
            }
            // DoExecute later reads utcParam.SelectedTab.Index to decide which page's fields to
            // save, so the page chosen here decides what is saved.
            utcParam.SelectedTab = utcParam.Tabs[index];
            SetActivePage(type, index, _vocode);
        }

        /// <summary>
        /// Returns the binding source's current row as a VOSRow. It returns null when there is no
        /// data source or the current item is not a DataRowView.
        /// </summary>
        private VOSRow getActiveVo()
        {
            if (dtbindingSrc.DataSource == null)
                return null;
            DataRowView drv = dtbindingSrc.Current as DataRowView;
            if (drv == null)
                return null;
            return drv.Row as VOSRow;
        }

        /// <summary>
        /// Заполнение полей выбранного вида оплат
        /// </summary>
        private void SetActivePage(VO_TYPE type, int index, int cdvo)
        {
            // Fills page index from charge for a charge type, or from deducate otherwise, but only
            // when cdvo equals that item's Cdvo. A new code therefore starts from zeros and empty
            // texts. Page 7 has no controls and no case here.
            double sum = 0, perc = 0;
            int tpzm = 0, graf = 0;
            switch (index)
            {
                //Система расчёта
                case 0:
                    if (type == VO_TYPE.VO_CHARGE)
                    {
                        if (cdvo == charge.Cdvo)
                        {
                            sum = charge.Rsum;
                            graf = charge.Graphic;
                        }
                    }
                    else if (cdvo == deducate.Cdvo)
                    {
                        sum = deducate.Rsum;
                        graf = deducate.Graphic;
                    }
                    nudSysSum.Value = (decimal)sum;
                    ZvitInterface.IRefBook hb = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IRefBook)) as ZvitInterface.IRefBook);
                    Dictionary<string, object> dic = new Dictionary<string, object>();
                    // Fewer than two returned fields clears both boxes. The tag takes graf even
                    // when it is 0, so saving such a page stops with message 12.
                    dic = hb.GetRecord(471, graf);
                    if (dic.Count > 1)
                    {
                        uteSysGraphCD.Text = dic["NUM"].ToString();
                        uteSysGraphName.Text = dic["NAME"].ToString();
                    }
                    else
                    {
                        uteSysGraphCD.Text = string.Empty;
                        uteSysGraphName.Text = string.Empty;
                    }
                    uteSysGraphCD.Tag = graf;
                    break;
                //Процент/Сумма
                case 1:
                    if (type == VO_TYPE.VO_CHARGE)
                    {
                        if (cdvo == charge.Cdvo)
                        {
                            sum = charge.Rsum;
                            perc = charge.Percent;
                        }
                    }
                    else if (cdvo == deducate.Cdvo)
                    {
                        sum = deducate.Rsum;
                        perc = deducate.Percent;
                    }
                    // SetRadio decides which of the two values is shown and which radio is
                    // checked.
                    SetRadio(rbPerc, rbPercSum, nudPerc, nudPercSum, perc, sum);
                    break;
                //Сумма на сотрудника
                case 2:
                    if (type == VO_TYPE.VO_CHARGE)
                    {
                        if (cdvo == charge.Cdvo)
                        {
                            sum = charge.Rsum;
                            perc = charge.Percent;
                        }
                    }
                    else if (cdvo == deducate.Cdvo)
                    {
                        sum = deducate.Rsum;
                    }
                    VoList vo = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Client.Globals.CurrentFirm)._Vo;
                    // A zero sum falls back to the code's parameter 319 when that parameter
                    // exists. A new code whose 319 holds 1500 shows 1500. The percent box is set
                    // to 100 whatever perc was read.
                    if (sum == 0 && vo.ExistParam(cdvo, (short)319))
                    {
                        sum = vo.GetParamAsDbl(cdvo, (short)319);
                    }

                    nudSum.Value = (decimal)sum;
                    nudPercNad.Value = 100;
                    break;
                //Алиментный вид оплат
                case 3:
                    // The account is read from either item, but the recipient's INN and name only
                    // from a deduction, so a charge shows those two boxes empty.
                    string sSchet, INN, Name;
                    sSchet = INN = Name = string.Empty;
                    if (type == VO_TYPE.VO_CHARGE)
                    {
                        if (cdvo == charge.Cdvo)
                        {
                            sum = charge.Rsum;
                            perc = charge.Percent;
                            sSchet = charge.Account;
                        }
                    }
                    else if (cdvo == deducate.Cdvo)
                    {
                        sum = deducate.Rsum;
                        perc = deducate.Percent;
                        sSchet = deducate.Account;
                        INN = deducate.Tinrecipient;
                        Name = deducate.Namerecipient;
                    }
                    SetRadio(rbAlimPerc, rbAlimSum, nudAlimPerc, nudAlimSum, perc, sum);
                    uteSchet.Text = sSchet;
                    uteINN.Text = INN;
                    uteName.Text = Name;
                    break;
                //Вид оплаты для замещения других видов оплат
                case 4:
                    // cdls is the replaced worker's id. TN and NAME are shown unless they are
                    // DBNull. The Int64 stored in the tag is read back in DoExecute through
                    // ToString, so either integer type works there.
                    Int64 cdls = 0;
                    if (type == VO_TYPE.VO_CHARGE)
                    {
                        if (cdvo == charge.Cdvo)
                        {
                            sum = charge.Rsum;
                            perc = charge.Percent;
                            cdls = charge.Filltn;
                            tpzm = charge.Intt;
                        }
                    }
                    else if (cdvo == deducate.Cdvo)
                    {
                        sum = deducate.Rsum;
                        perc = deducate.Percent;
                    }
                    SetRadio(rbZamPerc, rbZamSum, nudZamPerc, nudZamSum, perc, sum);
                    PayData.LicSchet.LICSCHETRow ls = null;
                    if (cdls != 0)
                    {
                        ls = Env.Instance().Unit.FindLicSchet(cdls);
                    }
                    if (ls == null)
                    {
                        uteZamCD.Text = string.Empty;
                        uteZamName.Text = string.Empty;
                    }
                    else
                    {
                        uteZamCD.Text = ls[Env.Instance().Unit.ZrpLicSchet.TNColumn.ColumnName] == DBNull.Value ? string.Empty : ls.TN.ToString();
                        uteZamName.Text = ls[Env.Instance().Unit.ZrpLicSchet.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : ls.NAME;
                    }
                    uteZamCD.Tag = cdls;
                    // The code is shown with its name from GetTypeCalc when it is known. An
                    // unknown code is shown with an empty name. Zero shows "0" with no name, which
                    // DoExecute rejects with message 17.
                    if (tpzm != 0)
                    {
                        Dictionary<int, string> types = vo_edit.GetTypeCalc();
                        if (types.ContainsKey(tpzm))
                        {
                            uteZamChCD.Text = tpzm.ToString();
                            uteZamChName.Text = types[tpzm];
                        }
                        else
                        {
                            uteZamChCD.Text = tpzm.ToString();
                            uteZamChName.Text = string.Empty;
                        }

                    }
                    else
                    {
                        uteZamChCD.Text = tpzm.ToString();
                        uteZamChName.Text = string.Empty;
                    }
                    break;
                //Вид оплат для пилигов Допомога на дитину до 3-х років (Автоматический расчет)
                case 5:
                    if (type == VO_TYPE.VO_CHARGE)
                    {
                        if (cdvo == charge.Cdvo)
                        {
                            sum = charge.Rsum;
                            tpzm = charge.Intt;
                        }
                    }
                    else if (cdvo == deducate.Cdvo)
                    {
                        sum = deducate.Rsum;
                    }
                    // The child count defaults to 1 when the item has none, so a new code shows 1
                    // child and a sum of 0.
                    if (tpzm == 0)
                        tpzm = 1;
                    nudPilgSum.Value = (decimal)sum;
                    nudPilgChild.Value = (decimal)tpzm;
                    break;
                //Вид оплат для начислений за календарные дни
                case 6:
                    int days = 0;
                    double hours = 0;
                    if (type == VO_TYPE.VO_CHARGE)
                    {
                        if (cdvo == charge.Cdvo)
                        {
                            sum = charge.Rsum;
                            perc = charge.Percent;
                            days = charge.Days;
                            hours = charge.Hours;
                        }
                    }
                    else if (cdvo == deducate.Cdvo)
                    {
                        sum = deducate.Rsum;
                        perc = deducate.Percent;
                        days = deducate.Days;
                        hours = deducate.Hours;
                    }
                    SetRadioCal(perc, sum, days, hours);
                    break;
            }
        }
        /// <summary>
        /// A non-zero percent wins over the sum: perc 5 with sum 200 checks the percent radio and
        /// shows 5 and 0, while perc 0 with sum 200 checks the sum radio. Both radios are unchecked
        /// first so that setting Checked true always raises CheckedChanged. Values are assigned
        /// after Checked because the handler zeroes the box it disables.
        /// </summary>
        private void SetRadio(RadioButton rbperc, RadioButton rbsum, NumericUpDown nudperc, NumericUpDown nudsum, double rperc, double rsum)
        {
            rbperc.Checked = false;
            rbsum.Checked = false;
            if (rperc != 0)
            {
                rbperc.Checked = true;
                nudperc.Value = (decimal)rperc;
                nudsum.Value = 0;
            }
            else if (rsum != 0)
            {
                rbsum.Checked = true;
                nudperc.Value = 0;
                nudsum.Value = (decimal)rsum;
            }
            else
            {
                rbperc.Checked = true;
                nudperc.Value = 0;
                nudsum.Value = 0;
            }
        }

        /// <summary>
        /// Uses the same order as SetRadio: percent, then sum, then calendar. The percent and sum
        /// branches disable the other inputs, and setViewAvnRB sets the days or hours radio without
        /// running its handler.
        /// </summary>
        private void SetRadioCal(double rperc, double rsum, int days, double hours)
        {
            rbAvnPerc.Checked = false;
            rbAvnSum.Checked = false;
            rbAvnCal.Checked = false;
            if (rperc != 0)
            {
                rbAvnPerc.Checked = true;
                setViewAvnSum(false);
                setViewAvnCal(false);
                nudAvnPerc.Value = (decimal)rperc;
                setViewAvnRB(days, hours);
            }
            else if (rsum != 0)
            {
                rbAvnSum.Checked = true;
                setViewAvnPerc(false);
                setViewAvnCal(false);
                nudAvnSum.Value = (decimal)rsum;
                setViewAvnRB(days, hours);
            }
            else
            {
                // The handler is detached so that assigning nudCalDays does not overwrite
                // nudAvnDays or nudAvnHours. It is attached again at the end of this branch.
                nudCalDays.ValueChanged -= nudCalDays_ValueChanged;
                nudCalDays.Value = 0;
                nudAvnDays.Value = 0;
                nudAvnHours.Value = 0;
                setViewAvnPerc(false);
                setViewAvnSum(false);
                // Checking rbAvnCal runs setViewAvnCal(true), which enables the calendar inputs.
                rbAvnCal.Checked = true;
                if (days != 0)
                {
                    nudCalDays.Value = days;
                    nudAvnDays.Value = days;
                    rbOnCalDays.Checked = true;
                }
                else if (hours != 0)
                {
                    // With 50 hours, nudCalDays gets 2. Checking rbOnCalHours unchecks the days
                    // radio, whose handler sets nudAvnHours to 2 × 24 = 48, so the exact 50 is
                    // written afterwards.
                    nudCalDays.Value = (int)(hours/24);
                    rbOnCalHours.Checked = true;
                    nudAvnHours.Value = (decimal)hours;
                }
                else
                    rbOnCalDays.Checked = true;
                nudCalDays.ValueChanged += nudCalDays_ValueChanged;
            }
        }

        /// <summary>
        /// The checked state enables one box and disables the other. The disabled box is zeroed, so
        /// only the chosen value stays non-zero.
        /// </summary>
        private void rbPerc_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb == null)
                return;

            nudPerc.Enabled = rb.Checked;
            nudPercSum.Enabled = !rb.Checked;

            if (!nudPerc.Enabled)
            {
                nudPerc.Value = 0;
            }
            if (!nudPercSum.Enabled)
            {
                nudPercSum.Value = 0;
            }
        }

        /// <summary>
        /// Same rule as rbPerc_CheckedChanged, for the alimony page boxes.
        /// </summary>
        private void rbAlimPerc_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb == null)
                return;

            nudAlimPerc.Enabled = rb.Checked;
            nudAlimSum.Enabled = !rb.Checked;

            if (!nudAlimPerc.Enabled)
            {
                nudAlimPerc.Value = 0;
            }
            if (!nudAlimSum.Enabled)
            {
                nudAlimSum.Value = 0;
            }
        }

        /// <summary>
        /// Same rule as rbPerc_CheckedChanged, for the replacement page boxes.
        /// </summary>
        private void rbZamPerc_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb == null)
                return;

            nudZamPerc.Enabled = rb.Checked;
            nudZamSum.Enabled = !rb.Checked;

            if (!nudZamPerc.Enabled)
            {
                nudZamPerc.Value = 0;
            }
            if (!nudZamSum.Enabled)
            {
                nudZamSum.Value = 0;
            }
        }

        /// <summary>
        /// Toggles only the percent box. rbAvnSum and rbAvnCal have their own handlers for their
        /// inputs.
        /// </summary>
        private void rbAvnPerc_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb == null)
                return;
            setViewAvnPerc(rb.Checked);

        }

        private void rbAvnCal_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb == null)
                return;

            setViewAvnCal(rb.Checked);
        }

        private void rbAvnSum_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb == null)
                return;

            setViewAvnSum(rb.Checked);
        }

        /// <summary>
        /// Runs both when rbOnCalDays is checked and when it is unchecked, so switching to hours
        /// also comes through here.
        /// </summary>
        private void rbOnCalDays_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton)
                setViewAvnDays(sender as RadioButton);
        }

        /// <summary>
        /// Mirrors the day count. With the days radio, nudAvnDays takes the value; otherwise
        /// nudAvnHours takes value × 24, so 3 gives 72. The largest value, 31, gives 744, which is
        /// exactly nudAvnHours' maximum.
        /// </summary>
        private void nudCalDays_ValueChanged(object sender, EventArgs e)
        {
            if (!(sender is NumericUpDown))
                return;
            if (rbOnCalDays.Checked)
                nudAvnDays.Value = Convert.ToInt32(nudCalDays.Value);
            else
                nudAvnHours.Value = Convert.ToInt32(nudCalDays.Value) * 24;
        }

        /// <summary>
        /// Disabling the percent box also zeroes it.
        /// </summary>
        private void setViewAvnPerc(bool val)
        {
            nudAvnPerc.Enabled = val;

            if (!nudAvnPerc.Enabled)
            {
                nudAvnPerc.Value = 0;
            }
        }
        /// <summary>
        /// Disabling the sum box also zeroes it.
        /// </summary>
        private void setViewAvnSum(bool val)
        {
            nudAvnSum.Enabled = val;

            if (!nudAvnSum.Enabled)
            {
                nudAvnSum.Value = 0;
            }
        }
        /// <summary>
        /// With the days radio checked, hours are disabled, nudAvnDays copies nudCalDays and hours
        /// become 0. Otherwise days become 0 and hours become nudCalDays × 24.
        /// </summary>
        private void setViewAvnDays(RadioButton rb)
        {
            if (rb == null)
                return;
            
            nudAvnDays.Enabled = rb.Checked;
            nudAvnHours.Enabled = !rb.Checked;

            if (!nudAvnDays.Enabled)
            {
                nudAvnDays.Value = 0;
                nudAvnHours.Value = Convert.ToInt32(nudCalDays.Value) * 24;
            }
            if (!nudAvnHours.Enabled)
            {
                nudAvnDays.Value = Convert.ToInt32(nudCalDays.Value);
                nudAvnHours.Value = 0;
            }
        }
        /// <summary>
        /// Enabling turns on both sub-radios and applies the days or hours rule again. Disabling
        /// also zeroes days and hours, so DoExecute reads 0 for both when percent or sum is chosen.
        /// </summary>
        private void setViewAvnCal(bool val)
        {
            nudCalDays.Enabled = val;
            ulAvnDm.Enabled = val;

            if (nudCalDays.Enabled)
            {
                setViewAvnDays(rbOnCalDays);
                rbOnCalDays.Enabled = true;
                rbOnCalHours.Enabled = true;
            }
            else
            {
                nudCalDays.Enabled = false;
                ulAvnDm.Enabled = false;
                rbOnCalDays.Enabled = false;
                nudAvnDays.Enabled = false;
                rbOnCalHours.Enabled = false;
                nudAvnHours.Enabled = false;
                nudAvnDays.Value = 0;
                nudAvnHours.Value = 0;
            }
        }

        /// <summary>
        /// The handler is detached so that checking a radio does not copy nudCalDays into days or
        /// hours. Days are preferred over hours, and when both are zero the days radio is checked.
        /// </summary>
        private void setViewAvnRB(int days, double hours)
        {
            rbOnCalDays.CheckedChanged -= this.rbOnCalDays_CheckedChanged;
            if (days != 0)
            {
                rbOnCalDays.Checked = true;
            }
            else if (hours != 0)
            {
                rbOnCalHours.Checked = true;
            }
            else
            {
                rbOnCalDays.Checked = true;
            }
            rbOnCalDays.CheckedChanged += this.rbOnCalDays_CheckedChanged;
        }

        /// <summary>
        /// Maps the combo index to a VO_TYPE through ChoiceItem minus one. An unmatched index, such
        /// as -1 with nothing selected, gives VO_UNKNOWN. InitVo compares the result with a new
        /// code's type.
        /// </summary>
        private VO_TYPE GetVoType()
        {
            VO_TYPE type = VO_TYPE.VO_UNKNOWN;
            switch ((tbManager.Toolbars["tbSpr"].Tools["cbType"] as ComboBoxTool).ValueList.SelectedIndex)
            {
                case (int)ChoiceItem.ONLY_CHARGE - 1:
                    type = VO_TYPE.VO_CHARGE;
                    break;
                case (int)ChoiceItem.ONLY_DEDUCATE - 1:
                    type = VO_TYPE.VO_DEDUCAT;
                    break;
                case (int)ChoiceItem.ALL - 1:
                    type = VO_TYPE.VO_ALL;
                    break;
            }
            return type;
        }

        /// <summary>
        /// Shows only the group for the chosen type (0 for charges, 1 for deductions) and sets the
        /// hint text. When uebCategory is enabled, it also activates that group and selects the
        /// list item for the item's code. When the code's Cd_group is found as a list key, that
        /// item is selected and the grid moves to the code; otherwise the first list item is
        /// selected. The title reads add or edit to match.
        /// </summary>
        private void SetVoType()
        {
            bool startstep = false;
            string sVo = string.Empty;
            int index = 0;
            int type = (tbManager.Toolbars["tbSpr"].Tools["cbType"] as ComboBoxTool).ValueList.SelectedIndex;
            VoList vo = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Client.Globals.CurrentFirm)._Vo;
            switch (type)
            {
                // начисления
                case (int)ChoiceItem.ONLY_CHARGE - 1:
                    ulMsg.Text = WizardRes.MsgLetVoCharge;
                    // The deduction group is hidden only when there is more than one group.
                    if (type < uebCategory.Groups.Count - 1)
                        uebCategory.Groups[type + 1].Visible = false;
                    uebCategory.Groups[type].Visible = true;
                    if (uebCategory.Enabled)
                    {
                        uebCategory.ActiveGroup = uebCategory.Groups[type];
                        if (charge.Cdvo != 0)
                        {
                            VoItem vi = vo.GetVo(charge.Cdvo);
                            if (vi != null)
                            {
                                if (((UltraListView)uebCategory.ActiveGroup.Container.Controls[0]).Items.Exists(vi.Cd_group.ToString()))
                                {
                                    index = ((UltraListView)uebCategory.ActiveGroup.Container.Controls[0]).Items[vi.Cd_group.ToString()].Index;
                                    sVo = vi.Charcode + " " + vi.Name;
                                    startstep = true;
                                }
                            }
                        }
                        ((UltraListView)uebCategory.ActiveGroup.Container.Controls[0]).ActiveItem = ((UltraListView)uebCategory.ActiveGroup.Container.Controls[0]).Items[index];
                        ((UltraListView)uebCategory.ActiveGroup.Container.Controls[0]).SelectedItems.Add(((UltraListView)uebCategory.ActiveGroup.Container.Controls[0]).Items[index], true);
                        if (startstep)
                        {
                            // Find looks up CODE in the binding source. A code that is not found
                            // returns -1 and leaves the position unchanged.
                            index = this.dtbindingSrc.Find("CODE", charge.Cdvo);
                            if (index >= 0)
                                dtbindingSrc.Position = index;
                        }

                        if (string.IsNullOrEmpty(sVo))
                            this.Text = WizardRes.ChargeAdd;
                        else
                            this.Text = WizardRes.ChargeEdit + " " + sVo;
                    }
                    break;
                // удержания
                case (int)ChoiceItem.ONLY_DEDUCATE - 1:
                    ulMsg.Text = WizardRes.MsgLetVoDeducate;
                    // Group 0 is always hidden for deductions. Group 1 is shown and activated only
                    // when it exists.
                    uebCategory.Groups[0].Visible = false;
                    if (type <= uebCategory.Groups.Count - 1)
                    {
                        uebCategory.Groups[type].Visible = true;
                        if (uebCategory.Enabled)
                        {
                            uebCategory.ActiveGroup = uebCategory.Groups[type];
                            if (deducate.Cdvo != 0)
                            {
                                VoItem vidvych = vo.GetVo(deducate.Cdvo);
                                if (vidvych != null)
                                {
                                    if (((UltraListView)uebCategory.ActiveGroup.Container.Controls[0]).Items.Exists(vidvych.Cd_group.ToString()))
                                    {
                                        index = ((UltraListView)uebCategory.ActiveGroup.Container.Controls[0]).Items[vidvych.Cd_group.ToString()].Index;
                                        sVo = vidvych.Charcode + " " + vidvych.Name;
                                        startstep = true;
                                    }
                                }
                            }
                            ((UltraListView)uebCategory.ActiveGroup.Container.Controls[0]).ActiveItem = ((UltraListView)uebCategory.ActiveGroup.Container.Controls[0]).Items[index];
                            ((UltraListView)uebCategory.ActiveGroup.Container.Controls[0]).SelectedItems.Add(((UltraListView)uebCategory.ActiveGroup.Container.Controls[0]).Items[index], true);
                            if (startstep)
                            {
                                index = this.dtbindingSrc.Find("CODE", deducate.Cdvo);
                                if (index >= 0)
                                    dtbindingSrc.Position = index;
                            }
                            if (string.IsNullOrEmpty(sVo))
                                this.Text = WizardRes.DeducateAdd;
                            else
                                this.Text = WizardRes.DeducateEdit + " " + sVo;
                        }
                    }
                    break;
            }
        }
        private void tbManager_AfterToolCloseup(object sender, ToolDropdownEventArgs e)
        {
            // Closing the cbType dropdown applies the newly chosen type.
            SetVoType();
        }

        /// <summary>
        /// запрет сворачивания групп
        /// </summary>
        private void uebCategory_GroupCollapsed(object sender, Infragistics.Win.UltraWinExplorerBar.GroupEventArgs e)
        {
            // A collapsed group is expanded again at once, so its list can never be hidden.
            e.Group.Expanded = true;
        }
        /// <summary>
        /// Выбор замещаемого сотрудника
        /// </summary>
        private void PersonChoice(int idpers)
        {
            string [] columns = {"TN", "NAME", "CODE"};
            // Builds a TN, NAME, CODE table from the DataView behind the current row of Env's
            // BindSrcLS, which therefore needs a DataRowView as its current item.
            DataTable personls = (Env.Instance().Unit.BindSrcLS.Current as DataRowView).DataView.ToTable("TabLS", false, columns);
            // Removes the wizard's own person, so a worker cannot be chosen to replace themself.
            // Only the first matching row is removed.
            foreach(DataRow r in personls.Rows)
            {
                if(r["CODE"] != DBNull.Value && int.Parse(r["CODE"].ToString()) == _IdPers)
                {
                    r.Delete();
                    personls.AcceptChanges();
                    break;
                }
            }
            // Marks the table and the TN and NAME columns read-only, using the ExtendedProperties
            // keys dtreadonly and readonly.
            personls.ExtendedProperties.Add("dtreadonly", 1);
            personls.Columns["TN"].ExtendedProperties.Clear();
            personls.Columns["TN"].ExtendedProperties.Add("readonly", 1);
            personls.Columns["NAME"].ExtendedProperties.Clear();
            personls.Columns["NAME"].ExtendedProperties.Add("readonly", 1);

            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic = HandBookEdit.GetRecord(personls, idpers, "Довідник співробітників", true, false);

            // More than one field means a record was chosen. If CODE, TN or NAME is missing, the
            // method returns with nothing changed. TN is cast directly, so it must arrive as a
            // boxed int.
            if(dic.Count > 1)
            {
                object ospr = new object();
                if (!dic.TryGetValue("CODE", out ospr))
                    return;
                Int64 _idpers = Int64.Parse(ospr.ToString());
                if (!dic.TryGetValue("TN", out ospr))
                    return;
                int _tn = (int)ospr;
                if (!dic.TryGetValue("NAME", out ospr))
                    return;
                string _name = ospr.ToString();

                uteZamCD.Text = _tn.ToString();
                uteZamCD.Tag = _idpers;
                uteZamName.Text = _name;
            }
        }

        /// <summary>
        /// Builds a CODE and NAME table from GetTypeCalc and opens it as a read-only handbook,
        /// starting at code.
        /// </summary>
        private void TypeCalcChoice(int code)
        {
            DataRow newrow;
            DataTable tmp_tabls = new DataTable();
            tmp_tabls.ExtendedProperties.Add("dtreadonly", 1);
            Env.Instance().Unit.AddColumn(tmp_tabls, "CODE", Type.GetType("System.Int32"), "Код  ", 0, true, false, false, false);
            Env.Instance().Unit.AddColumn(tmp_tabls, "NAME", Type.GetType("System.String"), "Найменування", null, true, false, false, false);


            foreach(KeyValuePair<int, string> pair in vo_edit.GetTypeCalc())
            {
                newrow = tmp_tabls.NewRow();
                newrow["CODE"] = pair.Key;
                newrow["NAME"] = pair.Value;
                newrow.Table.Rows.Add(newrow);
                newrow.AcceptChanges();
            }

            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic = HandBookEdit.GetRecord(tmp_tabls, code, "Довідник видів заміщення", true, false);

            if (dic.Count > 1)
            {
                object ospr = new object();
                if (!dic.TryGetValue("CODE", out ospr))
                    return;
                // The CODE column was created as Int32, so the direct cast matches what the table
                // holds.
                int _code = (int)ospr;
                if (!dic.TryGetValue("NAME", out ospr))
                    return;
                string _name = ospr.ToString();

                uteZamChCD.Text = _code.ToString();
                uteZamChName.Text = _name;
            }
        }
        /// <summary>
        /// Получение и отправка значений
        /// </summary>
        private void DoExecute()
        {
            // Reads only the fields of the page selected in utcParam; page 7 reads nothing and
            // saves zeros. A missing required field shows a message and returns, leaving the items
            // untouched. A zero amount or percent only raises message 10 or 11, and the save still
            // goes on.
            Int64 idls = 0;
            double sum = 0, percent = 0;
            int graph = 0, tpzm = 0, unch = 0, days = 0;
            string rswh = string.Empty, inn = string.Empty, nrch = string.Empty;
            double hours = 0;
            switch (utcParam.SelectedTab.Index)
            {
                case 0:
                    sum = Convert.ToDouble(nudSysSum.Value);
                    if (sum == 0)
                        StartMsg(10);
                    if (uteSysGraphCD.Tag != null)
                        graph = (int)uteSysGraphCD.Tag;
                    if (graph == 0)
                    {
                        StartMsg(12);
                        return;                                
                    }
                    break;
                case 1:
                    if (rbPerc.Checked)
                    {
                        percent = Convert.ToDouble(nudPerc.Value);
                        if (percent == 0)
                            StartMsg(11);
                    }
                    else
                    {
                        sum = Convert.ToDouble(nudPercSum.Value);
                        if (sum == 0)
                            StartMsg(10);
                    }
                    break;
                case 2:
                    sum = Convert.ToDouble(nudSum.Value);
                    percent = Convert.ToDouble(nudPercNad.Value);
                    if (sum == 0)
                        StartMsg(10);
                    break;
                case 3:
                    if (rbAlimPerc.Checked)
                    {
                        percent = Convert.ToDouble(nudAlimPerc.Value);
                        if (percent == 0)
                            StartMsg(11);
                    }
                    else
                    {
                        sum = Convert.ToDouble(nudAlimSum.Value);
                        if (sum == 0)
                            StartMsg(10);
                    }
                    rswh = uteSchet.Text;
                    if (string.IsNullOrEmpty(rswh))
                    {
                        StartMsg(13);
                        return;
                    }
                    inn = uteINN.Text;
                    if (string.IsNullOrEmpty(inn))
                    {
                        StartMsg(14);
                        return;
                    }
                    nrch = uteName.Text;
                    if (string.IsNullOrEmpty(nrch))
                    {
                        StartMsg(15);
                        return;
                    }
                    break;
                case 4:
                    if (rbZamPerc.Checked)
                    {
                        percent = Convert.ToDouble(nudZamPerc.Value);
                        if (percent == 0)
                            StartMsg(11);
                    }
                    else
                    {
                        sum = Convert.ToDouble(nudZamSum.Value);
                        if (sum == 0)
                            StartMsg(10);
                    }
                    if (uteZamCD.Tag != null)
                        idls = Int64.Parse(uteZamCD.Tag.ToString());
                    if (idls == 0)
                    {
                        StartMsg(16);
                        return;
                    }
                    if (!string.IsNullOrEmpty(uteZamChCD.Text))
                        tpzm = int.Parse(uteZamChCD.Text);
                    if (tpzm == 0)
                    {
                        StartMsg(17);
                        return;
                    }
                    break;
                case 5:
                    // The child count is stored in tpzm, which a charge saves as Intt.
                    tpzm = unch = Convert.ToInt32(nudPilgChild.Value);
                    sum = Convert.ToDouble(nudPilgSum.Value);
                    break;
                case 6:
                    days = Convert.ToInt32(nudAvnDays.Value);
                    hours = Convert.ToDouble(nudAvnHours.Value);
                    if (rbAvnPerc.Checked)
                        percent = Convert.ToDouble(nudAvnPerc.Value);
                    else
                        sum = Convert.ToDouble(nudAvnSum.Value);
                    break;
            }
            // An empty begin date becomes MinValue and an empty end date becomes MaxValue, so the
            // order check cannot fail when either date is missing. GetPeriod returning MinValue is
            // treated as an unreadable date and gives message 19 or 20.
            DateTime dt_b = DateTime.MinValue;
            DateTime dt_e = DateTime.MaxValue;
            if (!Env.Instance().Utils.IsEmptyPeriod(mtbDataBeg))
            {
                dt_b = Env.Instance().Utils.GetPeriod(mtbDataBeg);
                if (dt_b == DateTime.MinValue)
                {
                    StartMsg(19);
                    return;
                }
            }
            if (!Env.Instance().Utils.IsEmptyPeriod(mtbDataEnd))
            {
                dt_e = Env.Instance().Utils.GetPeriod(mtbDataEnd);
                if (dt_e == DateTime.MinValue)
                {
                    StartMsg(20);
                    return;
                }
            }
            if (dt_b > dt_e)
            {
                StartMsg(18);
                return;
            }
            if (dtbindingSrc.DataSource == null)
                return;
            DataRowView drv = dtbindingSrc.Current as DataRowView;
            if (drv == null)
                return;
            VOSRow vosrow = drv.Row as VOSRow;
            Int64 code;
            // The active group decides which item is written. Code survives Clear. An end date of
            // MaxValue is stored as MinValue, the same "no date" value that SetVoParam skips.
            // Filltn and Intt are written only to a charge, Tinrecipient and Namerecipient only to
            // a deduction, and a DBNull USECLASS8 becomes 0.
            if (vo_edit.GetActiveGroup(uebCategory) == VO_TYPE.VO_CHARGE)
            {
                code = charge.Code;
                charge.Clear();
                charge.Code = code;
                charge.Idpers = _IdPers;
                charge.Cdvo = vosrow.CODE;
                charge.Account = rswh;
                charge.Class_vo = vosrow[vo_edit.ZrpVos.USECLASS8Column.ColumnName] == DBNull.Value ? (short)0 : vosrow.USECLASS8;
                charge.Dt_beg = dt_b;
                charge.Dt_end = dt_e == DateTime.MaxValue ? DateTime.MinValue : dt_e;
                charge.Days = (short)days;
                charge.Hours = hours;
                charge.Filltn = (int)idls;
                charge.Graphic = graph;
                charge.Intt = tpzm;
                charge.Percent = percent;
                charge.Rsum = sum;
                charge.Vo_const = true;
            }
            else
            {
                code = deducate.Code;
                deducate.Clear();
                deducate.Code = code;
                deducate.Idpers = _IdPers;
                deducate.Cdvo = vosrow.CODE;
                deducate.Account = rswh;
                deducate.Class_vo = vosrow[vo_edit.ZrpVos.USECLASS8Column.ColumnName] == DBNull.Value ? (short)0 : vosrow.USECLASS8;
                deducate.Dt_beg = dt_b;
                deducate.Dt_end = dt_e == DateTime.MaxValue ? DateTime.MinValue : dt_e;
                deducate.Days = (short)days;
                deducate.Hours = hours;
                deducate.Tinrecipient = inn;
                deducate.Graphic = graph;
                deducate.Namerecipient = nrch;
                deducate.Percent = percent;
                deducate.Rsum = sum;
                deducate.Vo_const = true;
            }
            // OK tells the caller that the item now holds the new values.
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Добавление вида оплаты из редактора
        /// </summary>
        private void AddVo()
        {
            // VoModif.Run returns the saved code, or 0 when nothing was saved. A non-zero code
            // rebuilds the list and InitVo preselects that code.
            Int64 cdvo = VoModif.Run(vo_edit.GetActiveGroup(uebCategory), vo_edit.GetActiveGroupCD(uebCategory), 0, false);
            if (cdvo != 0)
            {
                vo_edit.Init(cdvoExclude, PayGUI.PayTools.Params.Params.Param.CalcPeriod);
                vo_edit.GroupByVo();
                InitVo(cdvo);
            }
        }

        /// <summary>
        /// редактирование вида оплаты из редактора
        /// </summary>
        private void EditVo()
        {
            // A missing current row, or a DBNull CODE, gives 0 and nothing is opened.
            Int64 cdvo = 0;
            VOSRow vosrow = getActiveVo();
            if (vosrow != null)
                cdvo = vosrow["CODE"] == DBNull.Value ? 0 : vosrow.CODE;
            if (cdvo != 0)
            {
                cdvo = VoModif.Run(vo_edit.GetActiveGroup(uebCategory), vo_edit.GetActiveGroupCD(uebCategory), cdvo, false);
                if (cdvo != 0)
                {
                    vo_edit.Init(cdvoExclude, PayGUI.PayTools.Params.Params.Param.CalcPeriod);
                    vo_edit.GroupByVo();
                    InitVo(cdvo);
                }
            }
        }

        /// <summary>
        /// копирование вида оплаты из редактора
        /// </summary>
        private void CopyVo()
        {
            Int64 cdvo = 0;
            VOSRow vosrow = getActiveVo();
            if (vosrow != null)
                cdvo = vosrow["CODE"] == DBNull.Value ? 0 : vosrow.CODE;
            if (cdvo != 0)
            {
                // Same flow as EditVo; the only difference is true as the last argument to
                // VoModif.Run.
                cdvo = VoModif.Run(vo_edit.GetActiveGroup(uebCategory), vo_edit.GetActiveGroupCD(uebCategory), cdvo, true);
                if (cdvo != 0)
                {
                    vo_edit.Init(cdvoExclude, PayGUI.PayTools.Params.Params.Param.CalcPeriod);
                    vo_edit.GroupByVo();
                    InitVo(cdvo);
                }
            }
        }

        /// <summary>
        /// удаление вида оплаты из редактора
        /// </summary>
        private void DelVo()
        {
            // Passes the current row, which may be null, to VoEdit. The list is not rebuilt here.
            vo_edit.DelVo(getActiveVo());
        }

        private void FindVo()
        {
            // Searches using uebCategory and dtbindingSrc with the ftVO find type.
            Find.FindVo(uebCategory, dtbindingSrc, TFindType.ftVO);
        }

        /// <summary>
        /// Leaving the last page restores the Next caption. Index 1 does not move back, and moving
        /// back from index 2 hides this button. With the single page used here, the button stays
        /// hidden.
        /// </summary>
        private void ultraBtPrevious_Click(object sender, EventArgs e)
        {
            if(utcWizard.ActiveTab.Index == utcWizard.Tabs.Count - 1)
            {
                ultraBtNext.Text = WizardRes.ButtonNext;
            }
            if (utcWizard.ActiveTab.Index != 1)
            {
                if (utcWizard.ActiveTab.Index == 2)
                    ultraBtPrevious.Visible = false;
                else
                    ultraBtPrevious.Visible = true;
                utcWizard.SelectedTab = utcWizard.Tabs[utcWizard.ActiveTab.Index - 1];
            }
        }

        private void ultraBtNext_Click(object sender, EventArgs e)
        {
            SimpleButton obj = sender as SimpleButton;
            if (obj == null)
                return;

            bool exec = true;

            // Saving needs a current DataRowView and non-empty code and name boxes; otherwise
            // message 1 blinks.
            if (dtbindingSrc.DataSource == null)
                exec = false;
            else if(!(dtbindingSrc.Current is DataRowView))
                exec = false;
            else if (string.IsNullOrEmpty(tbCharcode.Text) || string.IsNullOrEmpty(tbName.Text))
                exec = false;

            if (!exec)
            {
                StartMsg();
                return;
            }
            // With one page, Next saves at once.
            if (utcWizard.Tabs.Count == 1)
            {
                DoExecute();
                return;
            }
            if (!ultraBtPrevious.Visible)
                ultraBtPrevious.Visible = true;
            // Stepping to the next-to-last page's successor relabels the button as End, any other
            // step relabels it as Next, and the last page saves.
            if (utcWizard.ActiveTab.Index != utcWizard.Tabs.Count - 1)
            {
                if (utcWizard.ActiveTab.Index == utcWizard.Tabs.Count - 2)
                {
                    obj.Text = WizardRes.ButtonEnd;
                }
                else
                    obj.Text = WizardRes.ButtonNext; 
                utcWizard.SelectedTab = utcWizard.Tabs[utcWizard.ActiveTab.Index + 1];
            }
            else
                DoExecute();
            
        }

        private void ultraBtCancel_Click(object sender, EventArgs e)
        {
            // With a single page the form closes without asking. DialogResult is not set here.
            if(utcWizard.Tabs.Count == 1)
            {
                this.Close();
                return;
            }
            if (MsgBox.Show(WizardRes.WizardTerminate, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Close();
            }
        }

        private void StartMsg(int num)
        {
            // The colour is saved only when no blink is running, so a second message during a
            // blink does not save red as the colour to restore.
            if (!timer1.Enabled)
                _colorMsg = ulMsg.Appearance.ForeColor;
            ulMsg.Visible = false;
            ulMsg.Appearance.ForeColor = Color.Red;
            // The message text comes from VoEdit for number num: index 0 counts as a charge, and
            // any other index as a deduction.
            ulMsg.Text = vo_edit.GetMsg(num, (tbManager.Toolbars["tbSpr"].Tools["cbType"] as ComboBoxTool).ValueList.SelectedIndex == 0 ? VO_TYPE.VO_CHARGE : VO_TYPE.VO_DEDUCAT);
            ulMsg.Visible = true;
            // Resetting the count restarts the full 14-tick blink, even when one is already
            // running.
            _blinkCount = 0;
            timer1.Interval = _blinkFrequency;
            this.timer1.Start();
        }
        private void StartMsg()
        {
            // Message 1 is the one shown when no valid pay row is selected.
            StartMsg(1);
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            ulMsg.Visible = !ulMsg.Visible;
            _blinkCount++;
            // After 14 toggles the label is shown again in its saved colour, with message 0 for
            // the current type.
            if (_blinkCount >= 2 * _maxNumberOfBlinks)
            {
                timer1.Stop();
                ulMsg.Visible = false;
                ulMsg.Appearance.ForeColor = _colorMsg;
                ulMsg.Text = vo_edit.GetMsg(0, (tbManager.Toolbars["tbSpr"].Tools["cbType"] as ComboBoxTool).ValueList.SelectedIndex == 0 ? VO_TYPE.VO_CHARGE : VO_TYPE.VO_DEDUCAT);
                ulMsg.Visible = true;
            }
        }
        #endregion
    }
}
