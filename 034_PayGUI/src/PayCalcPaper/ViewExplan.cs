/*
 * Shows the per-item explanation of a payroll calculation: the caller fills the public tables and
 * context fields, the Load handler turns each table into a checkbox list inside an explorer-bar
 * group, and activating a group or item puts the matching row's EXPLAN text into the read-only
 * formatted editor. Group keys are the integer value of VO_TYPE and item keys are the row CODE as
 * text, and every handler parses these keys back. Printing builds a one-table DataSet from the
 * checked items, or from the active item when none is checked, and passes it to the report runner.
 * The editor font size can be stepped up and down within fixed bounds, is read from the
 * environment INI on construction and is written back on close only if it changed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinListView;

using Common.UI;

using EvreTix.Utl;
using ZvitClientInterface;
using ZvitClientInterface.Client;

using PayInterface;

using PayData;
using static PayData.Calculate;

using PayGUI.PayEnv;
using PayGUI.PayReestr;
using PayGUI.Properties;
using PayGUI.PayTools;
using PayGUI.PayTools.ReportSet;

using MELVILIA.Config;

namespace PayGUI.PayCalcPaper
{
    public partial class ViewExplan : FormZBase
    {

        #region Variables
        /// <summary>
        /// Toggled by Ctrl+Alt+D; when true, printing opens the report template in design mode
        /// instead of showing it.
        /// </summary>
        private bool bPrintEdit = false;

        /// <summary>
        /// Used both as the name of the exported DataTable and as the key passed when looking up
        /// the report template code.
        /// </summary>
        private string EXPLAN = "EXPLAN";

        /// <summary>
        /// Font size loaded from the INI (8.25 if nothing valid is stored); setFontSize compares
        /// against it to decide whether a save is needed.
        /// </summary>
        float fontSize = 8.25f;
        string prmSize = "ExplanFontSize";

        /// <summary>
        /// Codes of the items to make active on load; 0 means none was requested, so Load falls
        /// back to the first item of the list.
        /// </summary>
        public int _ActiveCh = 0;
        public int _ActiveDed = 0;
        public Envr.VO_TYPE _ActiveGrp = Envr.VO_TYPE.Charge;

        /// <summary>
        /// Employee context copied into every exported print row as TN, NAME and DT_RP.
        /// </summary>
        public string _Tn = string.Empty;
        public string _PersonName = string.Empty;
        public string _Period = string.Empty;

        /// <summary>
        /// Its entries become the explorer-bar groups, in insertion order, keyed by the integer
        /// VO_TYPE value.
        /// </summary>
        private Dictionary<PayInterface.Envr.VO_TYPE, string> lstMenu = null;
        /// <summary>
        /// Source rows for the Charge and Deducate groups; both have the same schema, which
        /// GetPrintList relies on.
        /// </summary>
        public CALCPAPEREXTDataTable tab_charge = new CALCPAPEREXTDataTable();
        public CALCPAPEREXTDataTable tab_deducate = new CALCPAPEREXTDataTable();

        /// <summary>
        /// Maps toolbar tool keys to image names for MenuUtils.ChangeImagesForToolBar.
        /// </summary>
        private static readonly Dictionary<string, string> _customRes = new Dictionary<string, string>()
        {
            {"btZoomIn", "zoom_in"}, {"btZoomOut", "zoom_out"}, { "btPrint", "print" }
        };
        #endregion

        /// <summary>
        /// The constructor resets the public fields and tables, so callers must assign them after
        /// construction and before the form is shown, because Load reads them.
        /// </summary>
        public ViewExplan()
        {
            InitializeComponent();

            MenuUtils.ChangeImagesForToolBar(utbmExplan, _customRes, false);
            if (Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Compatibility)
            {
                CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { ubClose });
            }

            Text = ResourceReestr.NameExplan;

            KeyDown += new KeyEventHandler(ViewExplan_KeyDown);

            // Group activation and item activation both end in ItemActivated, which refreshes the
            // explanation text.
            uebVos.CreationFilter = new ExplorerBarCrtFltr(0);
            uebVos.ActiveGroupChanged += new ActiveGroupChangedEventHandler(uebVos_ActiveGroupChanged);
            ubPrint.Click += new EventHandler(ubPrint_Click);
            utbmExplan.ToolClick += new ToolClickEventHandler(utbmExplan_ToolClick);

            lstMenu = new Dictionary<PayInterface.Envr.VO_TYPE, string>();
            lstMenu.Add(PayInterface.Envr.VO_TYPE.Charge, Resources.NameCharge);
            lstMenu.Add(PayInterface.Envr.VO_TYPE.Deducate, Resources.NameDeducate);

            // Must run after InitializeComponent, because it writes the font size of ufteExplan.
            getFontSize();

            _ActiveCh = _ActiveDed = 0;
            _ActiveGrp = PayInterface.Envr.VO_TYPE.Charge;

            _Tn = _PersonName = _Period = string.Empty;

            tab_charge = new CALCPAPEREXTDataTable();
            tab_deducate = new CALCPAPEREXTDataTable();

            pBackGround.Padding = new Padding(10, 10, 10, 5);

            // The toolbar may be absent, so the lookup is checked before its hover and pressed
            // backgrounds are made transparent.
            UltraToolbar utb = utbmExplan.Toolbars["utbMain"];
            if (utb != null)
            {
                utb.Settings.HotTrackAppearance = new Infragistics.Win.Appearance { BackColor = Color.Transparent };
                utb.Settings.PressedAppearance = new Infragistics.Win.Appearance { BackColor = Color.Transparent };
            }

        }

        void ViewExplan_Load(object sender, EventArgs e)
        {
            // Groups are rebuilt from lstMenu on every load, so each group ends up holding exactly
            // one list view at Controls[0], which all later lookups cast to UltraListView.
            uebVos.Groups.Clear();

            UltraExplorerBarGroup group;
            UltraListView ulv;

            foreach (var pair in lstMenu)
            {
                group = uebVos.Groups.Add(((int)pair.Key).ToString(), pair.Value);

                ulv = new UltraListView();
                ulv.Name = "ulvGrp" + pair.Key.ToString();
                ulv.Dock = System.Windows.Forms.DockStyle.Fill;
                ulv.ViewSettingsList.MultiColumn = false;
                ulv.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
                ulv.View = UltraListViewStyle.List;
                ulv.ItemSettings.HideSelection = false;
                ulv.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
                // Activating an item refreshes the text from whichever group is active, so one
                // handler serves every list.
                ulv.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(ulv_ItemActivated);
                        
                // A zero image size together with a null default image shows the items as text
                // only.
                ulv.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
                ulv.ItemSettings.DefaultImage = null;
                ulv.SubItemColumns.Add("MainCol");
                ulv.SubItemColumns[0].Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;

                group.Container.Controls.Add(ulv);
            }


            UltraListView ulvCh = null;
            UltraListViewItem itemCh = null;
            foreach (CALCPAPEREXTRow row in tab_charge.Rows)
            {
                // The Charge group's list is looked up by the key built from the enum's integer
                // value, matching the key given in the group loop above.
                ulvCh = uebVos.Groups[((int)Envr.VO_TYPE.Charge).ToString()].Container.Controls[0] as UltraListView;
                itemCh = ulvCh.Items.Add(row.CODE.ToString(), row.NAME);
                itemCh.SubItems[0].Value = row.NAME;
                // Rows flagged HAND are drawn in blue; other rows keep the default color.
                if (row.HAND)
                {
                    SetColorNonSystemNode(itemCh);
                }
                else
                {
                    SetColorSystemNode(itemCh);
                }
                // The requested item becomes active only if it belongs to the requested group, so
                // a deduction with the same code as _ActiveCh is not picked.
                if (_ActiveGrp == Envr.VO_TYPE.Charge && row.CODE == _ActiveCh)
                {
                    ulvCh.ActiveItem = itemCh;
                }
            }

            UltraListView ulvDed = null;
            UltraListViewItem itemDed = null;
            foreach (CALCPAPEREXTRow row in tab_deducate.Rows)
            {
                ulvDed = uebVos.Groups[((int)Envr.VO_TYPE.Deducate).ToString()].Container.Controls[0] as UltraListView;
                itemDed = ulvDed.Items.Add(row.CODE.ToString(), row.NAME);
                itemDed.SubItems[0].Value = row.NAME;
                if (row.HAND)
                {
                    SetColorNonSystemNode(itemDed);
                }
                else
                {
                    SetColorSystemNode(itemDed);
                }
                if (_ActiveGrp == Envr.VO_TYPE.Deducate && row.CODE == _ActiveDed)
                {
                    ulvDed.ActiveItem = itemDed;
                }
            }

            // With no requested code, the first item becomes active and selected; setAltActiveItem
            // does nothing when the list is empty or already has an active or selected item.
            if (_ActiveCh == 0 && uebVos.Groups.Exists(getKey(Envr.VO_TYPE.Charge)))
            {
                setAltActiveItem(uebVos.Groups[getKey(Envr.VO_TYPE.Charge)], 0);
            }
            if (_ActiveDed == 0)
            {
                setAltActiveItem(uebVos.Groups[getKey(Envr.VO_TYPE.Deducate)], 0);
            }

            // Switching groups happens last so that both lists already hold their items; the
            // explicit ItemActivated call then shows the text even if no group-change event fires.
            setActiveGroup(uebVos, _ActiveGrp);

            ItemActivated(null);
        }

        void uebVos_ActiveGroupChanged(object sender, GroupEventArgs e)
        {
            ItemActivated(e.Group);
        }

        /// <summary>
        /// Builds the group key, for example a VO_TYPE whose integer value is 1 gives "1".
        /// </summary>
        string getKey(Envr.VO_TYPE type)
        {
            return ((int)type).ToString();
        }

        void ulv_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            ItemActivated(null);
        }

        /// <summary>
        /// A group passed from the group-change event decides the type; otherwise the bar's active
        /// group does, defaulting to Charge. The item itself is always taken from the bar's active
        /// group, and when there is none the editor text is left unchanged.
        /// </summary>
        void ItemActivated(UltraExplorerBarGroup group)
        {
            Envr.VO_TYPE type = Envr.VO_TYPE.Charge;
            if (group == null)
            {
                type = getActiveGroup();
            }
            else
            {
                type = (Envr.VO_TYPE)int.Parse(group.Key);
            }

            UltraListViewItem item = getActiveItem();
            if (item != null)
            {
                ufteExplan.Value = GetExplan(type, int.Parse(item.Key));
            }

        }

        /// <summary>
        /// Silently ignores a null bar or a type with no group; it sets both ActiveGroup and
        /// SelectedGroup so that the shown group and the active one agree.
        /// </summary>
        private void setActiveGroup(UltraExplorerBar bar, PayInterface.Envr.VO_TYPE index)
        {
            if (bar == null)
            {
                return;
            }
            string key = ((int)index).ToString();
            if (!bar.Groups.Exists(key))
            {
                return;
            }
            bar.ActiveGroup = bar.Groups[key];
            bar.SelectedGroup = bar.Groups[key];
        }

        private Envr.VO_TYPE getActiveGroup()
        {
            Envr.VO_TYPE type = Envr.VO_TYPE.Charge;
            if (uebVos.ActiveGroup != null)
            {
                type = (Envr.VO_TYPE)int.Parse(uebVos.ActiveGroup.Key);
            }
            return type;
        }

        private UltraListViewItem getActiveItem()
        {
            UltraListViewItem item = null;
            if (uebVos.ActiveGroup != null)
            {
                item = ((UltraListView)uebVos.ActiveGroup.Container.Controls[0]).ActiveItem;
            }
            return item;
        }

        /// <summary>
        /// Acts only when the list has more than index items and has neither an active item nor a
        /// selection, so an item activated earlier from _ActiveCh or _ActiveDed is kept. It returns
        /// the newly activated item, or null when nothing changed.
        /// </summary>
        private UltraListViewItem setAltActiveItem(UltraExplorerBarGroup group, int index)
        {
            if ((((UltraListView)group.Container.Controls[0]).Items.Count > index) && (((UltraListView)group.Container.Controls[0]).ActiveItem == null) && (((UltraListView)group.Container.Controls[0]).SelectedItems.Count == 0))
            {
                ((UltraListView)group.Container.Controls[0]).ActiveItem = ((UltraListView)group.Container.Controls[0]).Items[index];
                ((UltraListView)group.Container.Controls[0]).SelectedItems.Add(((UltraListView)group.Container.Controls[0]).Items[index], true);
                return ((UltraListView)group.Container.Controls[0]).ActiveItem;
            }
            else
                return null;
        }

        /// <summary>
        /// Color.Empty clears the item's own fore color so the list's default is used.
        /// </summary>
        private void SetColorSystemNode(UltraListViewItem item)
        {
            item.Appearance.ForeColor = Color.Empty;
        }

        private void SetColorNonSystemNode(UltraListViewItem item)
        {
            item.Appearance.ForeColor = Color.Blue;
        }

        /// <summary>
        /// The Charge type reads tab_charge and any other type reads tab_deducate. The first row
        /// with a matching CODE wins; a DBNull explanation or no matching row gives an empty
        /// string.
        /// </summary>
        string GetExplan(PayInterface.Envr.VO_TYPE type, int code)
        {
            string ret = string.Empty;
            CALCPAPEREXTDataTable tab;
            if(type == Envr.VO_TYPE.Charge)
                tab = tab_charge;
            else
                tab = tab_deducate;

            foreach (CALCPAPEREXTRow row in tab.Rows)
            {
                if(row.CODE == code)
                {
                    StringBuilder sb = new StringBuilder();
                    ret = row[tab.EXPLANColumn.ColumnName] == DBNull.Value ? string.Empty : row.EXPLAN;
                    sb.Append(ret);
                    ret = sb.ToString();
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Nothing is run when the export has no rows, for example when nothing is checked and no
        /// item is active.
        /// </summary>
        void ubPrint_Click(Object sender, EventArgs e)
        {
            DataSet ds = GetPrintList();
            if (ds.Tables[0].Rows.Count > 0)
            {
                REPEXEC exec = REPEXEC.SHOW;
                if (bPrintEdit) exec = REPEXEC.DESIGN;
                List<DataSet> lstDs = new List<DataSet>();
                lstDs.Add(ds);
                // The report code comes from the IPayReports service resolved in the current
                // environment, looked up with -1 and the EXPLAN key.
                ReportExec.ExecTmplFromDB(exec, Resources.NameExplan, (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports).GetReportCD(-1, EXPLAN), lstDs);
            }
        }

        /// <summary>
        /// Gathers checked item codes from every group into one list that does not record which
        /// group each code came from, so a row in either table whose CODE is in the list is
        /// exported.
        /// </summary>
        DataSet GetPrintList()
        {
            DataSet ds = new DataSet();

            List<int> codeList = new List<int>();

            foreach (UltraExplorerBarGroup group in uebVos.Groups)
            {
                foreach (UltraListViewItem item in ((UltraListView)group.Container.Controls[0]).Items)
                {
                    if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                    {
                        codeList.Add(int.Parse(item.Key));
                    }
                }
            }

            // The active item is used only when nothing at all is checked.
            if (codeList.Count == 0)
            {
                UltraListViewItem item = getActiveItem();
                if (item != null)
                {
                    codeList.Add(int.Parse(item.Key));
                }
            }

            DataTable dtEXPLAN = new DataTable();
            dtEXPLAN.TableName = EXPLAN;

            Env.Instance().Unit.AddColumn(dtEXPLAN, "TN", Type.GetType("System.String"), "Тн");
            Env.Instance().Unit.AddColumn(dtEXPLAN, "NAME", Type.GetType("System.String"), "ПІБ");
            Env.Instance().Unit.AddColumn(dtEXPLAN, "DT_RP", Type.GetType("System.String"), "Період");

            Env.Instance().Unit.AddColumn(dtEXPLAN, "TYPE", Type.GetType("System.String"), "Тип ВО");//Вид вО (нарахув, відрах)
            // Charge-table column names and types are used for the code, name and explanation
            // columns, which holds for deduction rows because both tables share the CALCPAPEREXT
            // schema.
            Env.Instance().Unit.AddColumn(dtEXPLAN, tab_charge.CHARCODEColumn.ColumnName, tab_charge.CHARCODEColumn.DataType, "Код ВО");
            Env.Instance().Unit.AddColumn(dtEXPLAN, "NUM", tab_charge.NAMEColumn.DataType, "Найменування ВО");
            Env.Instance().Unit.AddColumn(dtEXPLAN, tab_charge.EXPLANColumn.ColumnName, tab_charge.EXPLANColumn.DataType, "Роз'яснення розрахунку");

            List<CALCPAPEREXTDataTable> tabs = new List<CALCPAPEREXTDataTable>();
            tabs.Add(tab_charge);
            tabs.Add(tab_deducate);

            ds.Tables.Add(dtEXPLAN);

            DataRow row;
            // Charge rows come before deduction rows in the output, each table in its own row
            // order.
            foreach (CALCPAPEREXTDataTable tab in tabs)
            {
                foreach (CALCPAPEREXTRow rowCalc in tab.Rows)
                {
                    if (codeList.Contains((int)rowCalc.CODE))
                    {
                        row = dtEXPLAN.NewRow();
                        row["TN"] = _Tn;
                        row["NAME"] = _PersonName;
                        row["DT_RP"] = _Period;
                        // The type is decided by comparing table references, so only rows from
                        // tab_charge are labelled as charges.
                        row["TYPE"] = tab == tab_charge ? Resources.NameCharge : Resources.NameDeducate;
                        row["NUM"] = rowCalc[tab_charge.NAMEColumn.ColumnName];
                        row[tab_charge.CHARCODEColumn.ColumnName] = rowCalc[tab_charge.CHARCODEColumn.ColumnName];
                        row[tab_charge.EXPLANColumn.ColumnName] = rowCalc[tab_charge.EXPLANColumn.ColumnName];
                        row.Table.Rows.Add(row);
                        // Marks the new row as unchanged, so the exported table carries no pending
                        // additions.
                        row.AcceptChanges();
                    }
                }
            }

            return ds;
        }
        void ViewExplan_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }

            // Ctrl+Alt+D flips template design mode, and the caption is rebuilt from scratch so
            // the suffix is never added twice.
            if (e.Alt && e.Control && e.KeyCode == Keys.D)
            {
                bPrintEdit = !bPrintEdit;

                Text = ResourceReestr.NameExplan;
                if (bPrintEdit)
                {
                    Text += " (" + ResourceReestr.NameEditTmplExplan + ")";
                }
            }
        }

        private void utbmExplan_ToolClick(Object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "btZoomIn":
                    Zoom(true);
                    break;
                case "btZoomOut":
                    Zoom(false);
                    break;
                case "btPrint":
                    // The print handler ignores its arguments, so passing nulls is fine here.
                    ubPrint_Click(null, null);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Both buttons are re-enabled first, so reaching one bound never leaves the opposite
        /// button disabled. The size moves 1 point per click and is clamped to fixed bounds based
        /// on 8.25 rather than on the loaded size: from 8.25, twelve zoom-ins reach 20.25 and
        /// disable zoom-in; from 10, eleven clicks give 21, which is clamped to 20.25.
        /// </summary>
        private void Zoom(bool zoomin)
        {
            float initfsize = 8.25f;

            if (!(utbmExplan.Tools["btZoomIn"] as ButtonTool).SharedProps.Enabled)
            {
                (utbmExplan.Tools["btZoomIn"] as ButtonTool).SharedProps.Enabled = true;
            }
            if (!(utbmExplan.Tools["btZoomOut"] as ButtonTool).SharedProps.Enabled)
            {
                (utbmExplan.Tools["btZoomOut"] as ButtonTool).SharedProps.Enabled = true;
            }

            if (zoomin)
            {
                ufteExplan.Appearance.FontData.SizeInPoints += 1;
                if (ufteExplan.Appearance.FontData.SizeInPoints >= initfsize + 12)
                {
                    ufteExplan.Appearance.FontData.SizeInPoints = initfsize + 12;
                    (utbmExplan.Tools["btZoomIn"] as ButtonTool).SharedProps.Enabled = false;
                }
            }
            else
            {
                ufteExplan.Appearance.FontData.SizeInPoints -= 1;

                // The lower bound is 8.25 - 3 = 5.25; from 8.25, three zoom-outs reach it and
                // disable zoom-out.
                if (ufteExplan.Appearance.FontData.SizeInPoints <= initfsize - 3)
                {
                    ufteExplan.Appearance.FontData.SizeInPoints = initfsize - 3;
                    (utbmExplan.Tools["btZoomOut"] as ButtonTool).SharedProps.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Reads the size from the INI section named after the form; a missing or empty value, a
        /// parse failure or any exception leaves the current fontSize, and the result is always
        /// applied to the editor.
        /// </summary>
        private void getFontSize()
        {
            try
            {
                string param;
            if (Env.Instance().EnvIni.GetParam(this.Name, prmSize, out param) && !string.IsNullOrEmpty(param))
            {
                // float.Parse uses the current culture, so a value stored with another decimal
                // separator may fail and fall back to the default.
                fontSize = float.Parse(param);
            }
            }
            catch { ;}

            ufteExplan.Appearance.FontData.SizeInPoints = fontSize;
        }

        /// <summary>
        /// Writes the editor's size back only when it differs from the loaded value, so an
        /// unchanged size leaves the INI untouched.
        /// </summary>
        private void setFontSize()
        {
            if (fontSize != ufteExplan.Appearance.FontData.SizeInPoints)
            {
                Env.Instance().EnvIni.SetParam(this.Name, prmSize, ufteExplan.Appearance.FontData.SizeInPoints);
            }
        }

        /// <summary>
        /// Saving on FormClosed stores the size the user zoomed to during this session.
        /// </summary>
        private void ViewExplan_FormClosed(object sender, FormClosedEventArgs e)
        {
            setFontSize();
        }



    }
}
