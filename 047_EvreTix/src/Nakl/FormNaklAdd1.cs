/*
 * Lists the documents attached to one base document and lets the user create, open, delete or send
 * them for signing. CallFormNaklAdd1 copies the period, number, date and base card code into
 * fields before ShowDialog, and the Load handler relies on them to fill the grid. Toolbar clicks
 * go through utManager_ToolClick. Add builds and pre-fills a new document, and Add and Edit open
 * the document view and set DialogResult to OK. Row activation enables or disables Send and Delete
 * by the row's send status. Reps and NaklInterf are resolved once from the environment provider
 * and cached.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitData;

namespace EvreTix.Nakl
{
    /// <summary>
    /// Форма по созданию накладных.
    /// </summary>
    public class FormNaklAdd1 : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Backing field for Reps; stays null until the first access.
        /// </summary>
        private ZvitInterface.IReps reps;
        private ZvitInterface.IReps Reps
        {
            get
            {
                // If the provider returns nothing usable, the `as` cast leaves the field null, so
                // the next access tries to resolve it again.
                if (reps == null)
                {
                    reps = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps;
                }

                return reps;
            }
        }

        #region Инициализация

        /// <summary>
        /// Runs before CallFormNaklAdd1 assigns the period, number and date fields, so nothing here
        /// may depend on them.
        /// </summary>
        public FormNaklAdd1()
        {
            InitializeComponent();

            // The TELDANEX workstation never offers sending for signature, so Send is both hidden and
            // disabled.
            if (ZvitClientInterface.Client.Globals.TELDANEXArm)
            {
                this.utManager.Tools["btnSend"].SharedProps.Visible = false;
                this.utManager.Tools["btnSend"].SharedProps.Enabled = false;
            }
            // The old-style images are applied first, and then the images for the keys in
            // _customRes are replaced.
            ZvitClientInterface.MenuUtils.ChangeImagesForToolBarOld(utManager, false);
            ZvitClientInterface.MenuUtils.ChangeImagesForToolBar(utManager, _customRes, false);
        }
        /// <summary>
        /// Maps toolbar tool keys to image resource names; btnAdd and btnSend share the same image.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
        {
           {"btnDel","delete_item"},
           {"btnAdd","add_item"},
           {"btnSend","add_item"},
           {"btnEdit","edit_item"}
        };

        /// <summary>
        /// Вызов формы.
        /// </summary>
        /// <param name="naklCardCode"></param>
        /// <param name="pertype"></param>
        /// <param name="perdate"></param>
        /// <param name="naklNum"></param>
        /// <param name="naklDate"></param>
        public static void CallFormNaklAdd1(long naklCardCode, int pertype, DateTime perdate, string naklNum, DateTime naklDate)
        {
            // The fields are set after construction but before ShowDialog, so FormNaklAdd1_Load
            // already sees them. ShowDialog blocks until the form closes.
            var frNakl = new FormNaklAdd1();
            frNakl.perdate = perdate;
            frNakl.pertype = pertype;
            frNakl.naklDate = naklDate;
            frNakl.naklNum = naklNum;
            frNakl.NaklCardCode = naklCardCode;
            frNakl.ShowDialog();
        }

        #endregion

        #region Методы обработки событий

        /// <summary>
        /// Обработка сообщений меню.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "btnAdd":
                {
                    // Добавить нарезку.
                    ZvitInterface.DocCrtParam crtParam = new ZvitInterface.DocCrtParam();
                    // Despite its name, this local holds the value GetFormCodeByCardCode returns
                    // for the base card, and that value is what IsExpProvisionPNForm checks.
                    long naklCardCode = ZvitInterface.ObjHelper.GetReps.GetFormCodeByCardCode(NaklCardCode);
                    long formCode = 0;

                    // Two flags choose among four form codes. For example, IsCurrFirmJur true with
                    // IsExpProvisionPNForm true gives 25202, and both false gives 24872.
                    if (ZvitClientInterface.Client.Globals.IsCurrFirmJur)
                        formCode = ZvitInterface.NaklFunction.IsExpProvisionPNForm(naklCardCode) ? 25202 : 24869;
                    else
                        formCode = ZvitInterface.NaklFunction.IsExpProvisionPNForm(naklCardCode) ? 25205 : 24872;

                    // The period comes from this form's fields, and the firm, its EDRPOU and the
                    // creating user come from Globals. pertype is cast straight to EPeriodType.
                    crtParam.FormCode = formCode;
                    crtParam.PerDate = perdate;
                    crtParam.PerType = (ZvitInterface.EPeriodType)pertype;
                    crtParam.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
                    crtParam.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                    crtParam.CrtUserId = ZvitClientInterface.Client.Globals.UserID;

                    // CreateDocument returns the card code of the new document, which is reopened
                    // here to edit its dataset.
                    long cardCode = this.Reps.CreateDocument(crtParam);

                    var docImpl = Reps.OpenDocument(cardCode, false);
                    DataSet ds = docImpl.GetDocumentDS();

                    // Pre-filling happens only when a MAIN table exists and has a row; otherwise
                    // the dataset is written back unchanged.
                    if (ds.Tables.Contains("MAIN"))
                    {
                        DataTable dtMain = ds.Tables["MAIN"];
                        if (dtMain.Rows.Count > 0)
                        {
                            // The first MAIN row receives the base date in N4, the base number in
                            // N3 and the current local time in N5.
                            dtMain.Rows[0]["N4"] = naklDate;
                            dtMain.Rows[0]["N3"] = naklNum;
                            dtMain.Rows[0]["N5"] = DateTime.Now;
                            // Four values from the base document are copied: N2_11, N2_12 and
                            // N2_13 go to N3_11, N3_12 and N3_13, and N4 goes to N7. Each is
                            // copied only when it is not DBNull, so the new document keeps its own
                            // value otherwise.
                            var dtInfoNakl = ZvitInterface.ObjHelper.GetNakl.GetNaklInfo(NaklCardCode);
                            if (dtInfoNakl.Rows.Count > 0)
                            {
                                if (dtInfoNakl.Rows[0]["N2_11"] != DBNull.Value)
                                    dtMain.Rows[0]["N3_11"] = dtInfoNakl.Rows[0]["N2_11"];
                                if (dtInfoNakl.Rows[0]["N2_12"] != DBNull.Value)
                                    dtMain.Rows[0]["N3_12"] = dtInfoNakl.Rows[0]["N2_12"];
                                if (dtInfoNakl.Rows[0]["N2_13"] != DBNull.Value)
                                    dtMain.Rows[0]["N3_13"] = dtInfoNakl.Rows[0]["N2_13"];
                                if (dtInfoNakl.Rows[0]["N4"] != DBNull.Value)
                                    dtMain.Rows[0]["N7"] = dtInfoNakl.Rows[0]["N4"];
                            }
                        }
                    }

                    // The dataset is written back before the view opens, so the view shows the
                    // pre-filled values.
                    docImpl.SetDocumentDS(ds);
                    Doc.DocManager.OpenDocView(docImpl, ZvitInterface.SubSystems.Document);
                    // Setting DialogResult closes this modal form, so the grid is not refreshed
                    // after an add.
                    this.DialogResult = DialogResult.OK;
                    break;
                }

                case "btnDel":
                    // Удалить нарезку.
                    if (CurrCardCode <= 0) return;
                    if (ZvitClientInterface.MsgBox.Show(ZvitShared.Resource.NaklResource.delrow, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                    // The record is removed through NaklInterf first, then the document through
                    // Reps, and then the grid is reloaded so the row disappears.
                    NaklInterf.DeleteJ1201102(CurrCardCode);
                    Reps.DeleteDocument(CurrCardCode);
                    RefreshGrid();
                    break;

                case "btnSend":
                {
                    // Отправить на подпись.
                    if (CurrCardCode <= 0) return;

                    // Only the first exported item is used. An empty list, a null list or a null
                    // first item ends the click silently.
                    List<ZvitInterface.ZDocExpItem> expItems = ZvitClientInterface.DocOperations.ExportToXml(CurrCardCode);
                    if (expItems == null || expItems.Count == 0 || expItems[0] == null) return;

                    // Registers the exported file in the signing registry. The first returned row
                    // supplies the CODE used for mailing below.
                    RepDS.DOCSIGNDataTable dtSign = Reps.SetDocumentToSigningReestr(CurrCardCode, expItems[0].FileBody, expItems[0].FileName, null);
                    RepDS.DOCSIGNRow signRow = dtSign.Count > 0 ? dtSign[0] : null;
                    if (signRow == null) return;

                    // If MakePackDocsSign returns false, nothing is mailed.
                    if (!Doc.DocSigner.MakePackDocsSign(dtSign, ZvitInterface.ZFormPartSubSys.Document, ZvitInterface.SubSystems.DocSign, null)) return;

                    // Sends the registry entry by its CODE, with the signing address type and the
                    // string "0".
                    ZvitClientInterface.Utils.GetMailer().Send((long)signRow.CODE, null, ZvitInterface.MailAddrType.Signing, 0.ToString(), null);
                    break;
                }

                case "btnEdit":
                    EditClick();
                    break;
            }
        }

        /// <summary>
        /// Редактировать строку.
        /// </summary>
        private void EditClick()
        {
            // Shared by the Edit button and a cell double-click. It does nothing when no row with
            // a card code is selected.
            if (CurrCardCode <= 0) return;
            Doc.DocManager.OpenDocView(Reps.OpenDocument(CurrCardCode, false), ZvitInterface.SubSystems.Document);
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region Работа с сеткой

        /// <summary>
        /// Обновить информацию в гриде.
        /// </summary>
        private void RefreshGrid()
        {
            // Replaces the binding source's DataSource, which the designer had set to naklDS1,
            // with the rows returned for the current period, firm, base number and base date.
            dtbindingSource.DataSource = NaklInterf.GetNaklAddition(this.pertype, this.perdate,
                                                                    ZvitClientInterface.Client.Globals.CurrentFirm,
                                                                    naklNum, naklDate);
        } // RefreshGrid

        /// <summary>
        /// Менять состояние кнопок если документ в реестре на подпись.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uGrid_AfterRowActivate(object sender, EventArgs e)
        {
            // A row without a CARDCODE leaves both buttons in their previous state.
            if (this.uGrid.ActiveRow.Cells["CARDCODE"].Value == DBNull.Value) return;

            long cardCodeCurr = Convert.ToInt64(this.uGrid.ActiveRow.Cells["CARDCODE"].Value);
            var st = (ZvitInterface.DocSendStt)ZvitInterface.ObjHelper.GetReps.GetDocSendStt(cardCodeCurr);

            var btnSend = this.utManager.Tools["btnSend"];
            var btnDel = this.utManager.Tools["btnDel"];

            // Four statuses disable both Send and Delete, and any other status enables both. A
            // document already in the signing flow therefore can't be sent again or deleted.
            switch (st)
            {
                case ZvitInterface.DocSendStt.IncomingOnSigning:
                case ZvitInterface.DocSendStt.NotFiltered:
                case ZvitInterface.DocSendStt.InWork:
                case ZvitInterface.DocSendStt.Signed:
                    if (btnSend != null)
                    {
                        btnSend.SharedProps.Enabled = false;
                    }
                    if (btnDel != null)
                    {
                        btnDel.SharedProps.Enabled = false;
                    }
                    break;
                default:
                    // On the TELDANEX workstation, Send was hidden in the constructor. Enabling it here
                    // does not make it visible.
                    if (btnSend != null)
                    {
                        btnSend.SharedProps.Enabled = true;
                    }
                    if (btnDel != null)
                    {
                        btnDel.SharedProps.Enabled = true;
                    }
                    break;
            }
        } // uGrid_AfterRowActivate
        #endregion

        /// <summary>
        /// Событие, возникающее при загрузке формы.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormNaklAdd1_Load(object sender, EventArgs e)
        {
            // The date label's text is replaced, while the number is appended to the label text
            // from resources. The grid is filled only after the fields were set by
            // CallFormNaklAdd1.
            ulblDate.Text = this.naklDate.ToShortDateString();
            ulblNum.Text += this.naklNum;
            RefreshGrid();
        }

        private void uGrid_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
        {
            EditClick();
        }

        #region Свойства

        /// <summary>
        /// Backing field for NaklInterf; it is resolved on first access, in the same way as reps.
        /// </summary>
        private ZvitInterface.INakl iNakl;

        /// <summary>
        /// Интерфейс работы с накладными.
        /// </summary>
        private ZvitInterface.INakl NaklInterf
        {
            get
            {
                // If the provider returns nothing usable, the field stays null, so the next access
                // tries again.
                if (this.iNakl == null)
                {
                    this.iNakl = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.INakl)) as ZvitInterface.INakl;
                }
                return this.iNakl;
            }
        }

        /// <summary>
        /// Тип периода.
        /// </summary>
        private int pertype;

        /// <summary>
        /// Дата периода.
        /// </summary>
        private DateTime perdate;
        /// <summary>
        /// Дата накладной.
        /// </summary>
        private DateTime naklDate;
        /// <summary>
        /// Номер накладной.
        /// </summary>
        private string naklNum;
        /// <summary>
        /// Код карточки выбранной накладной, с которой созадется нарезка.
        /// </summary>
        private long NaklCardCode;

        /// <summary>
        /// Код карточки текущей накладной выбранной в гриде.
        /// </summary>
        private long CurrCardCode
        {
            get
            {
                // Reads CARDCODE from the binding source's current row and returns 0 when there is
                // no row or the value is null or DBNull. Callers treat any value of 0 or below as
                // no selection.
                long cardCode = 0;
                if (dtbindingSource.Current != null && (dtbindingSource.Current as DataRowView)["CARDCODE"] != null && (dtbindingSource.Current as DataRowView)["CARDCODE"] != DBNull.Value)
                {
                    cardCode = Convert.ToInt64((dtbindingSource.Current as DataRowView)["CARDCODE"]);
                }

                return cardCode;
            }
        }
        #endregion

        #region Designer generate code
        /// <summary>
        /// Container that owns utManager and dtbindingSource and disposes them together with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormNaklAdd1_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormNaklAdd1_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormNaklAdd1_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormNaklAdd1_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinGrid.UltraGrid uGrid;
        private NaklDS naklDS1;
        private System.Windows.Forms.BindingSource dtbindingSource;
        private Infragistics.Win.Misc.UltraLabel ulblDate;
        private Infragistics.Win.Misc.UltraLabel ulblNum;
        private ZvitData.MonthPers monthPers1;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires the ToolClick, BeforeToolbarListDropdown,
        /// AfterRowActivate, DoubleClickCell and Load handlers, so renaming a handler means
        /// updating it here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaklAdd1));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnSend");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnSend");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnEdit");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("NaklAddition", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("N3");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("N4");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("N5");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this._FormNaklAdd1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormNaklAdd1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormNaklAdd1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormNaklAdd1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.uGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dtbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.naklDS1 = new ZvitData.NaklDS();
            this.ulblNum = new Infragistics.Win.Misc.UltraLabel();
            this.ulblDate = new Infragistics.Win.Misc.UltraLabel();
            this.monthPers1 = new ZvitData.MonthPers();
            ((System.ComponentModel.ISupportInitialize)(this.utManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.naklDS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthPers1)).BeginInit();
            this.SuspendLayout();
            // 
            // _FormNaklAdd1_Toolbars_Dock_Area_Left
            // 
            this._FormNaklAdd1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormNaklAdd1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._FormNaklAdd1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormNaklAdd1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._FormNaklAdd1_Toolbars_Dock_Area_Left, "_FormNaklAdd1_Toolbars_Dock_Area_Left");
            this._FormNaklAdd1_Toolbars_Dock_Area_Left.Name = "_FormNaklAdd1_Toolbars_Dock_Area_Left";
            this._FormNaklAdd1_Toolbars_Dock_Area_Left.ToolbarsManager = this.utManager;
            // 
            // utManager
            // 
            this.utManager.DesignerFlags = 1;
            this.utManager.DockWithinContainer = this;
            this.utManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.utManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.utManager.LockToolbars = true;
            this.utManager.ShowFullMenusDelay = 500;
            this.utManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool5,
            buttonTool7});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.utManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool3.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
            buttonTool6.SharedPropsInternal.Visible = true;
            buttonTool6.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            buttonTool8.ForceApplyResources = "SharedPropsInternal";
            this.utManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            buttonTool6,
            buttonTool8});
            this.utManager.BeforeToolbarListDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventHandler(this.utManager_BeforeToolbarListDropdown);
            this.utManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utManager_ToolClick);
            // 
            // _FormNaklAdd1_Toolbars_Dock_Area_Right
            // 
            this._FormNaklAdd1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormNaklAdd1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._FormNaklAdd1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormNaklAdd1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._FormNaklAdd1_Toolbars_Dock_Area_Right, "_FormNaklAdd1_Toolbars_Dock_Area_Right");
            this._FormNaklAdd1_Toolbars_Dock_Area_Right.Name = "_FormNaklAdd1_Toolbars_Dock_Area_Right";
            this._FormNaklAdd1_Toolbars_Dock_Area_Right.ToolbarsManager = this.utManager;
            // 
            // _FormNaklAdd1_Toolbars_Dock_Area_Top
            // 
            this._FormNaklAdd1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormNaklAdd1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._FormNaklAdd1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormNaklAdd1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._FormNaklAdd1_Toolbars_Dock_Area_Top, "_FormNaklAdd1_Toolbars_Dock_Area_Top");
            this._FormNaklAdd1_Toolbars_Dock_Area_Top.Name = "_FormNaklAdd1_Toolbars_Dock_Area_Top";
            this._FormNaklAdd1_Toolbars_Dock_Area_Top.ToolbarsManager = this.utManager;
            // 
            // _FormNaklAdd1_Toolbars_Dock_Area_Bottom
            // 
            this._FormNaklAdd1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormNaklAdd1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._FormNaklAdd1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormNaklAdd1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._FormNaklAdd1_Toolbars_Dock_Area_Bottom, "_FormNaklAdd1_Toolbars_Dock_Area_Bottom");
            this._FormNaklAdd1_Toolbars_Dock_Area_Bottom.Name = "_FormNaklAdd1_Toolbars_Dock_Area_Bottom";
            this._FormNaklAdd1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utManager;
            // 
            // uGrid
            // 
            resources.ApplyResources(this.uGrid, "uGrid");
            this.uGrid.DataSource = this.dtbindingSource;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGrid.DisplayLayout.Appearance = appearance1;
            this.uGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            resources.ApplyResources(ultraGridColumn5.Header, "ultraGridColumn3.Header");
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridColumn5.Width = 306;
            ultraGridColumn5.ForceApplyResources = "Header";
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn6.Header.VisiblePosition = 3;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn7.Header.VisiblePosition = 4;
            ultraGridColumn7.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.uGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.uGrid.DisplayLayout.GroupByBox.Appearance = appearance10;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance11;
            this.uGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGrid.DisplayLayout.GroupByBox.Hidden = true;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance12;
            this.uGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.uGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGrid.DisplayLayout.Override.ActiveCellAppearance = appearance13;
            appearance14.BackColor = System.Drawing.SystemColors.Highlight;
            appearance14.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGrid.DisplayLayout.Override.ActiveRowAppearance = appearance14;
            this.uGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.uGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            this.uGrid.DisplayLayout.Override.CardAreaAppearance = appearance15;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGrid.DisplayLayout.Override.CellAppearance = appearance16;
            this.uGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.uGrid.DisplayLayout.Override.CellPadding = 0;
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.uGrid.DisplayLayout.Override.GroupByRowAppearance = appearance17;
            resources.ApplyResources(appearance18, "appearance10");
            this.uGrid.DisplayLayout.Override.HeaderAppearance = appearance18;
            this.uGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            this.uGrid.DisplayLayout.Override.RowAppearance = appearance19;
            this.uGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.uGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance20;
            this.uGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGrid.Name = "uGrid";
            this.uGrid.AfterRowActivate += new System.EventHandler(this.uGrid_AfterRowActivate);
            this.uGrid.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.uGrid_DoubleClickCell);
            // 
            // dtbindingSource
            // 
            this.dtbindingSource.DataMember = "NaklAddition";
            this.dtbindingSource.DataSource = this.naklDS1;
            // 
            // naklDS1
            // 
            this.naklDS1.DataSetName = "NaklDS";
            this.naklDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ulblNum
            // 
            resources.ApplyResources(this.ulblNum, "ulblNum");
            this.ulblNum.Name = "ulblNum";
            // 
            // ulblDate
            // 
            resources.ApplyResources(this.ulblDate, "ulblDate");
            this.ulblDate.Name = "ulblDate";
            // 
            // monthPers1
            // 
            this.monthPers1.DataSetName = "MonthPers";
            this.monthPers1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FormNaklAdd1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ulblDate);
            this.Controls.Add(this.ulblNum);
            this.Controls.Add(this.uGrid);
            this.Controls.Add(this._FormNaklAdd1_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormNaklAdd1_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormNaklAdd1_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormNaklAdd1_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormNaklAdd1";
            this.Load += new System.EventHandler(this.FormNaklAdd1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.utManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.naklDS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthPers1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Every toolbar list dropdown is cancelled, so the user can't show or hide toolbars from
        /// that list.
        /// </summary>
        private void utManager_BeforeToolbarListDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventArgs e)
        {
            e.Cancel = true;
        }
    }
}
