/*
 * Shows a read-only blank preview of one form template in a tab of the main window, with a context
 * menu for printing and properties and a zoom track bar. Run either opens the designer or creates
 * the view. The constructor loads the template and its table-lookup document. The Load handler
 * builds a visual document from the template's stored binary text, stamps it with firm,
 * hardware-key and form-set data, and picks a starting zoom. While the main window's "ztp_inzvit"
 * toggle is on, each drawn blank cell is replaced by a value looked up in the table-lookup
 * document. CloseQuery unhooks and releases what Load created.
 */
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Report;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Report.Control;
using MELVILIA.Designer.Control;
using System;
using System.ComponentModel;
using ZvitInterface;
using ZvitInterface.Adm;
using System.Drawing;
using Infragistics.Win;
using ZvitClientInterface;
using ZvitInterface.ExeCryptor;
using ZvitClientInterface.Client;
using EvreTix.Doc;
using EvreTix.Properties;
using ZvitShared.Client;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.Blnk
{
    /// <summary>
    /// The main window drives this control through the ITabUserControl2 members: Caption,
    /// UpdateMenu, RefreshView and CloseQuery.
    /// </summary>
    public class UCBlankView : UserControl, ITabUserControl2
    {

        /// <summary>
        /// Not read or written anywhere in this class; the live zoom is held by the report in
        /// viewVisualDocument.
        /// </summary>
        protected decimal _FormZoom = 1;
        private int _FormCode;
        private IMainWindow _MainWindow;
        /// <summary>
        /// Template loaded in the constructor; its DocTemp string is the source of _EmptyVisualDoc,
        /// and FTmplData supplies CHARCODE, CODE, NAME and TXTFILE.
        /// </summary>
        private ZTemplateImplData _TmplData;
        /// <summary>
        /// Stays null when the template has no DocTemp, so the script editor can receive null and
        /// CloseQuery skips disposal.
        /// </summary>
        private VisualDocument _EmptyVisualDoc;
        private IZTPDocument _IZTPDocument;
        /// <summary>
        /// Mirrors the checked state of the "ztp_inzvit" state button, and is read on every cell
        /// draw.
        /// </summary>
        private bool _ztp;
        /// <summary>
        /// Maps toolbar keys to resource names for MenuUtils.ChangeImagesForToolBar, so the
        /// "property" tool gets the "properties" image.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
    {
            { "print", "print"},{ "property", "properties"}
    };
        /// <summary>
        /// Show zoom and allow to it control
        /// </summary>
        private bool _LockSyncZoom = true; // Блокировка обработки синхронизации

        /// <summary>
        /// Zoom value
        /// </summary>
        public decimal Zoom
        {
            get
            {
                // Before InitializeComponent runs, or after the child is released, the zoom reads
                // as 100%.
                if (viewVisualDocument == null)
                    return 1.0M;

                return this.viewVisualDocument.Report.ReportZoom;
            }
            set
            {
                if (viewVisualDocument != null)
                {
                    try
                    {
                        // SetNewZoom can re-lay out the whole report, so the wait cursor is shown
                        // and the finally block restores it even if the call throws.
                        this.Cursor = Cursors.WaitCursor;
                        this.viewVisualDocument.SetNewZoom(value);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }

        }

        /// <summary>
        /// control constructor
        /// </summary>
        /// <param name="w">main window</param>
        /// <param name="formcode">form code</param>
        public UCBlankView(IMainWindow w, int formcode)
        {
            this._FormCode = formcode;
            this._MainWindow = w;
            this.InitializeComponent();
            // The template must be opened before its CHARCODE can be used to fetch the lookup
            // document. InitializeComponent must run first, because utManager is read by the image
            // swap below.
            _TmplData = RepManagerObject.OpenTemplate(_FormCode);
            _IZTPDocument = RepManagerObject.GetZTPDocument(_TmplData.FTmplData.CHARCODE);
            //этот код необходим для применения стандартных пиктограмм для тулбара
            //при использовании инструмента DirectUI
            MenuUtils.ChangeImagesForToolBar(this.utManager, _customRes, false);
        }

        /// <summary>
        /// open window in client
        /// </summary>
        /// <param name="w">Main window</param>
        /// <param name="formcode"></param>
        public static void Run(IMainWindow w, int formcode)
        {
            // Check design mode
            if (Globals.EnableDesign)
            {
                // Open designer
                ZvitDesign.OpenDesign(formcode);
                // In design mode no view tab is created at all.
                return;
            }

            //call standart realization browser
            UserControl tab = null;
            if (tab == null)
            {
                // A new view is built and linked on every call, so opening the same form twice
                // gives two tabs.
                tab = new UCBlankView(w, formcode);
                w.LinkControl(tab);
            }
            w.ActivateControl(tab);
        }

        /// <summary>
        /// update main menu
        /// </summary>
        public void UpdateMenu()
        {
            // Under TELDANEXArm the main window print item is both hidden and disabled.
            if (Globals.TELDANEXArm && Globals.MainWindow.GetMenuItemByName("print") != null)
            {
                // GetMenuItemByName is looked up again for each property. The null check in the
                // condition guards all of these lookups.
                Globals.MainWindow.GetMenuItemByName("print").SharedProps.Visible = false;
                Globals.MainWindow.GetMenuItemByName("print").SharedProps.Enabled = false;
            }
            if (!Globals.InZvit)
            {
                if (_MainWindow.GetMenuItemByName("vbscript_edit") != null)
                {
                    _MainWindow.GetMenuItemByName("vbscript_edit").SharedProps.Visible = false;
                }
                if (Globals.MainWindow.GetMenuItemByName("print") != null)
                {
                    Globals.MainWindow.GetMenuItemByName("print").SharedProps.Enabled = false;
                }
                if (Globals.MainWindow.GetMenuItemByName("ztp_inzvit") != null)
                {
                    Globals.MainWindow.GetMenuItemByName("ztp_inzvit").SharedProps.Enabled = false;
                }
                if (Globals.MainWindow.GetMenuItemByName("packetforms") != null)
                {
                    Globals.MainWindow.GetMenuItemByName("packetforms").SharedProps.Visible = false;
                    Globals.MainWindow.GetMenuItemByName("packetforms").SharedProps.Enabled = false;
                }
                // This disables the local context-menu print tool as well as the main window's
                // item, so both routes to printing are off outside Zvit.
                this.utManager.Tools["print"].SharedProps.Enabled = false;
            }
            
        }

        /// <summary>
        /// edit script
        /// </summary>
        /// <param name="tool"></param>
        private void vbscript_edit_Execute(ToolBase tool)
        {
            // An editor is keyed by TXTFILE when that column has a value, otherwise by CHARCODE.
            // All views of the same template therefore share one editor.
            string key = _TmplData.FTmplData.IsTXTFILENull() ? _TmplData.FTmplData.CHARCODE : _TmplData.FTmplData.TXTFILE;
            if (FormVBScriptEditor.OpenedScripts.ContainsKey(key))
            {
                FormVBScriptEditor f1 = FormVBScriptEditor.OpenedScripts[key];
                // A stale entry for a closed editor is not removed here. It falls through and is
                // overwritten at the end of this method.
                if (!f1.IsDisposed)
                {
                    (f1).Select();
                    (f1).Show();
                    return;
                }
            }

            var frm = new FormVBScriptEditor(_EmptyVisualDoc, key);
            frm._FormCode = _FormCode;
            frm.Text = string.Format("[{0} - {1}]", key, _TmplData.FTmplData.NAME);
            frm.Show();
            FormVBScriptEditor.OpenedScripts[key] = frm;
        }

        /// <summary>
        /// report managing interface
        /// </summary>
        public IReps RepManagerObject
        {
            get
            {
                // Resolved from the provider on each access. The as cast yields null if the
                // provider returns something that is not IReps.
                return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
            }
        }

        /// <summary>
        /// Close the control
        /// </summary>
        /// <returns></returns>
        public bool CloseQuery()
        {
            // Handlers are detached before the document is disposed, so no redraw reaches a
            // released document. Always returns true, so closing is never vetoed.
            viewVisualDocument.RemoveEventHandlers();
            viewVisualDocument.DrawBlankValue -= viewVisualDocument_DrawBlankValue;

            if (_EmptyVisualDoc != null)
            {
                _EmptyVisualDoc.Dispose();
            }
            // DocTemp is cleared before the template data is disposed. After this, reopening
            // requires a new instance.
            _TmplData.DocTemp = null;
            _TmplData.Dispose();
            return true;
        }

        /// <summary>
        /// control caption
        /// </summary>
        public string Caption
        {
            get
            {
                if (_TmplData != null && _TmplData.FTmplData != null)
                {
                    return string.Format("Перегляд бланка {0}", _TmplData.FTmplData.CHARCODE);
                }
                else
                {
                    return "Перегляд бланка";
                }
            }
            // The caption is derived only from the template, so assignments are ignored.
            set { }
        }

        /// <summary>
        /// refresh all control parts
        /// </summary>
        public void RefreshView()
        {
            // Syncs the main window's shared toggle to this tab's _ztp, so switching tabs shows
            // each view's own state.
            StateButtonTool ztpbt = _MainWindow.GetStateButtonToolByName("ztp_inzvit") as StateButtonTool;
            if (ztpbt != null)
            {
                ztpbt.Checked = _ztp;
            }

            UpdateAccessButtonTool();
        }

        /// <summary>
        /// On control Load
        /// </summary>
        private void UCBlankView_Load(object sender, EventArgs e)
        {
            // With no stored DocTemp, nothing is loaded and _LockSyncZoom stays true, so the zoom
            // track bar has no effect for this view.
            if (!String.IsNullOrEmpty(_TmplData.DocTemp))
            {
                _EmptyVisualDoc = VisualDocument.FromBinaryStrig(_TmplData.DocTemp);
                // The document is only displayed, so its script is turned off before any data is
                // attached.
                _EmptyVisualDoc.Script.isScriptAllow = false;

                string edrpou, dept;
                byte[] keydata;
                string txtKey;
                // Firm identity and key data for Globals.CurrentFirm are written into the report
                // before it is shown.
                MELVILIAEnvironment.GetObject<IOrg>().GetFirmData(Globals.CurrentFirm, out edrpou, out dept, out keydata, out txtKey);

                _EmptyVisualDoc.Report.OrgEDRPOU = edrpou;
                _EmptyVisualDoc.Report.OrgDEPT = dept;
                _EmptyVisualDoc.Report.FirmData = keydata;
                _EmptyVisualDoc.Report.Key = txtKey;

                _EmptyVisualDoc.Report.CharCode = _TmplData.FTmplData.CHARCODE;
                _EmptyVisualDoc.Report.IsNet = ResourceLifeTimeManager.IsNetRealization ? 1 : 0;
                //Добавляем все формокомплекты, в которые входит форма
                _EmptyVisualDoc.Report.FormCmpl = RepManagerObject.GetFormCmplCodes((int)_TmplData.FTmplData.CODE);
                //add hardware keys
                List<uint> hwkeys = MELVILIAEnvironment.GetObject<IProtect>().GetInstalledHWKeys();
                // Null or empty key lists both give an empty array rather than null. Otherwise
                // each uint is cast to int in the same order.
                if (hwkeys == null || hwkeys.Count == 0)
                {
                    _EmptyVisualDoc.Report.HWKeys = new int[0];
                }
                else
                {
                    _EmptyVisualDoc.Report.HWKeys = new int[hwkeys.Count];
                    for (int i = 0; i < hwkeys.Count; i++)
                    {
                        _EmptyVisualDoc.Report.HWKeys[i] = (int)hwkeys[i];
                    }

                }




                this.viewVisualDocument.ViewMode = true;
                this.viewVisualDocument.ViewAsBlank = true;
                // Subscribed only when a document was loaded. CloseQuery unsubscribes
                // unconditionally, which is harmless because removing an absent handler does
                // nothing.
                this.viewVisualDocument.DrawBlankValue += new EventHandler<ReportDrawCellArgs>(viewVisualDocument_DrawBlankValue);

                //Автоматический выбор начального зума
                decimal fmaxws = Math.Round((decimal)(Globals.MainWindow.MainWindowWidth - 80) / ((decimal)Globals.GrpContextRes * (decimal)_EmptyVisualDoc.Report.DefPageSize.Width), 2);
                if (fmaxws < 0.7M)
                    fmaxws = 1;

                this.viewVisualDocument.VisualDocument = _EmptyVisualDoc;
                this.viewVisualDocument.SetNewZoom(fmaxws);
                viewVisualDocument.ViewReport(true);

                // Track-bar events are only honoured from this point on, once a document exists to
                // zoom.
                _LockSyncZoom = false;
            }

            //Set focus to redraw caret
            viewVisualDocument.SetReportFocus();
            viewVisualDocument.RebuildReport();
        }

        #region обработка OnDrawBlankValue
        private void viewVisualDocument_DrawBlankValue(object sender, ReportDrawCellArgs e)
        {
            if (_ztp && _IZTPDocument != null)
            {
                    // The lookup limit of 100 rows is reset before every lookup, because this runs
                    // for each drawn cell.
                    _IZTPDocument.ZTPType.MaxRowRestriction = 100;       //Спочатку ставимо 100 рядків
                int RowNum = 0;
                Type TypeField = typeof(string);
                List<string> ztp_value = new List<string>();
                (ztp_value, RowNum, TypeField) = _IZTPDocument.FindByDocRekNameNoHEAD(e.Value, ref RowNum, ref TypeField);

                // Only a single match is shown. A null result, no match or several matches all
                // blank the cell.
                if (ztp_value?.Count == 1)
                {
                    e.Value = ztp_value[0];
                }
                else
                {
                    e.Value = "";
                }
            }
        }

        #endregion


        /// <summary>
        /// print document
        /// </summary>
        public virtual void PrintDocument()
        {
            using (DocPrint dp = new DocPrint())
            {
                // DocPrint is disposed by the using block once printing returns.
                dp.PrintDocument(null, viewVisualDocument, SubSystems.Zvit);
            }
        }


        #region toolbar events
        /// <summary>
        /// Control print operation
        /// </summary>
        private void print_Execute(ToolBase tool)
        {
            Object WaitControl = null;
            try
            {
                // The wait control is refreshed so it paints before the blocking print call. The
                // finally block hides it whether printing succeeds or throws.
                WaitControl = Globals.MainWindow.ShowWait(GalsaRix.WaitDocPrint);
                (WaitControl as UserControl).Refresh();
                PrintDocument();
            }
            catch (Exception ee)
            {
                Logger.LogException(ee);
                // The exception is logged and then rethrown with its original stack, so the caller
                // still sees the failure.
                throw;
            }
            finally
            {
                if (WaitControl != null)
                {
                    Globals.MainWindow.HideWait(WaitControl);
                }
            }
        }
        /// <summary>
        /// form properties
        /// </summary>
        /// <param name="tool"></param>
        private void property_Execute(ToolBase tool)
        {
            // The View right on zv_blank is needed to open properties. The same check drives the
            // tool's visibility in UpdateAccessButtonTool.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.zv_blank, SettingsType.View, false))
            {
                ZvitClientInterface.MsgBox.Show(Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {

                // A template without a positive code has no properties to edit, so the click does
                // nothing.
                if (_TmplData.FTmplData.CODE > 0)
                    FormBlankProperty.Edit(Convert.ToInt64(_TmplData.FTmplData.CODE));
            }
        }

        /// <summary>
        /// work in ztp (Zvit to Table) mode
        /// </summary>
        private void ztp_inzvit_Execute(ToolBase tool)
        {
            StateButtonTool ztpbt = tool as StateButtonTool;
            if (ztpbt != null)
            {

                // Only the flag changes here; the redraw re-runs viewVisualDocument_DrawBlankValue
                // for each cell with the new state.
                _ztp = ztpbt.Checked;
                viewVisualDocument.RedrawReport();
            }
        }
        /// <summary>
        /// rules of control
        /// </summary>
        private void consrules_Execute(ToolBase tool)
        {
            // Form codes below 1 are treated as having no rules to show.
            if (_FormCode < 1)
                return;

            var frm = new FormBlankConsProperty(_FormCode);
            frm.Show(_MainWindow.Win32Window);
        }

        private void packetforms_Execute(ToolBase tool)
        {
            UCPacketForms.Run(_MainWindow);
        }




        #endregion

        //Обработчик кнопок тулбара
        private void utManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The popup menu and the standalone tools share the keys "print" and "property", so
            // both routes arrive here. Other keys are ignored.
            string key = e.Tool.Key;
            switch (key)
            {
                case "print":  
					// Under TELDANEXArm, print from the context menu is ignored as well, matching the
					// hidden main menu item set in UpdateMenu.
					if (ZvitClientInterface.Client.Globals.TELDANEXArm)
                        break;
					print_Execute(e.Tool);
                    break;
                case "property":
                    property_Execute(e.Tool);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Update access for all tools with access keys
        /// </summary>
        private void UpdateAccessButtonTool()
        {
            // Without a main window there is nowhere to push tool state.
            if (_MainWindow == null)
                return;

            ButtonTool tool = null;

            tool = _MainWindow.GetButtonToolByName("property");
            if (tool != null)
            {
                // The main window's tool is only re-evaluated while it is enabled, so once
                // disabled here it stays disabled. The local tool below is always recalculated.
                if (tool.SharedProps.Enabled)
                    tool.SharedProps.Enabled = tool.SharedProps.Visible = SubSystemAccess.IsAccess(SubSystems.zv_blank, SettingsType.View, false);
            }

            ToolBase t1 = utManager.Tools["property"];
            if (t1 != null)
            {
                t1.SharedProps.Enabled = t1.SharedProps.Visible = SubSystemAccess.IsAccess(SubSystems.zv_blank, SettingsType.View, false);
            }

            // Copies the local manager's tool states onto the main window's tools with the same
            // keys.
            _MainWindow.SetToolsPropsByManager(utManager);
        }

        /// <summary>
        /// Trying to change zoom, when selecting value from drop list
        /// </summary>
        private void ultraTBZoom_ValueChanged(object sender, EventArgs e)
        {
            // Set true at construction and cleared only at the end of a successful load, so early
            // or no-document slider moves are dropped.
            if (_LockSyncZoom)
                return;

            try
            {
                // The slider range of 10–300 maps to zoom 0.1–3.0. For example, 150 gives 1.5.
                // Conversion or zoom errors are swallowed and the old zoom stays.
                decimal newzoom = (decimal)ultraTBZoom.Value / 100.0M;
                // Echk correct value
                if (newzoom != Zoom)
                {
                    this.Zoom = newzoom;
                }
            }
            catch
            {
                return;
            }

        }

        #region Component Designer generated code

        /// <summary>
        /// Owns utManager, which is constructed with this container, so Dispose releases the
        /// toolbar manager through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel UCBlankView_Fill_Panel;
        private ViewVisualDocument viewVisualDocument;
        private UltraToolbarsManager utManager;
        private UltraToolbarsDockArea _UCBlankView_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _UCBlankView_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _UCBlankView_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _UCBlankView_Toolbars_Dock_Area_Bottom;
        private UltraTrackBar ultraTBZoom;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The popup menu holds its own "property" and "print" buttons and is attached as the
        /// view's context menu. The manager itself is invisible, so the tools are reached only
        /// through that menu and the main window.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PopupMenuTool popupMenuTool1 = new PopupMenuTool("PopupMenuTool1");
            ButtonTool buttonTool1 = new ButtonTool("property");
            ButtonTool buttonTool2 = new ButtonTool("print");
            ButtonTool buttonTool3 = new ButtonTool("property");
            ButtonTool buttonTool4 = new ButtonTool("print");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.UCBlankView_Fill_Panel = new System.Windows.Forms.Panel();
            this.viewVisualDocument = new ViewVisualDocument();
            this._UCBlankView_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this.utManager = new UltraToolbarsManager(this.components);
            this._UCBlankView_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._UCBlankView_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._UCBlankView_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this.ultraTBZoom = new UltraTrackBar();
            this.UCBlankView_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTBZoom)).BeginInit();
            this.SuspendLayout();
            // 
            // UCBlankView_Fill_Panel
            // 
            this.UCBlankView_Fill_Panel.Controls.Add(this.ultraTBZoom);
            this.UCBlankView_Fill_Panel.Controls.Add(this.viewVisualDocument);
            this.UCBlankView_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.UCBlankView_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UCBlankView_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.UCBlankView_Fill_Panel.Name = "UCBlankView_Fill_Panel";
            this.UCBlankView_Fill_Panel.Size = new System.Drawing.Size(611, 299);
            this.UCBlankView_Fill_Panel.TabIndex = 8;
            // 
            // viewVisualDocument
            // 
            this.viewVisualDocument.AllNullFormatedValue = "";
            this.viewVisualDocument.AllowNegativeValue = true;
            this.viewVisualDocument.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.viewVisualDocument.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.utManager.SetContextMenuUltra(this.viewVisualDocument, "PopupMenuTool1");
            this.viewVisualDocument.DBCellBrush = System.Drawing.Color.PapayaWhip;
            this.viewVisualDocument.DBErrorCellBrush = System.Drawing.Color.Red;
            this.viewVisualDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewVisualDocument.DontShowSprList = null;
            this.viewVisualDocument.HighlightColor = System.Drawing.Color.Empty;
            this.viewVisualDocument.HScrollValue = 0;
            this.viewVisualDocument.IncludeFloatSep = false;
            this.viewVisualDocument.Location = new System.Drawing.Point(0, 0);
            this.viewVisualDocument.Name = "viewVisualDocument";
            this.viewVisualDocument.NullFormatedValue = " -";
            this.viewVisualDocument.PageMargin = new System.Windows.Forms.Padding(20);
            this.viewVisualDocument.PrintDocRek = false;
            this.viewVisualDocument.Report = null;
            this.viewVisualDocument.Size = new System.Drawing.Size(611, 299);
            this.viewVisualDocument.TabIndex = 2;
            this.viewVisualDocument.UmDigit = 0;
            this.viewVisualDocument.UserShortCurrencyFormat = false;
            this.viewVisualDocument.ViewAsBlank = false;
            this.viewVisualDocument.ViewMode = false;
            this.viewVisualDocument.ViewNote = false;
            this.viewVisualDocument.VisualDocument = null;
            this.viewVisualDocument.VScrollValue = 0;
            // 
            // _UCBlankView_Toolbars_Dock_Area_Left
            // 
            this._UCBlankView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCBlankView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UCBlankView_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._UCBlankView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCBlankView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._UCBlankView_Toolbars_Dock_Area_Left.Name = "_UCBlankView_Toolbars_Dock_Area_Left";
            this._UCBlankView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 299);
            this._UCBlankView_Toolbars_Dock_Area_Left.ToolbarsManager = this.utManager;
            // 
            // utManager
            // 
            this.utManager.DesignerFlags = 1;
            this.utManager.DockWithinContainer = this;
            this.utManager.ShowFullMenusDelay = 500;
            popupMenuTool1.SharedPropsInternal.Caption = "PopupMenuTool1";
            popupMenuTool1.Tools.AddRange(new ToolBase[] {
            buttonTool1,
            buttonTool2});
            buttonTool3.SharedPropsInternal.Caption = "Властивості";
            buttonTool4.SharedPropsInternal.Caption = "Друк";
            this.utManager.Tools.AddRange(new ToolBase[] {
            popupMenuTool1,
            buttonTool3,
            buttonTool4});
            this.utManager.Visible = false;
            this.utManager.ToolClick += new ToolClickEventHandler(this.utManager_ToolClick);
            // 
            // _UCBlankView_Toolbars_Dock_Area_Right
            // 
            this._UCBlankView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCBlankView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UCBlankView_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._UCBlankView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCBlankView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(611, 0);
            this._UCBlankView_Toolbars_Dock_Area_Right.Name = "_UCBlankView_Toolbars_Dock_Area_Right";
            this._UCBlankView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 299);
            this._UCBlankView_Toolbars_Dock_Area_Right.ToolbarsManager = this.utManager;
            // 
            // _UCBlankView_Toolbars_Dock_Area_Top
            // 
            this._UCBlankView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCBlankView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UCBlankView_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._UCBlankView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCBlankView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UCBlankView_Toolbars_Dock_Area_Top.Name = "_UCBlankView_Toolbars_Dock_Area_Top";
            this._UCBlankView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(611, 0);
            this._UCBlankView_Toolbars_Dock_Area_Top.ToolbarsManager = this.utManager;
            // 
            // _UCBlankView_Toolbars_Dock_Area_Bottom
            // 
            this._UCBlankView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCBlankView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UCBlankView_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._UCBlankView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCBlankView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 299);
            this._UCBlankView_Toolbars_Dock_Area_Bottom.Name = "_UCBlankView_Toolbars_Dock_Area_Bottom";
            this._UCBlankView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(611, 0);
            this._UCBlankView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utManager;
            // 
            // ultraTBZoom
            // 
            this.ultraTBZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTBZoom.AutoSize = false;
            this.ultraTBZoom.BackColor = System.Drawing.Color.Transparent;
            this.ultraTBZoom.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraTBZoom.ButtonSettings.ButtonSize = new System.Drawing.Size(19, 19);
            this.ultraTBZoom.ButtonSettings.ShowIncrementButtons = DefaultableBoolean.True;
            this.ultraTBZoom.LargeChange = 50;
            this.ultraTBZoom.Location = new System.Drawing.Point(472, 1);
            this.ultraTBZoom.MaxValue = 300;
            appearance1.BackColor = System.Drawing.Color.DimGray;
            this.ultraTBZoom.MidpointSettings.Appearance = appearance1;
            this.ultraTBZoom.MidpointSettings.Value = 100;
            this.ultraTBZoom.MinValue = 10;
            this.ultraTBZoom.Name = "ultraTBZoom";
            this.ultraTBZoom.Padding = new System.Drawing.Size(0, 0);
            this.ultraTBZoom.Size = new System.Drawing.Size(120, 19);
            this.ultraTBZoom.SmallChange = 5;
            this.ultraTBZoom.TabIndex = 12;
            this.ultraTBZoom.TickmarkSettingsMajor.TrackOffset = 1;
            appearance2.BackColor = System.Drawing.Color.Silver;
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            this.ultraTBZoom.TrackAppearance = appearance2;
            this.ultraTBZoom.Value = 100;
            this.ultraTBZoom.ValueObject = 100;
            this.ultraTBZoom.ValueChanged += new System.EventHandler(this.ultraTBZoom_ValueChanged);
            // 
            // UCBlankView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UCBlankView_Fill_Panel);
            this.Controls.Add(this._UCBlankView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCBlankView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCBlankView_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCBlankView_Toolbars_Dock_Area_Top);
            this.Name = "UCBlankView";
            this.Size = new System.Drawing.Size(611, 299);
            this.Load += new System.EventHandler(this.UCBlankView_Load);
            this.UCBlankView_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTBZoom)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
