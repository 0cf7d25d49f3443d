/*
 * Hosts a filter editor panel with a coloured title bar, a button that applies the filter, a clear
 * button, a settings button and a collapse button, and passes the editor's period, route and
 * condition values to its callers. LoadConfig must run first: it places the passed control inside
 * panelEditors, builds an AllControlsController around it, restores saved settings and applies
 * route limits. Accepting or clearing gathers conditions through the controller and raises
 * ParamsAccepted only when gathering reports success. Collapsing narrows the control to a vertical
 * caption strip and expanding restores the saved width.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MELVILIA.Document;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using Common.UI;

namespace ZvitDocFlowGUI.V2.HelperForms;

public class UCSetParamValues : UCSettingsBase
{
    public delegate void FilterHiddenChangedDelegate();

    /// <summary>
    /// Backing flag for FilterHidden; HideFilter and ShowFilter run only when this flag actually
    /// flips.
    /// </summary>
    private bool _IsHidden;

    private SubSystems _SubSystem;

    /// <summary>
    /// Width saved by HideFilter and restored by ShowFilter; it is always written before it is
    /// read, because ShowFilter runs only on a change from hidden to shown.
    /// </summary>
    private int _FilterWidth;

    public AllControlsController _Controller;

    private IRstFilterView ucAllControls;

    private RTFDocRoute _AllowedRoute;

    /// <summary>
    /// Records that AllowedRoute was assigned before LoadConfig, so LoadConfig can pass the value
    /// to the editor once it exists.
    /// </summary>
    private bool _AllowedRouteSet;

    private IContainer components;

    private SimpleButton ubAccept;

    private Infragistics.Win.Misc.UltraButton ubParams;

    private Panel panel1;

    private ZvitColorLabel titleLabel;

    private Button btnHide;

    private Infragistics.Win.Misc.UltraLabel lblCollapsed;

    private Button btClearFilter;

    private Infragistics.Win.Misc.UltraPanel panelButtons;

    private Infragistics.Win.Misc.UltraPanel panelEditors;

    private Infragistics.Win.Misc.UltraPanel upBottomContainer;

    private UltraToolTipManager ultraToolTipManager1;

    private ZvitColorPanel zvitColorPanel1;

    private Label label1;

    /// <summary>
    /// The period properties and Route fall back to fixed defaults while no editor is loaded, so
    /// they can be read before LoadConfig without a null check.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public RstPerType PerMode
    {
        get
        {
            if (ucAllControls == null)
            {
                return RstPerType.None;
            }
            return ucAllControls.PerMode;
        }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public EPeriodType PerType
    {
        get
        {
            if (ucAllControls == null)
            {
                return EPeriodType.Decade;
            }
            return ucAllControls.PerType;
        }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public DateTime PerDate
    {
        // Uses the editor's Period if it has one, otherwise the first of the month of the range
        // start, otherwise the first of the current month; a range starting on the 17th of a month
        // gives the 1st of that month.
        get
        {
            if (ucAllControls == null)
            {
                return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            }
            DateTime? period = ucAllControls.Period;
            if (!period.HasValue)
            {
                ucAllControls.GetDatesRange(out var dtStart, out var _);
                if (dtStart.HasValue)
                {
                    period = new DateTime(dtStart.Value.Year, dtStart.Value.Month, 1);
                }
            }
            if (period.HasValue)
            {
                return period.Value;
            }
            return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public RTFDocRoute Route
    {
        get
        {
            if (ucAllControls == null)
            {
                return default(RTFDocRoute);
            }
            return ucAllControls.Route;
        }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool IsArchiveMode
    {
        get
        {
            if (ucAllControls == null)
            {
                return false;
            }
            return ucAllControls.IsArchiveMode;
        }
    }

    /// <summary>
    /// Throws NullReferenceException until LoadConfig has created the controller.
    /// </summary>
    public ConditionsCollection Conditions => _Controller.Conditions;

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool FilterHidden
    {
        get
        {
            return _IsHidden;
        }
        // FilterHiddenChanged is raised on every assignment, even when the value does not change,
        // while the layout changes only on a real transition.
        set
        {
            bool wasHidden = _IsHidden;
            _IsHidden = value;
            if (_IsHidden && !wasHidden)
            {
                HideFilter();
            }
            else if (!_IsHidden && wasHidden)
            {
                ShowFilter();
            }
            if (this.FilterHiddenChanged != null)
            {
                this.FilterHiddenChanged();
            }
        }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool IsIntrashSelected => ucAllControls != null && ucAllControls.IsIntrash;

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public SubSystems SubSystem
    {
        get
        {
            return _SubSystem;
        }
        set
        {
            _SubSystem = value;
            // Colours come from the main window, so they are applied only at run time and only
            // when that window exists; the caption, panel and collapsed strip always share one
            // colour.
            if (!base.DesignMode && Client.Globals.MainWindow != null)
            {
                titleLabel.Appearance.BackColor = Client.Globals.MainWindow.GetSubSysColor(_SubSystem);
                zvitColorPanel1.BackColor = titleLabel.Appearance.BackColor;
                lblCollapsed.Appearance.BackColor = titleLabel.Appearance.BackColor;
            }
        }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public RTFDocRoute AllowedRoute
    {
        get
        {
            return _AllowedRoute;
        }
        set
        {
            // If the editor already exists the route goes to it at once; otherwise LoadConfig
            // applies it later.
            _AllowedRoute = value;
            _AllowedRouteSet = true;
            if (ucAllControls != null)
            {
                ucAllControls.AllowedRoute = _AllowedRoute;
            }
        }
    }

    public bool VisibleButtonParams
    {
        get
        {
            return ubParams.Visible;
        }
        set
        {
            ubParams.Visible = value;
        }
    }

    public event FilterHiddenChangedDelegate FilterHiddenChanged;

    public event PeriodModeChangedHandler PeriodModeChanged;

    public event ParamsAcceptHandler ParamsAccepted;

    public UCSetParamValues()
    {
        InitializeComponent();
        if (Client.Globals.InteropMode != PrgInteropMode.Inside)
        {
            CustomControls.SetButtonsStyle(ubAccept);
        }
        // Assigning through the property rather than the field runs the setter, so the colours are
        // applied during construction.
        SubSystem = (SubSystems)462849;
        // The creation filter turns the collapsed caption's text vertical so it fits the narrow
        // strip.
        lblCollapsed.CreationFilter = new VerticalUltraLabelCreationFilter();
    }

    private void ucAllControls_PeriodModeChanged()
    {
        if (this.PeriodModeChanged != null)
        {
            this.PeriodModeChanged();
        }
    }

    private void ucAllControls_ParamsAccepted()
    {
        if (this.ParamsAccepted != null)
        {
            this.ParamsAccepted();
        }
    }

    public void SaveSettings()
    {
        _Controller.SaveConfig();
    }

    public void LoadConfig(Control controlsSet)
    {
        try
        {
            // The cast throws InvalidCastException if the control does not implement
            // IRstFilterView; the control is hidden while it is resized and reparented, and
            // ResumeLayout in finally runs even if a step fails.
            ucAllControls = (IRstFilterView)controlsSet;
            controlsSet.SuspendLayout();
            controlsSet.Visible = false;
            controlsSet.ClientSize = panelEditors.ClientSize;
            foreach (Control nestedControl in ucAllControls.NestedControls)
            {
                // Nested controls keep their own height and only take on the host's width.
                nestedControl.ClientSize = new Size(controlsSet.ClientSize.Width, nestedControl.ClientSize.Height);
            }
            controlsSet.Parent = panelEditors.ClientArea;
            controlsSet.Dock = DockStyle.Fill;
            controlsSet.Visible = true;
        }
        finally
        {
            controlsSet.ResumeLayout();
        }
        // The controller is built only after the editor is docked, and Init runs before
        // RestoreConfig so that the saved settings are read for the current firm and user.
        ucAllControls.PeriodModeChanged += ucAllControls_PeriodModeChanged;
        _Controller = new AllControlsController(ucAllControls, SubSystem);
        _Controller.Init(Client.Globals.CurrentFirm, Client.Globals.UserID);
        _Controller.ParamsAccepted += ucAllControls_ParamsAccepted;
        _Controller.RestoreConfig();
        // The route limits are applied in order, so a later step overrides an earlier one: without
        // received-work access the route ends as Firm even when sent-work access is also missing.
        if (_AllowedRouteSet)
        {
            ucAllControls.AllowedRoute = _AllowedRoute;
        }
        if (!SubSystemAccess.IsAccess(SubSystem, SettingsType.DocRouteToSentWork, false))
        {
            ucAllControls.AllowedRoute = RTFDocRoute.Position;
        }
        if (!SubSystemAccess.IsAccess(SubSystem, SettingsType.DocRouteToReceivedWork, false))
        {
            ucAllControls.AllowedRoute = RTFDocRoute.Firm;
        }
        // Gathering once here brings Conditions up to date with the restored settings before any
        // caller reads them.
        _Controller.GatherAllConditions();
    }

    public void ReloadConfig()
    {
        _Controller.RestoreConfig();
    }

    public void ResetFilter()
    {
        // Clearing is followed by a normal run, so listeners get ParamsAccepted for the emptied
        // filter when gathering succeeds.
        _Controller.Clear();
        RunFilter();
    }

    /// <summary>
    /// Unlike PerDate, this needs a loaded editor and ignores the date range, using the current
    /// year when no period is set.
    /// </summary>
    public int GetYear()
    {
        DateTime? period = ucAllControls.Period;
        if (period.HasValue)
        {
            return period.Value.Year;
        }
        return DateTime.Today.Year;
    }

    public bool GetDateRange(out DateTime? dtStart, out DateTime? dtEnd)
    {
        return ucAllControls.GetDatesRange(out dtStart, out dtEnd);
    }

    public bool IsAllDoctypesSelected()
    {
        // A null list and an empty list both mean that no doc-type restriction is set, so both
        // return true.
        List<int> selectedDocTypes = ucAllControls.SelectedDocTypes;
        if (selectedDocTypes != null)
        {
            return selectedDocTypes.Count == 0;
        }
        return true;
    }

    public string GetFieldInfoString()
    {
        return ucAllControls.GetFieldInfoString();
    }

    /// <summary>
    /// Conditions are gathered again first, so the values match what is on screen; names not found
    /// are left out, and repeated names map to one key.
    /// </summary>
    public Dictionary<string, object> GetConditionValues(params string[] fields)
    {
        _Controller.GatherAllConditions();
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        foreach (Condition item in Conditions)
        {
            if (Array.IndexOf(fields, item.Name) >= 0)
            {
                dictionary[item.Name] = item.Value;
            }
        }
        return dictionary;
    }

    private void lblFilterCaption_Click(object sender, EventArgs e)
    {
        FilterHidden = !FilterHidden;
    }

    private void HideFilter()
    {
        // The width is saved before shrinking; 34 pixels leaves room for the 24-pixel caption
        // strip plus the 6-pixel panel padding on each side.
        _FilterWidth = ClientSize.Width;
        lblCollapsed.Show();
        lblCollapsed.BringToFront();
        ClientSize = new Size(34, ClientSize.Height);
        // Every child except the collapsed caption is hidden, so only the strip stays clickable
        // for expanding again.
        foreach (Control control in zvitColorPanel1.Controls)
        {
            if (control != lblCollapsed)
            {
                control.Hide();
            }
        }
    }

    public void RemoveHideButton()
    {
        btnHide.Enabled = false;
        btnHide.Visible = false;
    }

    private void ShowFilter()
    {
        try
        {
            // The controller freezes the panel before the layout is suspended and resumes it after
            // the layout resumes, in finally, so a failure while showing controls does not leave
            // it frozen.
            if (_Controller != null)
            {
                _Controller.FreezePanel();
            }
            zvitColorPanel1.SuspendLayout();
            ClientSize = new Size(_FilterWidth, ClientSize.Height);
            lblCollapsed.Hide();
            foreach (Control control in zvitColorPanel1.Controls)
            {
                if (control != lblCollapsed)
                {
                    control.Show();
                }
            }
        }
        finally
        {
            zvitColorPanel1.ResumeLayout();
            if (_Controller != null)
            {
                _Controller.ResumePanel();
            }
        }
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
    }

    private void ubParams_Click(object sender, EventArgs e)
    {
        _Controller.EditSettings();
    }

    private void ubAccept_Click(object sender, EventArgs e)
    {
        RunFilter();
    }

    private void RunFilter()
    {
        // ParamsAccepted is raised only when gathering returns true, so listeners never see a
        // filter that failed to gather.
        if (_Controller.GatherAllConditions() && this.ParamsAccepted != null)
        {
            this.ParamsAccepted();
        }
    }

    private void btnHide_Click(object sender, EventArgs e)
    {
        FilterHidden = !_IsHidden;
    }

    private void lblCollapsed_Click(object sender, EventArgs e)
    {
        FilterHidden = false;
    }

    private void btClearFilter_Click(object sender, EventArgs e)
    {
        ResetFilter();
    }

    private void panelButtons_SizeChanged(object sender, EventArgs e)
    {
        // Keeps the accept button centred when the panel resizes; a width of 285 and a button of
        // 154 give a left edge of 65.
        ubAccept.Left = (panelButtons.Width - ubAccept.Width) / 2;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: a top bar with the title and clear, settings and hide buttons, the editor
    /// host filling the middle, the accept panel and a spacer at the bottom, and the vertical
    /// collapsed caption on the left, which stays hidden until the filter collapses.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(UCSetParamValues));
        UltraToolTipInfo ultraToolTipInfo1 = new UltraToolTipInfo("Налаштування фільтра", ToolTipImage.Default, null, DefaultableBoolean.Default);
        UltraToolTipInfo ultraToolTipInfo2 = new UltraToolTipInfo("Згортання фільтра", ToolTipImage.Default, null, DefaultableBoolean.Default);
        UltraToolTipInfo ultraToolTipInfo3 = new UltraToolTipInfo("Очистка фільтра", ToolTipImage.Default, null, DefaultableBoolean.Default);
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        ubParams = new Infragistics.Win.Misc.UltraButton();
        ubAccept = new SimpleButton();
        panel1 = new Panel();
        btnHide = new Button();
        btClearFilter = new Button();
        titleLabel = new ZvitColorLabel();
        lblCollapsed = new Infragistics.Win.Misc.UltraLabel();
        panelButtons = new Infragistics.Win.Misc.UltraPanel();
        panelEditors = new Infragistics.Win.Misc.UltraPanel();
        upBottomContainer = new Infragistics.Win.Misc.UltraPanel();
        ultraToolTipManager1 = new UltraToolTipManager(components);
        zvitColorPanel1 = new ZvitColorPanel();
        label1 = new Label();
        panel1.SuspendLayout();
        panelButtons.ClientArea.SuspendLayout();
        panelButtons.SuspendLayout();
        panelEditors.SuspendLayout();
        upBottomContainer.SuspendLayout();
        zvitColorPanel1.SuspendLayout();
        SuspendLayout();
        // ubParams
        ubParams.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        appearance1.BackColor = Color.Transparent;
        appearance1.Image = resources.GetObject("appearance1.Image");
        appearance1.ImageHAlign = HAlign.Center;
        appearance1.ImageVAlign = VAlign.Middle;
        ubParams.Appearance = appearance1;
        ubParams.Location = new Point(149, 2);
        ubParams.Name = "ubParams";
        ubParams.Size = new Size(24, 24);
        ubParams.TabIndex = 12;
        ultraToolTipInfo1.ToolTipText = "Налаштування фільтра";
        ultraToolTipManager1.SetUltraToolTip(ubParams, ultraToolTipInfo1);
        ubParams.UseAppStyling = false;
        ubParams.Click += ubParams_Click;
        // ubAccept
        ubAccept.Appearance.Font = new Font("Segoe UI", 11f);
        ubAccept.Appearance.Options.UseFont = true;
        ubAccept.AutoWidthInLayoutControl = true;
        ubAccept.Location = new Point(72, 9);
        ubAccept.Name = "ubAccept";
        ubAccept.ShowFocusRectangle = DefaultBoolean.False;
        ubAccept.Size = new Size(154, 37);
        ubAccept.TabIndex = 13;
        ubAccept.Text = "Показати";
        ubAccept.Click += ubAccept_Click;
        // panel1
        panel1.Controls.Add(btnHide);
        panel1.Controls.Add(ubParams);
        panel1.Controls.Add(btClearFilter);
        panel1.Controls.Add(titleLabel);
        panel1.Dock = DockStyle.Top;
        panel1.Location = new Point(30, 6);
        panel1.Name = "panel1";
        panel1.Size = new Size(285, 29);
        panel1.TabIndex = 14;
        // btnHide
        btnHide.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        btnHide.BackColor = Color.Transparent;
        btnHide.FlatAppearance.BorderColor = SystemColors.ButtonFace;
        btnHide.FlatAppearance.BorderSize = 0;
        btnHide.FlatStyle = FlatStyle.System;
        btnHide.Location = new Point(256, 2);
        btnHide.Margin = new Padding(0);
        btnHide.Name = "btnHide";
        btnHide.Size = new Size(24, 24);
        btnHide.TabIndex = 2;
        btnHide.Text = "<<";
        ultraToolTipInfo2.ToolTipText = "Згортання фільтра";
        ultraToolTipManager1.SetUltraToolTip(btnHide, ultraToolTipInfo2);
        btnHide.UseCompatibleTextRendering = true;
        btnHide.UseVisualStyleBackColor = false;
        btnHide.Click += btnHide_Click;
        // btClearFilter
        btClearFilter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        btClearFilter.BackColor = Color.Transparent;
        btClearFilter.FlatAppearance.BorderColor = SystemColors.ButtonFace;
        btClearFilter.FlatAppearance.BorderSize = 0;
        btClearFilter.FlatStyle = FlatStyle.System;
        btClearFilter.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        btClearFilter.Location = new Point(202, 2);
        btClearFilter.Name = "btClearFilter";
        btClearFilter.Size = new Size(24, 24);
        btClearFilter.TabIndex = 3;
        btClearFilter.Text = "X";
        ultraToolTipInfo3.ToolTipText = "Очистка фільтра";
        ultraToolTipManager1.SetUltraToolTip(btClearFilter, ultraToolTipInfo3);
        btClearFilter.UseCompatibleTextRendering = true;
        btClearFilter.UseVisualStyleBackColor = false;
        btClearFilter.Click += btClearFilter_Click;
        // titleLabel
        appearance2.BackColor = Color.Transparent;
        appearance2.BorderColor = SystemColors.ActiveBorder;
        appearance2.TextVAlignAsString = "Middle";
        titleLabel.Appearance = appearance2;
        titleLabel.BorderStyleInner = UIElementBorderStyle.Solid;
        titleLabel.Dock = DockStyle.Fill;
        titleLabel.Location = new Point(0, 0);
        titleLabel.Name = "titleLabel";
        titleLabel.Size = new Size(285, 29);
        titleLabel.TabIndex = 0;
        titleLabel.Text = "Фільтр";
        // lblCollapsed
        appearance3.BackColor = SystemColors.ButtonFace;
        appearance3.BorderColor3DBase = SystemColors.Control;
        appearance3.FontData.BoldAsString = "False";
        appearance3.FontData.SizeInPoints = 10f;
        appearance3.TextVAlignAsString = "Top";
        lblCollapsed.Appearance = appearance3;
        lblCollapsed.BorderStyleOuter = UIElementBorderStyle.Rounded1;
        lblCollapsed.Dock = DockStyle.Left;
        lblCollapsed.Location = new Point(6, 6);
        lblCollapsed.Name = "lblCollapsed";
        lblCollapsed.Size = new Size(24, 390);
        lblCollapsed.TabIndex = 15;
        lblCollapsed.Text = "Фільтр";
        lblCollapsed.UseAppStyling = false;
        lblCollapsed.Visible = false;
        lblCollapsed.Click += lblCollapsed_Click;
        // panelButtons
        panelButtons.BorderStyle = UIElementBorderStyle.None;
        panelButtons.ClientArea.Controls.Add(ubAccept);
        panelButtons.Dock = DockStyle.Bottom;
        panelButtons.Location = new Point(30, 340);
        panelButtons.Margin = new Padding(3, 3, 3, 30);
        panelButtons.Name = "panelButtons";
        panelButtons.Size = new Size(285, 46);
        panelButtons.TabIndex = 16;
        panelButtons.SizeChanged += panelButtons_SizeChanged;
        // panelEditors
        panelEditors.AutoScroll = true;
        panelEditors.AutoSize = true;
        panelEditors.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        panelEditors.BorderStyle = UIElementBorderStyle.None;
        panelEditors.Dock = DockStyle.Fill;
        panelEditors.Location = new Point(30, 35);
        panelEditors.Name = "panelEditors";
        panelEditors.Size = new Size(285, 305);
        panelEditors.TabIndex = 17;
        // upBottomContainer
        upBottomContainer.BorderStyle = UIElementBorderStyle.None;
        upBottomContainer.Dock = DockStyle.Bottom;
        upBottomContainer.Location = new Point(30, 386);
        upBottomContainer.Margin = new Padding(3, 3, 3, 10);
        upBottomContainer.Name = "upBottomContainer";
        upBottomContainer.Size = new Size(285, 10);
        upBottomContainer.TabIndex = 17;
        // ultraToolTipManager1
        ultraToolTipManager1.ContainingControl = this;
        // zvitColorPanel1
        zvitColorPanel1.BackColor = Color.White;
        zvitColorPanel1.Controls.Add(panelEditors);
        zvitColorPanel1.Controls.Add(label1);
        zvitColorPanel1.Controls.Add(panel1);
        zvitColorPanel1.Controls.Add(panelButtons);
        zvitColorPanel1.Controls.Add(upBottomContainer);
        zvitColorPanel1.Controls.Add(lblCollapsed);
        zvitColorPanel1.Dock = DockStyle.Fill;
        zvitColorPanel1.Location = new Point(0, 0);
        zvitColorPanel1.Name = "zvitColorPanel1";
        zvitColorPanel1.Padding = new Padding(6);
        zvitColorPanel1.Size = new Size(321, 402);
        zvitColorPanel1.TabIndex = 0;
        // label1
        label1.BackColor = Color.White;
        label1.Dock = DockStyle.Top;
        label1.Location = new Point(30, 35);
        label1.Name = "label1";
        label1.Size = new Size(285, 0);
        label1.TabIndex = 18;
        // UCSetParamValues
        AutoScaleDimensions = new SizeF(6f, 13f);
        BackColor = SystemColors.Control;
        Controls.Add(zvitColorPanel1);
        Name = "UCSetParamValues";
        Size = new Size(321, 402);
        panel1.ResumeLayout(false);
        panelButtons.ClientArea.ResumeLayout(false);
        panelButtons.ResumeLayout(false);
        panelEditors.ResumeLayout(false);
        panelEditors.PerformLayout();
        upBottomContainer.ResumeLayout(false);
        zvitColorPanel1.ResumeLayout(false);
        zvitColorPanel1.PerformLayout();
        ResumeLayout(false);
    }

    /// <summary>
    /// Infragistics creation filter that makes the text of the label it is attached to flow
    /// vertically.
    /// </summary>
    private class VerticalUltraLabelCreationFilter : IUIElementCreationFilter
    {
        /// <summary>
        /// One shared orientation, angle 0 with vertical flow, is reused for every text element the
        /// filter adjusts.
        /// </summary>
        private TextOrientationInfo verticalTextOrientationInfo = new TextOrientationInfo(0, TextFlowDirection.Vertical);

        void IUIElementCreationFilter.AfterCreateChildElements(UIElement parent)
        {
            // Only the dependent text element is changed, so the label's other child elements are
            // left as created.
            ImageAndTextUIElement.ImageAndTextDependentTextUIElement textElement = parent as ImageAndTextUIElement.ImageAndTextDependentTextUIElement;
            if (textElement != null)
            {
                textElement.TextOrientation = verticalTextOrientationInfo;
            }
        }

        bool IUIElementCreationFilter.BeforeCreateChildElements(UIElement parent)
        {
            // Returning false lets the label create its usual child elements, which
            // AfterCreateChildElements then adjusts.
            return false;
        }
    }
}
