namespace PayGUI.PayTools.Filter
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Resources;

    using ZvitInterface;
    using ZvitData;
    using ZvitClientInterface;
    using ZvitClientInterface.Client;
    using EvreTix;
    using MELVILIA.Config;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinTree;

    using PayInterface;
    using PayInterface.Envr;
    using PayData;
    using static PayData.View;
    using PayEnv = PayGUI.PayEnv.Env;

    /// <summary>
    /// інтерфейс вибору фільтру користувача
    /// </summary>
    public class Filter : FormZBase
    {
        /// <summary>
        /// Конструктор для перегляду, додавання, зміни та видалення фльтрів
        /// </summary>
        /// <param name="scheme">Обрана схема</param>
        public Filter(SchemeGroups scheme)
        {
            InitializeComponent();
            MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);

            if (Client.Globals.InteropMode != PrgInteropMode.Webix)
            {
                Common.UI.CustomControls.SetButtonsStyle(btCancel);
            }

            _CurrScheme = scheme;  // схема
            _CurrFilter = PayEnv.Instance().EnvIni.GetActiveFilter(_CurrScheme); //фільтр, який був встановлений раніше
            Load += Filter_Load;
            KeyDown += Filter_KeyDown;

            tbManager.ToolClick += tbManager_ToolClick;
            tbManager.BeforeToolbarListDropdown += ultraToolbarsManager1_BeforeToolbarListDropdown;
            ugFilter.DoubleClickRow += ugFilter_DoubleClickRow;

            UltraToolbar ut = tbManager.Toolbars["tbSpr"];
            if (ut != null)
            {
                ut.Settings.HotTrackAppearance = new Infragistics.Win.Appearance { BackColor = Color.Transparent };
                ut.Settings.PressedAppearance = new Infragistics.Win.Appearance { BackColor = Color.Transparent };
            }
        }

        /// <summary>
        /// Віконце вибору й установки активного фільтру користувача
        /// </summary>
        /// <param name="w">Головне меню</param>
        /// <param name="period">Місяць</param>
        /// <param name="scheme">Тип фільтру</param>
        public static void FilterOn(IMainWindow w, DateTime period, SchemeGroups scheme)
        {
            Filter f = new Filter(scheme);

            if (f.ShowDialog() == DialogResult.OK)
            {
                FilterItem filter = f.GetFilter();

                if (PayEnv.Instance().EnvIni.GetActiveFilter(scheme) == null && filter == null)
                {
                    return;
                }

                PayEnv.Instance().EnvIni.SetActiveFilter(scheme, filter);

                if (scheme == SchemeGroups.TAB_PAY)
                {
                    PayEnv.Instance().Unit.RefreshReestr(w, period);
                }
                else if (scheme == SchemeGroups.PAY_CARDS)
                {
                    PayEnv.Instance().Unit.RefreshLS(w, period);
                }
                else if (scheme == SchemeGroups.BOARD)
                {
                    PayEnv.Instance().Unit.RefreshBoard(w, period);
                }
            }
            f.Dispose();
        }

        /// <summary>
        /// Вимкнути фільтр
        /// </summary>
        /// <param name="w">Вікно</param>
        /// <param name="period">Місяць</param>
        /// <param name="scheme">ТИп</param>
        public static void FilterOff(IMainWindow w, DateTime period, SchemeGroups scheme)
        {
            if (PayEnv.Instance().EnvIni.GetActiveFilter(scheme) == null)
            {
                return;
            }

            PayEnv.Instance().EnvIni.SetActiveFilter(scheme, null);

            if (scheme == SchemeGroups.TAB_PAY)
            {
                PayEnv.Instance().Unit.RefreshReestr(w, period);
            }
            else if (scheme == SchemeGroups.PAY_CARDS)
            {
                PayEnv.Instance().Unit.RefreshLS(w, period);
            }
            else if (scheme == SchemeGroups.BOARD)
            {
                PayEnv.Instance().Unit.RefreshBoard(w, period);
            }
        }

        //field
        /// <summary>
        /// Фільтр, який був встановлений раніше
        /// </summary>
        private FilterItem _CurrFilter;
        /// <summary>
        /// Обрана схема
        /// </summary>
        private SchemeGroups _CurrScheme;

        /// <summary>
        /// Прв'язка для доступу до даних
        /// </summary>
        private readonly BindingSource dtbind = new BindingSource();

        //event
        private void Filter_Load(object sender, EventArgs e)
        {
            ugFilter.DataSource = dtbind;
            PayEnv.Instance().EnvView.SetPropGrid(ugFilter, true, false, true);
            SetGrid();
        }
        private void ultraToolbarsManager1_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            e.Cancel = true;
        }
        private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "btAdd":
                    addFilter();
                    break;
                case "btEdit":
                    editFilter();
                    break;
                case "btDelete":
                    delFilter();
                    break;
                case "btCopy":
                    copyFilter();
                    break;
            }
        }
        private void Filter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
        private void ugFilter_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (e.Row.IsEmptyRow)
            {
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        //логіка
        /// <summary>
        /// Заповнити грід
        /// </summary>
        private void SetGrid()
        {
            FILTERDataTable dt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni).GetFilters(Client.Globals.CurrentFirm, (short)_CurrScheme);
            dt.CODEColumn.ExtendedProperties.Add("invisible", 1);
            dt.SC_TYPEColumn.ExtendedProperties.Add("invisible", 1);
            dt.NAMEColumn.ExtendedProperties.Add("readonly", 1);
            dtbind.DataSource = dt;

            if (_CurrFilter != null)
            {
                int i = dtbind.Find(dt.CODEColumn.ColumnName, _CurrFilter._Code);

                if (i != -1)
                {
                    dtbind.Position = i;
                }
            }
            PayEnv.Instance().EnvView.SetViewGrid(ugFilter, dt, 0, 1);
            setToolButton();
        }

        /// <summary>
        /// Кнопки
        /// </summary>
        private void setToolButton()
        {
            bool bo;

            if (dtbind.DataSource == null)
            {
                bo = false;
            }
            else if ((dtbind.DataSource as DataTable).Rows.Count == 0)
            {
                bo = false;
            }
            else
            {
                bo = true;
            }

            (tbManager.Tools["btAdd"] as ButtonTool).SharedProps.Enabled = true;
            (tbManager.Tools["btEdit"] as ButtonTool).SharedProps.Enabled = bo;
            (tbManager.Tools["btDelete"] as ButtonTool).SharedProps.Enabled = bo;
            (tbManager.Tools["btCopy"] as ButtonTool).SharedProps.Enabled = bo;
        }

        /// <summary>
        /// Додати фльтр
        /// </summary>
        private void addFilter()
        {
            FilterItem si = new FilterItem { _ScType = (short)_CurrScheme };

            FilterEdit f = new FilterEdit(si);

            if (f.ShowDialog() == DialogResult.OK)
            {
                si = f.GetFilter();

                IPayUni uni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;

                si._Code = uni.AddFilter(Client.Globals.CurrentFirm, si._Name, (short)_CurrScheme);

                FILTERRow r = (((DataRowView)dtbind.AddNew()).Row as FILTERRow);
                r.CODE = si._Code;
                r.NAME = si._Name;
                r.SC_TYPE = (short)_CurrScheme;

                r.Table.Rows.Add(r);
                r.Table.AcceptChanges();

                saveFilterFld(si);

                setToolButton();
            }
            f.Dispose();
        }

        /// <summary>
        /// Змінити фільтр
        /// </summary>
        private void editFilter()
        {
            if (dtbind.DataSource == null)
            {
                return;
            }

            DataRowView dw = dtbind.Current as DataRowView;

            if (dw == null)
            {
                return;
            }

            FILTERRow r = (dw.Row as FILTERRow);

            if (r == null)
            {
                return;
            }

            IPayUni uni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            FILTERDataTable dt = (r.Table as FILTERDataTable);

            FilterItem si = new FilterItem
            {
                _Code = r[dt.CODEColumn.ColumnName] == DBNull.Value ? (long)0 : r.CODE,
                _Name = r[dt.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : r.NAME,
                _ScType = r[dt.NAMEColumn.ColumnName] == DBNull.Value ? (short)0 : (short)r.SC_TYPE
            };
            si._TabFld = uni.GetFilterFld(si._Code);

            FilterEdit f = new FilterEdit(si);

            if (f.ShowDialog() == DialogResult.OK)
            {
                si = f.GetFilter();
                r[dt.NAMEColumn.ColumnName] = si._Name;
                uni.UpdFilter(si._Code, si._Name);
                saveFilterFld(si);
            }
            f.Dispose();
        }

        /// <summary>
        /// Видалити фільтр
        /// </summary>
        private void delFilter()
        {
            if (dtbind.DataSource == null)
            {
                return;
            }

            DataRowView dw = dtbind.Current as DataRowView;

            if (dw == null)
            {
                return;
            }

            FILTERRow r = (dw.Row as FILTERRow);

            if (r == null)
            {
                return;
            }            

            long code = r[(r.Table as FILTERDataTable).CODEColumn.ColumnName] == DBNull.Value ? (long)0 : r.CODE;

            if (code == 0)
            {
                return;
            }

            DialogResult rs = MsgBox.Show(PayGUI.Properties.Resources.AskDelFilter,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (rs == DialogResult.Yes)
            {
                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni).DelFilter(code);
                r.Delete();
                r.Table.AcceptChanges();
            }
        }

        /// <summary>
        /// Копіювати фільтр
        /// </summary>
        private void copyFilter()
        {
            if (dtbind.DataSource == null)
            {
                return;
            }

            DataRowView dw = dtbind.Current as DataRowView;

            if (dw == null)
            {
                return;
            }

            FILTERRow r = (dw.Row as FILTERRow);

            if (r == null)
            {
                return;
            }

            IPayUni uni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            FILTERDataTable dt = (r.Table as FILTERDataTable);

            FilterItem si = new FilterItem
            {
                _Name = PayEnv.Instance().Utils.GetCopyName(dt, dt.NAMEColumn.ColumnName, r[dt.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : r.NAME),
            };
            si._Code = uni.AddFilter(Client.Globals.CurrentFirm, si._Name, (short)_CurrScheme);

            FILTERRow r1 = (((DataRowView)dtbind.AddNew()).Row as FILTERRow);
            r1.CODE = si._Code;
            r1.NAME = si._Name;
            r1.SC_TYPE = (short)_CurrScheme;

            r1.Table.Rows.Add(r1);
            r1.Table.AcceptChanges();

            si._TabFld = uni.GetFilterFld(r[dt.CODEColumn.ColumnName] == DBNull.Value ? (long)0 : r.CODE);

            foreach (FILTERFLDRow nr in si._TabFld.Rows)
            {
                nr.ISCHANGE = 1;
            }

            si._TabFld.AcceptChanges();

            saveFilterFld(si);
        }

        /// <summary>
        /// Зберегти зміни полів
        /// </summary>
        /// <param name="flt">Фильтр</param>
        private void saveFilterFld(FilterItem flt)
        {
            IPayUni uni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;

            foreach (FILTERFLDRow r in flt._TabFld.Rows)
            {
                switch (r.ISCHANGE)
                {
                    case 1:
                        uni.AddFilterFld(flt._Code,
                                         r[flt._TabFld.NUMColumn.ColumnName] == DBNull.Value ? 0 : r.NUM,
                                         r[flt._TabFld.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : r.NAME,
                                         r[flt._TabFld.COL_SRCColumn.ColumnName] == DBNull.Value ? string.Empty : r.COL_SRC,
                                         (short)(r[flt._TabFld.COL_TYPEColumn.ColumnName] == DBNull.Value ? 0 : r.COL_TYPE),
                                         (short)(r[flt._TabFld.COL_GROUPColumn.ColumnName] == DBNull.Value ? 0 : r.COL_GROUP),
                                         r[flt._TabFld.OPERATIONColumn.ColumnName] == DBNull.Value ? 0 : r.OPERATION,
                                         r[flt._TabFld.VALColumn.ColumnName] == DBNull.Value ? string.Empty : r.VAL,
                                         (short)(r[flt._TabFld.CONDColumn.ColumnName] == DBNull.Value ? 0 : r.COND));
                        r.ISCHANGE = 0;
                        break;

                    case 2:
                        if (r[flt._TabFld.CODEColumn.ColumnName] != DBNull.Value)
                        {
                            uni.UpdFilterFld(r.CODE,
                                             r[flt._TabFld.NUMColumn.ColumnName] == DBNull.Value ? 0 : r.NUM,
                                             r[flt._TabFld.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : r.NAME,
                                             r[flt._TabFld.COL_SRCColumn.ColumnName] == DBNull.Value ? string.Empty : r.COL_SRC,
                                             (short)(r[flt._TabFld.COL_TYPEColumn.ColumnName] == DBNull.Value ? 0 : r.COL_TYPE),
                                             (short)(r[flt._TabFld.COL_GROUPColumn.ColumnName] == DBNull.Value ? 0 : r.COL_GROUP),
                                             r[flt._TabFld.OPERATIONColumn.ColumnName] == DBNull.Value ? 0 : r.OPERATION,
                                             r[flt._TabFld.VALColumn.ColumnName] == DBNull.Value ? string.Empty : r.VAL,
                                             (short)(r[flt._TabFld.CONDColumn.ColumnName] == DBNull.Value ? 0 : r.COND));
                            r.ISCHANGE = 0;
                        }
                        break;

                    case 3:
                        if (r[flt._TabFld.CODEColumn.ColumnName] != DBNull.Value)
                        {
                            uni.DelFilterFld(r.CODE);
                            r.Delete();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Код фільтру
        /// </summary>
        private long getCode()
        {
            if (dtbind.DataSource == null)
            {
                return 0;
            }

            DataRowView dw = dtbind.Current as DataRowView;

            if (dw == null)
            {
                return 0;
            }

            FILTERRow r = (dw.Row as FILTERRow);

            if (r == null)
            {
                return 0;
            }

            return r[(r.Table as FILTERDataTable).CODEColumn.ColumnName] == DBNull.Value ? (long)0 : r.CODE;
        }

        /// <summary>
        /// Повернути обраний фільтр
        /// </summary>
        public FilterItem GetFilter()
        {
            FilterItem fltr = null;

            long code = getCode();

            if (code != 0)
            {
                fltr = PayEnv.Instance().EnvIni.GetFilter(code);
            }
            return fltr;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Custom res
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
        {                        
            {"btAdd", "filter_add"},
            {"btEdit", "filter_preferences"},
            {"btDelete", "filter_delete"},
            {"btCopy", "filter_new"},
        };

        #region InitializeComponent

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel ultraPanelOper;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugFilter;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Top;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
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
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar2");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
            Infragistics.Win.UltraWinToolbars.UltraToolbar tbSpr = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tbSpr");
            Infragistics.Win.UltraWinToolbars.ButtonTool btAdd = new Infragistics.Win.UltraWinToolbars.ButtonTool("btAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool btEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("btEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool btDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool btCopy = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCopy");
            Infragistics.Win.UltraWinToolbars.ButtonTool btAdd2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool btEdit2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool btDelete2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDelete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool12 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool btAdd1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool btEdit1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool btDelete1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool btCopy1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCopy");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popUpView = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popUpView");
            Infragistics.Win.UltraWinToolbars.ButtonTool btCopy2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCopy");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Filter));
            this.ultraPanelOper = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.ugFilter = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._UCZvitSpr_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCZvitSpr_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCZvitSpr_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraPanelOper.ClientArea.SuspendLayout();
            this.ultraPanelOper.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanelOper
            // 
            this.ultraPanelOper.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // ultraPanelOper.ClientArea
            // 
            this.ultraPanelOper.ClientArea.Controls.Add(this.ultraPanel1);
            this.ultraPanelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanelOper.Location = new System.Drawing.Point(0, 261);
            this.ultraPanelOper.Name = "ultraPanelOper";
            this.ultraPanelOper.Size = new System.Drawing.Size(512, 34);
            this.ultraPanelOper.TabIndex = 134;
            this.ultraPanelOper.TabStop = false;
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btCancel);
            this.ultraPanel1.ClientArea.Controls.Add(this.btOk);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraPanel1.Location = new System.Drawing.Point(260, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(250, 32);
            this.ultraPanel1.TabIndex = 0;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCancel.Location = new System.Drawing.Point(138, 5);
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.Size = new System.Drawing.Size(100, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Скасувати";
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btOk.Location = new System.Drawing.Point(28, 5);
            this.btOk.Name = "btOk";
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.Size = new System.Drawing.Size(100, 23);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "Вибрати";
            // 
            // ugFilter
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugFilter.DisplayLayout.Appearance = appearance1;
            this.ugFilter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.SolidAutoErase;
            this.ugFilter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugFilter.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugFilter.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugFilter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugFilter.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugFilter.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugFilter.DisplayLayout.MaxColScrollRegions = 1;
            this.ugFilter.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugFilter.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugFilter.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugFilter.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugFilter.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugFilter.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugFilter.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugFilter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugFilter.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugFilter.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugFilter.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugFilter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugFilter.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugFilter.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugFilter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugFilter.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugFilter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugFilter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugFilter.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugFilter.Location = new System.Drawing.Point(0, 93);
            this.ugFilter.Name = "ugFilter";
            this.ugFilter.Size = new System.Drawing.Size(512, 168);
            this.ugFilter.TabIndex = 135;
            this.ugFilter.Text = "ultraGrid1";
            // 
            // tbManager
            // 
            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this;
            this.tbManager.DockWithinContainerBaseType = typeof(ZvitClientInterface.FormZBase);
            this.tbManager.ImageSizeSmall = new System.Drawing.Size(32, 32);
            this.tbManager.ImageSizeTouchLarge = new System.Drawing.Size(32, 32);
            this.tbManager.ImageSizeTouchSmall = new System.Drawing.Size(32, 32);
            this.tbManager.LockToolbars = true;
            this.tbManager.ShowFullMenusDelay = 500;
            this.tbManager.ShowQuickCustomizeButton = false;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.IsMainMenuBar = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1});
            ultraToolbar2.Text = "UltraToolbar2";
            tbSpr.DockedColumn = 0;
            tbSpr.DockedRow = 1;
            tbSpr.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btAdd,
            btEdit,
            btDelete,
            btCopy});
            tbSpr.Text = "tbSpr";
            this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2,
            tbSpr});
            btAdd2.SharedPropsInternal.Caption = "Додати фільтр";
            btAdd2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
            btAdd2.SharedPropsInternal.ToolTipText = "Додати фільтр (Ctrl + I)";
            btEdit2.SharedPropsInternal.Caption = "Редагувати фільтр";
            btEdit2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F2;
            btEdit2.SharedPropsInternal.ToolTipText = "Редагувати фільтр (F2)";
            btDelete2.SharedPropsInternal.Caption = "Видалити фільтр";
            btDelete2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
            btDelete2.SharedPropsInternal.ToolTipText = "Видалити фільтр (Ctrl + Y)";
            popupMenuTool12.SharedPropsInternal.Caption = "Файл";
            popupMenuTool12.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btAdd1,
            btEdit1,
            btDelete1,
            btCopy1});
            popUpView.SharedPropsInternal.Caption = "Правка";
            btCopy2.SharedPropsInternal.Caption = "Копіювати фільтр";
            btCopy2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            btCopy2.SharedPropsInternal.ToolTipText = "Копіювати фільтр (Ctrl + C)";
            this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btAdd2,
            btEdit2,
            btDelete2,
            popupMenuTool12,
            popUpView,
            btCopy2});
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Top
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Name = "_UCZvitSpr_Toolbars_Dock_Area_Top";
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(512, 93);
            this._UCZvitSpr_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Bottom
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 295);
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Name = "_UCZvitSpr_Toolbars_Dock_Area_Bottom";
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(512, 0);
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Left
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 93);
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Name = "_UCZvitSpr_Toolbars_Dock_Area_Left";
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 202);
            this._UCZvitSpr_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Right
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(512, 93);
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Name = "_UCZvitSpr_Toolbars_Dock_Area_Right";
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 202);
            this._UCZvitSpr_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // Filter
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 295);
            this.Controls.Add(this.ugFilter);
            this.Controls.Add(this.ultraPanelOper);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Filter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Фільтри користувача";
            this.ultraPanelOper.ClientArea.ResumeLayout(false);
            this.ultraPanelOper.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent
    }
}
