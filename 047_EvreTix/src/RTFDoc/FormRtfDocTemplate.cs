/*
 * Modal dialog for picking an RTF document template. During Load it builds a UCRtfDocTemplate user
 * control from one of three stored inputs (a part list, an SDoc list or a run type) and docks it
 * in the main panel. The control reports selection through the IsSelectedItem delegate, which
 * enables OK. The static GetRtfDocTmplForm overloads show the dialog and, on OK, copy the
 * control's template code, name, part and related values into the form's own properties, then
 * return the form still undisposed for the caller to read; on cancel they dispose it and return
 * null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;

using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// Форма окна "Вибір шаблону документа"
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormRtfDocTemplate : FormZBase
    {
        private readonly IMainWindow _mainWindow;
        private UCRtfDocTemplate _ucRtfDocTmpl;
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel uPanel;
        private Infragistics.Win.Misc.UltraPanel uPanelMain;
        private DevExpress.XtraEditors.SimpleButton ubOk;
        private DevExpress.XtraEditors.SimpleButton ubClose;
        /// <summary>
        /// Each of _RunTp, _PartList and _sDocTp is set by a different constructor; Load checks
        /// _PartList first, then _sDocTp, and otherwise uses _RunTp.
        /// </summary>
        public RstRunType _RunTp { get; private set; }
        public List<RTFDocPart> _PartList { get; private set; }
        /// <summary>
        /// Идентификатор выбранного шаблона в таблице rdtmpl
        /// </summary>
        public int CodeRtfDocTmpl { get; private set; }
        /// <summary>
        /// These result properties keep their defaults until an overload copies them from the user
        /// control after OK, and not every overload fills every one; the RstRunType overload, for
        /// example, leaves the name, GUID and owner unset.
        /// </summary>
        public string GuidRtfDocTmpl { get; private set; }
        public string OwnerEDRPOURtfDocTmpl { get; private set; }

        /// <summary>
        /// Признак создания личного шаблона
        /// </summary>
        public bool IsUser { get; private set; }
        /// <summary>
        /// Код шаблона для внешних вызовов
        /// </summary>
        public string CharCodeRtfDocTmpl { get; private set; }
        public string NameRtfDocTmpl { get; private set; }
        public RTFDocPart SelectdPart { get; private set; }
        public List<SDoc> _sDocTp { get; private set; }
        /// <summary>
        /// Must be set before ShowDialog, because Load passes it to the user control only once,
        /// when it creates the control.
        /// </summary>
        public bool AddNakl { get; private set; }
        public short IsTGR { get; internal set; }
        /// <summary>
        /// Each constructor stores one source and leaves the other two null, which Load's branch
        /// order relies on; the button style call runs only outside WinForms interop mode.
        /// </summary>
        public FormRtfDocTemplate(IMainWindow w, RstRunType runTp)
        {
            _mainWindow = w;
            _RunTp = runTp;

            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.WINFORMS)
            {
                Common.UI.CustomControls.SetButtonsStyle(ubClose);
            }
        }

        public FormRtfDocTemplate(IMainWindow w, List<RTFDocPart> partList)
        {
            _mainWindow = w;
            _PartList = partList;

            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.WINFORMS)
            {
                Common.UI.CustomControls.SetButtonsStyle(ubClose);
            }
        }

        public FormRtfDocTemplate(IMainWindow w, List<SDoc> sdoc)
        {
            _mainWindow = w;
            _sDocTp = sdoc;

            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.WINFORMS)
            {
                Common.UI.CustomControls.SetButtonsStyle(ubClose);
            }
        }
        /// <summary>
        /// Shows the dialog for a run type and always disposes it, so the selection is never handed
        /// back.
        /// </summary>
        public static void Run(IMainWindow w, RstRunType runTp)
        {
            FormRtfDocTemplate f = new FormRtfDocTemplate(w, runTp);
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Runs inside ShowDialog, so _ucRtfDocTmpl exists only after the dialog is shown. OK
        /// starts disabled, and the control re-enables it through the delegate assigned below.
        /// </summary>
        private void FormRtfDocTemplate_Load(object sender, EventArgs e)
        {
            IsSelectedItem(false);
            if (_PartList != null)
            {
                _ucRtfDocTmpl = new UCRtfDocTemplate(_mainWindow, this, true, _PartList) { Dock = DockStyle.Fill };
            }
            else if (_sDocTp != null)
            {
                _ucRtfDocTmpl = new UCRtfDocTemplate(_mainWindow,this, true, _sDocTp) { Dock = DockStyle.Fill };
            }
            else
            {
                _ucRtfDocTmpl = new UCRtfDocTemplate(_mainWindow,this, true, _RunTp) { Dock = DockStyle.Fill };
            }
            _ucRtfDocTmpl.IsSelectedItem = IsSelectedItem;
            _ucRtfDocTmpl.AddNakl = AddNakl;

            uPanelMain.ClientArea.Controls.Add(_ucRtfDocTmpl);
            _ucRtfDocTmpl.filter_on_Execute(null);
        }

        /// <summary>
        /// Метод отображения формы для подбора шаблона
        /// </summary>
        public static FormRtfDocTemplate GetRtfDocTmplForm(RstRunType runTp)
        {
            FormRtfDocTemplate f = new FormRtfDocTemplate(Client.Globals.MainWindow, runTp);
            // On OK the form is returned undisposed; the caller reads the results and must dispose
            // it.
            if (f.ShowDialog() == DialogResult.OK)
            {
                f.CodeRtfDocTmpl = f._ucRtfDocTmpl.CodeRtfDocTmpl;
                f.IsUser = f._ucRtfDocTmpl.IsUser;
                f.CharCodeRtfDocTmpl = f._ucRtfDocTmpl.CharCodeRtfDocTmpl;
                f.SelectdPart = f._ucRtfDocTmpl.Part;
                return f;
            }else
            {
                f.Dispose();
                return null;
            }
        }


        /// <summary>
        /// Метод отображения формы для подбора шаблона
        /// </summary>
        public static FormRtfDocTemplate GetRtfDocTmplForm(List<RTFDocPart> partList, int? idGrp, out long cardCode, SubSystems subsys = SubSystems.ZREPORT)
        {
            bool isList;
            // This overload never opens this form: FormSelectTemplates does the selection and
            // supplies cardCode, and when isList comes back true the current main-window tab is
            // refreshed if it implements ITabUserControl.
            cardCode = FormSelectTemplates.CallSelectTemplates(out isList, idGrp, subsys);


            if (isList)
            {
                if (Client.Globals.MainWindow != null)
                {
                    ITabUserControl tuc = Client.Globals.MainWindow.GetCurTab() as ITabUserControl;
                    if (tuc != null)
                    {
                        tuc.RefreshView();
                    }
                }
            }

            // Returns null on every path; callers get the outcome only through cardCode.
            return null;
        }


        /// <summary>
        /// Метод отображения формы для подбора шаблона
        /// </summary>
        public static FormRtfDocTemplate GetRtfDocTmplFormEx(out long NewCardCode, List<RTFDocPart> partList, int? idGrp=null, SubSystems subSystems = SubSystems.ZREPORT )
        {
            NewCardCode = 0;
            // partList must be non-empty, and only its first element decides the route. For
            // RESPRINT_USR the selection goes through the overload above, NewCardCode is filled by
            // that call, and null is returned.
            if (partList[0] == RTFDocPart.RESPRINT_USR)
            {
                GetRtfDocTmplForm(partList, idGrp, out NewCardCode, subSystems );
            }
            else
            {

                FormRtfDocTemplate f = new FormRtfDocTemplate(Client.Globals.MainWindow, partList);
                f.WindowState = FormWindowState.Maximized;

                if (f.ShowDialog() == DialogResult.OK)
                {
                    f.CodeRtfDocTmpl = f._ucRtfDocTmpl.CodeRtfDocTmpl;
                    f.IsUser = f._ucRtfDocTmpl.IsUser;
                    f.CharCodeRtfDocTmpl = f._ucRtfDocTmpl.CharCodeRtfDocTmpl;
                    f.NameRtfDocTmpl = f._ucRtfDocTmpl.NameRtfDocTmpl;
                    f.SelectdPart = f._ucRtfDocTmpl.Part;
                    return f;
                }
                // Reached only on cancel; it then falls through to return null.
                f.Dispose();
            }
            return null;
        }

        /// <summary>
        /// Метод отображения формы для подбора шаблона
        /// </summary>
        public static FormRtfDocTemplate GetRtfDocTmplForm(List<RTFDocPart> partList, int? idGrp=null, SubSystems subSystems = SubSystems.ZREPORT)
        {
            // Wrapper that drops the card code.
            long newCardCode;
            return GetRtfDocTmplFormEx(out newCardCode, partList, idGrp, subSystems);
        }
        /// <summary>
        /// Метод отображения формы для подбора шаблона
        /// </summary>

        public static FormRtfDocTemplate GetRtfDocTmplForm(List<SDoc> sdoc)
        {
            FormRtfDocTemplate f = new FormRtfDocTemplate(Client.Globals.MainWindow, sdoc);
            if (f.ShowDialog() == DialogResult.OK)
            {
                f.CodeRtfDocTmpl = f._ucRtfDocTmpl.CodeRtfDocTmpl;
                f.IsUser = f._ucRtfDocTmpl.IsUser;
                f.CharCodeRtfDocTmpl = f._ucRtfDocTmpl.CharCodeRtfDocTmpl;
                f.OwnerEDRPOURtfDocTmpl = f._ucRtfDocTmpl.OwnerEDRPOU;
                f.GuidRtfDocTmpl = f._ucRtfDocTmpl.GUIDRtfDocTmpl;
                f.NameRtfDocTmpl = f._ucRtfDocTmpl.NameRtfDocTmpl;
                f.SelectdPart = f._ucRtfDocTmpl.Part;
                return f;
            }
            else
            {
                f.Dispose();
                return null;
            }
        }
        /// <summary>
        /// Метод отображения формы для подбора шаблона
        /// </summary>
        public static FormRtfDocTemplate GetRtfDocTmplForm(bool addNakl)
        {
            // The cast selects the SDoc constructor. With both lists null, Load takes the
            // RstRunType branch using the default _RunTp value.
            FormRtfDocTemplate f = new FormRtfDocTemplate(Client.Globals.MainWindow, (List<SDoc>)null);
            f.AddNakl = addNakl;
            if (f.ShowDialog() == DialogResult.OK)
            {
                f.CodeRtfDocTmpl = f._ucRtfDocTmpl.CodeRtfDocTmpl;
                f.IsUser = f._ucRtfDocTmpl.IsUser;
                f.CharCodeRtfDocTmpl = f._ucRtfDocTmpl.CharCodeRtfDocTmpl;
                f.OwnerEDRPOURtfDocTmpl = f._ucRtfDocTmpl.OwnerEDRPOU;
                f.GuidRtfDocTmpl = f._ucRtfDocTmpl.GUIDRtfDocTmpl;
                f.NameRtfDocTmpl = f._ucRtfDocTmpl.NameRtfDocTmpl;
                f.SelectdPart = f._ucRtfDocTmpl.Part;

                // IsTGR is set only here: 1 when the chosen template's parent group code is 90 or
                // 93, otherwise 0.
                f.IsTGR = f._ucRtfDocTmpl.ParentGRPRtfDocTmpl == 90
                    || f._ucRtfDocTmpl.ParentGRPRtfDocTmpl == 93 ? (short)1 : (short)0;
                return f;
            }
            else
            {
                f.Dispose();
                return null;
            }
        }
        private void FormRtfDocTemplate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Lets the user control run its own close handling each time the form closes, whether
            // by OK or Cancel.
            _ucRtfDocTmpl.CloseQuery();
        }

        private void IsSelectedItem(bool present)
        {
            // Called with false from Load and afterwards by the user control through the
            // IsSelectedItem delegate.
            ubOk.Enabled = present;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Detaches the delegate so the user control no longer refers back to this form's
                // method.
                _ucRtfDocTmpl.IsSelectedItem = null;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRtfDocTemplate));
            this.uPanel = new Infragistics.Win.Misc.UltraPanel();
            this.uPanelMain = new Infragistics.Win.Misc.UltraPanel();
            this.ubOk = new DevExpress.XtraEditors.SimpleButton();
            this.ubClose = new DevExpress.XtraEditors.SimpleButton();
            this.uPanel.ClientArea.SuspendLayout();
            this.uPanel.SuspendLayout();
            this.uPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // uPanel
            // 
            this.uPanel.ClientArea.Controls.Add(this.ubOk);
            this.uPanel.ClientArea.Controls.Add(this.ubClose);
            resources.ApplyResources(this.uPanel, "uPanel");
            this.uPanel.Name = "uPanel";
            // 
            // uPanelMain
            // 
            resources.ApplyResources(this.uPanelMain, "uPanelMain");
            this.uPanelMain.Name = "uPanelMain";
            // 
            // ubOk
            // 
            this.ubOk.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ulBtOK.Appearance.Font")));
            this.ubOk.Appearance.Options.UseFont = true;
            this.ubOk.AutoWidthInLayoutControl = true;
            this.ubOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.ubOk, "ubOk");
            this.ubOk.Name = "ubOk";
            this.ubOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // ubClose
            // 
            this.ubClose.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ulBtCANCEL.Appearance.Font")));
            this.ubClose.Appearance.Options.UseFont = true;
            this.ubClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.ubClose, "ubClose");
            this.ubClose.Name = "ubClose";
            this.ubClose.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // FormRtfDocTemplate
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.ubOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubClose;
            this.Controls.Add(this.uPanelMain);
            this.Controls.Add(this.uPanel);
            this.Name = "FormRtfDocTemplate";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRtfDocTemplate_FormClosing);
            this.Load += new System.EventHandler(this.FormRtfDocTemplate_Load);
            this.uPanel.ClientArea.ResumeLayout(false);
            this.uPanel.ResumeLayout(false);
            this.uPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
