/*
 * Opens a form template as a read-only blank in its own window and can fill the blank's fields
 * with values found through a ZTP document lookup. ShowBlank creates the window, loads the
 * template data by form code and gets the ZTP lookup by the template's char code. If a stored
 * template is present, it restores it, stamps it with the current firm's data and the installed
 * hardware keys, picks a zoom and shows it. Load sets the title and attaches the field-drawing
 * handler, and FormClosing detaches it and releases the template. Because Load reads _TmplData,
 * the form must be opened through ShowBlank rather than the bare constructor.
 */
using MELVILIA.Config;
using MELVILIA.Designer.Control;
using MELVILIA.Document;
using MELVILIA.Report;
using MELVILIA.Report.Control;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Doc;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using static ZvitInterface.ObjHelper;
using ZvitShared.Client;

namespace EvreTix.Blnk
{
    public class FormBlankView : FormZBase
    {
        /// <summary>
        /// Дані шаблона
        /// </summary>
        ZTemplateImplData _TmplData = null;
        /// <summary>
        /// Шаблон з бланком
        /// </summary>
        VisualDocument _EmptyVisualDoc = null;
        /// <summary>
        /// Интерфейс для поиска по РЕК докумментам
        /// </summary>
        IZTPDocument _IZTPDocument = null;
        /// <summary>
        /// Проверять реквизиты с ZTP
        /// </summary>
        private bool _ztp = false;

        private IContainer components = null;
        private ViewVisualDocument viewVisualDocument;
        private PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private UltraToolbarsManager uToolbarsManager;
        private UltraToolbarsDockArea _FormBlankView_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _FormBlankView_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _FormBlankView_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _FormBlankView_Toolbars_Dock_Area_Bottom;

        protected decimal _FormZoom = 1;

        /// <summary>
        /// Коллекция Toolbar в общую систему
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> _customRes =
            new System.Collections.Generic.Dictionary<string, string>()
            {
                { "Print", "print" },
                { "btnProperty", "properties" }
            };

        /// <summary>
        /// Same tool-to-image map as _customRes, used in 1C interop mode, where the properties
        /// button gets a different image.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> _customRes1С =
          new System.Collections.Generic.Dictionary<string, string>()
          {
        { "Print", "print" },
        { "btnProperty", "doc_1cdetails" }
          };

        public FormBlankView()
        {
            InitializeComponent();
            // Printing is hidden entirely in TELDANEX mode.
            if (Client.Globals.TELDANEXArm)
            {
                uToolbarsManager.Tools["Print"].SharedProps.Enabled = false;
                uToolbarsManager.Tools["Print"].SharedProps.Visible = false;
            }//if
            // Outside Zvit both printing and ZTP filling are unavailable. In TELDANEX mode only Print
            // stays visible, and it is disabled.
            if (!Client.Globals.InZvit)
            {
                uToolbarsManager.Tools["Print"].SharedProps.Enabled = false;
                uToolbarsManager.Tools["sbt_ZTP"].SharedProps.Enabled = false;
            }//if

            MenuUtils.ChangeImagesForToolBarOld(uToolbarsManager, false);
            // Only one of the two image maps is applied, chosen by interop mode.
            if (Client.Globals.InteropMode != PrgInteropMode.Type1С)
            {
                MenuUtils.ChangeImagesForToolBar(uToolbarsManager, _customRes, false);
            }//if
            else
            {
                MenuUtils.ChangeImagesForToolBar(uToolbarsManager, _customRes1С, false);
            }//else
        }//constructor

        /// <summary>
        /// Each access asks the environment provider again; the "as" cast gives null when the
        /// provided object is not an IReps.
        /// </summary>
        public IReps RepManagerObject
        {
            get { return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps; }
        }//RepManagerObject

