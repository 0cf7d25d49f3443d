/*
 * Shows a rendered document as a vertical stack of page windows inside a scrollable, zoomable user
 * control, and lets the user edit its bound fields in place. Load gives a new Renderer the
 * template and data provider, RefreshView renders it, and InvalidatePages maps the scroll position
 * and zoom onto the range of visible pages, reusing, retargeting or creating PageControl windows
 * and redrawing only stale bitmaps. Clicking or keyboard navigation places one shared text or date
 * editor over a field through SetFieldEditor; SaveEditorValue writes the value back through the
 * provider, queues the change, and ProcessChanges reflows and repaints. The flags _IsValid,
 * _LockInvalidatePages, _LockProcessChanges and _LockZoomChange stop nested setters and saves from
 * repainting, reflowing or re-entering while another step is still running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolTip;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Win.UltraWinEditors;
using System.Diagnostics;
using System.Globalization;
using MELVILIA.Document.MetaInfo;
using ElreNor;

namespace MELVILIA.DocEngine.OnScreen
{
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    public partial class UCRtfView : UserControl
    {
        /// <summary>
        /// Key under which the zoom factor is stored as an invariant-culture float string;
        /// SaveSettings writes it and LoadSettings reads it back.
        /// </summary>
        private const string SETK_RTF_ZOOM_VAL = "rtf-zoom-val";
        private static readonly Color errorColor = Color.Red;

        /// <summary>
        /// Page-count threshold: from this many pages on, dragging the vertical bar only moves the
        /// value and the page-number label, and repainting waits until the mouse is released.
        /// RefreshView also uses it as scroll units per page for the provisional vertical maximum.
        /// </summary>
        const int SCROLL_SWITCH_PAGE_CNT = 30;
        /// <summary>
        /// Page windows built by the last InvalidatePages, kept in the order list.BinarySearch
        /// gives them, so PageControl must be comparable; element k shows page _FirstPage + k.
        /// </summary>
        private List<PageControl> _PageControls = new List<PageControl>();
        /// <summary>
        /// Zoom factor where 1 means 100 percent; the Zoom setter keeps it between 0.4 and 1.5.
        /// </summary>
        private float _Zoom = 1;
        /// <summary>
        /// Vertical scroll range in scroll units; CalculateCurrentScrollPosition turns
        /// current/maximum into a fraction of the document's scrollable height, so 0 maps to the
        /// top whatever the range is.
        /// </summary>
        private int _ScrollVertMaximum;
        private int _ScrollVertCurrent;
        /// <summary>
        /// Horizontal position and range are likewise used only as a fraction; InvalidatePages
        /// always resets the range to 100.
        /// </summary>
        private int _ScrollHorizCurrent;
        private int _ScrollHorizMaximum;
        /// <summary>
        /// First visible page index and visible page count from the previous InvalidatePages; they
        /// decide which existing page windows are reused on the next pass.
        /// </summary>
        private int _FirstPage = 0;
        private int _PageCount = 0;
        /// <summary>
        /// Replaced by a fresh instance on every Load; disposed by Load and by the Disposed
        /// handler.
        /// </summary>
        private Renderer _Render = new Renderer();
        /// <summary>
        /// Becomes true after the first RefreshView; Resize repaints only from then on.
        /// </summary>
        private bool _Rendered = false;
        /// <summary>
        /// When false, the next InvalidatePages redraws every visible page's bitmap rather than
        /// only pages that newly came into view; InvalidatePages sets it back to true when it
        /// finishes.
        /// </summary>
        private bool _IsValid;

        /// <summary>
        /// Raised after a saved value leaves the provider's RouteTableChanged set; handlers come
        /// from SetRouteTableEvent.
        /// </summary>
        private event Action RouteTableChangedEvent;

        public delegate void ZoomChanged(int zoomVal);

        /// <summary>
        /// обновить подписантов
        /// </summary>
        /// <param name="signerInfo"></param>
        /// <param name="images"></param>
        /// <param name="lstSignQRImage"></param>
        public void UpdateSigners(string signerInfo, List<ReportSignerItem> images, List<System.Drawing.Image> lstSignQRImage)
        {
            // The provider receives the new signer text and images, then the pages are marked
            // stale; RefreshView below re-renders everything and finally clears _Changes.
            _DataProvider.SignsDescription = signerInfo;
            _DataProvider.SignerImages = images;
            _DataProvider.SignQRImageList = lstSignQRImage;
            _IsValid = false;
            // Each item returned by FillTempStorage is queued as a change with table and row 0.
            foreach (var item in _DataProvider.FillTempStorage())
            {
                _Changes.Add(new ChangedItem(item, 0, 0));
            }
            RefreshView();
        }

        /// <summary>
        /// True while InvalidatePages saves the editor of a page going out of view, so
        /// ProcessChanges returns instead of reflowing and repainting in the middle of that pass.
        /// </summary>
        private bool _LockProcessChanges;
        /// <summary>
        /// One instance of each editor and row button exists; they move between pages by changing
        /// Parent.
        /// </summary>
        private ZTextBox _TextEditor;
        private ZDateEditor _DateTimeEditor;
        private ZButton _BtAddRow;
        private ZButton _BtRemRow;
        private FormattedValuesProviderBase _DataProvider = null;
        /// <summary>
        /// Field under the editor and the page window holding it; both are null when no field is
        /// being edited, and SaveEditorValue does nothing while _CurrentField is null.
        /// </summary>
        private Page.NavItem _CurrentField;
        private PageControl _EditingPage;
        /// <summary>
        /// Changed fields handed to the renderer's Reflow; cleared before each single-field save
        /// and after a full RefreshView.
        /// </summary>
        private ChangedItemList _Changes = new ChangedItemList();
        private bool _ReadOnly = false;
        /// <summary>
        /// While true, InvalidatePages returns at once; set around groups of property assignments
        /// so the pages are repainted only once at the end.
        /// </summary>
        private bool _LockInvalidatePages;
        /// <summary>
        /// External zoom UI; it is handed the trackbar and kept in step with the zoom in percent.
        /// </summary>
        private IZoom _ZoomControl;

        /// <summary>
        /// Editors and row buttons whose unscaled location, size and font size are rescaled to the
        /// current zoom by Rebind.
        /// </summary>
        private BoundItemList _BoundItems = new BoundItemList();

        /// <summary>
        /// True while the mouse is held on the zoom trackbar; InvalidatePages then does not move
        /// focus to the page windows, so the trackbar keeps the drag.
        /// </summary>
        private bool _Zooming;
        /// <summary>
        /// Set while code itself changes the trackbar value so tbZoom_ValueChanged ignores it
        /// instead of calling back into the Zoom setter.
        /// </summary>
        private bool _LockZoomChange;
        /// <summary>
        /// Template text kept from Load; Ctrl+Alt+S writes it to a file.
        /// </summary>
        private string _Schema;

        /// <summary>
        /// read-only flag
        /// </summary>
        public bool ReadOnly
        {
            get { return _ReadOnly; }
            set
            {
                if (_ReadOnly != value)
                {
                    // The renderer gets the same flag, and all bitmaps are marked stale so every
                    // visible page is drawn again with it.
                    _ReadOnly = value;
                    _Render.ReadOnly = value;
                    _IsValid = false;
                    if (ReadOnly)
                    {
                        // Passing true closes the editor even when its value fails to save, so a
                        // rejected value is dropped rather than blocking the switch to read-only.
                        ExitEditMode(true);
                    }
                    InvalidatePages();
                }
            }
        }

        public float Zoom
        {
            get
            {
                return _Zoom;
            }
            set
            {
                // The equality test runs before clamping; the value is clamped to 0.4–1.5, the
                // same range as the trackbar's 40–150. Example: Ctrl+wheel from 1.45 asks for 1.55
                // and stores 1.5.
                if (_Zoom != value)
                {
                    try
                    {
                        if (value < 0.4f)
                        {
                            value = 0.4f;
                        }
                        if (value > 1.5f)
                        {
                            value = 1.5f;
                        }
                        // Keeps tbZoom_ValueChanged from turning the trackbar update below back
                        // into another Zoom assignment.
                        _LockZoomChange = true;
                        _Zoom = value;
                        // The trackbar holds percent; the cast truncates, so 0.85 becomes 85 and
                        // 0.8999 becomes 89.
                        tbZoom.Value = (int)(value * 100);
                        _ZoomControl.Percent = tbZoom.Value;
                        _IsValid = false;
                        InvalidatePages();
                    }
                    finally
                    {
                        _LockZoomChange = false;
                    }
                }
            }
        }

        public int ScrollVertMaximum
        {
            get
            {
                return _ScrollVertMaximum;
            }
            set
            {
                if (_ScrollVertMaximum != value)
                {
                    // A negative maximum means the content fits in the view; the stored range is
                    // reset and the vertical bar is hidden.
                    if (value < 0)
                    {
                        _ScrollVertMaximum = 0;
                        _ScrollHorizCurrent = 0;
                        scrollVert.Visible = false;
                    }
                    else
                    {
                        scrollVert.Maximum = value;
                        // Small and large steps are a hundredth and a tenth of one page's share of
                        // the range, using integer division: a maximum of 3000 over 3 pages gives
                        // SmallChange 10 and LargeChange 100. Needs a non-zero PageCount.
                        scrollVert.SmallChange = scrollVert.Maximum / (_Render.PageCount * 100);
                        scrollVert.LargeChange = scrollVert.Maximum / (_Render.PageCount * 10);
                        _ScrollVertMaximum = value;
                    }
                    InvalidatePages();
                }
            }
        }

        public int ScrollVertCurrent
        {
            get
            {
                return _ScrollVertCurrent;
            }
            set
            {
                if (_ScrollVertCurrent != value)
                {
                    // The value is clamped to 0.._ScrollVertMaximum and the bar and field are both
                    // set to the clamped value; PageUp and PageDown rely on this clamping.
                    if (value > _ScrollVertMaximum)
                    {
                        scrollVert.Value = _ScrollVertMaximum;
                        _ScrollVertCurrent = _ScrollVertMaximum;
                    }
                    else if (value < 0)
                    {
                        scrollVert.Value = 0;
                        _ScrollVertCurrent = 0;
                    }
                    else
                    {
                        scrollVert.Value = value;
                        _ScrollVertCurrent = value;
                    }
                    InvalidatePages();
                }
            }
        }

        public int ScrollHorizMaximum
        {
            get
            {
                return _ScrollHorizMaximum;
            }
            set
            {
                if (_ScrollHorizMaximum != value)
                {
                    // No clamping here; InvalidatePages later resets the range to 100 through
                    // UpdateScrollMaximum.
                    scrollHoriz.Maximum = value;
                    _ScrollHorizMaximum = value;
                    InvalidatePages();
                }
            }
        }

        public int ScrollHorizCurrent
        {
            get
            {
                return _ScrollHorizCurrent;
            }
            set
            {
                if (_ScrollHorizCurrent != value)
                {
                    scrollHoriz.Value = value;
                    _ScrollHorizCurrent = value;
                    InvalidatePages();
                }
            }
        }

        public int PageCount
        {
            get { return _Render.PageCount; }
        }

        /// <summary>
        /// One-based number of the first page visible after the last InvalidatePages.
        /// </summary>
        public int SelectedPage
        {
            get { return _FirstPage + 1; }
        }

        /// <summary>
        /// Writes the fields and bars directly rather than through the properties, so it does not
        /// call InvalidatePages; InvalidatePages itself calls it at the end. maxScrollY is
        /// scroll-region height minus visible height in unscaled units, and a negative value means
        /// everything fits.
        /// </summary>
        private void UpdateScrollMaximum(int maxScrollX, int maxScrollY)
        {
            if (maxScrollY < 0)
            {
                _ScrollVertMaximum = 0;
                _ScrollVertCurrent = 0;
                scrollVert.Visible = false;
            }
            else
            {
                _ScrollVertMaximum = maxScrollY;
                scrollVert.Maximum = maxScrollY;
                scrollVert.SmallChange = scrollVert.Maximum / (_Render.PageCount * 100);
                scrollVert.LargeChange = scrollVert.Maximum / (_Render.PageCount * 10);
            }
            scrollHoriz.Maximum = maxScrollX;
            _ScrollHorizMaximum = maxScrollX;
        }

        public UCRtfView(IZoom zoom)
        {
            InitializeComponent();
            _ZoomControl = zoom;
            // The external zoom control gets the trackbar, so both show the same percent.
            _ZoomControl.ZoomControl = tbZoom;

            _TextEditor = new ZTextBox();
            _DateTimeEditor = new ZDateEditor();
            _DateTimeEditor.MinimumSize = new Size(10, 4);
            _DateTimeEditor.AutoSize = false;
            _DateTimeEditor.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // The date editor shares the text editor's arrow and Tab navigation.
            _DateTimeEditor.KeyDown += new KeyEventHandler(Editor_KeyDown);
            _TextEditor.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            _TextEditor.Multiline = true;

            // This button is ButtonsRight[0]: AddDictionaryButton toggles its visibility and
            // SetFieldEditor adds its width to single-line editors; clicking it opens the
            // reference book.
            EditorButton button = new EditorButton("dict");
            button.Text = "...";
            button.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            _TextEditor.ButtonsRight.Add(button);
            _TextEditor.EditorButtonClick += ShowRefBook;

            _TextEditor.KeyDown += Editor_KeyDown;
            _TextEditor.KeyPress += _TextEditor_KeyPress;
            _TextEditor.TextBoxMouseWheel += _TextEditor_TextBoxMouseWheel;
            // The draw filter paints the button's text bold in the text box font.
            _TextEditor.DrawFilter = new TextEditorDrawFilter();
            _TextEditor.MinimumSize = new Size(10, 4);
            _TextEditor.AutoSize = false;
            SetToolTipInfo();
            AddContextMenu();

            ZButton btAddRow = new ZButton();
            btAddRow.Text = "+";
            _BtAddRow = btAddRow;

            ZButton btRemRow = new ZButton();
            btRemRow.Text = "-";
            _BtRemRow = btRemRow;

            // Both row buttons get the same look; SetAddRemRowMarkers later sets their real size
            // and position.
            foreach (ZButton edt in new ZButton[] { _BtAddRow, _BtRemRow })
            {
                edt.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
                edt.Size = new Size(20, 20);
                edt.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
                edt.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                edt.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            }

            Disposed += new EventHandler(UCRtfView_Disposed);
            Resize += new EventHandler(UCRtfView_Resize);
            _BtAddRow.Click += new EventHandler(_BtAddRow_Click);
            _BtRemRow.Click += new EventHandler(_BtRemRow_Click);
            tbZoom.ValueChanged += tbZoom_ValueChanged;

            // Registered here so _BoundItems.GetByControl can find them and Rebind can rescale
            // them with the zoom.
            _BoundItems.Add(_TextEditor);
            _BoundItems.Add(_DateTimeEditor);
            _BoundItems.Add(_BtAddRow);
            _BoundItems.Add(_BtRemRow);

            // _Zooming tracks whether the trackbar is being dragged, for the focus rule in
            // InvalidatePages.
            tbZoom.MouseDown += (sender, args) => { _Zooming = true; };
            tbZoom.MouseUp += (sender, args) => { _Zooming = false; };
        }


        public void SetRouteTableEvent(Action callback)
        {
            // Each call adds a handler; the same callback passed twice runs twice.
            RouteTableChangedEvent += callback;
        }

        private UltraToolTipInfo _ToolTipInfo;

        private void SetToolTipInfo()
        {
            // One tooltip info object is shared by all page windows; PageBox_MouseMove replaces
            // its text and switches it on or off.
            _ToolTipInfo = new UltraToolTipInfo("-", Infragistics.Win.ToolTipImage.Info,
                                                string.Empty, Infragistics.Win.DefaultableBoolean.False);
        }

        private void AddContextMenu()
        {
            // The menu items call the editor's own Copy, Paste, Cut and SelectAll.
            ContextMenu menu = new ContextMenu();
            menu.MenuItems.Add(new MenuItem("Копіювати", (s, ea) => { _TextEditor.Copy(); }));
            menu.MenuItems.Add(new MenuItem("Вставити", (s, ea) => { _TextEditor.Paste(); }));
            menu.MenuItems.Add(new MenuItem("Вирізати", (s, ea) => { _TextEditor.Cut(); }));
            menu.MenuItems.Add(new MenuItem("Вибрати все", (s, ea) => { _TextEditor.SelectAll(); }));
            _TextEditor.ContextMenu = menu;
        }

        /// <summary>
        /// load saved display settings
        /// </summary>
        /// <param name="cfg"></param>
        public void LoadSettings(Dictionary<string, string> cfg)
        {
            try
            {
                // Blocks repainting while the zoom is applied, since the pages may not be loaded
                // yet.
                _LockInvalidatePages = true;
                string zoomStr;
                float zoom = 1f;
                // A missing key keeps 1; a value that does not parse or lies outside 0.4–1.5 also
                // gives 1. Example: "0.75" gives 0.75, "2.0" gives 1, and "0,75" fails invariant
                // Float parsing and gives 1.
                if (cfg.TryGetValue(SETK_RTF_ZOOM_VAL, out zoomStr))
                {
                    if (!float.TryParse(zoomStr, NumberStyles.Float, CultureInfo.InvariantCulture, out zoom) ||
                        zoom < 0.4f || zoom > 1.5f)
                    {
                        zoom = 1f;
                    }
                }
                Zoom = zoom;
            }
            finally
            {
                _LockInvalidatePages = false;
            }
        }

        /// <summary>
        /// save display settings
        /// </summary>
        /// <param name="cfg"></param>
        public void SaveSettings(Dictionary<string, string> cfg)
        {
            // Invariant culture keeps the stored text readable by LoadSettings whatever the user's
            // locale.
            cfg[SETK_RTF_ZOOM_VAL] = Convert.ToString(_Zoom, CultureInfo.InvariantCulture);
        }

        public void UpdateZoom()
        {
            try
            {
                // Sends the current zoom to the external control and hands it the trackbar again;
                // the lock keeps any trackbar change it causes from re-entering Zoom.
                _LockZoomChange = true;
                _ZoomControl.Percent = (int)(_Zoom * 100);
                _ZoomControl.ZoomControl = tbZoom;
            }
            finally
            {
                _LockZoomChange = false;
            }
        }

        private void tbZoom_ValueChanged(object sender, EventArgs e)
        {
            if (_LockZoomChange) { return; }
            // Percent to factor through decimal: trackbar value 85 becomes 0.85.
            Zoom = (float)(tbZoom.Value / 100m);
        }

        private void _TextEditor_TextBoxMouseWheel(object sender, MouseEventArgs e)
        {
            // Ctrl+wheel over the editor zooms in steps of 0.1; a plain wheel scrolls 100 scroll
            // units, matching WndProc.
            if ((ModifierKeys & Keys.Control) != 0)
            {
                if (e.Delta > 0)
                {
                    Zoom += 0.1f;
                }
                else
                {
                    Zoom -= 0.1f;
                }
                return;
            }
            if (e.Delta > 0)
            {
                ScrollUp();
            }
            else
            {
                ScrollDown();
            }
        }

        void _TextEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Assumes an editor is open so _CurrentField is set. Reference properties are checked
            // by their dictionary type.
            TextItem textItem = (TextItem)_CurrentField.TextItem.Source;
            var tp = textItem.PropInfo.PXInfo.Type == TypeProperty.Reference
                         ? textItem.PropInfo.PXInfo.DicType
                         : textItem.PropInfo.PXInfo.Type;
            // Int and Numeric fields accept only digits, '.', ',', '-' and control keys such as
            // Backspace; EAN13 barcode fields accept only digits and control keys; other fields
            // are unrestricted.
            if (tp == TypeProperty.Int ||
                tp == TypeProperty.Numeric)
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                    e.KeyChar != '.' && e.KeyChar != ',' && e.KeyChar != '-')
                {
                    e.Handled = true;
                }
            }
            else if (textItem.PropInfo.BarcodeType == "EAN13")
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            // The date editor is active when it has a parent; otherwise keys come from the text
            // editor.
            var editor = _DateTimeEditor.Parent != null
                             ? _DateTimeEditor.Editor
                             : _TextEditor.Editor;
            switch (e.KeyCode)
            {
                case Keys.Left:
                    // Left with the caret at position 0 moves to the previous field on the page,
                    // or to the last field of the previous page when there is none.
                    if (editor.SelectionStart == 0)
                    {
                        var navItem = _EditingPage.Pg.Nav.GetPrev(_CurrentField);
                        if (navItem != null)
                        {
                            SetFieldEditor(_EditingPage, navItem);
                        }
                        else
                        {
                            SwitchToLastItemPrevPage();
                        }
                    }
                    break;

                case Keys.Right:
                    // Right with the caret after the last character moves to the next field, or to
                    // the first field of the next page.
                    if (editor.SelectionStart == editor.TextLength)
                    {
                        var navItem = _EditingPage.Pg.Nav.GetNext(_CurrentField);
                        if (navItem != null)
                        {
                            SetFieldEditor(_EditingPage, navItem);
                        }
                        else
                        {
                            SwitchToFirstItemNextPage();
                        }
                    }
                    break;

                // Tab and Shift+Tab always move, whatever the caret position, and mark the key
                // handled so focus stays inside the document.
                case Keys.Tab:
                    if (e.Modifiers == Keys.Shift)
                    {
                        var navItem = _EditingPage.Pg.Nav.GetPrev(_CurrentField);
                        if (navItem != null)
                        {
                            SetFieldEditor(_EditingPage, navItem);
                        }
                        else
                        {
                            SwitchToLastItemPrevPage();
                        }
                    }
                    else
                    {
                        var navItem = _EditingPage.Pg.Nav.GetNext(_CurrentField);
                        if (navItem != null)
                        {
                            SetFieldEditor(_EditingPage, navItem);
                        }
                        else
                        {
                            SwitchToFirstItemNextPage();
                        }
                    }

                    e.Handled = true;
                    break;
            }
        }

        private void ShowRefBook(object sender, EditorButtonEventArgs e)
        {
            // The editor button opens the reference book for the field being edited, passing the
            // typed text.
            ShowRefBook(_CurrentField.TextItem, true);
        }

        private void ShowRefBook(FormattedItem field, bool forActiveField)
        {
            var textItem = (TextItem)field.Source;
            // Only this field's change is sent to the reflow below.
            _Changes.Clear();
            string newValue;

            // Provider scoped to the field's table and row, so the lookup and save apply to that
            // row.
            var prov = _DataProvider.CreateForTable(textItem.PropInfo.TabNum, field.RowIndex);
            string actualValue;
            // A "dropdownlist" extended property holds a semicolon-separated list that becomes a
            // three-column table. Example: "A;B;C" gives rows (0,"0","A"), (1,"1","B"),
            // (2,"2","C"); a saved value of "b" matches row 1 case-insensitively and preselects
            // it, and no match preselects row 0.
            if (textItem.PropInfo.PXInfo.ExtendedProperties.Contains("dropdownlist"))
            {
                var table = new DataTable(textItem.PropInfo.PXInfo.Description);
                table.Columns.Add("CODE", typeof(int));
                table.Columns["CODE"].ExtendedProperties.Add("invisible", 1);
                table.Columns.Add("NUM", typeof(string));
                table.Columns["NUM"].ExtendedProperties.Add("invisible", 1);
                table.Columns.Add("NAME", typeof(string));
                table.Columns["NAME"].Caption = "Значення";
                table.ExtendedProperties.Add("dtreadonly", true);

                string savedValue;
                prov.TryGetValueRaw(textItem.PropName, out savedValue);

                var lupParams = textItem.PropInfo.PXInfo.ExtendedProperties["dropdownlist"].ToString().Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                int num = 0;
                int rownumForCurrentValue = 0;
                foreach (var lstValue in lupParams)
                {
                    table.LoadDataRow(new object[] { num, num.ToString(), lstValue }, false);
                    if (string.Compare(lstValue, savedValue, true) == 0)
                    {
                        rownumForCurrentValue = num;
                    }
                    num++;
                }

                var rec = _DataProvider.GetRecord(table, rownumForCurrentValue.ToString(), textItem.PropInfo.PXInfo.Description);
                // A null or empty record means nothing was chosen, and the method returns without
                // changes.
                if (rec == null || rec.Count == 0)
                {
                    return;
                }

                newValue = rec["NAME"].ToString();
            }
            else
            {
                // Other fields use the provider's dictionary lookup; the editor text is passed
                // only when called for the active field, an empty string otherwise.
                newValue = _DataProvider.GetRefBookValue(
                    textItem.PropInfo.PXInfo,
                    forActiveField ? _TextEditor.Text : "");
            }
            // A null value means no choice; in read-only mode any chosen value is discarded.
            if (newValue == null || ReadOnly)
            {
                return;
            }
            
            _Changes.Add(new ChangedItem(textItem.PropInfo.PXInfo.Name, textItem.PropInfo.TabNum, field.RowIndex));
            prov.SaveValue(textItem.PropInfo, newValue, true);
            // The editor is refilled with the raw value as the provider stored it, not the text
            // returned by the lookup.
            if (forActiveField && prov.TryGetValueRaw(textItem.PropInfo.PXInfo.Name, out actualValue))
            {
                _TextEditor.Text = actualValue;
            }
            
            ProcessChanges();

            if (prov.RouteTableChanged)
            {
                RouteTableChangedEvent();
            }
        }

        public void ProcessChanges()
        {
            // Returns while InvalidatePages saves a page going out of view; that pass is already
            // rebuilding the pages.
            if (_LockProcessChanges)
            {
                return;
            }

            // scroll region was changede
            int pageCount = _Render.PageCount;
            // Reflow can move content across page breaks, so the page count is compared before and
            // after.
            _Render.Reflow(_Changes);
            if (_Render.PageCount != pageCount)
            {
                // When the count changed, the vertical range is rebuilt: paper heights plus
                // PageCount+1 splitters of half the first page's top margin, minus the control
                // height. Example: 3 pages of 1100 with MarginTop 60 give 3300 + 4×30 = 3420;
                // Height 500 gives 2920. The lock lets the property be set without repainting; the
                // repaint follows below.
                try
                {
                    _LockInvalidatePages = true;
                    float heightSummary = 0;
                    var splitterHeight = _Render.Pages[0].PageSize.MarginTop / 2f;
                    for (int i = 0; i < _Render.PageCount; i++)
                    {
                        heightSummary += _Render.Pages[i].PageSize.PaperHeight;
                    }
                    heightSummary += (_Render.PageCount + 1) * splitterHeight;
                    ScrollVertMaximum = (int)(heightSummary - Height);
                }
                finally
                {
                    _LockInvalidatePages = false;
                }
            }

            _IsValid = false;
            InvalidatePages();
        }

        private void _BtAddRow_Click(object sender, EventArgs e)
        {
            AddRow();
        }

        void AddRow()
        {
            TextItem textItem = (TextItem)_CurrentField.TextItem.Source;
            // The renderer adds the row relative to the current field's table and row, then the
            // document is reflowed.
            _Render.AddRow(textItem.PropInfo.TabNum, _CurrentField.TextItem.RowIndex);
            ProcessChanges();
            // The editor returns to the same column at the same row index, or to the page's first
            // field if that is gone.
            var navItem = _EditingPage.Pg.Nav.GetTableRowItem(textItem.PropName, _CurrentField.TextItem.RowIndex);
            if (navItem == null)
            {
                navItem = _EditingPage.Pg.Nav.First;
            }
            if (navItem != null)
            {
                SetFieldEditor(_EditingPage, navItem);
            }
        }

        private void _BtRemRow_Click(object sender, EventArgs e)
        {
            RemRow();
        }

        void RemRow()
        {
            TextItem textItem = (TextItem)_CurrentField.TextItem.Source;

            _Render.RemRow(textItem.PropInfo.TabNum, _CurrentField.TextItem.RowIndex);

            // The row index is kept before _CurrentField is cleared; with it null, SaveEditorValue
            // called from InvalidatePages does not write into the removed row.
            int currentRow = _CurrentField.TextItem.RowIndex;
            this._CurrentField = null;

            var p = PageCount;
            var pgIndex = _EditingPage.Pg.Num;

            ProcessChanges();

            // Fewer pages after the reflow: the editor moves to the last field of the previous
            // page.
            if (p > PageCount)
            {
                // SwitchToLastItemPrevPage needs a page number above 0, so the saved number is put
                // back when the editing page now reports 0.
                if (_EditingPage.Pg.Num == 0)
                {
                    _EditingPage.Pg.Num = pgIndex;
                }
                SwitchToLastItemPrevPage();
                _EditingPage = _PageControls[_PageControls.Count - 1];
            }

            Page.NavItem navItem = null;
            // With no editing page, the last field of the last visible page gets the editor.
            if (_EditingPage == null)
            {
                SetFieldEditor(_PageControls[_PageControls.Count - 1], _PageControls[_PageControls.Count - 1].Pg.Nav.Last);
                return;
            }

            // Prefer the same column and row index, then the page's first field; a page with no
            // fields hands over to the previous page and tries the lookup there, and a null result
            // makes SetFieldEditor do nothing.
            navItem = _EditingPage.Pg.Nav.GetTableRowItem(textItem.PropName, currentRow);
            if (navItem == null)
            {
                if (_EditingPage.Pg.Nav.Count > 0)
                {
                    navItem = _EditingPage.Pg.Nav.First;
                }
                else
                {
                    this.SwitchToLastItemPrevPage();
                    navItem = _EditingPage.Pg.Nav.GetTableRowItem(textItem.PropName, currentRow);
                }
            }

            SetFieldEditor(_EditingPage, navItem);
        }

        private void UCRtfView_Resize(object sender, EventArgs e)
        {
            // Keeps the vertical bar on the right edge and the horizontal bar on the bottom edge,
            // each leaving room for the other.
            scrollVert.Location = new Point(this.ClientSize.Width - scrollVert.Width, 0);
            scrollVert.Size = new Size(scrollVert.Width, this.ClientSize.Height - scrollHoriz.Height);
            scrollHoriz.Location = new Point(0, this.ClientSize.Height - scrollHoriz.Height);
            scrollHoriz.Size = new Size(this.ClientSize.Width - scrollVert.Width, scrollHoriz.Height);

            UpdatePageNumLabelPos();

            // Before the first RefreshView the renderer has nothing to lay out.
            if (_Rendered)
            {
                InvalidatePages();
            }
        }

        private void UCRtfView_Disposed(object sender, EventArgs e)
        {
            _Render.Dispose();
        }

        public void Load(FormattedValuesProviderBase dataProvider, string schema)
        {
            // The old renderer is disposed only when a provider was already loaded; every Load
            // starts a new renderer.
            if (this._DataProvider != null)
            {
                this._Render.Dispose();
            }
            this._Render = new Renderer();
            this._DataProvider = dataProvider;
            // Provider field notifications are queued in _Changes for the next Reflow.
            this._DataProvider.FieldChanged += new DataFieldChanged(_DataProvider_FieldChanged);
            this._Schema = schema;
            using (TextReader reader = new StringReader(schema))
            {
                _Render.LoadTemplate(dataProvider, reader, -1);
            }
        }

        private void _DataProvider_FieldChanged(string propName, int tabNum, int rowIndex)
        {
            // Queued with the property name, table and row so Reflow can redo just the affected
            // content.
            _Changes.Add(new ChangedItem(propName, tabNum, rowIndex));
        }

        public void RefreshView()
        {
            // A full render for the screen rather than for PDF output.
            _Render.GoalIsPDF = false;
            _Render.Render();

            // Editable documents get one reflow with an empty change list.
            if (!_ReadOnly)
            {
                _Render.Reflow(new ChangedItemList());
            }

            // Provisional ranges; InvalidatePages below sets the horizontal range to 100 and, when
            // the content is taller than the view, the vertical range as well.
            this.scrollHoriz.Maximum = 10;
            this.scrollVert.Maximum = _Render.PageCount * SCROLL_SWITCH_PAGE_CNT;
            _IsValid = false;
            this.InvalidatePages();
            _Rendered = true;
            // Changes queued before this full render are dropped, since the whole document was
            // just laid out again.
            _Changes.Clear();
            this._ZoomControl.ZoomControl = tbZoom;
        }

        /// <summary>
        /// Pair of field name and row Line marking one occurrence of a field colored as an error;
        /// Equals compares both parts so List.Contains finds duplicates.
        /// </summary>
        class FieldInfo
        {
            public string Name { get; set; }
            public int Line { get; set; }
            public override bool Equals(object obj)
            {
                var other = obj as FieldInfo;
                if (other == null)
                {
                    return false;
                }
                return this.Name == other.Name && this.Line == other.Line;
            }
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Fields colored as errors, kept between calls so a field that is no longer reported can
        /// have its color removed.
        /// </summary>
        List<FieldInfo> ValidatingFields = new List<FieldInfo>();

        /// <summary>
        /// выделить красным поля
        /// </summary>
        /// <param name="errorFields"></param>
        public void HighlightError(Dictionary<string, List<int>> errorFields)
        {
            // New error fields are merged in without duplicates.
            foreach (var errorField in errorFields)
            {
                foreach (var line in errorField.Value)
                {
                    var newItem = new FieldInfo() { Name = errorField.Key, Line = line };

                    if (!this.ValidatingFields.Contains(newItem))
                    {
                        this.ValidatingFields.Add(newItem);
                    }
                }
            }

            foreach (var pageControl in _PageControls)
            {
                foreach (var vField in ValidatingFields)
                {
                    // Revert when the field's name is absent from the current errors or its Line
                    // is not listed under that name.
                    var revert = !errorFields.ContainsKey(vField.Name) || (errorFields.ContainsKey(vField.Name) && !errorFields[vField.Name].Contains(vField.Line));

                    var item = pageControl.FindByName(vField.Name, vField.Line);
                    // FindByName returns null when the field is not on this page.
                    if (item == null) { continue; }

                    if (!revert)
                    {
                        item.Parent.BackColor = errorColor;
                        item.BackColor = errorColor;
                    }
                    else
                    {
                        item.Parent.BackColor = null;
                        item.BackColor = null;
                    }
                }
            }

            // Reflows and repaints so the new colors appear.
            if (ValidatingFields.Count > 0)
            {
                ProcessChanges();
            }

            // Walks backwards so RemoveAt does not shift entries not yet checked.
            for (int i = ValidatingFields.Count - 1; i >= 0; i--)
            {
                var fieldName = ValidatingFields[i].Name;
                var line = ValidatingFields[i].Line;
                if (!errorFields.ContainsKey(fieldName) || (errorFields.ContainsKey(fieldName) && !errorFields[fieldName].Contains(line)))
                {
                    ValidatingFields.RemoveAt(i);
                }
            }
        }

        private void CalculateCurrentScrollPosition(out float scrollRegionHeight,
                                                    out float firstPagePosRel, out int firstPage, out int pages,
                                                    out float viewRgnWidth, out float splitterHeight,
                                                    out int heightScaled, out int widthScaled, out float lastPageEnd)
        {
            // Works in unscaled document units. Pages are stacked with a splitter of half the
            // first page's top margin above the first page and below each page; the scroll
            // fraction picks absPosY over the height that exceeds the zoom-scaled view. Example: 3
            // pages 1000 high, splitter 20, zoom 1, Height 600, fraction 0.5: total 3080, absPosY
            // 1240; page 1 spans 1040–2040, so firstPage 1, firstPagePosRel -200, pages 1,
            // lastPageEnd 2060.
            scrollRegionHeight = 0;
            float yScrollMul = _ScrollVertMaximum == 0 ? 0 : (float)_ScrollVertCurrent / (float)_ScrollVertMaximum;
            splitterHeight = _Render.Pages[0].PageSize.MarginTop / 2f;
            for (int i = 0; i < _Render.PageCount; i++)
            {
                scrollRegionHeight += _Render.Pages[i].PageSize.PaperHeight;
            }
            scrollRegionHeight += (_Render.PageCount + 1) * splitterHeight;
            // View size divided by zoom gives how much of the document fits: at zoom 0.5 a
            // 600-pixel control shows 1200 units.
            heightScaled = (int)((float)Height / _Zoom);
            widthScaled = (int)((float)Width / _Zoom);
            int absPosY = (int)(yScrollMul * (scrollRegionHeight - heightScaled));
            float posY = splitterHeight;
            firstPage = -1;
            pages = 0;
            firstPagePosRel = -1f;
            viewRgnWidth = 0;
            for (int i = 0; i < _Render.PageCount; i++)
            {
                var pg = _Render.Pages[i];
                // viewRgnWidth is the widest page, used to center pages horizontally.
                if (pg.PageSize.PaperWidth > viewRgnWidth)
                {
                    viewRgnWidth = pg.PageSize.PaperWidth;
                }
                // posY stops advancing once a page starts below the view, so lastPageEnd is the
                // end of the last page starting inside the view, plus its splitter.
                if (posY <= absPosY + heightScaled)
                {
                    if (posY + pg.PageSize.PaperHeight > absPosY)
                    {
                        // firstPagePosRel is negative when the first visible page is partly
                        // scrolled off the top.
                        if (firstPage == -1)
                        {
                            firstPage = i;
                            firstPagePosRel = posY - absPosY;
                        }
                        pages++;
                    }

                    posY += pg.PageSize.PaperHeight + splitterHeight;
                }
            }
            lastPageEnd = posY;
        }

        /// <summary>
        /// Отобразить страницы
        /// </summary>
        public void InvalidatePages()
        {
            if (_LockInvalidatePages)
            {
                return;
            }
            if (_Render.PageCount < 1)
            {
                return;
            }
            // The renderer draws bitmaps at the current zoom.
            _Render.Zoom = _Zoom;

            // Horizontal fraction 0..1; a zero range gives 0.
            var xScrollMul = _ScrollHorizMaximum == 0 ? 0 : (float)_ScrollHorizCurrent / (float)_ScrollHorizMaximum;

            int firstPage, pages, heightScaled, widthScaled;
            float scrollRegionHeight, firstPagePosRel, viewRgnWidth, splitterHeight, lastPageEnd;
            CalculateCurrentScrollPosition(out scrollRegionHeight,
                                           out firstPagePosRel, out firstPage, out pages,
                                           out viewRgnWidth, out splitterHeight,
                                           out heightScaled, out widthScaled, out lastPageEnd);

            // Screen y of the first visible page, truncated to whole pixels.
            float pageVertPos = (int)(firstPagePosRel * _Zoom);

            try
            {
                SuspendLayout();
                var list = new List<PageControl>();
                // firstInvPage is the first page whose bitmap must be drawn after the loop, -1
                // when none; stale pages are all redrawn starting from firstPage.
                int firstInvPage = _IsValid ? -1 : firstPage;
                int pos;
                bool needRedrawAllPages = false;
                for (int i = 0; i < pages; i++)
                {
                    // create new window or retarget old ones
                    int absIndex = firstPage + i;
                    var pg = _Render.Pages[absIndex];

                    PageControl pageControl;
                    // A page visible last time keeps its window at the same offset from
                    // _FirstPage, and its bitmap when still valid.
                    if (absIndex >= _FirstPage && absIndex < _FirstPage + _PageCount)
                    {
                        pageControl = _PageControls[absIndex - _FirstPage];
                        pageControl.Pg = pg;

                        // Clears a start set by new pages above, because those pages are drawn
                        // right here instead.
                        firstInvPage = _IsValid ? -1 : firstPage;
                        // Scrolling up leaves new pages above the first reused one; they are drawn
                        // together. Example: pages 3–4 were visible and now 2–4 are: page 2 is
                        // new, and on reaching page 3 Draw(2,1) runs and list[0] gets the bitmap.
                        if (_IsValid && needRedrawAllPages)
                        {
                            needRedrawAllPages = false;
                            _Render.Draw(firstPage, absIndex - firstPage);
                            for (int j = 0; j < i; j++)
                            {
                                list[j].PageImage = _Render.RenderedBitmaps[j];
                            }
                        }
                    }
                    else
                    {
                        if (i == 0)
                        {
                            needRedrawAllPages = true;
                        }
                        if (absIndex == (_FirstPage + _PageCount))
                        {
                            _Render.Draw(absIndex, pages - absIndex);
                        }
                        // Windows that left the view are retargeted instead of creating new ones:
                        // from the front when the old range began above the new first page, from
                        // the back when it extended below the new range; otherwise a new window is
                        // created and wired for tooltip, keys and mouse.
                        if (_FirstPage + i < firstPage && i < _PageCount)
                        {
                            _PageControls[i].Retarget(pg);
                            pageControl = _PageControls[i];
                        }
                        else
                            if (_FirstPage + _PageCount > firstPage + pages && i < _PageCount)
                            {
                                _PageControls[_PageCount - i - 1].Retarget(pg);
                                pageControl = _PageControls[_PageCount - i - 1];
                            }
                            else
                            {
                                pageControl = new PageControl(pg);
                                ttManager.SetUltraToolTip(pageControl.PageBox, _ToolTipInfo);
                                pageControl.PageBox.ProcessCmd += PageBox_ProcessCmd;
                                pageControl.PageBox.MouseClick += PageBox_MouseClick;
                                pageControl.PageBox.MouseHover += PageBox_MouseHover;
                                pageControl.PageBox.MouseMove += PageBox_MouseMove;
                            }
                        // Remembers the first page that got a window without a current bitmap.
                        if (firstInvPage == -1)
                        {
                            firstInvPage = absIndex;
                        }
                    }
                    // BinarySearch returns the complement of the insertion index for an absent
                    // item, so inserting at ~pos keeps the list sorted.
                    pos = list.BinarySearch(pageControl);
                    list.Insert(~pos, pageControl);

                    try
                    {
                        // Updates are suspended while the window is moved and resized, then it is
                        // parented to this control and invalidated.
                        pageControl.PageBox.LockUpdate = true;
                        // Centers the widest page and shifts by the same overflow times half the
                        // fraction. Example: client width 800, page width 1000 at zoom 1: fraction
                        // 0 puts x at -100, fraction 1 at -200, so the right edge meets 800.
                        pageControl.Location = new Point((int)((ClientSize.Width - viewRgnWidth * _Zoom) / 2f + (ClientSize.Width - viewRgnWidth * _Zoom) * xScrollMul / 2f), (int)pageVertPos);

                        // Rounded up so a fractional pixel of the page is not cut off.
                        pageControl.Sz = new Size((int)Math.Ceiling(pg.PageSize.PaperWidth * _Zoom), (int)Math.Ceiling(pg.PageSize.PaperHeight * _Zoom));
                    }
                    finally
                    {
                        pageControl.PageBox.LockUpdate = false;
                        pageControl.PageBox.Parent = this;
                        pageControl.PageBox.Invalidate();
                    }

                    // Focus goes to the page window unless the trackbar is being dragged.
                    if (!_Zooming)
                    {
                        pageControl.PageBox.Focus();
                    }

                    // Next page starts one scaled page height plus splitter lower.
                    pageVertPos += (pageControl.Pg.PageSize.PaperHeight + splitterHeight) * _Zoom;
                }
                // Stale pages are drawn in one call from firstInvPage to the last visible page;
                // RenderedBitmaps starts at firstInvPage, while list starts at firstPage. Example:
                // firstPage 5, firstInvPage 6, pages 3 gives 2 bitmaps for list[1] and list[2].
                if (firstInvPage > -1)
                {
                    int renderPages = firstPage + pages - firstInvPage;
                    _Render.Draw(firstInvPage, renderPages);
                    for (int i = 0; i < renderPages; i++)
                    {
                        list[i + firstInvPage - firstPage].PageImage = _Render.RenderedBitmaps[i];
                    }
                }
                foreach (var del in _PageControls)
                {
                    // A window not in the new list is disposed.
                    pos = list.BinarySearch(del);
                    if (pos < 0 || del != list[pos])
                    {
                        // When that window shows the page being edited, the editor value is saved
                        // first; the lock keeps the save from reflowing and re-entering this
                        // method.
                        if (_EditingPage != null && del.Pg.Num == _EditingPage.Pg.Num)
                        {
                            try
                            {
                                _LockProcessChanges = true;
                                SaveEditorValue();
                            }
                            finally
                            {
                                _LockProcessChanges = false;
                            }
                        }
                        del.Dispose();
                    }
                }
                _PageControls = list;
                // Editors and row buttons follow the new zoom.
                _BoundItems.Rebind(_Zoom);
            }
            finally
            {
                this.ResumeLayout(false);
            }
            // Bars appear only when pages exceed the view in unscaled units.
            scrollVert.Visible = lastPageEnd > heightScaled;
            scrollHoriz.Visible = viewRgnWidth > widthScaled;
            // Horizontal range fixed at 100; vertical range is scroll-region height minus visible
            // height, and a negative value hides the bar.
            UpdateScrollMaximum(100, (int)(scrollRegionHeight - heightScaled));
            ttManager.HideToolTip();

            // Stored for the reuse decisions of the next call.
            _FirstPage = firstPage;
            _PageCount = pages;

            _IsValid = true;
        }

        private void PageBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Each page window's Tag holds its PageControl.
            var pageControl = (PageControl)((Control)sender).Tag;
            // Mouse coordinates are divided by zoom to get page units.
            var ni = pageControl.FirstAtPosition((int)(e.X / _Zoom), (int)(e.Y / _Zoom));
            if (ni == null)
            {
                this.Cursor = Cursors.Default;
                return;
            }
            var fItem = ni.TextItem;
            TextItem item = (TextItem)fItem.Source;
            // Text with a hyperlink shows the hand cursor.
            this.Cursor = string.IsNullOrEmpty(item.HRef) ? Cursors.Default : Cursors.Hand;
            string toolTip = null;
            // Tooltip text comes from the property's "tooltip" extended property.
            if (item == null || item.PropInfo == null || (item.PropInfo.PXInfo.ExtendedProperties.Contains("tooltip") == false))
            {
                toolTip = null;
            }
            else
            {
                toolTip = Convert.ToString(item.PropInfo.PXInfo.ExtendedProperties["tooltip"]);
            }
            // A visible tooltip is hidden only when the pointer reaches text without one; a new
            // tooltip is shown only when none is visible.
            if (ttManager.IsToolTipVisible())
            {
                if (string.IsNullOrEmpty(toolTip))
                {
                    _ToolTipInfo.Enabled = Infragistics.Win.DefaultableBoolean.False;
                    ttManager.HideToolTip();
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(toolTip))
                {
                    var next = fItem.Parent;
                    _ToolTipInfo.ToolTipText = toolTip;
                    _ToolTipInfo.Enabled = Infragistics.Win.DefaultableBoolean.True;
                    // Positioned at the field's first text line: its parent's absolute position
                    // plus first-line offset, minus the page's start, times zoom, converted to
                    // screen coordinates.
                    ttManager.ShowToolTip(pageControl.PageBox,
                        pageControl.PageBox.PointToScreen(new Point((int)((next.AbsPosX + fItem.FirstLinePosX) * _Zoom), (int)((next.AbsPosY + fItem.FirstLinePosY - pageControl.Pg.StartPosition) * _Zoom))));
                }
            }
        }

        private void PageBox_MouseHover(object sender, EventArgs e)
        {
            // Hovering gives the page window focus so wheel and keys reach it, unless an editor
            // has focus.
            if (!(_TextEditor.Focused || _DateTimeEditor.Focused))
            {
                ((Control)sender).Focus();
            }
        }

        private void PageBox_MouseClick(object sender, MouseEventArgs e)
        {
            var pageControl = (PageControl)((Control)sender).Tag;
            // Clicking on a field opens the editor on it; clicks elsewhere do nothing.
            var ni = pageControl.FirstAtPosition((int)(e.X / _Zoom), (int)(e.Y / _Zoom));
            if (ni != null)
            {
                SetFieldEditor(pageControl, ni);
            }
        }

        private bool SaveEditorValue()
        {
            // With no open field or in read-only mode there is nothing to save, and true lets
            // callers carry on.
            if (_CurrentField == null || ReadOnly)
            {
                return true;
            }
            // Only this field is reflowed.
            _Changes.Clear();
            TextItem item = ( (TextItem) _CurrentField.TextItem.Source );
            SimpleVisualDocument.PropertyInfo pInfo =
                item.PropInfo;
            _Changes.Add(new ChangedItem(pInfo.PXInfo.Name, pInfo.TabNum, _CurrentField.TextItem.RowIndex));
            
            TypeProperty type = pInfo.PXInfo.Type == TypeProperty.Reference ? pInfo.PXInfo.DicType : pInfo.PXInfo.Type;
            FormattedValuesProviderBase prov = _DataProvider.CreateForTable(pInfo.TabNum, _CurrentField.TextItem.RowIndex);

            // Date types save the editor's value, with DBNull turned into null; Time saves only
            // the TimeSpan of the day.
            if (type == TypeProperty.DateTime || type == TypeProperty.SmallDateTime)
            {
                prov.SaveValue(pInfo, _DateTimeEditor.Value == DBNull.Value ? null : _DateTimeEditor.Value, false);
            }
            else
                if (type == TypeProperty.Time)
                {
                    prov.SaveValue(pInfo, _DateTimeEditor.Value == DBNull.Value ? null : (object)_DateTimeEditor.DateTime.TimeOfDay, false);
                }
                else
                {
                    try
                    {
                        // Other types go through ConvertToDocValue; format errors show a message
                        // and return false, which keeps the editor on this field for
                        // SetFieldEditor and ExitEditMode.
                        object value = ConvertToDocValue(pInfo, _TextEditor.Text);
                        prov.SaveValue(pInfo, value, false);
                    }
                    catch (WrongDataFormatException ex)
                    {
                        if (string.IsNullOrEmpty(ex.Message))
                        {
                            MessageBox.Show(this, "Неправильний формат значення", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, ex.Message, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return false;
                    }
                    catch (Exception ex)
                    {
                        // Arithmetic, overflow and script errors get the generic format message;
                        // any other exception is rethrown.
                        if (ex is ArithmeticException || ex is OverflowException || ex is VBScriptException)
                        {
                            MessageBox.Show(this, "Неправильний формат значення", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        throw;
                    }
                }

            ProcessChanges();

            // Raised after the reflow so handlers see the updated document.
            if (prov.RouteTableChanged)
            {
                RouteTableChangedEvent();
            }

            return true;
        }

        private object ConvertToDocValue(SimpleVisualDocument.PropertyInfo pInfo, String value)
        {
            TypeProperty type = pInfo.PXInfo.Type == TypeProperty.Reference
                                    ? pInfo.PXInfo.DicType
                                    : pInfo.PXInfo.Type;

            // Everything but Boolean is trimmed, so a Boolean value can still start with a space.
            if (type != TypeProperty.Boolean)
            {
                value = value.Trim();
            }

            // Empty input becomes null, clearing the field.
            if (value.Length == 0)
            {
                return null;
            }

            // Checkbox fields give null for text starting with space, '-' or '0', or equal to
            // "false" in any case, and 1 otherwise. Example: "0" gives null, "x" gives 1.
            if (pInfo.PXInfo.IsCheckBoxType.HasValue && pInfo.PXInfo.IsCheckBoxType.Value)
            {
                if (value[0] == ' ' || value[0] == '-' || value[0] == '0' || value.ToUpper() == "FALSE")
                {
                    return null;
                }
                return 1;
            }

            switch (type)
            {
                // Int text is parsed as a long in the current culture; failure throws
                // WrongDataFormatException.
                case TypeProperty.Int:
                    long longValue;
                    if (!long.TryParse(value, out longValue))
                    {
                        throw new WrongDataFormatException();
                    }
                    return longValue;

                // Numeric text has commas turned into dots and is parsed with invariant culture.
                // Example: "1,5" gives 1.5; "1 000" fails because Float allows no inner spaces.
                case TypeProperty.Numeric:
                    decimal decimalValue;
                    if (!decimal.TryParse(value.Replace(',', '.'), NumberStyles.Float,
                                          CultureInfo.InvariantCulture, out decimalValue))
                    {
                        throw new WrongDataFormatException();
                    }
                    return decimalValue;
            }

            // Other types are stored as the trimmed string.
            return value;
        }

        private void SetAddRemRowMarkers(PageControl pageControl, FormattedItem fieldItem)
        {
            // Table 0 holds the non-tabular fields, so the row buttons are hidden.
            if (((TextItem)fieldItem.Source).PropInfo.TabNum == 0)
            {
                _BtAddRow.Parent = null;
                _BtRemRow.Parent = null;
                return;
            }
            // Expects a field with a non-zero table to sit inside a RowTemplate.
            var table = FindTableRow(fieldItem);
            BoundItem addBtItem = _BoundItems.GetByControl(_BtAddRow);
            BoundItem remBtItem = _BoundItems.GetByControl(_BtRemRow);
            // Both buttons are 15 units wide and as tall as the row, placed left of it in
            // page-relative units: a row at AbsPosX 100 puts add at 82–97 and remove at 65–80.
            addBtItem.SizeNative = new Size(15, (int)Math.Ceiling(table.Height));
            remBtItem.SizeNative = new Size(15, (int)Math.Ceiling(table.Height));
            addBtItem.LocationNative = new Point((int)table.AbsPosX - 15 - 3,
                                              (int)(table.AbsPosY - pageControl.Pg.StartPosition));
            remBtItem.LocationNative = new Point((int)table.AbsPosX - 30 - 5,
                                              (int)(table.AbsPosY - pageControl.Pg.StartPosition));
            addBtItem.Rebind(_Zoom);
            remBtItem.Rebind(_Zoom);
            _BtAddRow.Parent = pageControl.PageBox;
            _BtRemRow.Parent = pageControl.PageBox;
        }

        private RenderedItem FindTableRow(RenderedItem renderedItem)
        {
            // Starts from the parent, so the item itself is not tested; null when no ancestor is a
            // RowTemplate.
            for (RenderedItem tmp = renderedItem.Parent; tmp != null; tmp = tmp.Parent)
            {
                if (tmp.Source.Type == ContentItemType.RowTemplate)
                {
                    return tmp;
                }
            }
            return null;
        }

        private void AddDictionaryButton(FormattedItem item)
        {
            PropertyXInfo p = ((TextItem)item.Source).PropInfo.PXInfo;
            // The "..." button shows for fields with a dictionary name or a dropdownlist.
            _TextEditor.ButtonsRight[0].Visible = (!string.IsNullOrEmpty(p.Dictionary)) || p.ExtendedProperties.Contains("dropdownlist");
        }

        private void SetFieldEditor(PageControl pageControl, Page.NavItem navItem)
        {
            if (navItem != null)
            {
                var formatItem = navItem.TextItem;
                if (formatItem == null) { return; }
                TextItem textItem = (TextItem)formatItem.Source;
                SimpleVisualDocument.PropertyInfo pInfo = textItem.PropInfo;
                // No property info means static text: a target starting with a backslash is a
                // bookmark scrolled to the top of the view; anything else opens only as an http or
                // https URI, and text the Uri constructor rejects is ignored.
                if (pInfo == null)
                {
                    if (textItem.HRef != null)
                    {
                        if (textItem.HRef.StartsWith("\\"))
                        {
                            var target = _Render.FindBookmark(textItem.HRef);
                            if (target != null)
                            {
                                ScrollIntoView(target.AbsPosY, false);
                            }
                        }
                        else
                        {
                            try
                            {
                                Uri tst = new Uri(textItem.HRef);
                                if (tst.Scheme == "http" || tst.Scheme == "https")
                                {
                                    Process.Start(textItem.HRef);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    return;
                }
                // Image fields and fields filled from temporary storage get no editor.
                if (pInfo.ImageFieldName != null)
                {
                    return;
                }
                if (pInfo.SourceIsTempStorage)
                {
                    return;
                }
                // Disabled fields open only the reference book, for dictionary fields not blocked
                // for the receiver or for fixed lists, without the editor text.
                if (textItem.Disabled)
                {
                    if (((pInfo.PXInfo != null && !string.IsNullOrEmpty(pInfo.PXInfo.Dictionary)) && !pInfo.BlockedReceiverEditing) || textItem.FixedList)
                    {
                        ShowRefBook(formatItem, false);
                    }
                    return;
                }
                // The previous field is saved first; if that fails the editor stays where it is.
                if (!this.SaveEditorValue())
                {
                    return;
                }

                // Checker fields toggle without an editor: empty or not starting with '1' or 'X'
                // becomes 1, anything else becomes null.
                if (textItem.IsChecker)
                {
                    string value;
                    _DataProvider.TryGetValueRaw(pInfo.PXInfo.Name, out value);
                    if (string.IsNullOrEmpty(value) || value[0] != '1' && value[0] != 'X')
                    {
                        _DataProvider.SaveValue(textItem.PropInfo, 1, false);
                    }
                    else
                    {
                        _DataProvider.SaveValue(textItem.PropInfo, null, false);
                    }
                    ProcessChanges();
                    return;
                }

                _CurrentField = navItem;
                _EditingPage = pageControl;
                TypeProperty t = pInfo.PXInfo.Type == TypeProperty.Reference ? pInfo.PXInfo.DicType : pInfo.PXInfo.Type;
                FormattedValuesProviderBase data = _DataProvider.CreateForTable(pInfo.TabNum, formatItem.RowIndex);
                string value2;
                PointF loc;
                SizeF size;
                RenderedItem parent = navItem.TextItem.Parent;
                // Padding that grows with renderer resolution and zoom: 96 dpi at zoom 1 gives 1,
                // 120 dpi gives 1.25, 192 dpi at zoom 0.5 gives 1.
                float extra = (1f + (_Render.Resolution - 96f) / 96f) * _Zoom;
                Alignment verticalAlignment = Alignment.Top;
                // Cell-bound fields fill the parent cell minus indent and a 1-unit border and take
                // its vertical alignment; multiline fields span from row left to the widest point
                // and from first line top to last line bottom; single-line fields cover the text
                // run plus padding on every side.
                if (navItem.BoundToParent)
                {
                    loc = new PointF(parent.AbsPosX + formatItem.Source.Style.ParagraphIndent + 1f, parent.AbsPosY - pageControl.Pg.StartPosition + 1f);
                    size = new SizeF(parent.Width - (int)formatItem.Source.Style.ParagraphIndent - 1f,
                                    parent.Height - 1f);
                    verticalAlignment = parent.Source.Style.VerticalAlignment;
                }
                else
                    if (formatItem.Multiline)
                    {
                        loc = new PointF(formatItem.Parent.AbsPosX + formatItem.RowLeft,
                                            formatItem.Parent.AbsPosY - pageControl.Pg.StartPosition + formatItem.FirstLinePosY);
                        size = new SizeF(formatItem.MaxPosX - formatItem.RowLeft,
                                        formatItem.LastLineHeight + formatItem.LastLinePosY - formatItem.FirstLinePosY);
                    }
                    else
                    {
                        loc = new PointF(parent.AbsPosX + formatItem.FirstLinePosX - extra,
                                            parent.AbsPosY + formatItem.FirstLinePosY - pageControl.Pg.StartPosition - extra);
                        size = new SizeF(formatItem.LastLinePosX - formatItem.FirstLinePosX + 2f * extra,
                                        formatItem.LastLinePosY + formatItem.LastLineHeight - formatItem.FirstLinePosY + 2f * extra);
                    }
                // The formatting item's style wins over the text item's style.
                Style style = (formatItem.Style == null ? textItem.Style : formatItem.Style);
                float fontSize = (formatItem.Style == null ? style.FontSize : formatItem.Style.FontSize);
                // Date and time types use the date editor, and the text editor is detached.
                if (t == TypeProperty.SmallDateTime || t == TypeProperty.DateTime || t == TypeProperty.Time)
                {
                    AddDictionaryButton(formatItem);
                    _TextEditor.Parent = null;

                    // Time uses a long-time mask with the drop-down always shown; dates use
                    // dd.MM.yyyy and are at least 100 times the padding wide.
                    if (t == TypeProperty.Time)
                    {
                        _DateTimeEditor.MaskInput = "{longtime}";
                        _DateTimeEditor.FormatString = string.Empty;
                        _DateTimeEditor.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
                    }
                    else
                    {
                        size.Width = Math.Max(size.Width, 100f * extra);
                        _DateTimeEditor.MaskInput = string.Empty;
                        _DateTimeEditor.FormatString = "dd.MM.yyyy";
                        _DateTimeEditor.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
                    }

                    var bItem = _BoundItems.GetByControl(_DateTimeEditor);

                    bItem.LocationNative = loc;
                    bItem.SizeNative = size;
                    _DateTimeEditor.Appearance.FontData.SizeInPoints = fontSize;

                    // Missing, blank or "-" values show an empty editor; others are parsed with
                    // DateTime.Parse in the current culture.
                    if (!data.TryGetValueRaw(pInfo.PXInfo.Name, out value2) || value2 == null || value2.Trim().Length == 0 || value2 == "-")
                    {
                        _DateTimeEditor.Value = null;
                    }
                    else
                    {
                        _DateTimeEditor.DateTime = DateTime.Parse(value2);
                    }

                    if (!string.IsNullOrEmpty(style.FontName))
                    {
                        _DateTimeEditor.Appearance.FontData.Name = style.FontName;
                    }
                    _DateTimeEditor.Appearance.FontData.Bold = style.Bold ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
                    _DateTimeEditor.Appearance.FontData.Underline = style.Underlined ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
                    _DateTimeEditor.Appearance.FontData.Italic = style.Italic ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;

                    // The unscaled font size is stored so Rebind can scale the font with zoom.
                    bItem.FontSizeNative = fontSize;
                    bItem.Rebind(_Zoom);

                    switch (style.HorisontalAlignment)
                    {
                        case Alignment.Right:
                            _DateTimeEditor.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                            break;

                        case Alignment.Center:
                            _DateTimeEditor.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                            break;

                        default:
                            _DateTimeEditor.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
                            break;
                    }
                    _DateTimeEditor.Parent = pageControl.PageBox;
                    _DateTimeEditor.Focus();
                    _DateTimeEditor.SelectAll();
                    // In read-only mode the editor still opens but cannot change the value.
                    _DateTimeEditor.ReadOnly = this.ReadOnly;
                }
                else
                {
                    AddDictionaryButton(formatItem);

                    // Same empty rule as for dates: missing, blank or "-" shows empty text.
                    if (!data.TryGetValueRaw(pInfo.PXInfo.Name, out value2) || value2 == null || value2.Trim().Length == 0 || value2 == "-")
                    {
                        _TextEditor.Text = string.Empty;
                    }
                    else
                    {
                        _TextEditor.Text = value2;
                    }

                    // The caret goes to the start, so long text shows its beginning.
                    _TextEditor.SelectionStart = 0;
                    _TextEditor.ScrollToCaret();
                    // Multiline only when the area fits two lines: a 10 pt font at 96 dpi needs
                    // 10/72×96×2 ≈ 26.7 units of height.
                    _TextEditor.Multiline = (fontSize / 72 * _Render.Resolution * 2) <= size.Height;
                    if (!string.IsNullOrEmpty(style.FontName))
                    {
                        _TextEditor.Appearance.FontData.Name = style.FontName;
                    }
                    _TextEditor.Appearance.FontData.Bold = style.Bold ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
                    _TextEditor.Appearance.FontData.Underline = style.Underlined ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
                    _TextEditor.Appearance.FontData.Strikeout = style.Strikeout ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
                    _TextEditor.Appearance.FontData.Italic = style.Italic ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
                    bool haveDict = !string.IsNullOrEmpty(pInfo.PXInfo.Dictionary);

                    // A single-line editor not bound to a cell is widened to the measured text
                    // width times zoom.
                    if ( !_TextEditor.Multiline && !navItem.BoundToParent )
                    {
                        try
                        {
                            float width = 0;
                            using (Graphics g = this.CreateGraphics())
                            {
                                using (Font f = new Font( _TextEditor.Appearance.FontData.Name,
                                    _TextEditor.Appearance.FontData.SizeInPoints, 
                                    ( _TextEditor.Appearance.FontData.Strikeout == Infragistics.Win.DefaultableBoolean.True ? FontStyle.Strikeout : 0 ) |
                                    ( _TextEditor.Appearance.FontData.Underline == Infragistics.Win.DefaultableBoolean.True ? FontStyle.Underline : 0 ) |
                                    ( _TextEditor.Appearance.FontData.Bold == Infragistics.Win.DefaultableBoolean.True ? FontStyle.Bold : 0 ) |
                                    (_TextEditor.Appearance.FontData.Italic == Infragistics.Win.DefaultableBoolean.True ? FontStyle.Italic : 0 ) ) )
                                {
                                    width = g.MeasureString(_TextEditor.Text, f).Width * _Zoom;
                                }
                            }
                            // For dictionary fields the measured width is replaced by the button
                            // width times the padding factor.
                            if (!string.IsNullOrEmpty(pInfo.PXInfo.Dictionary))
                            {
                                width = (_TextEditor.ButtonsRight[0].WidthResolved) * extra;
                            }
                            
                            if (size.Width < width)
                            {
                                size.Width = (int)Math.Ceiling(width);
                            }
                        }
                        catch
                        { 
                        }
                    }

                    // Fields not bound to a cell are at least 40 times the padding factor wide.
                    int minWidth = (int)(40 * extra);
                    if (!navItem.BoundToParent && size.Width < minWidth)
                    {
                        size.Width = (int)(minWidth);
                    }
                    // Single-line dictionary fields get room for the "..." button.
                    if (!_TextEditor.Multiline && haveDict )
                    {
                        size.Width += _TextEditor.ButtonsRight[0].WidthResolved;
                    }
                    _DateTimeEditor.Parent = null;

                    BoundItem bItem = _BoundItems.GetByControl(_TextEditor);
                    bItem.LocationNative = loc;
                    bItem.SizeNative = size;
                    bItem.FontSizeNative = fontSize;
                    bItem.Rebind(_Zoom);
                    switch (style.HorisontalAlignment)
                    {
                        case Alignment.Right:
                            _TextEditor.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                            break;

                        case Alignment.Center:
                            _TextEditor.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                            break;

                        default:
                            _TextEditor.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
                            break;
                    }
                    // Only cell-bound fields take a vertical alignment other than Top; Middle and
                    // Top map directly and any other value aligns to the bottom.
                    switch (verticalAlignment)
                    {
                        case Alignment.Middle:
                            _TextEditor.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                            break;
                        case Alignment.Top:
                            _TextEditor.Appearance.TextVAlign = Infragistics.Win.VAlign.Top;
                            break;
                        default:
                            _TextEditor.Appearance.TextVAlign = Infragistics.Win.VAlign.Bottom;
                            break;
                    }
                    _TextEditor.Parent = pageControl.PageBox;
                    _TextEditor.Focus();
                    _TextEditor.SelectAll();
                    _TextEditor.ReadOnly = this.ReadOnly;
                }
                // Row buttons appear only for editable documents.
                if (!ReadOnly)
                {
                    SetAddRemRowMarkers(pageControl, formatItem);
                }
            }
            else
            {
                return;
            }
        }

        #region Scrolling

        void ScrollUp()
        {
            // Moves 100 scroll units up, stopping at 0.
            int val = _ScrollVertCurrent - 100;
            ScrollVertCurrent = Math.Max(0, val);
        }

        void ScrollDown()
        {
            // Moves 100 scroll units down, stopping at the maximum.
            int val = _ScrollVertCurrent + 100;
            ScrollVertCurrent = Math.Min(_ScrollVertMaximum, val);
        }

        public void PageUp()
        {
            // The same 100-unit step as the wheel; the ScrollVertCurrent setter clamps the result.
            this.ScrollVertCurrent -= 100;
        }

        public void PageDown()
        {
            this.ScrollVertCurrent += 100;
        }

        protected override void WndProc(ref Message m)
        {
            // 0x20A is the mouse wheel message; its high word of WParam is the signed delta,
            // positive when the wheel turns away from the user.
            if (m.Msg == 0x20A) // Mouse Wheel Up/Down
            {
                short wheel_delta = (short)((m.WParam.ToInt64() >> 16) & 0xffff);
                if (( ModifierKeys & Keys.Control) != 0)
                {
                    if (wheel_delta > 0)
                    {
                        Zoom += 0.1f;
                    }
                    else
                    {
                        Zoom -= 0.1f;
                    }
                }
                else if (wheel_delta > 0)
                {
                    ScrollUp();
                }
                else
                {
                    ScrollDown();
                }
            }
            // The message still goes to the base handler after zooming or scrolling.
            base.WndProc(ref m);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up:
                    // Without an open field the arrows scroll; with one they move to the field
                    // above or below, scrolling it into view first, or to the neighboring page
                    // when there is none.
                    if (_CurrentField == null)
                        ScrollUp();
                    else
                    {
                        var ni = _EditingPage.Pg.Nav.GetAbove(_CurrentField);
                        if (ni != null)
                        {
                            ScrollIntoView(_EditingPage, ni);
                            SetFieldEditor(_EditingPage, ni);
                        }
                        else
                        {
                            this.SwitchToLastItemPrevPage();
                        }
                    };
                    break;

                case Keys.Down:
                    if (_CurrentField == null)
                        ScrollDown();
                    else
                    {
                        var ni = _EditingPage.Pg.Nav.GetBelow(_CurrentField);
                        if (ni != null)
                        {
                            ScrollIntoView(_EditingPage, ni);
                            SetFieldEditor(_EditingPage, ni);
                        }
                        else
                        {
                            this.SwitchToFirstItemNextPage();
                        }
                    }
                    break;

                case Keys.PageUp:
                    this.PageUp();
                    break;

                case Keys.PageDown:
                    this.PageDown();
                    break;
            }

            // Ctrl+Alt+S writes the template text to an .rtf file chosen by the user.
            if (keyData == (Keys.S | Keys.Control | Keys.Alt))
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = "(*.RTF)|*.rtf";
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        System.IO.File.WriteAllText(dlg.FileName, _Schema);
                    }
                }
            }
            // Keys always continue to the base handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        void SwitchToFirstItemNextPage()
        {
            // swittch to next page
            if (_EditingPage != null && _EditingPage.Pg.Num < _Render.PageCount - 1)
            {
                // Scrolls the next page's start to the top, which rebuilds _PageControls and
                // _FirstPage, then edits its first field; the target page's window is expected
                // among the visible ones.
                int tgtIndex = _EditingPage.Pg.Num + 1;
                this.ScrollIntoView(_Render.Pages[tgtIndex].StartPosition, false);
                var p = _PageControls[tgtIndex - _FirstPage];
                SetFieldEditor(p, p.Pg.Nav.First);
            }
        }

        void SwitchToLastItemPrevPage()
        {
            // switch to previous page
            if (_EditingPage != null && _EditingPage.Pg.Num > 0)
            {
                // Scrolls so the previous page's bottom meets the view's bottom, then edits its
                // last field.
                int tgtIndex = _EditingPage.Pg.Num - 1;
                var pg = _Render.Pages[tgtIndex];
                this.ScrollIntoView(pg.StartPosition + pg.PageSize.PaperHeight, true);
                var p = _PageControls[tgtIndex - _FirstPage
                    ];
                SetFieldEditor(p, p.Pg.Nav.Last);
            }
        }

        void ScrollIntoView(PageControl pageControl, Page.NavItem ni)
        {
            // Visible band in scaled pixels measured from the page's start; a field above it is
            // scrolled to the top, one below it to the bottom.
            int minPosY = (int)(pageControl.Pg.StartPosition * _Zoom - pageControl.PageBox.Location.Y);
            int maxPosY = minPosY + Height;
            if ((ni.TextItem.Parent.AbsPosY) * _Zoom < minPosY)
            {
                this.ScrollIntoView(ni.TextItem.Parent.AbsPosY, false);
            }
            else
                if ((ni.TextItem.Parent.AbsPosY + ni.TextItem.Parent.Height) * _Zoom > maxPosY)
                {
                    this.ScrollIntoView(ni.TextItem.Parent.AbsPosY, true);
                }
        }

        void ScrollIntoView(float absPosY, bool positonAtBottom)
        {
            // Converts a document y into a scroll value. The page containing y decides how many
            // splitters lie above it. Example: 3 pages of 1000, splitter 20, Height 600, zoom 1: y
            // 1500 gives pos 1540 over a range of 3080 − 600 = 2480, so with maximum 2480 the
            // value is 1540.
            var splitterHeight = _Render.Pages[0].PageSize.MarginTop / 2f;
            float yPos = 0;
            int page = 0;
            for (int i = 0; i < _Render.PageCount; i++)
            {
                if (yPos <= absPosY && absPosY <= yPos + _Render.Pages[i].PageSize.PaperHeight)
                {
                    page = i;
                }
                yPos += _Render.Pages[i].PageSize.PaperHeight;
            }
            float pos = absPosY + (page + 1) * splitterHeight;
            float screenHeight = (Height / _Zoom);
            // For bottom alignment the target moves up by one screen height less a splitter.
            if (positonAtBottom)
            {
                pos -= screenHeight - splitterHeight;
            }
            yPos += (_Render.PageCount + 1) * splitterHeight - screenHeight;
            // The setter clamps results that fall outside the range.
            ScrollVertCurrent = (int)((((ScrollVertMaximum)) * pos) / yPos);
        }

        private bool PageBox_ProcessCmd(PageControl page, ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                ExitEditMode();
            }
            else if (keyData == (Keys.I | Keys.Control))
            {
                if (_BtAddRow.Parent != null)
                {
                    AddRow();
                }
            }
            else if (keyData == (Keys.Y | Keys.Control))
            {
                if (_BtRemRow.Parent != null)
                {
                    RemRow();
                }
            }
            // False lets the key go on to normal processing.
            return false;
        }

        public void ExitEditMode(bool revertErrorChanges = false)
        {
            // Closes the editor only when the value saved, or when forced; a forced close drops an
            // unsaved value.
            if (SaveEditorValue() || revertErrorChanges)
            {
                _TextEditor.Parent = null;
                _DateTimeEditor.Parent = null;
                _CurrentField = null;
                if (_EditingPage != null)
                {
                    _EditingPage.PageBox.Focus();
                }
                _EditingPage = null;

                _BtAddRow.Parent = null;
                _BtRemRow.Parent = null;
            }
        }

        #endregion

        private void scrollVert_Scroll(object sender, ScrollEventArgs e)
        {
            // For documents of SCROLL_SWITCH_PAGE_CNT pages or more, dragging only moves the value
            // and label; MouseUp repaints. Smaller documents repaint on each scroll event.
            var markShow = _Render.PageCount >= SCROLL_SWITCH_PAGE_CNT;
            try
            {
                _LockInvalidatePages = markShow;
                ScrollVertCurrent = e.NewValue;
            }
            finally
            {
                _LockInvalidatePages = false;
            }
            if (markShow)
            {
                this.UpdatePageNumLabelText();
            } 
        }

        private void scrollHoriz_Scroll(object sender, ScrollEventArgs e)
        {
            ScrollHorizCurrent = e.NewValue;
        }

        private void scrollVert_MouseUp(object sender, MouseEventArgs e)
        {
            // When the value already matches the bar, as after a blocked drag, the pages are
            // repainted now; otherwise the setter repaints. The page-number label is hidden either
            // way.
            if (ScrollVertCurrent == scrollVert.Value)
            {
                if (_Render.PageCount >= SCROLL_SWITCH_PAGE_CNT)
                {
                    InvalidatePages();
                }
            }
            else
            {
                ScrollVertCurrent = scrollVert.Value;
            }
            lblPageNum.Visible = false;
        }

        /// <summary>
        /// Зберігає поточне редагування
        /// </summary>
        public void CommitChanges()
        {
            // The save result is not passed on: after a format error the message is shown and the
            // editor stays open.
            SaveEditorValue();
        }

        private void scrollVert_MouseDown(object sender, MouseEventArgs e)
        {
            // For large documents a page-number label appears while the bar is pressed.
            if (_Render.PageCount >= SCROLL_SWITCH_PAGE_CNT)
            {
                UpdatePageNumLabelText();
                lblPageNum.Visible = true;
                lblPageNum.BringToFront();
            }
        }

        private void UpdatePageNumLabelText()
        {
            int firstPage, pages, heightScaled, widthScaled;
            float scrollRegionHeight, firstPagePosRel, viewRgnWidth, splitterHeight, lastPageEnd;
            // Uses the current scroll value without repainting, so the label follows the drag.
            CalculateCurrentScrollPosition(out scrollRegionHeight, out firstPagePosRel, out firstPage, out pages, out viewRgnWidth, out splitterHeight, out heightScaled, out widthScaled, out lastPageEnd);
            lblPageNum.Text = (firstPage + 1).ToString();
            Console.WriteLine(firstPage);
            UpdatePageNumLabelPos();
        }

        private void UpdatePageNumLabelPos()
        {
            // Left of the vertical bar and centered vertically.
            lblPageNum.Location = new Point(
                scrollVert.Location.X - lblPageNum.Width - 2, (Height - lblPageNum.Height) / 2);
        }

        public bool ZVisible
        {
            get { return Visible; }
            set
            {
                Visible = value;
                // Showing the control pushes the current zoom to the shared zoom control.
                if (Visible)
                {
                    UpdateZoom();
                }
            }
        }

        #region TextEditorDrawFilter

        /// <summary>
        /// Paints the text of editor buttons, such as the "...", in bold black using the text box's
        /// font.
        /// </summary>
        private class TextEditorDrawFilter : Infragistics.Win.IUIElementDrawFilter
        {
            #region IUIElementDrawFilter Members

            public bool DrawElement(Infragistics.Win.DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams)
            {
                EditorButton button = ((EditorButtonUIElement)drawParams.Element).Button;
                var text = button.Text;
                var textBox = ((Infragistics.Win.EditorWithText)button.Editor).TextBox;
                drawParams.Element.Rect.Inflate(-1, -1);
                using (var f = new Font(textBox.Font.FontFamily, textBox.Font.Size, FontStyle.Bold))
                {
                    drawParams.Graphics.DrawString(text, f, Brushes.Black, drawParams.Element.Rect);
                }
                // Returning true means this phase's drawing was done here.
                return true;
            }

            public Infragistics.Win.DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams drawParams)
            {
                // Only editor buttons are filtered, before their text is drawn; 0 leaves other
                // elements untouched.
                if (drawParams.Element is EditorButtonUIElement)
                {
                    return Infragistics.Win.DrawPhase.BeforeDrawText;
                }
                return 0;
            }

            #endregion
        }

        #endregion
    }
}
