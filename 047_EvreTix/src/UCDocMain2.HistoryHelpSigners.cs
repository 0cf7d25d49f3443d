/*
 * Builds and fills three optional property tabs for the current document: a consolidation-history
 * grid, field-help text and two signer lists. Each tab is created at most once, after a lookup by
 * its key or by the kind stored in the tab's Tag. Field help follows the focus. SetControls hooks
 * grids and data-bound controls, their events pass the bound field name to SelectedCellChanged,
 * and that loads the matching help text into the help tab while it is active. Help positions are
 * cached in _FieldHelpPos per template code and reread when empty or when a lookup returns no
 * data. Signer filling finds the text boxes by their cells in the layout that CreateDocSignersTab
 * builds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using TXTextControl;
using ZvitClientInterface;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using ZvitInterface;
using MessageParsingData = ZvitInterface.MessageParsingData;
using ZvitInterface.Doc;
using ColumnStyle = System.Windows.Forms.ColumnStyle;

namespace EvreTix;

public partial class UCDocMain2 : UserControl, ITabUserControl3, ITabUserControl2, ITabUserControl, ITabUserClose, IPropsTabCustomTab
{
    private void CheckCreateConsHistoryTab()
    {
        // Nothing is built for documents without consolidation history, and the tab is created
        // only once per document view.
        if (CurDoc == null || !CurDoc.DocHasConsHistory)
        {
            return;
        }

        // The CONSHIST key is the only test of existence, so a second call finds the tab and
        // leaves the grid, link and summaries as they are.
        FindCustomTabComponent(CONSHIST, out var tab);
        if (tab == null)
        {
            tab = CreateCustomTab(CONSHIST, "Розшифровка консолідації");
            InputGrid inputGrid = new InputGrid();
            inputGrid.Dock = DockStyle.Fill;
            inputGrid.DataSource = CurDoc.ConsHistory;
            inputGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            inputGrid.DisplayLayout.Override.AllowGroupBy = DefaultableBoolean.False;
            inputGrid.DisplayLayout.Override.AutoResizeColumnWidthOptions =
                AutoResizeColumnWidthOptions.IncludeHeader | AutoResizeColumnWidthOptions.IncludeCells |
                AutoResizeColumnWidthOptions.IncludeSummaryRows;
            inputGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            inputGrid.DisplayLayout.Override.ColumnAutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
            inputGrid.DisplayLayout.Override.ColumnSizingArea = ColumnSizingArea.EntireColumn;
            inputGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            inputGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            inputGrid.DisplayLayout.Override.SummaryDisplayArea = SummaryDisplayAreas.Bottom;
            inputGrid.DisplayLayout.Override.SummaryFooterCaptionVisible = DefaultableBoolean.False;
            inputGrid.DoubleClickRow += consGrid_DoubleClickRow;
            inputGrid.DisplayLayout.Appearance.BackColor = SystemColors.Window;
            inputGrid.Name = "CONSGRID";
            // The controller is kept in gridContrConsHist, and LoadView runs before binding, so
            // the column setup below is applied after whatever it loads.
            gridContrConsHist = new GridController(inputGrid);
            gridContrConsHist.LoadView();
            // The link to the consolidation settings appears only when a positive ID is found for
            // the document's card code. An ID of 0 or less leaves the tab with just the grid.
            ObjHelper.GetReps.GetConsPropByCardCode(CurDoc.Doc.FCardCode, out var ID, out var Name);
            if (ID > 0L)
            {
                LinkLabel linkLabel = new LinkLabel();
                linkLabel.LinkClicked += linkL_LinkClicked;
                string text = "Налаштування консолідації: ";
                if (string.IsNullOrEmpty(Name))
                {
                    Name = "Без найменування";
                }

                linkLabel.Text = text + Name;
                linkLabel.Padding =
                    new Padding(10, linkLabel.Padding.Top, linkLabel.Padding.Right,
                        linkLabel.Padding.Bottom);
                linkLabel.Dock = DockStyle.Top;
                // The ID travels in LinkData and linkL_LinkClicked reads it back. Start and Length
                // cover only the name, so the caption prefix is plain text. For a name of 5
                // characters, the link spans characters text.Length to text.Length+4.
                linkLabel.Links[0].LinkData = ID;
                linkLabel.Links[0].Start = text.Length;
                linkLabel.Links[0].Length = Name.Length;
                tab.TabPage.Controls.Add(linkLabel);
            }

            // WinForms docks controls in reverse z-order. Bringing the Fill grid to the front
            // makes it dock last, so it takes the space left below the Top link label instead of
            // lying under it.
            tab.TabPage.Controls.Add(inputGrid);
            inputGrid.BringToFront();
            // EndUpdate sits in finally so grid painting resumes even if a column key below is
            // missing and the indexer throws.
            try
            {
                inputGrid.BeginUpdate();
                inputGrid.DataBind();
                // ROWNUM is an unbound column. It is added only after DataBind, because band 0 and
                // its bound columns exist only once the data source is bound.
                inputGrid.DisplayLayout.Bands[0].Columns.Add("ROWNUM", "№ ");
                UltraGridBand band = inputGrid.DisplayLayout.Bands[0];
                band.Columns["CODE"].Hidden = true;
                band.Columns["SRCCODE"].Hidden = true;
                band.Columns["DSTCODE"].Hidden = true;
                band.Columns["TABLENAME"].Hidden = true;
                band.Columns["TABLEIDX"].Hidden = true;
                band.Columns["FIELDNAME"].Hidden = true;
                band.Columns["FIELDIDX"].Hidden = true;
                band.Columns["ROWIDX"].Hidden = true;
                band.Columns["DOCNAME"].Hidden = true;
                band.Columns["ORGID"].Hidden = true;
                band.Columns["LONGVAL"].Hidden = true;
                band.Columns["FLOATVAL"].Hidden = true;
                band.Columns["STRVAL"].Hidden = true;
                band.Columns["DOCNAME"].Header.VisiblePosition = 0;
                band.Columns["CLASSIFNUM"].Header.VisiblePosition = 2;
                band.Columns["CLASSIFNAME"].Header.VisiblePosition = 3;
                band.Columns["ORGID"].Header.VisiblePosition = 12;
                band.Columns["ORGEDRPOU"].Header.VisiblePosition = 4;
                band.Columns["ORGDEPT"].Header.VisiblePosition = 5;
                band.Columns["ORGNAME"].Header.VisiblePosition = 6;
                band.Columns["TABLENAME"].Header.VisiblePosition = 7;
                band.Columns["FIELDNAME"].Header.VisiblePosition = 8;
                band.Columns["FLOATVAL"].Header.VisiblePosition = 9;
                band.Columns["LONGVAL"].Header.VisiblePosition = 10;
                band.Columns["STRVAL"].Header.VisiblePosition = 11;
                band.Columns["FLOATVAL"].Format = "0.00";
                band.Columns["CLASSIFNUM"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["ORGEDRPOU"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["ORGDEPT"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["FLOATVAL"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["LONGVAL"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["STRVAL"].CellAppearance.TextHAlign = HAlign.Right;
                // Auto-resize runs first for all visible columns. The three value columns are then
                // forced to 120 pixels, so their width does not depend on cell content.
                inputGrid.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows,
                    AutoResizeColumnWidthOptions.IncludeHeader | AutoResizeColumnWidthOptions.IncludeCells |
                    AutoResizeColumnWidthOptions.IncludeSummaryRows);
                band.Columns["FLOATVAL"].MinWidth = 120;
                band.Columns["LONGVAL"].MinWidth = 120;
                band.Columns["STRVAL"].MinWidth = 120;
                band.Columns["FLOATVAL"].Width = 120;
                band.Columns["LONGVAL"].Width = 120;
                band.Columns["STRVAL"].Width = 120;
                ConsHistorySummaryCalculator myCalc = new ConsHistorySummaryCalculator();
                // One ConsHistorySummaryCalculator instance serves both the FLOATVAL and LONGVAL
                // custom summaries. Each summary is shown under its own column with its own
                // format: two decimals for float, plain for long.
                SummarySettings floatValSummary = band.Summaries.Add("FLOATVAL", SummaryType.Custom, myCalc, band.Columns["FLOATVAL"], SummaryPosition.Right, band.Columns["FLOATVAL"]);
                floatValSummary.DisplayFormat = "{0:0.00}";
                floatValSummary.Appearance.TextHAlign = HAlign.Right;

                SummarySettings longValSummary = band.Summaries.Add("LONGVAL", SummaryType.Custom, myCalc, band.Columns["LONGVAL"], SummaryPosition.Right, band.Columns["LONGVAL"]);
                longValSummary.DisplayFormat = "{0}";
                longValSummary.Appearance.TextHAlign = HAlign.Right;

                // The classifier and organisation columns show row counts, not sums.
                SummarySettings classifSummary = band.Summaries.Add("CLASSIFNAME", SummaryType.Count, band.Columns["CLASSIFNAME"], SummaryPosition.Right);
                classifSummary.DisplayFormat = "Всього {0} запис(ів)";
                classifSummary.Appearance.TextHAlign = HAlign.Right;

                SummarySettings orgNameSummary = band.Summaries.Add("ORGNAME", SummaryType.Count, band.Columns["ORGNAME"], SummaryPosition.Right);
                orgNameSummary.DisplayFormat = "Всього {0} запис(ів)";
                orgNameSummary.Appearance.TextHAlign = HAlign.Right;

                // ROWNUM is placed at position 1, between DOCNAME at 0 and CLASSIFNUM at 2, so the
                // positions set above stay consistent.
                band.Columns["ROWNUM"].Hidden = false;
                band.Columns["ROWNUM"].Header.VisiblePosition = 1;
                band.Columns["ROWNUM"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["ROWNUM"].Width = 50;
            }
            finally
            {
                inputGrid.EndUpdate();
            }
        }
    }

    private void linkL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Only a left click with a stored ID does anything. The ID comes from the LinkData set in
        // CheckCreateConsHistoryTab.
        if (e.Button == MouseButtons.Left && e.Link.LinkData != null)
        {
            long ID = Convert.ToInt64(e.Link.LinkData);
            // The settings form is reached through reflection. The type is found by its
            // assembly-qualified name, and the Run method is invoked with a null target, so it
            // runs as a static method with the main window and the loaded settings as its
            // arguments.
            System.Reflection.MethodInfo method = System.Type.GetType("ZvitCorpGUI.Consolidate.UCConsProp, ZvitCorpGUI").GetMethod("Run");
            var data = ObjHelper.GetReps.GetConsProp(ID);
            if (ID > 0)
                method.Invoke(null, new object[] { ZvitClientInterface.Client.Globals.MainWindow, data });
        }
    }

    private void CheckCreateHelpFieldsTab()
    {
        // The help tab is added only when the document's template declares help fields, and only
        // if FindHelpFieldsComponent does not already find one.
        if (CurDoc == null || CurDoc.Doc == null || !CurDoc.Doc.FTmpl.ExistsHelpFields)
        {
            return;
        }

        var tabHelpFields = FindHelpFieldsComponent();
        if (tabHelpFields == null)
        {
            CreateHelpFieldsTab("Довідка щодо заповнення полів");
        }
    }
    private UltraTab CreateHelpFieldsTab(string caption)
    {
        // IndexOf returns -1 for a missing key, which gives 0 here, so a missing LINKEDDOCS tab
        // falls back to placing the tab after "props". Example: LINKEDDOCS at index 2 with 5 tabs
        // inserts at 3. With 3 tabs, index 3 is past the last tab, so Add appends it at the same
        // spot.
        int idxInserted = tcProps.Tabs.IndexOf(LINKEDDOCS) + 1;
        if (idxInserted <= 0)
        {
            idxInserted = tcProps.Tabs.IndexOf("props") + 1;
        }
        UltraTab ut = null;
        if (idxInserted > 0 && idxInserted <= tcProps.Tabs.Count - 1)
        {
            ut = tcProps.Tabs.Insert(idxInserted, ProtoTabKind.HelpFields.ToString(), caption);
        }
        else
        {
            ut = tcProps.Tabs.Add(ProtoTabKind.HelpFields.ToString(), caption);
        }

        // The Tag carries the HelpFields kind that other code can use to identify this tab.
        ProtoTabData data = new ProtoTabData
        {
            Kind = ProtoTabKind.HelpFields,
            ItemData = null
        };
        ut.Tag = data;
        ut.TabPage.BorderStyle = BorderStyle.None;
        ut.Appearance.Image = Properties.Resources.empty16x161;
        return ut;
    }
    private void FillHelpFieldsTab()
    {
        var tabHelpFields = FindHelpFieldsComponent();
        // The field-to-position map is loaded lazily for the template code and kept in
        // _FieldHelpPos for later lookups.
        if (_FieldHelpPos.Count == 0)
        {
            _FieldHelpPos = RepManagerObject.GetHelpFieldsPos((int)CurDoc.Doc.FTmpl.FTmplData.CODE);
        }
        TextControl textControl;
        // An empty tab page means the tab has not been built yet. Later calls reuse the existing
        // TextControl.
        if (tabHelpFields.TabPage.Controls.Count == 0)
        {
            if (_FieldHelpPos.ContainsKey(ZDocHelpFields.HFldMainName))
            {
                LinkLabel linkHelpText = new LinkLabel();
                linkHelpText.LinkClicked += linkH_LinkClicked;
                string text = "Загальна довідка по бланку → читати";
                linkHelpText.Text = text;
                linkHelpText.Font = new Font("Arial", 12);
                linkHelpText.Padding =
                    new Padding(12, linkHelpText.Padding.Top, linkHelpText.Padding.Right,
                        linkHelpText.Padding.Bottom);
                linkHelpText.Dock = DockStyle.Top;
                // Only the trailing six characters, the word "читати", are clickable. That link
                // opens the general template help through linkH_LinkClicked.
                linkHelpText.Links[0].Start = text.Length - 6;
                linkHelpText.Links[0].Length = 6;
                tabHelpFields.TabPage.Controls.Add(linkHelpText);
            }
            textControl = new TXTextControl.TextControl();
            textControl.Dock = DockStyle.Fill;
            textControl.Font = new Font("Arial", 10);
            textControl.Location = new Point(0, 60);
            textControl.Name = "textControl";
            textControl.Padding = new Padding(8);
            textControl.ViewMode = ViewMode.WYSIWYGMarginView;
            textControl.EditMode = EditMode.ReadAndSelect;
            tabHelpFields.TabPage.Controls.Add(textControl);
            // BringToFront puts the TextControl at Controls[0]. The else branch and
            // FillHelpForSelectedField rely on that index to find it, and the Fill control then
            // docks below the Top link.
            textControl.BringToFront();
            // For electronic forms, SetControls is handed to the form and also run over its
            // current user control, so grids and bound controls report focus changes as help field
            // names.
            if (CurDoc.IsEForm)
            {
                CurDoc.GetEForm.SetControls(SetControls);
                UserControl uc = CurDoc.GetEForm.GetUserControl();
                SetControls(uc.Controls);
            }
        }
        else
        {
            textControl = tabHelpFields.TabPage.Controls[0] as TextControl;
        }
        // Help for a field focused before the tab existed is shown once the tab is built.
        if (!string.IsNullOrEmpty(_LastSelectedCell))
        {
            FillHelpForSelectedField(tabHelpFields, _LastSelectedCell);
        }
    }

    private void FillHelpForSelectedField(UltraTab helpFieldsTab, string fieldName)
    {
        // Help is loaded only while the help tab is active, so focus changes on an inactive tab
        // only record the field in _LastSelectedCell.
        if (helpFieldsTab != null && helpFieldsTab.Active)
        {
            if (_FieldHelpPos.Count == 0)
            {
                _FieldHelpPos = RepManagerObject.GetHelpFieldsPos((int)CurDoc.Doc.FTmpl.FTmplData.CODE);
            }

            byte[] data = null;
            if (!String.IsNullOrEmpty(fieldName) && _FieldHelpPos.ContainsKey(fieldName))
            {
                data = RepManagerObject.GetDataHelpFieldsFromPos((int)CurDoc.Doc.FTmpl.FTmplData.CODE, _FieldHelpPos[fieldName]);
                // A null result causes the position map to be reread and the lookup retried once
                // with the new position for the same field.
                if (data == null)
                {
                    _FieldHelpPos.Clear();
                    _FieldHelpPos = RepManagerObject.GetHelpFieldsPos((int)CurDoc.Doc.FTmpl.FTmplData.CODE);
                    data = RepManagerObject.GetDataHelpFieldsFromPos((int)CurDoc.Doc.FTmpl.FTmplData.CODE, _FieldHelpPos[fieldName]);
                }
            }

            if (helpFieldsTab.TabPage.Controls[0] is TextControl textControl)
            {
                // The previous help is cleared first, so a field without help, or without data,
                // leaves the box empty instead of showing the last field's text.
                textControl.Clear();
                textControl.Text = String.Empty;
                // The bytes are decoded as UTF-8 and loaded as RTF only once the control's handle
                // exists. Load errors are swallowed, leaving the cleared box.
                if (data != null && textControl.Created)
                {
                    try
                    {
                        textControl.Load(Encoding.UTF8.GetString(data, 0, data.Length), StringStreamType.RichTextFormat);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
    private void linkH_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // The general help is opened only when the map holds the main-name entry. The viewer gets
        // that entry's data, a caption made of the template's bracketed character code and its
        // name, and the template code.
        if (e.Button == MouseButtons.Left && _FieldHelpPos.ContainsKey(ZDocHelpFields.HFldMainName))
        {
            UCDocHelpFieldsView.Run(RepManagerObject.GetDataHelpFieldsFromPos((int)CurDoc.Doc.FTmpl.FTmplData.CODE, _FieldHelpPos[ZDocHelpFields.HFldMainName]),
                $"[{CurDoc.Doc.FTmpl.FTmplData.CHARCODE}] {CurDoc.Doc.FTmpl.FTmplData.NAME}", (int)CurDoc.Doc.FTmpl.FTmplData.CODE);
        }
    }
    private void SetControls(Control.ControlCollection controls)
    {
        // Child controls are visited before the control itself, so every level of nesting is
        // hooked. Grids get the cell-activation hook. Any other control gets the Enter hook only
        // if it has data bindings.
        foreach (Control control in controls)
        {
            SetControls(control.Controls);
            if (control is UltraGrid grid)
            {
                SetGridBeforeCellActivate(control as UltraGrid);
            }
            else if (control != null && control.DataBindings.Count > 0)
            {
                SetControlEnter(control);
            }
        }
    }
    public void SetGridBeforeCellActivate(UltraGrid grid)
    {
        // Removing the handler before adding it keeps one subscription per grid, even when
        // SetControls runs again over the same controls.
        grid.BeforeCellActivate -= Grid_BeforeCellActivate;
        grid.BeforeCellActivate += Grid_BeforeCellActivate;
    }

    private void Grid_BeforeCellActivate(object sender, CancelableCellEventArgs e)
    {
        // The column key serves as the help field name, matched against the keys of _FieldHelpPos.
        string fieldName = e.Cell.Column.Key;
        SelectedCellChanged(fieldName);
    }
    private void BeforeControlActivate(object sender, CancelableCellEventArgs e)
    {
        string fieldName = e.Cell.Column.Key;
        SelectedCellChanged(fieldName);
    }

    public void SetControlEnter(Control control)
    {
        // The remove-then-add order keeps a single Enter subscription per control across repeated
        // hooking.
        control.Enter -= control_Enter;
        control.Enter += control_Enter;
    }

    private void control_Enter(object sender, EventArgs e)
    {
        IBindableComponent control = sender as IBindableComponent;
        if (control == null || control.DataBindings.Count == 0)
        {
            return;
        }
        // Only the first binding's field is used as the help key, even for controls with several
        // bindings.
        string fieldName = control.DataBindings[0].BindingMemberInfo.BindingField;
        SelectedCellChanged(fieldName);
    }
    private void SelectedCellChanged(string fieldName)
    {
        // The name is stored before the empty check, so an empty name also clears the remembered
        // field that FillHelpFieldsTab would later show.
        _LastSelectedCell = fieldName;
        if (String.IsNullOrEmpty(fieldName))
        {
            return;
        }

        var tabHelpFields = FindHelpFieldsComponent();
        FillHelpForSelectedField(tabHelpFields, fieldName);
    }

    private void CreateDocSignersTab()
    {
        // The tab holds a 2x2 table. The top row is an auto-sized header for each side, and the
        // bottom row takes the remaining height with a read-only rich text box per side. The left
        // column is for own signatures and the right for the counterparty's.
        var tab = tcProps.Tabs.Add("docsigners", "Інформація про підписи");
        tab.Tag = new ProtoTabData { Kind = ProtoTabKind.DocSigners, ItemData = null };
        tab.TabPage.BorderStyle = BorderStyle.None;
        tab.Appearance.Image = EMPTY16x161_BMP;

        var panel = new UltraPanel { Parent = tab.TabPage, Dock = DockStyle.Fill };

        var layoutPanel = new TableLayoutPanel
        {
            Parent = panel.ClientArea, Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2
        };
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

        layoutPanel.Controls.Add(CreateHeaderLabel("Мої підписи"), 0, 0);
        layoutPanel.Controls.Add(CreateHeaderLabel("Підписи контрагента"), 1, 0);

        layoutPanel.Controls.Add(CreateRichTextBox(), 0, 1);
        layoutPanel.Controls.Add(CreateRichTextBox(), 1, 1);

        // Clearing the selection and the active tab leaves no tab selected after the new tab is
        // added.
        tcProps.SelectedTab = null;
        tcProps.ActiveTab = null;
    }

    private static System.Windows.Forms.Label CreateHeaderLabel(string text)
    {
        return new System.Windows.Forms.Label
        {
            Text = text,
            TextAlign = ContentAlignment.MiddleLeft,
            AutoSize = false,
            Dock = DockStyle.Fill,
            BackColor = System.Drawing.Color.FromArgb(226, 232, 240),
            Font = new Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular),
            ForeColor = System.Drawing.Color.Black,
            BorderStyle = BorderStyle.FixedSingle,
            Height = 20
        };
    }

    private static System.Windows.Forms.RichTextBox CreateRichTextBox()
    {
        return new System.Windows.Forms.RichTextBox
        {
            ReadOnly = true, BackColor = System.Drawing.Color.White, BorderStyle = BorderStyle.None, Dock = DockStyle.Fill,
            ScrollBars = RichTextBoxScrollBars.Both,
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular)
        };
    }

    private void CheckCreateDocSignersTab()
    {
        // The tab is matched by the DocSigners kind in its Tag, not by its "docsigners" key, so a
        // second call adds nothing.
        if (tcProps.Tabs.Cast<UltraTab>().Any(tab => tab.Tag is ProtoTabData data && data.Kind == ProtoTabKind.DocSigners))
            return;
        CreateDocSignersTab();
    }

    private void FillDocSignersTab(List<(MessageParsingData.OpSigner signer, DateTime timeSign)> mySignersList,
        List<(MessageParsingData.OpSigner signer, DateTime timeSign)> partnerSignersList)
    {
        // Both lists must be present. A null list on either side leaves both boxes unchanged.
        if (mySignersList == null || partnerSignersList == null)
            return;

        FindDocSignersTabComponents(out var layoutPanel);

        if (layoutPanel == null)
            return;
        // The column widths are reset to 50% each before filling, so both lists are visible side
        // by side.
        ShowSecondColumnInDocSignersTab(layoutPanel);
        GetRichTextBoxes(layoutPanel, out var mySigners, out var partnerSigners);
        // Each box is filled with its own list by the overload that takes a RichTextBox. A box
        // left null by GetRichTextBoxes is passed on as null.
        FillDocSignersTab(mySigners, mySignersList);
        FillDocSignersTab(partnerSigners, partnerSignersList);
    }

    private void FindDocSignersTabComponents(out TableLayoutPanel layoutPanel)
    {
        layoutPanel = null;
        if (tcProps?.Tabs == null)
            return;
        // The lookup follows the structure built by CreateDocSignersTab: the tab with the
        // DocSigners kind, then the first UltraPanel on its page, then the first TableLayoutPanel
        // in the panel's client area. Any missing step leaves layoutPanel null.
        var signersTab = tcProps.Tabs.Cast<UltraTab>()
            .FirstOrDefault(tab => tab.Tag is ProtoTabData data && data.Kind == ProtoTabKind.DocSigners);

        if (signersTab == null)
            return;
        var panel = signersTab.TabPage.Controls.OfType<UltraPanel>().FirstOrDefault();
        if (panel == null)
            return;
        layoutPanel = panel.ClientArea.Controls.OfType<TableLayoutPanel>().FirstOrDefault();
    }

    private static void ShowSecondColumnInDocSignersTab(TableLayoutPanel layoutPanel)
    {
        if (layoutPanel == null || layoutPanel.ColumnCount < 2)
            return;
        // Width is the percentage value of a Percent column style, so 50 and 50 split the width
        // evenly.
        layoutPanel.ColumnStyles[1].Width = 50;
        layoutPanel.ColumnStyles[0].Width = 50;
    }

    private static void GetRichTextBoxes(TableLayoutPanel layoutPanel, out System.Windows.Forms.RichTextBox mySigners, out System.Windows.Forms.RichTextBox partnerSigners)
    {
        mySigners = null;
        partnerSigners = null;
        // The boxes are taken from the bottom row, cell (0,1) for own and (1,1) for the
        // counterparty. The as cast yields null if a cell holds some other control.
        if (layoutPanel == null || layoutPanel.ColumnCount < 2 || layoutPanel.RowCount < 2)
            return;
        mySigners = layoutPanel.GetControlFromPosition(0, 1) as System.Windows.Forms.RichTextBox;
        partnerSigners = layoutPanel.GetControlFromPosition(1, 1) as System.Windows.Forms.RichTextBox;
    }
}