        public static void ShowBlank(int form_code)
        {
            FormBlankView frm = new FormBlankView();
            frm._TmplData = frm.RepManagerObject.OpenTemplate(form_code);
            // The ZTP lookup is keyed by the template's char code and is kept even when no stored
            // template follows.
            frm._IZTPDocument = frm.RepManagerObject.GetZTPDocument(frm._TmplData.FTmplData.CHARCODE);
            // With an empty DocTemp the window still opens, but no document is put into the view
            // and _EmptyVisualDoc stays null.
            if (!string.IsNullOrEmpty(frm._TmplData.DocTemp))
            {
                frm._EmptyVisualDoc = VisualDocument.FromBinaryStrig(frm._TmplData.DocTemp);
                (frm._EmptyVisualDoc as Document).Script.isScriptAllow = false;
                //иначе не сохраняет измененный шаблон!
                //делаем такжэ как в DataForm.
                string firm_edrpou, firm_dept, key; byte[] firm_data;
                GetOrg.GetFirmData(Client.Globals.CurrentFirm,
                   out firm_edrpou, out firm_dept, out firm_data, out key);
                frm._EmptyVisualDoc.Report.OrgEDRPOU = firm_edrpou;
                frm._EmptyVisualDoc.Report.OrgDEPT = firm_dept;
                frm._EmptyVisualDoc.Report.FirmData = firm_data;
                frm._EmptyVisualDoc.Report.Key = key;
                frm._EmptyVisualDoc.Report.CharCode = frm._TmplData.FTmplData.CHARCODE;
                frm._EmptyVisualDoc.Report.IsNet = ResourceLifeTimeManager.IsNetRealization ? 1 : 0;
                frm._EmptyVisualDoc.Report.FormCmpl = GetReps.GetFormCmplCodes((int)frm._TmplData.FTmplData.CODE);

                //Получение инсталируемых ключей
                System.Collections.Generic.List<uint> keys = MELVILIAEnvironment.GetObject<IProtect>().GetInstalledHWKeys();
                // A null or empty key list becomes an empty array, so HWKeys is never left null.
                if (keys == null || keys.Count == 0)
                    frm._EmptyVisualDoc.Report.HWKeys = new int[0];
                else
                {
                    frm._EmptyVisualDoc.Report.HWKeys = new int[keys.Count];
                    // Each uint key is cast to int; in the default unchecked context a key above
                    // int.MaxValue becomes negative.
                    for (int i = 0; i < keys.Count; i++)
                        frm._EmptyVisualDoc.Report.HWKeys[i] = (int)keys[i];
                }//else

                frm.viewVisualDocument.ViewMode = true;
                frm.viewVisualDocument.ViewAsBlank = true;
                // Fits the page width into the main window minus 80 pixels, rounded to two
                // decimals. For example, width 1680, resolution 2 and page width 800 give 1600 /
                // 1600 = 1.00. Width 1200, resolution 2 and page width 1000 give 0.56, which is
                // below 0.7, so the zoom falls back to 1.
                decimal zoom = Math.Round((decimal)(Client.Globals.MainWindow.MainWindowWidth - 80) 
                    / ((decimal)Client.Globals.GrpContextRes * (decimal)frm._EmptyVisualDoc.Report.DefPageSize.Width), 2);
                if (zoom < (decimal)0.7)
                    zoom = 1;
                // The document is assigned before the zoom and the ViewReport call, since both act
                // on the assigned document.
                frm.viewVisualDocument.VisualDocument = frm._EmptyVisualDoc;
                frm.viewVisualDocument.SetNewZoom(zoom);
                frm.viewVisualDocument.ViewReport(true);
            }//if
            // Shown non-modally with the main window as owner, so ShowBlank returns at once.
            frm.Show(Client.Globals.MainWindow.Win32Window);
        }//ShowBlank

        /// <summary>
        /// Печать документа
        /// </summary>
        public virtual void PrintDocument()
        {
            try
            {
                // The printer helper is disposed after each print; any exception is shown as a
                // message box instead of being passed on.
                using (DocPrint prt = new DocPrint())
                {
                    prt.PrintDocument(null, viewVisualDocument, SubSystems.Reporter);
                }//using
            }
            catch (Exception e)
            {
                MsgBox.Show(e.Message);
            }//catch
        }//PrintDocument

        private void FormBlankView_Load(object sender, EventArgs e)
        {
            Text = _TmplData.FTmplData.NAME;
            viewVisualDocument.SetReportFocus();
            viewVisualDocument.RebuildReport();

            //Подлключаем событие на вывода бланка
            viewVisualDocument.DrawBlankValue += viewVisualDocument_DrawBlankValue;
        }//FormBlankView_Load

        /// <summary>
        /// Вывод реквизита
        /// </summary>
        private void viewVisualDocument_DrawBlankValue(object sender, ReportDrawCellArgs e)
        {
            // Substitution runs only while the ZTP toggle is on and a lookup was obtained;
            // otherwise the cell keeps the value the view supplied.
            if (_ztp && _IZTPDocument != null)
            {
                int err = 0;
                Type type = typeof(string);
                // The cell's own value is used as the requisite name. The error code and type
                // outputs are not checked.
                var arr_rec = _IZTPDocument.FindByDocRekName(e.Value, out err, out type);
                // Exactly one match replaces the value; no match or several matches leave the cell
                // blank.
                if (arr_rec != null && arr_rec.Count == 1)
                {
                    e.Value = arr_rec[0];
                }//if
                else
                    e.Value = "";
            }//if
        }//viewVisualDocument_DrawBlankValue

        private void ultraToolbarsManager1_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            // Cancelling stops the toolbar list dropdown from opening.
            e.Cancel = true;
        }//ultraToolbarsManager1_BeforeToolbarListDropdown

