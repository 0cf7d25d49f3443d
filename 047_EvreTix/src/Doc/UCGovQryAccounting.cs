/*
 * Shows the current firm's budget settlement items for a chosen year, tax office and payment type
 * in a three-column grid, with the two filter lists on the left. Changes to the year or to either
 * list call LoadData without a signature, which does nothing when the selection matches the last
 * loaded snapshot or a load is already in progress. The refresh button first gets a signature from
 * MakeSignedData, which is cached in _AuthData, and then forces a load on a worker thread.
 * LoadData fetches items and parameters from IGovQry, refills the lists when the year changes or
 * after a signed load, binds the grid through container editors and records the loaded selection.
 * Detail clicks in the first column go through DetClick to OpenDetView, which reuses the cached
 * signature.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using static ZvitData.CertDS;
using EvreTix.Doc.GovQry;
using EvreTix.Properties;
using EvreTix.RTFDoc;
using EvreTix.UserControls;
using EvreTix.Utl;
using ZvitInterface;
using ZvitInterface.GovAPI;
using ZvitInterface.UniCrypt;
using MELVILIA.Config;
using ZvitInterface.GovAPI;
using Infragistics.Win.UltraWinTabControl;
using Nullable = System.Nullable;

namespace EvreTix.Doc
{
    using Utils = ZvitClientInterface.Utils;
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCGovQryAccounting : UserControl, ITabUserControl2, ITabUserControl, ISubSysFilter
    {
        #region Constants

        /// <summary>
        /// Shown in the toolbar label, and copied to the status bar, when parameters are missing or
        /// report DateTime.MinValue as the last update.
        /// </summary>
        private const String LblNoDataText = "Відсутні дані для відображення";
        /// <summary>
        /// Cell backgrounds applied in ugData_InitializeRow: the middle column is blue and the
        /// outer two are white, matching the header colours set in the designer.
        /// </summary>
        public static readonly Color BlueBackColor = Color.FromArgb(244, 249, 253);
        public static readonly Color WhilteBackColor = Color.White;

        #endregion

        #region Private fields
        /// <summary>
        /// Snapshot of the year, tax office and payment type from the last completed load, written
        /// by SetCurrentLoaded and compared with the live selection in IsCurrentLoaded.
        /// </summary>
        private Nullable<Int32> _CurrentYear;
        private TaxInfo _CurrentDpi;
        private String _CurrentPay;
        /// <summary>
        /// Reentrancy counter: while it is nonzero, LoadData called without signed data returns at
        /// once. It is raised while the year combo is filled and around every load, so selection
        /// events fired during that work don't start a nested load.
        /// </summary>
        private Int32 _LockReload;

        /// <summary>
        /// Items returned by the last GetGovBudget call, also used by the Excel export; set to null
        /// when that call throws.
        /// </summary>
        List<GovBudgetItem> data;

        /// <summary>
        /// Signature over the firm's EDRPOU, created once by MakeSignedData and reused for every
        /// later refresh and detail request of this control.
        /// </summary>
        private Byte[] _AuthData;

        #endregion

        #region Private properties

        /// <summary>
        /// Null when nothing is selected, when the combo text isn't an integer, or when it parses
        /// to 0.
        /// </summary>
        private Nullable<Int32> CurrentYear
        {
            get
            {
                Int32 v;
                if (this.tsComboYear.SelectedIndex >= 0 && Int32.TryParse(this.tsComboYear.Text, out v)&& (v != 0))
                {
                    return v;
                }

                return null;
            }
        }

        /// <summary>
        /// Index 0 is the synthetic "Всі" entry added by LoadTaxInspList, so choosing it, or having
        /// no active item, gives null, meaning no tax office filter.
        /// </summary>
        private TaxInfo CurrentDpi
        {
            get
            {
                UltraListViewItem li = Utils.GetListActiveItem(this.lvTaxInsp);
                if (li != null && li.Index > 0)
                {
                    return li.Value as TaxInfo;
                }

                return null;
            }
        }

        /// <summary>
        /// Same rule as CurrentDpi: the first entry stands for all payment types and maps to null.
        /// </summary>
        private String CurrentPay
        {
            get
            {
                UltraListViewItem li = Utils.GetListActiveItem(this.lvPayType);
                if (li != null && li.Index > 0)
                {
                    return li.Value?.ToString();
                }

                return null;
            }
        }

        /// <summary>
        /// The tax office is compared by reference, so it only matches when the active list item
        /// still holds the same TaxInfo instance stored at the last load.
        /// </summary>
        private Boolean IsCurrentLoaded => Nullable.Equals(this.CurrentYear, this._CurrentYear)
            && Object.ReferenceEquals(this.CurrentDpi, this._CurrentDpi)
            && String.Equals(this.CurrentPay, this._CurrentPay);

        #endregion

        PerCombo PerCombos = new PerCombo();
        public UCGovQryAccounting()
        {
            this.InitializeComponent();

            // Any SelectedIndexChanged raised while the combo is filled reaches LoadData with the
            // lock set, so the constructor itself never starts a load.
            this._LockReload++;
            try
            {
                PerCombo.FillYearCombo(DateTime.Today, this.tsComboYear);
            }
            finally
            {
                this._LockReload--;
            }

            // The left panel and both labels take the subsystem colour, and the panel width
            // follows the main window's left part.
            Color clrSubSys = Client.Globals.MainWindow.GetSubSysColor(SubSystems.GovQry);
            this.zvitClrPnlLeft.Width = Client.Globals.MainWindow.GetLeftPartWidth();
            this.zvitClrPnlLeft.BackColor = clrSubSys;
            this.ultraLabel1.Appearance.BackColor = clrSubSys;
            this.lblReqTypes.Appearance.BackColor = clrSubSys;

            // Each filter box is bound to the list it narrows.
            this.FilterODPS.ListView = this.lvTaxInsp;
            this.FilterPayment.ListView = this.lvPayType;
        }

        /// <summary>
        /// Reuses an instance already hosted by the main window, or creates and links a new one,
        /// then activates it and applies the subsystem colour.
        /// </summary>
        public static void Run(IMainWindow w)
        {
            UCGovQryAccounting ctlTarg = null;   // to avoid opening as many subsys chlds as it is posible
            // Each tab control and its chain of parents are walked; the inner break leaves the do
            // loop and the check after it leaves the foreach.
            foreach (UserControl ctlChk in w.TabUserControls)
            {
                Control ctlIter = ctlChk;
                do
                {
                    if (ctlIter is UCGovQryAccounting)
                    {
                        ctlTarg = ctlIter as UCGovQryAccounting;
                        break;
                    }

                    ctlIter = ctlIter.Parent;
                } while (ctlIter != null);

                if (ctlTarg != null)
                {
                    break;
                }
            }

            if (ctlTarg == null)
            {
                ctlTarg = new UCGovQryAccounting();
                w.LinkControl(ctlTarg);
            }

            w.ActivateControl(ctlTarg);
            w.ApplySubSysSubColor(SubSystems.GovQry, ctlTarg);
        }

        #region ITabUserControl2 implementation

        /// <summary>
        /// The setter ignores its value; the caption always comes from resources.
        /// </summary>
        public String Caption
        {
            get { return Properties.GovQry.AccCaption; }

            set { }
        }

        public Boolean CloseQuery()
        {
            return true;
        }

        /// <summary>
        /// Takes the unsigned path, so it reloads nothing while the selection matches the last
        /// load.
        /// </summary>
        public void RefreshView()
        {
            this.LoadData(null);
        }

        /// <summary>
        /// Relabels the shared print button and makes the export item visible and enabled while
        /// this control is active.
        /// </summary>
        public void UpdateMenu()
        {
            ButtonTool btPrint = Client.Globals.MainWindow.GetButtonToolByName("print_rst");
            if (btPrint != null)
            {
                btPrint.SharedProps.Caption = "Друк реєстру";
            }

            ToolBase tlExp = Client.Globals.MainWindow.GetMenuItemByName("exportRst");
            if (tlExp != null)
            {
                tlExp.SharedProps.Enabled = tlExp.SharedProps.Visible = true;
            }
        }

        #endregion

        #region ISubSysFilter implementation

        public void FillFilter(DataTable emptyTbl)
        {
            // nothing
        }

        public void ApplyFilter(Dictionary<String, String> filtdict)
        {
            // nothing
        }

        #endregion

        #region Data loading and showing

        /// <summary>
        /// With null signedData the load is skipped when nothing changed or a load is running, and
        /// otherwise runs synchronously with no wait window. A non-null signature always loads, on
        /// a worker thread behind a wait window.
        /// </summary>
        private void LoadData(Byte[] signedData)
        {
            if (signedData == null)
            {
                if (this.IsCurrentLoaded || this._LockReload != 0)
                {
                    return;
                }
            }

            // Raised for forced loads as well, so list rebuilds and selection changes below can't
            // trigger a recursive load.
            this._LockReload++;
            try
            {
                var govQry = MELVILIAEnvironment.GetObject<IGovQry>();
                var accData = new List<GovQryAccData>();

                APIErrorInfo error = new APIErrorInfo(ErrorRequestType.Undefined);
                // The delegate writes this.data and fills the captured error through ref, so the
                // service's error details can be read after the call ends on either thread.
                ThreadStart ts = delegate
                {
                    try
                    {
                        this.data = govQry.GetGovBudget(
                            this.CurrentYear.GetValueOrDefault(),
                            signedData,
                            Client.Globals.UserID,
                            Client.Globals.CurrentFirm,
                            this.CurrentDpi, this.CurrentPay, ref error);
                    }
                    catch (Exception ex)
                    {
                        this.data = null;
                        MsgBox.Show("Помилка:" + Environment.NewLine + ex.Message, MessageBoxIcon.Error);
                    }
                };
                Object status = signedData == null ? null : Client.Globals.MainWindow.ShowWait("Зачекайте ...");
                try
                {
                    if (signedData != null)
                    {
                        Thread thr = new Thread(ts);
                        thr.Start();
                        // Join(10) waits up to 10 ms per turn, and DoEvents keeps the UI painting
                        // while the worker runs.
                        while (!thr.Join(10))
                        {
                            Application.DoEvents();
                        }
                    }
                    else
                    {
                        ts();
                    }
                }
                finally
                {
                    if (status != null)
                    {
                        Client.Globals.MainWindow.HideWait(status);
                    }
                }

                // On a service error the user is offered a request document instead; a
                // service-down error gets the longer message.
                if (!String.IsNullOrEmpty(error.ErrorText))
                {
                    // The group code depends on whether the current firm is a legal entity; only
                    // its first six characters are used to look up the form code.
                    String linkTypeDoc = Client.Globals.IsCurrFirmJur ? "J1300203" : "F1300203";
                    var result = DialogResult.None;
                    if (error.IsServiceDown)
                    {
                        result = MsgBox.Show($"Не вдалося підключитися до сервісу Стан розрахунків з бюджетом." +
                            $"{Environment.NewLine}Можливо, ваша система не підтримує сучасні стандарти безпеки (TLS 1.3),\r\nабо доступ до сервісу cabinet.tax.gov.ua заблоковано внутрішніми правилами компанії." +
                            $"{Environment.NewLine}Для отримання даних відправте Запит про отримання витягу щодо розрахунків з бюджетом.\r" +
                            $"Сформувати запит?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    else
                    {
                        result = MsgBox.Show($"Увага! {error.ErrorText}" +
                            $"{Environment.NewLine}Для отримання даних відправте Запит про отримання витягу щодо розрахунків з бюджетом." +
                            $"{Environment.NewLine}Сформувати запит?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }

                    if (result == DialogResult.Yes)
                    {
                        // The new document covers the current month, dated to its first day with a
                        // monthly period, and is reopened and shown in the GovQry editor.
                        var storage = ObjHelper.GetReps;
                        var crtParam = new DocCrtParam()
                        {
                            FormCode = storage.GetFormCodeByGrpCode(linkTypeDoc.Substring(0, 6), false, false, new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1)),
                            CrtUserId = Client.Globals.UserID,
                            OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                            IDOrg = Client.Globals.CurrentFirm,
                            PerDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1),
                            PerType = EPeriodType.Month,
                        };
                        var d = storage.CreateDocument(crtParam);

                        var doc = storage.OpenDocument(d, false);
                        var editParams = new GovQry.GovQryDocEditParams();
                        DocManager.OpenDocView(doc, editParams, SubSystems.GovQry, false, null, true);
                    }

                }

                // Read before SetCurrentLoaded runs. Example: after loading 2023 and switching the
                // combo to 2024, prevYear is 2023, so both lists are rebuilt; changing only the
                // tax office keeps them.
                Nullable<Int32> prevYear = this._CurrentYear;

                // Parameters are fetched even when the data call failed; a null result still
                // clears the lists to their "Всі" entries and shows the no-data text.
                GovBudgetParameters param = govQry.GetGovBudgetParameters(this.CurrentYear.GetValueOrDefault(),
                                                                               Client.Globals.CurrentFirm);
                if (!Nullable.Equals(this.CurrentYear, prevYear) || signedData != null)
                {
                    this.LoadTaxInspList(param?.TaxList);
                    this.LoadPayList(param?.PaymentNames);
                }

                if (param != null && param.LastUpdate != DateTime.MinValue)
                {
                    this.lblLastDate.Text = param.LastUpdate.ToString("Дані станом на: dd.MM.yyyy HH:mm");
                }
                else
                {
                    this.lblLastDate.Text = LblNoDataText;
                }

                // Set status bar label caption
                LabelTool statusbarLbl = Client.Globals.MainWindow.GetLabelToolByName("lblLastDate");
                if (statusbarLbl != null)
                {
                    statusbarLbl.SharedProps.Caption = this.lblLastDate.Text;
                }

                // Each item is wrapped for the grid; when data is null an empty list is bound.
                if (this.data != null)
                {
                    foreach (GovBudgetItem item in this.data)
                    {
                        accData.Add(new GovQryAccData(item));
                    }
                }
                this.BindGridData(accData);

                // Reached only if nothing above threw; otherwise the old snapshot stays and the
                // same selection will load again on the next event.
                this.SetCurrentLoaded();
            }
            finally
            {
                this._LockReload--;
            }
        }

        /// <summary>
        /// Gets a signature first, possibly prompting for a certificate, and stops if none is made.
        /// Detail rows are fetched on a worker thread for the item's year, its Sti parsed as an
        /// integer, and its payment id; then either the error is shown or the detail view opens.
        /// </summary>
        private void OpenDetView(GovBudgetItem budgetItem)
        {
            IGovQry govQry = MELVILIAEnvironment.GetObject<IGovQry>();
            List<GovBudgetDetItem> items = null;
            Boolean failed = false;
            APIErrorInfo error = new APIErrorInfo(ErrorRequestType.Undefined);
            if (this._AuthData == null)
            {
                this.MakeSignedData();
            }

            if (this._AuthData == null)
            {
                return;
            }

            ThreadStart ts = delegate
            {
                try
                {
                    items = govQry.GetGovBudgetDet(budgetItem.UpdateYear, Int32.Parse(budgetItem.Sti),
                        budgetItem.IDPMNT, this._AuthData, Client.Globals.UserID, ref error);
                }
                catch (Exception ex)
                {
                    // Marks an exception already reported in the delegate, so no second message
                    // follows; service errors arrive through error.ErrorText instead.
                    failed = true;
                    MsgBox.Show("Помилка:" + Environment.NewLine + ex.Message, MessageBoxIcon.Error);
                }
            };
            Object status = Client.Globals.MainWindow.ShowWait("Зачекайте ...");
            try
            {
                Thread thr = new Thread(ts);
                thr.Start();
                while (!thr.Join(10))
                {
                    Application.DoEvents();
                }
            }
            finally
            {
                if (status != null)
                {
                    Client.Globals.MainWindow.HideWait(status);
                }
            }

            if (failed)
            {
                return;
            }

            if (!String.IsNullOrEmpty(error.ErrorText))
            {
                MsgBox.Show("Увага! " + error.ErrorText, MessageBoxIcon.Error);
            }
            else
            {
                UCGovQryAccDet.Run(budgetItem, items);
            }
        }

        private void SetCurrentLoaded()
        {
            this._CurrentYear = this.CurrentYear;
            this._CurrentDpi = this.CurrentDpi;
            this._CurrentPay = this.CurrentPay;
        }

        /// <summary>
        /// New editors are built on every bind. Only Data1 gets an editing control, and both of its
        /// controls carry DetClick so clicks open details; Data2 and Data3 only render. A null list
        /// binds as empty.
        /// </summary>
        private void BindGridData(List<GovQryAccData> data)
        {
            ugData.DataSource = data ?? new List<GovQryAccData>();
            UltraControlContainerEditor editor1 = new UltraControlContainerEditor()
            {
                RenderingControl = new UCGovQryAccTax() { DetClick = DetClick },
                RenderingControlPropertyName = "Value",
                EditingControl = new UCGovQryAccTax() { DetClick = DetClick },
                EditingControlPropertyName = "Value",
                EnterEditModeMouseBehavior = EnterEditModeMouseBehavior.EnterEditModeAndClick
            };

            UltraControlContainerEditor editor2 = new UltraControlContainerEditor()
            {
                RenderingControl = new UCGovQryAccAcc(),
                RenderingControlPropertyName = "Value"
            };

            UltraControlContainerEditor editor3 = new UltraControlContainerEditor()
            {
                RenderingControl = new UCGovQryAccSum(),
                RenderingControlPropertyName = "Value"
            };

            // The old editors are read before the new ones are assigned and disposed only
            // afterwards, so the grid never holds a disposed editor.
            Object old1 = ugData.DisplayLayout.Bands[0].Columns["Data1"].EditorComponent;
            Object old2 = ugData.DisplayLayout.Bands[0].Columns["Data2"].EditorComponent;
            Object old3 = ugData.DisplayLayout.Bands[0].Columns["Data3"].EditorComponent;
            ugData.DisplayLayout.Bands[0].Columns["Data1"].EditorComponent = editor1;
            ugData.DisplayLayout.Bands[0].Columns["Data2"].EditorComponent = editor2;
            ugData.DisplayLayout.Bands[0].Columns["Data3"].EditorComponent = editor3;
            DisposeEditor(old1);
            DisposeEditor(old2);
            DisposeEditor(old3);
        }

        /// <summary>
        /// Anything that isn't a container editor, null included, is ignored; hosted controls are
        /// disposed before the editor itself.
        /// </summary>
        private static void DisposeEditor(Object component)
        {
            UltraControlContainerEditor ed = component as UltraControlContainerEditor;
            if (ed == null)
            {
                return;
            }

            ed.RenderingControl?.Dispose();
            ed.EditingControl?.Dispose();
            ed.Dispose();
        }

        /// <summary>
        /// The list always starts with "Всі" (codes 0), followed by the given offices; a null list
        /// leaves only that entry. Selecting it afterwards makes CurrentDpi null.
        /// </summary>
        private void LoadTaxInspList(List<TaxInfo> taxinsp)
        {
            this.lvTaxInsp.BeginUpdate();

            try
            {
                this.lvTaxInsp.Items.Clear();
                this.lvTaxInsp.Items.Add(new UltraListViewItem { Value = new TaxInfo { DistrictCode = 0, RegionCode = 0, Name = "Всі" } });
                if (taxinsp != null)
                {
                    foreach (TaxInfo t in taxinsp)
                    {
                        this.lvTaxInsp.Items.Add(new UltraListViewItem { Value = t });
                    }
                }
            }
            finally
            {
                this.lvTaxInsp.EndUpdate();
            }

            Utils.SetListSelection(this.lvTaxInsp, this.lvTaxInsp.Items[0]);
        }

        /// <summary>
        /// Same layout as the tax office list: "Всі" first, then the payment names, with the first
        /// item selected so CurrentPay is null.
        /// </summary>
        private void LoadPayList(List<String> payments)
        {
            this.lvPayType.BeginUpdate();

            try
            {
                this.lvPayType.Items.Clear();
                this.lvPayType.Items.Add(new UltraListViewItem { Value = "Всі" });
                if (payments != null)
                {
                    foreach (String pn in payments)
                    {
                        this.lvPayType.Items.Add(new UltraListViewItem { Value = pn });
                    }
                }
            }
            finally
            {
                this.lvPayType.EndUpdate();
            }

            Utils.SetListSelection(this.lvPayType, this.lvPayType.Items[0]);
        }

        /// <summary>
        /// Returns the cached signature when there is one. Otherwise it requires at least one
        /// signing certificate for the firm, lets the user pick one inside a crypto transaction,
        /// connects a hardware key when the token needs it, and signs the UTF-8 bytes of the firm's
        /// EDRPOU. Cancelling or any failure returns null, and only a success is cached.
        /// </summary>
        private Byte[] MakeSignedData()
        {
            if (this._AuthData != null)
            {
                return this._AuthData;
            }

            CERTIFDataTable certTable = ObjHelper.GetCert.GetOrgCertReestr(Client.Globals.CurrentFirm, CertAppointment.Sign);
            if (certTable.Count == 0)
            {
                MsgBox.Show("У організації відсутні сертифікати. Завантажте сертифікати і повторіть спробу", MessageBoxIcon.Hand);
                return null;
            }
            Guid? user = DocSigner.BeginCryptoTrans(true);
            try
            {
                using (FormSelectCert frm = new FormSelectCert(DocSignState.New, certTable, user))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        return null;
                    }

                    // Receives the key connection result, which is passed into MakeSign; it stays
                    // 0 when no token is chosen.
                    Int32 func_res = 0;
                    if (frm.Token != null)
                    {
                        if (UniCryptWrapper.Dongles_UseConnectKey(frm.TokenId))
                        {
                            // A nonzero connect result aborts without a message.
                            if (UniCryptWrapper.Dongles_ConnectKey(frm.TokenId, frm.SelSKeyPwd, out func_res) != 0)
                                return null;
                        }
                    }
                    Byte[] signedData;
                    func_res = UniCryptWrapper.MakeSign(Encoding.UTF8.GetBytes(Client.Globals.CurrentFirmEDRPOU), out signedData,
                        frm.SelSKeyBuffer, func_res, frm.SelCertBuffer, frm.SelSKeyPwd, false,
                        Client.Globals.UserID, true, false, true, Client.Globals.InteropMode, false, false, false);

                    if (func_res != 0)
                    {
                        MsgBox.Show("Помилка підписання: " + func_res, MessageBoxIcon.Hand);
                        return null;
                    }

                    this._AuthData = signedData;
                    return signedData;
                }
            }
            finally
            {
                // Runs on every exit, including the early returns inside the using block.
                DocSigner.EndCryptoTrans(user);
            }
        }

        #endregion

        #region Event handlers

        #region Grid event handlers

        /// <summary>
        /// Sets active and selected backgrounds to the normal ones, so highlighting never recolours
        /// a cell; cells 0 to 2 follow the Data1 to Data3 order.
        /// </summary>
        private void ugData_InitializeRow(Object sender, InitializeRowEventArgs e)
        {
            UltraGridCell c = e.Row.Cells[0];
            c.ActiveAppearance.BackColor = UCGovQryAccounting.WhilteBackColor;
            c.SelectedAppearance.BackColor = UCGovQryAccounting.WhilteBackColor;
            c.Appearance.BackColor = UCGovQryAccounting.WhilteBackColor;

            c = e.Row.Cells[1];
            c.ActiveAppearance.BackColor = UCGovQryAccounting.BlueBackColor;
            c.SelectedAppearance.BackColor = UCGovQryAccounting.BlueBackColor;
            c.Appearance.BackColor = UCGovQryAccounting.BlueBackColor;

            c = e.Row.Cells[2];
            c.ActiveAppearance.BackColor = UCGovQryAccounting.WhilteBackColor;
            c.SelectedAppearance.BackColor = UCGovQryAccounting.WhilteBackColor;
            c.Appearance.BackColor = UCGovQryAccounting.WhilteBackColor;
        }

        #endregion

        #region ToolBar event handlers

        /// <summary>
        /// The only caller that passes a signature, so it reloads even when the selection is
        /// unchanged.
        /// </summary>
        private void btRefresh_Click(Object sender, EventArgs e)
        {
            Byte[] signedData = this.MakeSignedData();
            if (signedData != null)
            {
                this.LoadData(signedData);
            }
        }

        /// <summary>
        /// Selection handlers use the unsigned path, which does nothing when the selection matches
        /// the last load or a load is running.
        /// </summary>
        private void tsComboYear_SelectedIndexChanged(Object sender, EventArgs e)
        {
            this.LoadData(null);
        }

        private void lvTaxInsp_ItemActivated(Object sender, ItemActivatedEventArgs e)
        {
            this.LoadData(null);
        }
        private void lvPayType_ItemActivated(Object sender, ItemActivatedEventArgs e)
        {
            this.LoadData(null);
        }

        #endregion

        #region Content event handlers

        /// <summary>
        /// Raised by the first-column controls with the row's GovBudgetItem as sender; any other
        /// sender is ignored.
        /// </summary>
        private void DetClick(Object sender, EventArgs e)
        {
            GovBudgetItem item = sender as GovBudgetItem;
            if (item != null)
            {
                this.OpenDetView(item);
            }
        }

        /// <summary>
        /// Exports the raw items from the last load, not the grid rows.
        /// </summary>
        private void exportExcel_Execute(ToolBase tool)
        {
            GovQryHelper.ExportBudgetToExcel(data);
        }

        /// <summary>
        /// Prints the grid with margins of 15 left, 75 right and 20 top and bottom, in hundredths
        /// of an inch; page-range choices are turned off and any error is shown in a message.
        /// </summary>
        public void print_rst_Execute(ToolBase tool)
        {
            try
            {
                using (PrintDialog dialog = new PrintDialog())
                {
                    using (InfragisticUltraGridPrintDocument doc = new InfragisticUltraGridPrintDocument(this.ugData))
                    {
                        doc.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(15, 75, 20, 20);

                        dialog.Document = doc;
                        dialog.AllowCurrentPage = false;
                        dialog.AllowSomePages = false;
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            doc.Print();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show("Під час друку виникла помилка\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region

        /// <summary>
        /// On key-down messages (0x100 and 0x104) Ctrl+C copies the text of the active cell's
        /// rendering control when it implements IGovQryAccounting. Whenever the cell uses a
        /// container editor the key is consumed, even if nothing was copied; other keys and cells
        /// go through normal processing.
        /// </summary>
        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((msg.Msg == 0x100 || msg.Msg == 0x104) && keyData == (Keys.C | Keys.Control))
            {
                UltraControlContainerEditor container = this.ugData.ActiveCell?.EditorComponentResolved as UltraControlContainerEditor;
                if (container != null)
                {
                    IGovQryAccounting ctrl = container.RenderingControl as IGovQryAccounting;
                    if (ctrl != null)
                    {
                        Clipboard.SetText(ctrl.GetControlText());
                    }

                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #endregion
    }
}