        private void uToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Each tool key is tested separately, and the keys match those set up in
            // InitializeComponent.
            if (e.Tool.Key == "Print")
            {
                PrintDocument();
            }//if
            if (e.Tool.Key == "btnProperty")
            {
                // Properties open only for a template with a positive code.
                if (_TmplData.FTmplData.CODE > 0)
                {
                    FormBlankProperty.Edit(Convert.ToInt64(_TmplData.FTmplData.CODE));
                }//if
            }//if
            if (e.Tool.Key == "sbt_ZTP")
            {
                // The toggle's checked state sets the flag, and the redraw runs DrawBlankValue
                // again so the cells reflect it.
                _ztp = ((StateButtonTool)e.Tool).Checked;
                viewVisualDocument.RedrawReport();
            }//if
        }//uToolbarsManager_ToolClick

        private void FormBlankView_FormClosing(object sender, FormClosingEventArgs e)
        {
            viewVisualDocument.RemoveEventHandlers();
            viewVisualDocument.DrawBlankValue -= viewVisualDocument_DrawBlankValue;
            // The template object exists only when ShowBlank found a stored template, so it may be
            // null here.
            if (_EmptyVisualDoc != null)
                _EmptyVisualDoc.Dispose();
            // DocTemp is cleared before the template data is disposed.
            _TmplData.DocTemp = null;
            _TmplData.Dispose();
        }//FormBlankView_FormClosing

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container, which owns the toolbars manager, then lets the
            // base form finish its own disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }//if
            base.Dispose(disposing);
        }//Dispose

        /// <summary>
        /// Builds a single toolbar with Print, Properties and the ZTP toggle. The manager's Tools
        /// collection holds the shared definitions, such as captions and images, that the toolbar's
        /// tool instances match by key. The constructor looks up the Print and sbt_ZTP keys, so
        /// they must exist here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            UltraToolbar ultraToolbar1 = new UltraToolbar("UltraToolbar1");
            ButtonTool buttonTool1 = new ButtonTool("Print");
            ButtonTool buttonTool2 = new ButtonTool("btnProperty");
            StateButtonTool stateButtonTool1 = new StateButtonTool("sbt_ZTP", "");
            ButtonTool buttonTool3 = new ButtonTool("Print");
            ButtonTool buttonTool4 = new ButtonTool("btnProperty");
            ButtonTool buttonTool5 = new ButtonTool("btnVBScriptEditor");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            StateButtonTool stateButtonTool2 = new StateButtonTool("StateButtonTool_ZTP", "");
            StateButtonTool stateButtonTool3 = new StateButtonTool("sbt_ZTP", "");
            this.viewVisualDocument = new ViewVisualDocument();
            this.printDialog = new PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this._FormBlankView_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this.uToolbarsManager = new UltraToolbarsManager(this.components);
            this._FormBlankView_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._FormBlankView_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._FormBlankView_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            ((ISupportInitialize)(this.uToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // viewVisualDocument
            // 
            this.viewVisualDocument.AllNullFormatedValue = "";
            this.viewVisualDocument.AllowNegativeValue = true;
            this.viewVisualDocument.BackColor = SystemColors.AppWorkspace;
            this.viewVisualDocument.BorderStyle = BorderStyle.Fixed3D;
            this.viewVisualDocument.DBCellBrush = Color.PapayaWhip;
            this.viewVisualDocument.DBErrorCellBrush = Color.Red;
            this.viewVisualDocument.Dock = DockStyle.Fill;
            this.viewVisualDocument.DontShowSprList = null;
            this.viewVisualDocument.HScrollValue = 0;
            this.viewVisualDocument.IncludeFloatSep = false;
            this.viewVisualDocument.Location = new Point(0, 35);
            this.viewVisualDocument.Name = "viewVisualDocument";
            this.viewVisualDocument.NullFormatedValue = " -";
            this.viewVisualDocument.PageMargin = new Padding(20);
            this.viewVisualDocument.PrintDocRek = false;
            this.viewVisualDocument.Report = null;
            this.viewVisualDocument.Size = new Size(614, 320);
            this.viewVisualDocument.TabIndex = 1;
            this.viewVisualDocument.UmDigit = 0;
            this.viewVisualDocument.UserShortCurrencyFormat = false;
            this.viewVisualDocument.ViewAsBlank = false;
            this.viewVisualDocument.ViewMode = false;
            this.viewVisualDocument.ViewNote = false;
            this.viewVisualDocument.VisualDocument = null;
            this.viewVisualDocument.VScrollValue = 0;
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // _FormBlankView_Toolbars_Dock_Area_Left
            // 
            this._FormBlankView_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._FormBlankView_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
            this._FormBlankView_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._FormBlankView_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            this._FormBlankView_Toolbars_Dock_Area_Left.Location = new Point(0, 35);
            this._FormBlankView_Toolbars_Dock_Area_Left.Name = "_FormBlankView_Toolbars_Dock_Area_Left";
            this._FormBlankView_Toolbars_Dock_Area_Left.Size = new Size(0, 320);
            this._FormBlankView_Toolbars_Dock_Area_Left.ToolbarsManager = this.uToolbarsManager;
            // 
            // uToolbarsManager
            // 
            this.uToolbarsManager.DesignerFlags = 1;
            this.uToolbarsManager.DockWithinContainer = this;
            this.uToolbarsManager.DockWithinContainerBaseType = typeof(Form);
            this.uToolbarsManager.ImageSizeSmall = new Size(24, 24);
            this.uToolbarsManager.LockToolbars = true;
            this.uToolbarsManager.ShowFullMenusDelay = 500;
            this.uToolbarsManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] {
            buttonTool1,
            buttonTool2,
            stateButtonTool1});
            ultraToolbar1.Text = "UltraToolbar1";
            this.uToolbarsManager.Toolbars.AddRange(new UltraToolbar[] {
            ultraToolbar1});
            buttonTool3.SharedPropsInternal.Caption = "Друкувати";
            buttonTool4.SharedPropsInternal.Caption = "Властивості";
            appearance1.Image = global::EvreTix.Properties.Resources.item2;
            buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance1;
            buttonTool5.SharedPropsInternal.Caption = "btnVBScriptEditor";
            stateButtonTool2.SharedPropsInternal.Caption = "StateButtonTool_ZTP";
            stateButtonTool3.SharedPropsInternal.Caption = "ZTP бланк";
            stateButtonTool3.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            this.uToolbarsManager.Tools.AddRange(new ToolBase[] {
            buttonTool3,
            buttonTool4,
            buttonTool5,
            stateButtonTool2,
            stateButtonTool3});
            this.uToolbarsManager.ToolClick += new ToolClickEventHandler(this.uToolbarsManager_ToolClick);
            this.uToolbarsManager.BeforeToolbarListDropdown += new BeforeToolbarListDropdownEventHandler(this.ultraToolbarsManager1_BeforeToolbarListDropdown);
            // 
            // _FormBlankView_Toolbars_Dock_Area_Right
            // 
            this._FormBlankView_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._FormBlankView_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
            this._FormBlankView_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._FormBlankView_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            this._FormBlankView_Toolbars_Dock_Area_Right.Location = new Point(614, 35);
            this._FormBlankView_Toolbars_Dock_Area_Right.Name = "_FormBlankView_Toolbars_Dock_Area_Right";
            this._FormBlankView_Toolbars_Dock_Area_Right.Size = new Size(0, 320);
            this._FormBlankView_Toolbars_Dock_Area_Right.ToolbarsManager = this.uToolbarsManager;
            // 
            // _FormBlankView_Toolbars_Dock_Area_Top
            // 
            this._FormBlankView_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._FormBlankView_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
            this._FormBlankView_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._FormBlankView_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            this._FormBlankView_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
            this._FormBlankView_Toolbars_Dock_Area_Top.Name = "_FormBlankView_Toolbars_Dock_Area_Top";
            this._FormBlankView_Toolbars_Dock_Area_Top.Size = new Size(614, 35);
            this._FormBlankView_Toolbars_Dock_Area_Top.ToolbarsManager = this.uToolbarsManager;
            // 
            // _FormBlankView_Toolbars_Dock_Area_Bottom
            // 
            this._FormBlankView_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._FormBlankView_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
            this._FormBlankView_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._FormBlankView_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            this._FormBlankView_Toolbars_Dock_Area_Bottom.Location = new Point(0, 355);
            this._FormBlankView_Toolbars_Dock_Area_Bottom.Name = "_FormBlankView_Toolbars_Dock_Area_Bottom";
            this._FormBlankView_Toolbars_Dock_Area_Bottom.Size = new Size(614, 0);
            this._FormBlankView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.uToolbarsManager;
            // 
            // FormBlankView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(614, 355);
            this.Controls.Add(this.viewVisualDocument);
            this.Controls.Add(this._FormBlankView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormBlankView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormBlankView_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormBlankView_Toolbars_Dock_Area_Top);
            this.Name = "FormBlankView";
            this.Text = "FormBlankView";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FormBlankView_Load);
            this.FormClosing += new FormClosingEventHandler(this.FormBlankView_FormClosing);
            ((ISupportInitialize)(this.uToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }//InitializeComponent
    }//class FormBlankView
}//FormBlankView
