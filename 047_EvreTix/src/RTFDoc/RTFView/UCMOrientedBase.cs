/*
 * Builds a data-entry form for an RTF document from the XML layout schema in its RtfMShema, and in
 * design mode lets the user rearrange that layout and write it back as schema XML. The Load
 * handler calls GenerateView, which walks the schema and creates group boxes, label-and-editor
 * strips bound to document properties, grids for document tables, and thin separators. A running
 * vertical offset is passed by ref through every Create method. Each created control carries an
 * ItemData in its Tag, which mode changes, design edits, tooltips and GenerateMOShema read back;
 * grids are also kept in bindingTableList by table name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using ZvitData;
using ZvitInterface;

using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Config;
using MELVILIA.Report;
using MELVILIA.Report.Control;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ZvitShared.Resource;
using ZvitClientInterface;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using EvreTix.RTFDoc.RTFDsgn;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using ButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle;

namespace EvreTix.RTFDoc.RTFView
{
  [ToolboxItem(false)]
  [DesignTimeVisible(false)]
  public partial class UCMOrientedBase : UserControl
  {
    /// <summary>
    /// Uses explicit accessors over a private delegate so the class can test for subscribers and
    /// invoke it directly. It is raised from OnSelectedShemaItemChanged and
    /// inpGrid_AfterEnterEditMode, but only while _LockSelectedShemaItemChangedCounter is zero.
    /// </summary>
    public event EventHandler<ItemData> SelectedShemaItemChanged
    {
      add { _SelectedShemaItemChanged += value;}
      remove { _SelectedShemaItemChanged -= value; }
    }
    private EventHandler<ItemData> _SelectedShemaItemChanged;

    /// <summary>
    /// Raised from ute_KeyDown when Delete is pressed in design mode. It is declared as a plain
    /// EventHandler, but the argument passed is a DeletedShemaItemEventArgs carrying the removed
    /// names, so subscribers must cast it to read them.
    /// </summary>
    public event EventHandler DeleteShemaItemEvent
    {
      add { _DeleteShemaItemEventHandler += value; }
      remove { _DeleteShemaItemEventHandler -= value; }
    }
    private EventHandler _DeleteShemaItemEventHandler;

    #region Constructors

    /// <summary>
    /// Editor background at rest. edValue_Enter switches to _activeBackColor while an editor has
    /// focus, and edValue_Leave switches back.
    /// </summary>
    private Color _backColor = Color.FromArgb(193, 223, 254);
    private Color _activeBackColor = Color.FromArgb(51, 153, 255);

    /// <summary>
    /// Only stores state and creates the label font used for text measurement; no form controls are
    /// built here. Building waits for the Load event, so a document or mode given here takes effect
    /// when the control is first shown. bindingTableList must exist before any table grid is
    /// created.
    /// </summary>
    public UCMOrientedBase(RTFDocument rtfReport, Mode mode, bool showWaitWnd)
    {
      this._RtfDocImpl = rtfReport;
      this._ShowWaitWindow = showWaitWnd;
      this._Mode = mode;
      this._LabelFont = new Font(ZvitFontConstants.FontName, ZvitFontConstants.FontSize);

      bindingTableList = new Dictionary<string, InputGrid>();
      InitializeComponent();
    }

    /// <summary>
    /// Chains to the main constructor first, so _ShowToolTip is set after InitializeComponent.
    /// Without this overload the flag stays false and every property tooltip path returns early
    /// through NeedProcPropInfoToolTip.
    /// </summary>
    public UCMOrientedBase(RTFDocument rtfReport, Mode mode, bool showWaitWnd, bool showToolTip)
      : this (rtfReport, mode, showWaitWnd)
    {
      this._ShowToolTip = showToolTip;
    }

    #endregion Constructors

    #region Public methods

    /// <summary>
    /// Focus goes, in priority order, to the item last recorded by the Enter handlers (editor or
    /// separator, else group box), then to the container's ActiveControl, then to the control
    /// itself. InitCurrentInpuPosition calls this first, so design operations act on the item that
    /// ends up focused.
    /// </summary>
    public void FocusControl()
    {
      if (this.BaseActiveControl != null)
        this.BaseActiveControl.Focus();
      else if (this.ActiveControl != null)
        this.ActiveControl.Focus();
      else
        this.Focus();
    }
    #endregion Public methods

    #region Private fields

    /// <summary>
    /// Source of the layout schema and the data source of every editor binding and table grid.
    /// ResetRtfDocData replaces it and rebuilds the form.
    /// </summary>
    private RTFDocument _RtfDocImpl;

    /// <summary>
    /// Current item for design operations: the last editor or separator entered. groupBox_Enter
    /// clears it so that BaseActiveControl falls back to _BaseActiveGrpBox. An editor inside a
    /// group is entered after its group box, so the editor wins.
    /// </summary>
    private Control _BaseActiveControl;
    private Control _BaseActiveGrpBox;

    private Font _LabelFont;

    /// <summary>
    /// A counter rather than a flag, so nested lock sections stay locked until the outermost one
    /// decrements it. ResetPropInfoItem is the code that raises it, inside try/finally.
    /// </summary>
    private int _LockSelectedShemaItemChangedCounter; // счетчик для отключения сообщений о выбрашном элементе фиксированной схемы (отправляеться в дизайнер)

    /// <summary>
    /// Key is the table property name, value the grid showing it. RebindData, SetMode, AddRec,
    /// DeleteRec, DeleteShemaItem and GenerateMOShema all find grids here. Adding the same table
    /// twice throws, which is why AddTableInCurrentInputPosition checks ContainsKey first and
    /// Reload clears the map before rebuilding.
    /// </summary>
    private Dictionary<string, InputGrid> bindingTableList;

    #endregion Private fields

    #region Public properties

    public RTFDocument RtfDocImpl
    {
      get { return this._RtfDocImpl; }
      internal set { this._RtfDocImpl = value; }
    }

    #endregion Public properties

    #region Protected properties

    /// <summary>
    /// Design mode counts as read-only for data. Editors become read-only, grids refuse updates and
    /// dictionary buttons do nothing, so a designer changes the layout and never the values.
    /// </summary>
    private bool ReadOnlyMode
    {
      get { return (this._Mode == Mode.DsgnMode || this._Mode == Mode.ReadOnlyMode); }
    }

    #endregion Protected properties

    internal Mode UCMode
    {
      get { return _Mode; }
    }

    /// <summary>
    /// Set to true by every design-mode operation that changes the layout (move, add, delete,
    /// reset, remove).
    /// </summary>
    internal bool Modified
    {
      get { return _Modified; }
    }

    #region private fields

    /// <summary>
    /// SEP_HEIGHT is both the height of a separator panel and the width of the splitter in each
    /// strip. GB_UM_DIGIT is the fraction-digit count used when the document has no um_digit
    /// attribute. CUR_TOP is the starting vertical offset for building.
    /// </summary>
    private const int SEP_HEIGHT = 2;
    private const int GB_UM_DIGIT = 2;
    private const int CUR_TOP = 8;
    private Mode _Mode;
    private bool _Modified;
    private bool _ShowWaitWindow;
    private bool _ShowToolTip;
    /// <summary>
    /// Gate for UpdateMenu. It defaults to false, so menu items are not touched until the host sets
    /// CanOpWithMenuItems.
    /// </summary>
    private bool _CanOperateWithMenuItems;
    private string _TempValue;
    /// <summary>
    /// Common target width for every strip label. GenerateView measures it, a splitter drag
    /// overwrites it, and SetSplitterDistance clamps it to the client width before applying it.
    /// </summary>
    private int _MaxWidthTextOfLeft;

    #endregion private fields


    // Общее для загрузки схемы

    internal void ResetRtfDocData(RTFDocument rtfReport)
    {
      // Reload returns early if the control has no handle yet. In that case nothing is rebuilt
      // now, and the Load event later builds from the new document.
      this._RtfDocImpl = rtfReport;
      Reload();
    }

    internal bool NeedProcPropInfoToolTip
    {
      get { return _ShowToolTip; }
    }

    internal bool CanOpWithMenuItems
    {
      get { return _CanOperateWithMenuItems; }
      set { _CanOperateWithMenuItems = value; }
    }

    /// <summary>
    /// Also called directly by Reload with null arguments to rebuild. The control is hidden while
    /// building so that rows are not painted one by one. Visibility is restored only if the control
    /// was visible on entry.
    /// </summary>
    private void UCMOrientedBase_Load(object sender, EventArgs e)
    {
      bool vis = this.Visible;
      this.Visible = false;

      object wait = null;
      if (_ShowWaitWindow)
      {
        // DoEvents lets the wait window paint before the long, UI-blocking build starts.
        wait = Client.Globals.MainWindow.ShowWait(DocResource.waittext);
        Application.DoEvents();
        Cursor.Current = Cursors.WaitCursor;
      }

      try
      {
        this.SuspendLayout();
        try
        {
          // Building starts at CUR_TOP. Each Create method adds its own height to the offset it
          // receives by ref.
          int currTop = CUR_TOP;
          GenerateView(ref currTop);
        }
        finally
        {
          this.ResumeLayout();
        }
      }
      finally
      {
        // This runs in finally, so visibility, the wait window and the cursor are restored even
        // when GenerateView throws, for example on an unsupported item kind.
        if (vis)
          this.Visible = true;

        if (wait != null)
        {
          Client.Globals.MainWindow.HideWait(wait);
          Cursor.Current = Cursors.Default;
        }

        // Focuses the first tab stop (forward, tab stops only, nested, wrapping) so the keyboard
        // works on the form right after loading.
        SelectNextControl(this, true, true, true, true);
      }
    }

    /// <summary>
    /// Shows its own message box and stops the grid from raising its default error handling. The
    /// cell goes back to the value it held before the invalid edit.
    /// </summary>
    private void inpGrid_CellDataError(object sender, CellDataErrorEventArgs e)
    {
      MsgBox.Show("Неправильний формат даних", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      e.RaiseErrorEvent = false;
      e.RestoreOriginalValue = true;
    }

    /// <summary>
    /// Only edit-button columns show a cell button. The property is looked up on the grid's
    /// document table by column key, and only properties with a Dictionary open a picker. The
    /// cell's text is the starting value, and the row's list object is the document row that
    /// receives the chosen value.
    /// </summary>
    private void inpGrid_ClickCellButton(object sender, CellEventArgs e)
    {
      if (ReadOnlyMode)
        return;

      IDocumentTable dTable = e.Cell.Column.Band.Layout.Grid.DataSource as IDocumentTable;
      string propName = e.Cell.Column.Key;
      PropertyXInfo propInfo = dTable.GetPropertyByName(propName) as PropertyXInfo;
      if (propInfo != null && !string.IsNullOrEmpty(propInfo.Dictionary))
      {
        AbstractDocumentRow docRow = e.Cell.Row.ListObject as AbstractDocumentRow;
        ProcessSelFromDictionary(propInfo, e.Cell.Value == null ? string.Empty : e.Cell.Value.ToString(), docRow);
      }
    }

    // User action
    private void inpGrid_AfterEnterEditMode(object sender, EventArgs e)
    {
      // The event reports a Table-kind ItemData whose FieldInfo is the active cell's column
      // property, with the grid as sender instead of the group box. UpdateMenu runs even when the
      // event is suppressed or has no subscribers.
      if (this._SelectedShemaItemChanged != null && this._LockSelectedShemaItemChangedCounter == 0)
      {
        InputGrid grid = (InputGrid)sender;
        if (grid.ActiveCell == null)
          return;
        IDocumentTable dTable = grid.DataSource as IDocumentTable;
        ItemData data = new ItemData() { 
          FieldInfo = dTable.GetPropertyByName(grid.ActiveCell.Column.Key) as PropertyXInfo, 
          Kind = ItemKind.Table 
        };

        this._SelectedShemaItemChanged(grid, data);
      }

      this.UpdateMenu();
    }

    private void inpGrid_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
    {
      // Only changes the caption of the column chooser dialog before it is shown.
      e.Dialog.Text = "Вибір колонок таблиці";
    }


    #region Generate rtf shema

    /// <summary>
    /// With no document or an empty schema nothing is built, and label widths are left as they are.
    /// Only the children of the document's last node are read; each top-level item may be a Group,
    /// Table, Strip or Separator. Strips whose property does not exist in the document are skipped
    /// silently, while any other kind throws.
    /// </summary>
    private void GenerateView(ref int Y)
    {
      if (this._RtfDocImpl == null)
        return;
      if (String.IsNullOrEmpty(this.RtfDocImpl.RtfMShema))
        return;

      XmlDocument xmlRtfShema = new XmlDocument();
      XmlUtils.LoadXml(xmlRtfShema, this.RtfDocImpl.RtfMShema);

      // построение
      foreach (XmlNode node in xmlRtfShema.LastChild.ChildNodes)
      {
        // Throws if the node lacks a usable Kind attribute, which aborts the whole build; the Load
        // handler's finally blocks still restore the UI.
        ItemKind kind = GetItemKind(node);
        switch (kind)
        {
          case ItemKind.Group:
            GenerateGroup(ref Y, node, this);
            break;
          case ItemKind.Table:
            GenerateTable(ref Y, node);
            break;
          case ItemKind.Strip:
            string propName = GetItemName(node);
            PropertyXInfo propInfo = this._RtfDocImpl.GetPropertyInfoByName(propName) as PropertyXInfo;
            if (propInfo != null)
            {
              UltraPanel strip;
              CreateStripe(ref Y, propInfo, propInfo.MaxLength, this, out strip);
            }
            break;
          case ItemKind.Separator:
            UltraPanel sep;
            CreateSeparator(ref Y, this, out sep);

            break;
          default:
            throw new Exception(string.Format("Item kind {0}- does not supported in machine oriented shema", kind.ToString()));
        }
      }

      // получить макс длину текста
      List<Control> result = new List<Control>();
      // Collects every label on the form, including those nested in groups, to find the widest
      // one.
      this.GetAllControls<Control>(this.Controls, ref result, typeof(UltraLabel));

      // maxLength becomes the widest label, and maxHeight the height of the last label visited.
      // Their sum is the target width. Example: widest label 180 and label height 20 give 200,
      // which SetSplitterDistance then clamps.
      int maxLength = 0;
      int maxHeight = 0;
      foreach (Control bb in result)
      {
        UltraLabel cc = bb as UltraLabel;
        if (cc != null)
        {
          int length = cc.Width;
          if (length > maxLength)
            maxLength = length;

          maxHeight = cc.Height;
        }
      }

      maxLength += maxHeight;

      _MaxWidthTextOfLeft = maxLength;
      SetSplitterDistance();
    }

    /// <summary>
    /// Returns the first non-empty Kind attribute parsed by name into ItemKind, case-sensitively.
    /// An unknown name makes Enum.Parse throw, and a missing or empty Kind throws the generic
    /// exception below.
    /// </summary>
    private ItemKind GetItemKind(System.Xml.XmlNode node)
    {
      foreach (System.Xml.XmlAttribute attr in node.Attributes)
      {
        if (attr.Name == "Kind")
        {
          if (!String.IsNullOrEmpty(attr.Value))
            return (ItemKind)Enum.Parse(typeof(ItemKind), attr.Value);
        }
      }

      throw new Exception("Xml item element does not contains attribute \"Kind\" ");
    }

    /// <summary>
    /// Returns null when the attribute is absent. Callers pass that null on to
    /// GetPropertyInfoByName or GetTable and then skip the item when nothing is found.
    /// </summary>
    private string GetItemName(System.Xml.XmlNode node)
    {
      foreach (System.Xml.XmlAttribute attr in node.Attributes)
        if (attr.Name == "Name")
          return attr.Value;

      return null;
    }

    /// <summary>
    /// Description and Clause are read the same way, also returning null when missing.
    /// GenerateGroup uses the description as the group caption and keeps Clause in the group's
    /// ItemData, which GenerateMOShema writes back only when it is non-empty.
    /// </summary>
    private string GetItemDescription(System.Xml.XmlNode node)
    {
      foreach (System.Xml.XmlAttribute attr in node.Attributes)
        if (attr.Name == "Description")
          return attr.Value;

      return null;
    }

    private string GetItemClause(System.Xml.XmlNode node)
    {
      foreach (System.Xml.XmlAttribute attr in node.Attributes)
        if (attr.Name == "Clause")
          return attr.Value;

      return null;
    }


    /// <summary>
    /// Applies one width to every label on the form. The target is clamped between a quarter and a
    /// half of the client width. Example with client width 600: a target of 400 gives 300, 100
    /// gives 150, and 200 stays 200. Any exception is swallowed.
    /// </summary>
    private void SetSplitterDistance()
    {
      try
      {
        List<Control> result = new List<Control>();
        this.GetAllControls<Control>(this.Controls, ref result, typeof(UltraLabel));
        foreach (Control aa in result)
        {
          // GetAllControls matches the exact UltraLabel type, so every entry casts to a label.
          UltraLabel label = aa as UltraLabel;
          if (_MaxWidthTextOfLeft > this.ClientSize.Width / 2)
            label.Width = this.ClientSize.Width / 2;
          else if (_MaxWidthTextOfLeft < this.ClientSize.Width / 4)
            label.Width = this.ClientSize.Width / 4;
          else
            label.Width = _MaxWidthTextOfLeft;
        }
      }
      catch { }
    }

    /// <summary>
    /// Read-only and design modes disable every strip editor. Otherwise any EEditableValue other
    /// than No counts as editable.
    /// </summary>
    private bool IsEditable(PropertyXInfo pInfo)
    {
      if (ReadOnlyMode)
        return false;

      return !(pInfo.IsEditable == MELVILIA.Report.Info.EEditableValue.No);
    }

    /// <summary>
    /// Ignores the mode, because grid cells in read-only modes are already blocked by AllowUpdate
    /// on the whole grid.
    /// </summary>
    private bool IsTabFieldEditable(PropertyXInfo pInfo)
    {
      return !(pInfo.IsEditable == MELVILIA.Report.Info.EEditableValue.No);
    }

    /// <summary>
    /// Same clamping as the parameterless overload, but limited to one collection. The Add methods
    /// pass just the new strip's controls so that the other labels keep their widths.
    /// </summary>
    private void SetSplitterDistance(Control.ControlCollection collection)
    {
      try
      {
        List<Control> result = new List<Control>();
        this.GetAllControls<Control>(collection, ref result, typeof(UltraLabel));
        foreach (Control aa in result)
        {
          UltraLabel label = aa as UltraLabel;
          if (_MaxWidthTextOfLeft > this.ClientSize.Width / 2)
            label.Width = this.ClientSize.Width / 2;
          else if (_MaxWidthTextOfLeft < this.ClientSize.Width / 4)
            label.Width = this.ClientSize.Width / 4;
          else
            label.Width = _MaxWidthTextOfLeft;
        }
      }
      catch { }
    }

    /// <summary>
    /// The group shares the running offset with its children, and nested groups recurse into this
    /// group's panel. Tables are not allowed inside a group and throw. The group's ItemData records
    /// Group kind and the schema Clause.
    /// </summary>
    private void GenerateGroup(ref int Y, XmlNode groupNode, Control parentControl)
    {
      string desc = GetItemDescription(groupNode);
      string clause = GetItemClause(groupNode);

      UltraExpandableGroupBox groupBox;
      CreateGroup(ref Y, desc, parentControl, out groupBox);
      int grBoxTop = Y;
      ItemData data = new ItemData() { Kind = ItemKind.Group, Clause = clause };
      groupBox.Tag = data;

      // дочерние узлы
      foreach (XmlNode child in groupNode.ChildNodes)
      {
        ItemKind kind = GetItemKind(child);
        switch (kind)
        {
          case ItemKind.Group:
            GenerateGroup(ref Y, child, GetGroupBoxPanel(groupBox));
            break;
          case ItemKind.Strip:
            string propName = GetItemName(child);
            PropertyXInfo propInfo = this._RtfDocImpl.GetPropertyInfoByName(propName) as PropertyXInfo;
            if (propInfo != null)
            {
              UltraPanel strip;
              CreateStripe(ref Y, propInfo, propInfo.MaxLength, GetGroupBoxPanel(groupBox), out strip);
            }
            break;
          case ItemKind.Separator:
            UltraPanel sep;
            CreateSeparator(ref Y, GetGroupBoxPanel(groupBox), out sep);
            break;
          default:
            throw new Exception(string.Format("Item kind {0}- does not supported in group machine oriented shema", kind.ToString()));
        }
      }

      {
        // Необходимо для того чтобы всегда показывать знчения ID документа
        string key = "EXDOCID";
        // Every group that the document's EXDOCID property can reach gets a strip for it unless
        // one is already a direct child of the group's panel. Strips for it inside nested groups
        // are not seen by this check.
        PropertyXInfo propInfo = this._RtfDocImpl.GetPropertyInfoByName(key) as PropertyXInfo;
        bool hasDocId = false;
        foreach (Control c in GetGroupBoxPanel(groupBox).Controls)
        {
          ItemData d = c.Tag as ItemData;
          if (propInfo != null && d != null && d.FieldInfo != null && d.FieldInfo.Name == propInfo.Name)
            hasDocId = true;
        }
        if (propInfo != null && !hasDocId)
        {
          UltraPanel strip;
          CreateStripe(ref Y, propInfo, propInfo.MaxLength, GetGroupBoxPanel(groupBox), out strip);
        }

        // CreateGroup left the box at header height. Here the height of every strip or separator
        // panel found anywhere inside the group is added. Example: header 20 plus three strips of
        // 22 gives 86. An empty group keeps its header height.
        int grBoxBottom = Y;
        if (grBoxBottom - grBoxTop > 0)
        {
          List<Control> result = new List<Control>();
          this.GetAllControls<Control>(GetGroupBoxPanel(groupBox).Controls, ref result, typeof(UltraPanel));
          int clientHeight = groupBox.Height;
          foreach (Control cc in result)
            clientHeight = clientHeight + cc.Height;
          groupBox.Height = clientHeight;
        }
      }
    }

    /// <summary>
    /// A table name the document does not know is skipped silently. Only Strip children naming a
    /// property of that table become visible columns, in schema order. The caption comes from the
    /// document class property, not from the schema Description.
    /// </summary>
    private void GenerateTable(ref int Y, XmlNode tableNode)
    {
      string tableName = GetItemName(tableNode);
      IDocumentTable table = this._RtfDocImpl.GetTable(tableName);
      if (table != null)
      {
        List<string> columns = new List<string>();
        foreach (XmlNode child in tableNode.ChildNodes)
        {
          ItemKind kind = GetItemKind(child);
          if (kind == ItemKind.Strip)
          {
            string shemaColName = GetItemName(child);
            if (table.GetPropertyByName(shemaColName) != null)
            {
              columns.Add(shemaColName);
            }
          }
        }

        UltraExpandableGroupBox tableGroupBox;
        CreateTableGroup(ref Y, this._RtfDocImpl.Class.GetPropertyByName(table.Name) as PropertyXInfo, columns, this, out tableGroupBox);
      }
    }
    #endregion Generate rtf shema

    #region Create ui items

    /// <summary>
    /// One strip is a top-docked panel holding a left-docked label, a splitter and a fill-docked
    /// editor bound to the property. The editor type comes from the property type, using DicType
    /// for dictionary properties. An unhandled type throws, and the strip's height is added to Y.
    /// </summary>
    private void CreateStripe(ref int Y, PropertyXInfo propInfo, int size, Control parentControl, out UltraPanel parentPanel)
    {
      parentPanel = new UltraPanel();
      parentPanel.SuspendLayout();

      UltraLabel label = new UltraLabel();
      label.MouseHover += new System.EventHandler(this.lblText_MouseHover);
      label.MouseLeave += new System.EventHandler(this.lblText_MouseLeave);

      EditorButtonControlBase editor;

      ItemData data;

      TypeProperty tProp = TypeProperty.tpChar;
      if (propInfo != null)
      {
        if (propInfo.Type == TypeProperty.tpDictonary)
          tProp = propInfo.DicType;
        else
          tProp = propInfo.Type;
      }

      switch (tProp)
      {
        case TypeProperty.tpChar:
          editor = new UltraTextEditor();
          // A size of zero or less leaves the text editor's length unlimited.
          if (size > 0) (editor as UltraTextEditor).MaxLength = size;
          (editor as UltraTextEditor).Appearance.BackColor = _backColor;
          break;
        case TypeProperty.tpInt:
          // Whole numbers without group separators. Nullable with null NullText, so an empty value
          // shows as a blank field instead of zero.
          editor = new UltraNumericEditor();
          (editor as UltraNumericEditor).MaxValue = Int32.MaxValue;
          (editor as UltraNumericEditor).FormatString = "#0";
          (editor as UltraNumericEditor).Nullable = true;
          (editor as UltraNumericEditor).NullText = null;
          (editor as UltraNumericEditor).Appearance.BackColor = _backColor;
          break;
        case TypeProperty.tpNumeric:
          // The fraction-digit count comes from GetStringFormat, so it follows the property's
          // Digits or the document's um_digit.
          editor = new UltraNumericEditor();
          (editor as UltraNumericEditor).MaxValue = Int32.MaxValue;
          (editor as UltraNumericEditor).FormatString = GetStringFormat(propInfo);
          (editor as UltraNumericEditor).NumericType = NumericType.Double;
          (editor as UltraNumericEditor).SpinButtonDisplayStyle = ButtonDisplayStyle.Always;
          (editor as UltraNumericEditor).Nullable = true;
          (editor as UltraNumericEditor).NullText = null;
          (editor as UltraNumericEditor).Appearance.BackColor = _backColor;
          break;
        case TypeProperty.tpDate:
        case TypeProperty.tpDateTime:
          editor = new UltraDateTimeEditor();
          (editor as UltraDateTimeEditor).DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
          (editor as UltraDateTimeEditor).Nullable = true;
          (editor as UltraDateTimeEditor).NullText = null;

          (editor as UltraDateTimeEditor).Appearance.BackColor = _backColor;
          break;
        case TypeProperty.tpTime:
          editor = new UltraDateTimeEditor();
          (editor as UltraDateTimeEditor).DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
          (editor as UltraDateTimeEditor).Nullable = true;
          (editor as UltraDateTimeEditor).NullText = null;

          (editor as UltraDateTimeEditor).Appearance.BackColor = _backColor;
          break;
        default:
          throw new Exception("Unknow rtf doc type!");
      }
      editor.SuspendLayout();

      // Top-docked siblings are laid out from the end of the Controls collection toward index 0,
      // and BringToFront moves a control to index 0. So each new strip appears below the earlier
      // ones, and Controls holds items in reverse visual order. The export and TabIndex loops walk
      // it backwards for that reason.
      parentPanel.Dock = DockStyle.Top;
      parentPanel.Height = Math.Max(editor.Height, label.Height);

      if (parentControl != null)
        parentPanel.Parent = parentControl;
      else
        parentPanel.Parent = this;
      parentPanel.BringToFront();

      // Strips placed directly on the form show the plain description. Strips inside a group panel
      // get a prefix, e.g. Name A1 and Description Sum give "  [A1] - Sum". GenerateMOShema writes
      // the trimmed label text, so the bracketed form is what ends up in the schema Description.
      label.Text = ((parentControl == null) || (parentControl.Name == this.Name))
        ? propInfo.Description
        : String.Format("  [{0}] - {1}", propInfo.Name, propInfo.Description);
      label.WrapText = false;
      label.Dock = DockStyle.Left;
      label.Appearance.TextVAlign = VAlign.Middle;
      parentPanel.ClientArea.Controls.Add(label);
      label.BringToFront();

      // Dragging this splitter resizes the row's label, and splt_SplitterDragCompleted then
      // applies that width to all labels.
      UltraSplitter splt = new UltraSplitter();
      splt.CollapseUIType = CollapseUIType.None;
      splt.Dock = DockStyle.Left;
      splt.SplitterDragCompleted += new SplitterDragCompletedEventHandler(this.splt_SplitterDragCompleted);
      splt.Width = SEP_HEIGHT;
      parentPanel.ClientArea.Controls.Add(splt);
      splt.BringToFront();


      // Sizes the label to its text measured in _LabelFont plus the splitter width. GenerateView
      // later reads these widths to pick the common label width.
      using (Graphics graph = label.CreateGraphics())
      {
        label.ClientSize = new Size(
          (int)graph.MeasureString(label.Text, this._LabelFont).Width + splt.Width, 
          label.Height);
      }

      editor.KeyDown += new KeyEventHandler(ute_KeyDown);
      editor.Enter += new EventHandler(this.edValue_Enter);
      editor.Leave += new EventHandler(this.edValue_Leave);
      editor.Validated += new EventHandler(this.edValue_Validated);
      editor.MouseHover += new EventHandler(this.edValue_MouseHover);
      editor.MouseLeave += new EventHandler(this.edValue_MouseLeave);
      
      parentPanel.ClientArea.Controls.Add(editor);
      editor.BringToFront();
      editor.Dock = DockStyle.Fill;

      // Numeric and date editors are sized by measuring sample strings: 20 characters for
      // integers, 16 + digits + 2 characters for numerics (20 with two digits), and seven wide
      // letters for dates and times.
      switch (tProp)
      {
        case TypeProperty.tpInt:
          using (Graphics graph = editor.CreateGraphics())
          {
            string val = string.Empty;
            for (int i = 0; i < 20; i++ ) val += "1";

            editor.ClientSize = new Size(
              (int)graph.MeasureString(val, this._LabelFont).Width, 
              editor.Height);
          }
          break;
        case TypeProperty.tpNumeric:
          using (Graphics graph = editor.CreateGraphics())
          {
            int digits = 0;
            // A missing or non-positive Digits value falls back to GlobalUMDigit, so the width
            // matches the format from GetStringFormat.
            if (propInfo.Digits == null || propInfo.Digits <= 0)
              digits = GlobalUMDigit;
            else
              digits = propInfo.Digits.Value;

            
            string val = string.Empty;
            for (int i = 0; i < 16 + digits + 1 + 1; i++) val += "1";

            editor.ClientSize = new Size(
              (int)graph.MeasureString(val, this._LabelFont).Width, 
              editor.Height);
          }
          break;
        case TypeProperty.tpDate:
        case TypeProperty.tpTime:
        case TypeProperty.tpDateTime:
          using (Graphics graph = editor.CreateGraphics())
          {
            editor.ClientSize = new Size(
              (int)graph.MeasureString("WWWWWWW", this._LabelFont).Width, 
              editor.Height);
          }
          break;
      }

      // кнопка выбор значения из справочника
      if (!string.IsNullOrEmpty(propInfo.Dictionary))
      {
        // Adds an ellipsis button only for properties that name a dictionary. Its click goes to
        // EditorButtonClick, which opens the picker for the header field.
        EditorButton eb = new EditorButton();
        eb.Text = "…";
        editor.ButtonsRight.Add(eb);
        editor.EditorButtonClick += new EditorButtonEventHandler(this.EditorButtonClick);
      }

      // сохраняем в теге те что мы создали
      data = new ItemData() { Kind = ItemKind.Strip, FieldInfo = propInfo, Label = label, Editor = editor };
      // Three tags are created. The panel gets Strip with label and editor, which design
      // operations, SetMode and export search for. The label gets Text. The editor gets Value with
      // a label reference, which edValue_Enter and edValue_Leave use to bold and unbold the row's
      // caption.
      parentPanel.Tag = data;
      data = new ItemData() { Kind = ItemKind.Text, FieldInfo = propInfo };
      label.Tag = data;
      data = new ItemData() { Kind = ItemKind.Value, FieldInfo = propInfo, Label = label };
      editor.Tag = data;

      // Masked editors (numeric, date) and text editors expose ReadOnly on different base classes,
      // so both are checked.
      if (editor is UltraWinEditorMaskedControlBase)
        (editor as UltraWinEditorMaskedControlBase).ReadOnly = !IsEditable(propInfo);
      else if (editor is TextEditorControlBase)
        (editor as TextEditorControlBase).ReadOnly = !IsEditable(propInfo);

      // Binds the editor's Text to the document property with formatting enabled, writing back on
      // every change. Each keystroke updates the document directly. The binding registers in
      // BindingContext[_RtfDocImpl], whose bindings edValue_Validated and RebindData re-read.
      Binding bind = new Binding("Text", this._RtfDocImpl, propInfo.Name, true, DataSourceUpdateMode.OnPropertyChanged);
      editor.DataBindings.Add(bind);

      
      editor.ResumeLayout();
      parentPanel.ResumeLayout();

      Y = Y + parentPanel.Height;
    }

    /// <summary>
    /// Creates a top-docked group box with a fill-docked panel, added to the parent's front so it
    /// appears below existing items. Its height is cut by the panel's height, leaving only the
    /// header; callers add the content height afterwards. Y advances by that header height.
    /// </summary>
    private void CreateGroup(ref int Y, string groupDesc, Control parentControl, out UltraExpandableGroupBox groupBox)
    {
      UltraExpandableGroupBoxPanel box = new UltraExpandableGroupBoxPanel();
      box.Dock = DockStyle.Fill;
      groupBox = new UltraExpandableGroupBox();
      groupBox.Location = new Point(0, Y);
      groupBox.Dock = DockStyle.Top;
      groupBox.Text = groupDesc;
      groupBox.Controls.Add(box);


      if (parentControl != null)
        groupBox.Parent = parentControl;
      else
        groupBox.Parent = this;

      // Leaves only the header height; GenerateGroup, CreateTableGroup and
      // AddStripInCurrentPosition grow the box afterwards.
      groupBox.Height = groupBox.Height - box.Height;

      Y = Y + groupBox.Height;

      // Enter bolds the header and makes the box the current design item; Leave removes the bold.
      groupBox.Enter += new EventHandler(this.groupBox_Enter);
      groupBox.Leave += new EventHandler(this.groupBox_Leave);

      groupBox.BringToFront();
    }

    /// <summary>
    /// Wraps a grid for one document table in a group box captioned with the table property's
    /// description and tagged Table. The grid is registered in bindingTableList. Columns not in
    /// columnList are hidden, and the rest are styled by property type and ordered as in the list.
    /// </summary>
    private void CreateTableGroup(ref int Y, PropertyXInfo propTableInfo, List<string> columnList, Control parentControl, out UltraExpandableGroupBox tableGroupBox)
    {

      CreateGroup(ref Y, propTableInfo.Description, parentControl, out tableGroupBox);

      ItemData data = new ItemData() { Kind = ItemKind.Table, FieldInfo = propTableInfo };
      tableGroupBox.Tag = data;

      InputGrid grid = new InputGrid();
      grid.Dock = DockStyle.Fill;
      IDocumentTable table = this._RtfDocImpl.GetTable(propTableInfo.Name);

      // An empty table gets one blank row, so the grid always shows a line to type into. DeleteRec
      // keeps this rule.
      if (table.GetRowCount() == 0)
        table.NewRow();

      grid.DataSource = table;

      grid.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
      grid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
      grid.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;
      grid.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
      grid.DisplayLayout.Override.CellMultiLine = DefaultableBoolean.True;
      grid.DisplayLayout.Override.ColumnAutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
      // Design mode allows reordering columns within a group; GenerateMOShema reads that order
      // back. The other modes sort on header click and lock column order.
      if (_Mode == Mode.DsgnMode)
      {
        grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Default;
        grid.DisplayLayout.Override.AllowColMoving = AllowColMoving.WithinGroup;
        grid.DisplayLayout.ColumnChooserEnabled = DefaultableBoolean.False;
      }
      else
      {
        grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
        grid.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
        grid.DisplayLayout.ColumnChooserEnabled = DefaultableBoolean.False;
      }
      grid.DisplayLayout.Override.HeaderStyle = HeaderStyle.Standard;
      grid.DisplayLayout.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
      grid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
      grid.DisplayLayout.Override.RowSelectorStyle = HeaderStyle.Standard;
      grid.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
      grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
      grid.DisplayLayout.Override.RowSizing = RowSizing.AutoFree; // auto-size all rows based on cell content.

      // Read-only and design modes block cell edits for the whole grid. SetMode toggles the same
      // flag later.
      if (ReadOnlyMode)
        grid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;

      grid.DataBind();

      // Tables get a fixed 400 extra pixels of height, because their content is not measured like
      // group strips.
      tableGroupBox.Height += 400;
      grid.Parent = this.GetGroupBoxPanel(tableGroupBox);
      // Throws if a grid for this table name is already registered.
      bindingTableList.Add(propTableInfo.Name, grid);

      grid.BeginUpdate();
      foreach (UltraGridColumn col in grid.DisplayLayout.Bands[0].Columns)
      {
        // Each grid column is matched to the table property of the same key; only columns named in
        // columnList stay visible.
        PropertyXInfo pInfo = propTableInfo.GetPropertyByName(col.Key) as PropertyXInfo;
        if (!columnList.Contains(pInfo.Name))
        {
          col.Hidden = true;
          continue;
        }
        TypeProperty type = pInfo.Type;
        if (type == TypeProperty.tpDictonary) type = pInfo.DicType;
        switch (type)
        {
          // The mask uses the property's digits, the document default, or six when the hightprec
          // extended property is true. Example: two digits give {double:9.2}, and high precision
          // gives {double:9.6}.
          case TypeProperty.tpNumeric:
            int digit = GlobalUMDigit;
            int digits;
            if (pInfo.Digits == null || pInfo.Digits <= 0)
              digits = digit;
            else
              digits = pInfo.Digits.Value;

            int threes = digits;
            if (pInfo.ExtendedProperties.Contains("hightprec") && Convert.ToBoolean(pInfo.ExtendedProperties["hightprec"]))
              threes = 6;

            col.Style = ColumnStyle.Double;
            col.PromptChar = ' ';
            col.MaskInput = "{double:9." + threes + "}";
            break;
          case TypeProperty.tpInt:
            col.Style = ColumnStyle.Integer;
            col.PromptChar = ' ';
            break;
          case TypeProperty.tpDate:
          case TypeProperty.tpDateTime:
            // Dates use the property's CustomDateFormat, or dd.MM.yyyy when it has none.
            col.Style = ColumnStyle.Date;
            if (string.IsNullOrEmpty(pInfo.CustomDateFormat))
              col.Format = "dd.MM.yyyy";
            else
              col.Format = pInfo.CustomDateFormat;
            break;
          case TypeProperty.tpTime:
            col.Style = ColumnStyle.Time;
            break;
        }

        // Dictionary-backed columns become edit-button columns, replacing any style set above. The
        // button click reaches inpGrid_ClickCellButton.
        if (
          (!string.IsNullOrEmpty(pInfo.Dictionary) && !string.IsNullOrEmpty(pInfo.DicFieldName)) 
          || 
          pInfo.Type == TypeProperty.tpDictonary)
        {
          col.Style = ColumnStyle.EditButton;
        }

        // Cells of non-editable properties are disabled regardless of mode.
        if (IsTabFieldEditable(pInfo))
          col.CellActivation = Activation.AllowEdit;
        else
          col.CellActivation = Activation.Disabled; 
      }

      if (columnList.Count > 0)
      {
        // Visible order follows the list index, so the grid shows columns in schema order. Names
        // with no matching column are skipped.
        for (int i = 0; i < columnList.Count; i++)
        {
          string colName = columnList[i];
          if (grid.DisplayLayout.Bands[0].Columns.Exists(colName))
            grid.DisplayLayout.Bands[0].Columns[colName].Header.VisiblePosition = i;
        }
      }
      grid.EndUpdate();
      grid.ClickCellButton += new CellEventHandler(this.inpGrid_ClickCellButton);
      grid.CellDataError += new CellDataErrorEventHandler(inpGrid_CellDataError);
      grid.AfterEnterEditMode += new EventHandler(inpGrid_AfterEnterEditMode);
      grid.BeforeColumnChooserDisplayed += new BeforeColumnChooserDisplayedEventHandler(inpGrid_BeforeColumnChooserDisplayed);

      grid.MouseEnterElement += new UIElementEventHandler(inpGrid_MouseEnterElement);
      grid.MouseLeaveElement += new UIElementEventHandler(inpGrid_MouseLeaveElement);

      // Y advances by the panel's height, not the whole box's.
      Y = Y + this.GetGroupBoxPanel(tableGroupBox).Height;
    }

    /// <summary>
    /// The separator is a thin panel with a borderless read-only text editor inside. The editor
    /// gives it a focus target, so it can be tabbed to, selected and deleted like any item. On
    /// Enter it grows by 2 pixels and becomes the current item; a click moves focus into its
    /// editor.
    /// </summary>
    private void CreateSeparator(ref int Y, Control parentControl, out UltraPanel sepPanel)
    {
      sepPanel = new UltraPanel();
      sepPanel.Height = SEP_HEIGHT;
      sepPanel.BorderStyle = UIElementBorderStyle.Solid;
      sepPanel.Location = new Point(0, Y);
      sepPanel.Dock = DockStyle.Top;
      
      if (parentControl != null)
        sepPanel.Parent = parentControl;
      else
        sepPanel.Parent = this;
      sepPanel.BringToFront();

      UltraTextEditor editor = new UltraTextEditor();
      editor.BorderStyle = UIElementBorderStyle.None;
      editor.ReadOnly = true;
      editor.Dock = DockStyle.Fill;
      // Wires the same key handler as strips, so Up, Down, Enter and design-mode Delete also work
      // on separators.
      editor.KeyDown += new KeyEventHandler(this.ute_KeyDown);
      sepPanel.ClientArea.Controls.Add(editor);

      sepPanel.Enter += new EventHandler(sepPanel_Enter);
      sepPanel.Leave += new EventHandler(sepPanel_Leave);
      sepPanel.MouseClick += new MouseEventHandler(sepPanel_MouseClick);

      ItemData data = new ItemData() { Kind = ItemKind.Separator };
      sepPanel.Tag = data;

      Y = Y + sepPanel.Height;
    }

    /// <summary>
    /// Depth-first walk. For a group box it descends into its panel, for an UltraPanel into its
    /// ClientArea, otherwise into the control's own children. Children are added before their
    /// container, and only the exact type is matched, not subclasses. With a null type every
    /// control is added, which must then cast to T.
    /// </summary>
    private void GetAllControls<T>(Control.ControlCollection cntrlColl, ref List<T> allControlList, Type typeToFind) where T : Control
    {
      if (allControlList == null) allControlList = new List<T>();
      foreach (Control c in cntrlColl)
      {
        Control ctrl = c;
        if (c is UltraExpandableGroupBox)
          ctrl = GetGroupBoxPanel((UltraExpandableGroupBox)c);
        else if (c is UltraPanel)
          ctrl = ((UltraPanel)c).ClientArea;

        GetAllControls<T>(ctrl.Controls, ref allControlList, typeToFind);

        if (typeToFind != null && c.GetType() == typeToFind)
          allControlList.Add((T)c);
        else if (typeToFind == null)
          allControlList.Add((T)c);
      }
    }

    /// <summary>
    /// Uses Panel when it is attached. Otherwise it takes the first child, relying on CreateGroup
    /// having added the panel as that child.
    /// </summary>
    private UltraExpandableGroupBoxPanel GetGroupBoxPanel(UltraExpandableGroupBox grpBox)
    {
      if (grpBox.Panel != null && grpBox.Panel.Parent != null)
        return grpBox.Panel;

      return (UltraExpandableGroupBoxPanel)grpBox.Controls[0];
    }

    #endregion Create ui items

    #region Events actions

    /// <summary>
    /// The label in the dragged splitter's own row supplies the new common width.
    /// SetSplitterDistance then clamps it and applies it to every label on the form.
    /// </summary>
    private void splt_SplitterDragCompleted(object sender, SplitterDragCompletedEventArgs e)
    {
      UltraSplitter splitter = (UltraSplitter)sender;
      UltraPanelClientArea clientArea = (UltraPanelClientArea)splitter.Parent;
      List<Control> result = new List<Control>();
      this.GetAllControls(clientArea.Controls, ref result, typeof(UltraLabel));
      if (result.Count > 0)
      {
        UltraLabel label = (UltraLabel)result[0];
        _MaxWidthTextOfLeft = label.Width;
        SetSplitterDistance();
      }
    }

    /// <summary>
    /// After any editor validates, every binding on the document is re-read, not just the validated
    /// one, so all strips show the document's current values. Skipped in read-only and design modes
    /// and after disposal. Any exception stops the loop and is ignored.
    /// </summary>
    private void edValue_Validated(object sender, EventArgs e)
    {
      if (ReadOnlyMode == true)
        return;

      if (this.IsDisposed)
        return;
      try
      {
        foreach (Binding bind in (BindingContext[this._RtfDocImpl] as PropertyManager).Bindings)
          bind.ReadValue();
      }
      catch { }
    }

    /// <summary>
    /// Bolds the caption and allows wrapping so a long description becomes readable. The label's
    /// parent is the strip's client area, so Parent.Parent is the strip panel whose ItemData drives
    /// the tooltip.
    /// </summary>
    private void lblText_MouseHover(object o, EventArgs eventArgs)
    {
      UltraLabel label = o as UltraLabel;
      if (label != null)
      {
        label.Appearance.FontData.Bold = DefaultableBoolean.True;

        label.WrapText = true;

        if (label.Parent.Parent != null && label.Parent.Parent is UltraPanel)
        {
          // show tooltip (readonly , hidden tab field)
          ShowToolTipIfNeeded((UltraPanel)label.Parent.Parent);
        }
      }
    }

    /// <summary>
    /// Undoes the hover state; it is also called by edValue_Leave so the caption returns to normal
    /// when focus leaves the editor.
    /// </summary>
    private void lblText_MouseLeave(object o, EventArgs eventArgs)
    {
      UltraLabel label = o as UltraLabel;
      if (label != null)
      {
        label.Appearance.FontData.Bold = DefaultableBoolean.False;
        label.WrapText = false;

        // hide tooltip
        HideToolTipIfNeeded();
      }
    }

    /// <summary>
    /// Highlights the editor and bolds its row caption through the label stored in the editor's
    /// ItemData. It records the container's ActiveControl as the current design item, then reports
    /// the selection. The editor's Tag must be ItemData, as CreateStripe sets it.
    /// </summary>
    private void edValue_Enter(object sender, EventArgs e)
    {
      EditorButtonControlBase editor = sender as EditorButtonControlBase;
      editor.BackColor = _activeBackColor;
      _TempValue = editor.Text;

      lblText_MouseHover(((ItemData)editor.Tag).Label, null);

      this._BaseActiveControl = this.ActiveControl;
      OnSelectedShemaItemChanged(editor, null);
    }

    private void edValue_Leave(object sender, EventArgs e)
    {
      EditorButtonControlBase editor = sender as EditorButtonControlBase;
      editor.BackColor = _backColor;

      lblText_MouseLeave(((ItemData)editor.Tag).Label, null);
    }

    /// <summary>
    /// The group box becomes the current item. Clearing _BaseActiveControl makes BaseActiveControl
    /// fall back to it until an inner editor is entered.
    /// </summary>
    private void groupBox_Enter(object sender, EventArgs e)
    {
      UltraExpandableGroupBox groupBox = sender as UltraExpandableGroupBox;
      groupBox.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
      this._BaseActiveGrpBox = groupBox;
      this._BaseActiveControl = null;
      OnSelectedShemaItemChanged(groupBox, null);
    }

    /// <summary>
    /// Guards against disposed boxes and swallows errors, because deleting items disposes controls
    /// while focus is moving away from them.
    /// </summary>
    private void groupBox_Leave(object sender, EventArgs e)
    {
      UltraExpandableGroupBox groupBox = sender as UltraExpandableGroupBox;
      try
      {
        if (groupBox != null && !groupBox.IsDisposed && groupBox.Created)
          groupBox.HeaderAppearance.FontData.Bold = DefaultableBoolean.False;
      }
      catch
      { }
    }

    /// <summary>
    /// Restores the thin height set by sepPanel_Enter, unless the panel has already been disposed.
    /// </summary>
    private void sepPanel_Leave(object sender, EventArgs e)
    {
      UltraPanel sepPanel = sender as UltraPanel;
      if (sepPanel != null && !sepPanel.IsDisposed)
        sepPanel.Height = SEP_HEIGHT;
    }

    private void sepPanel_Enter(object sender, EventArgs e)
    {
      UltraPanel sepPanel = (UltraPanel)sender;
      sepPanel.Height = SEP_HEIGHT + 2;
      this._BaseActiveControl = sepPanel;
      OnSelectedShemaItemChanged(sepPanel, null);
    }

    /// <summary>
    /// Moves focus into the separator's inner editor, which in turn fires the panel's Enter.
    /// </summary>
    private void sepPanel_MouseClick(object sender, MouseEventArgs e)
    {
      UltraPanel sepPanel = (UltraPanel)sender;
      sepPanel.ClientArea.Controls[0].Select();
    }

    // User action
    private void OnSelectedShemaItemChanged(Control senderControl, EventArgs args)
    {
      // Suppressed while the lock counter is non-zero. An editor is mapped two levels up (editor,
      // client area, strip panel) so the reported ItemData is the Strip one with label and editor.
      // Controls without an ItemData tag report nothing. The menu is updated in every case.
      if (this._SelectedShemaItemChanged != null && this._LockSelectedShemaItemChangedCounter == 0)
      {
        if (senderControl is EditorButtonControlBase)
          senderControl = senderControl.Parent.Parent;

        if (senderControl.Tag != null && senderControl.Tag is ItemData)
          this._SelectedShemaItemChanged(senderControl, (ItemData)senderControl.Tag);
      }

      this.UpdateMenu();
    }

    /// <summary>
    /// These hold the field and row being picked, for BeforeSpr, which the dictionary service calls
    /// during ShowDictionary. They are set just before and cleared just after the call.
    /// </summary>
    PropertyXInfo _BeforeSelPXInfo;
    AbstractDocumentRow _BeforeSelDocRow;
    /// <summary>
    /// The Dictionary value must parse as an integer id, and the service must exist and know that
    /// id; otherwise nothing happens. A row without a DocumentTable is treated as the header table
    /// MAIN. On confirmation the chosen value is written to that table, row and field, and the
    /// whole form is rebound and repainted.
    /// </summary>
    protected virtual void ProcessSelFromDictionary(PropertyXInfo pXInfo, string curVal, AbstractDocumentRow docRow)
    {
      int dicId = 0;
      if (int.TryParse(pXInfo.Dictionary, out dicId))
      {
        IReportDictionary Dictionary = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReportDictionary)) as IReportDictionary;
        if (Dictionary == null)
          return;

        if (!Dictionary.IsDicExists(dicId))
          return;

        string cFieldName = pXInfo.Name;

        string cTableName = docRow.DocumentTable == null ? "MAIN" : docRow.DocumentTable.Name;
        int nRowIndex = docRow.RowIndex;

        Dictionary.ShowDictionaryEvent += new ShowDictionaryEventHandler(BeforeSpr);
        _BeforeSelPXInfo = pXInfo;
        _BeforeSelDocRow = docRow;

        if (Dictionary.ShowDictionary(dicId, curVal))
        {
          // заносим информацию в таблицу
          this.RtfDocImpl.SetTableField(cTableName, nRowIndex, cFieldName, Dictionary.DictionaryDataValue);
          RebindData();
          this.Invalidate(true);
          this.Update();
        }

        _BeforeSelPXInfo = null;
        _BeforeSelDocRow = null;
        // Removing a newly created delegate works because delegates compare equal by target and
        // method, so this detaches the handler added above.
        Dictionary.ShowDictionaryEvent -= new ShowDictionaryEventHandler(BeforeSpr);
      }
    }

    /// <summary>
    /// Prepares the picker's arguments: clears the filter, lets the document adjust them through
    /// CallBeforeSpr, and defaults a MinValue period to the first day of the current month. Each
    /// DicDocData entry is then filled from the document: from the header when the edited field is
    /// in MAIN, otherwise from the entry's own table and line.
    /// </summary>
    protected virtual void BeforeSpr(object sender, ShowDictionaryEventArgs arg)
    {
      if (_BeforeSelPXInfo == null || _BeforeSelDocRow == null)
        return;

      string cFieldName = _BeforeSelPXInfo.Name;
      string cTableName = _BeforeSelDocRow.DocumentTable == null ? "MAIN" : _BeforeSelDocRow.DocumentTable.Name;
      int nRowIndex = _BeforeSelDocRow.RowIndex;

      arg.Filter = string.Empty;

      this.RtfDocImpl.CallBeforeSpr(arg, cTableName, cFieldName, nRowIndex);

      if (arg.DocPerDate == DateTime.MinValue) 
        arg.DocPerDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

      for (int i = 0; i < arg.DicDocData.Count; i++)
      {
        DocDicData docData = arg.DicDocData[i];
        if (!string.IsNullOrEmpty(cTableName))
        {
          if (cTableName != "MAIN")
            docData.Value = this.RtfDocImpl.GetTableField(docData.Table, docData.Line, docData.FieldName, false);
          else
            docData.Value = this.RtfDocImpl.GetField(docData.FieldName, false);
        }
      }
      arg.IsDicInited = true;
    }

    /// <summary>
    /// Runs only outside read-only modes, for an editor whose ItemData names a dictionary property.
    /// The document itself is passed as the row; ProcessSelFromDictionary maps a row without a
    /// DocumentTable to MAIN.
    /// </summary>
    private void EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      if (ReadOnlyMode == true)
        return;

      EditorButtonControlBase edit = sender as EditorButtonControlBase;
      if (edit == null)
        return;

      // выбор из справочника
      ItemData data = edit.Tag as ItemData;
      if (data == null)
        return;

      if (data.FieldInfo == null)
        return;

      if (string.IsNullOrEmpty(data.FieldInfo.Dictionary))
        return;

      ProcessSelFromDictionary(data.FieldInfo, edit.Text, this._RtfDocImpl);
    }

    #endregion Events actions

    #region Public methods

    /// <summary>
    /// Switching to the current mode does nothing. Otherwise every grid's update, sort and
    /// column-moving options and every strip editor's ReadOnly flag are recomputed without
    /// rebuilding the form. Separator panels carry ItemData with no editor and are skipped by both
    /// type checks.
    /// </summary>
    public void SetMode(Mode m)
    {
      if (m == _Mode)
        return;

      _Mode = m;

      foreach (KeyValuePair<string, InputGrid> pair in bindingTableList)
      {
        if (ReadOnlyMode == true)
          pair.Value.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
        else
          pair.Value.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.Default;

        if (_Mode == Mode.DsgnMode)
        {
          pair.Value.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Default;
          pair.Value.DisplayLayout.Override.AllowColMoving = AllowColMoving.WithinGroup;
          pair.Value.DisplayLayout.ColumnChooserEnabled = DefaultableBoolean.False;
        }
        else
        {
          pair.Value.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
          pair.Value.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
          pair.Value.DisplayLayout.ColumnChooserEnabled = DefaultableBoolean.False;
        }
      }

      List<Control> result = new List<Control>();
      this.GetAllControls<Control>(this.Controls, ref result, typeof(UltraPanel));
      foreach (Control cc in result)
      {
        ItemData data = (cc as UltraPanel).Tag as ItemData;
        if (data != null)
        {
          if (data.Editor is UltraWinEditorMaskedControlBase)
            (data.Editor as UltraWinEditorMaskedControlBase).ReadOnly = !IsEditable(data.FieldInfo);
          else if (data.Editor is TextEditorControlBase)
            (data.Editor as TextEditorControlBase).ReadOnly = !IsEditable(data.FieldInfo);
        }

      }

      UpdateMenu();
    }

    public void ClearData()
    {
      // Document data is cleared through the designer form's helper, and then every grid and
      // editor is re-read so the form shows the cleared values.
      FormRTFDsgn.ClearDocData(this._RtfDocImpl);
      RebindData();
    }



    /// <summary>
    /// Re-binds every grid, then re-reads every header editor binding from the document. Any
    /// exception while reading stops the loop and is ignored.
    /// </summary>
    public void RebindData()
    {
      foreach (KeyValuePair<string, InputGrid> pair in bindingTableList)
        pair.Value.DataBind();

      try
      {
        foreach (Binding bind in (BindingContext[this._RtfDocImpl] as PropertyManager).Bindings)
          bind.ReadValue();
      }
      catch
      { }
    }

    /// <summary>
    /// MAIN means the header fields, so only editor bindings are re-read. Any other name re-binds
    /// just that table's grid, and an unknown name does nothing.
    /// </summary>
    public void RebindData(string tableName)
    {
      if (tableName == "MAIN")
      {
        try
        {
          foreach (Binding bind in (BindingContext[this._RtfDocImpl] as PropertyManager).Bindings)
            bind.ReadValue();
        }
        catch
        { }
      }
      else
      {
        foreach (KeyValuePair<string, InputGrid> pair in this.bindingTableList)
        {
          if (pair.Key != tableName)
            continue;
          pair.Value.DataBind();
        }
      }
    }

    #endregion Public methods

    #region Private methods

    /// <summary>
    /// Up and Enter/Down move focus backwards and forwards through tab stops. In design mode Delete
    /// removes the current item, sets the ineform extended property to false on each removed
    /// property that GetPropertyInfo resolves, and reports the list through DeleteShemaItemEvent.
    /// In other modes Delete falls through to the editor.
    /// </summary>
    private void ute_KeyDown(object sender, KeyEventArgs e)
    {
      EditorButtonControlBase ub = sender as EditorButtonControlBase;
      if (ub == null)
        return;

      switch (e.KeyData)
      {
        case Keys.Up:
          this.SelectNextControl(ub, false, true, true, true);
          e.Handled = true;
          break;
        case Keys.Down:
          this.SelectNextControl(ub, true, true, true, true);
          e.Handled = true;
          break;
        case Keys.Enter:
          this.SelectNextControl(ub, true, true, true, true);
          e.Handled = true;
          break;
        case Keys.Delete:
          if (_Mode == Mode.DsgnMode)
          {
            List<String> deletedList = DeleteShemaItem();
            foreach (string deletePropName in deletedList)
            {
              PropertyXInfo propIfno = this.RtfDocImpl.GetPropertyInfo(deletePropName) as PropertyXInfo;
              if (propIfno != null)
              {
                propIfno.ExtendedProperties["ineform"] = false;
              }
            }

            // event delete
            if (this._DeleteShemaItemEventHandler != null)
              this._DeleteShemaItemEventHandler(this, new DeletedShemaItemEventArgs() { DeletedList = deletedList });
            
            e.Handled = true;
          }
          break;
      }
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      if (this.ActiveControl != null)
      {
        if (this.ActiveControl is UltraExpandableGroupBox)
        {
          if (keyData == Keys.Up)
          {
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            return true;
          }
          else if (keyData == Keys.Down)
          {
            this.SelectNextControl(this.ActiveControl, true, true, true, true);
            return true;
          }
          else if (keyData == Keys.Right)
          {
            ((UltraExpandableGroupBox)this.ActiveControl).Expanded = true;
            this.SelectNextControl(this.ActiveControl, true, true, true, true);
            return true;
          }
          else if (keyData == Keys.Left)
          {
            ((UltraExpandableGroupBox)this.ActiveControl).Expanded = false;
            return true;
          }
          else if (keyData == Keys.Delete)
          {
          }
        }
        else if (this.ActiveControl is InputGrid)
        {
          if (keyData == (Keys.Y | Keys.Control))
          {
            DeleteRec();
            return true;
          }
          else if (keyData == (Keys.I | Keys.Control))
          {
            AddRec();
            return true;
          }
        }
      }

      return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Builds "#0." followed by one zero per fraction digit. Example: three digits give "#0.000". A
    /// missing or non-positive Digits value uses GlobalUMDigit, which is 2 by default and gives
    /// "#0.00".
    /// </summary>
    private string GetStringFormat(PropertyXInfo pInfo)
    {
      int digits = 0;
      if (pInfo.Digits == null || pInfo.Digits <= 0)
        digits = GlobalUMDigit;
      else
        digits = pInfo.Digits.Value;
      string format = "#0.";
      for (int i = 0; i < digits; i++) 
        format += "0";

      return format;
    }

    /// <summary>
    /// Read from the document on every access. A missing um_digit gives GB_UM_DIGIT, and a present
    /// one must convert to an integer or Convert.ToInt32 throws.
    /// </summary>
    private int GlobalUMDigit
    {
      get
      {
        var attr = this.RtfDocImpl.GetAttribute("um_digit");
        if (attr == null)
          return GB_UM_DIGIT;
        else
          return Convert.ToInt32(attr);
      }
    }
    #endregion Private methods

    #region Row controll
    /// <summary>
    /// Works when the grid itself or a control inside it (such as the cell editor) has focus, and
    /// only for registered grids. It inserts after the active row, e.g. active row 2 gives a new
    /// row at 3, or appends when no row is active. Skipped in read-only modes.
    /// </summary>
    internal void AddRec()
    {
      if (ReadOnlyMode)
        return;
      if ((this.ActiveControl is UltraGrid) || 
        ((this.ActiveControl.Parent != null) && (this.ActiveControl.Parent is UltraGrid)))
      {
        InputGrid grid = this.ActiveControl as InputGrid;
        if (grid == null)
          grid = this.ActiveControl.Parent as InputGrid;
        IDocumentTable dTable = grid.DataSource as IDocumentTable;
        if (bindingTableList.ContainsKey(dTable.Name))
        {
          if (grid.ActiveRow != null)
          {
            int insAt = grid.ActiveRow.Index;
            (grid.DataSource as IDocumentTable).InsertRow(insAt + 1);
          }
          else
          {
            (grid.DataSource as IDocumentTable).AddNew();
          }
          UpdateMenu();
        }
      }
    }
    internal void DeleteRec()
    {
      if (ReadOnlyMode)
        return;

      if ((this.ActiveControl is UltraGrid) || 
        ((this.ActiveControl.Parent != null) && (this.ActiveControl.Parent is UltraGrid)))
      {
        InputGrid grid = this.ActiveControl as InputGrid;
        if (grid == null)
          grid = this.ActiveControl.Parent as InputGrid;
        IDocumentTable dTable = grid.DataSource as IDocumentTable;

        if (bindingTableList.ContainsKey(dTable.Name))
        {
          // Targets are the active row, every selected row and the row of every selected cell,
          // each index added once.
          List<int> indices = new List<int>();
          if (grid.ActiveRow != null)
          {
            indices.Add(grid.ActiveRow.Index);
          }
          if ((grid.Selected.Rows != null) && (grid.Selected.Rows.Count > 0))
          {
            foreach (UltraGridRow row in grid.Selected.Rows)
            {
              if (!indices.Contains(row.Index))
                indices.Add(row.Index);
            }
          }
          if ((grid.Selected.Cells != null) && (grid.Selected.Cells.Count > 0))
          {
            foreach (UltraGridCell cell in grid.Selected.Cells)
            {
              if (!indices.Contains(cell.Row.Index))
                indices.Add(cell.Row.Index);
            }
          }
          // Sorted and removed from the highest index down, so earlier removals do not shift later
          // ones. Example: rows 1, 3 and 4 are removed as 4, 3, 1.
          indices.Sort();
          for (int i = indices.Count - 1; i >= 0; i--)
          {
            (dTable as DocumentTable).RemoveAt(indices[i]);
          }
          // Keeps the one-row minimum set up by CreateTableGroup, so emptying the table leaves a
          // fresh blank row.
          if (dTable.GetRowCount() == 0)
          {
            dTable.NewRow();
            grid.DataBind();
          }
          UpdateMenu();
        }
      }

    }
    #endregion Row controll

    #region Menus controll
    /// <summary>
    /// Add is enabled only in edit mode while a grid or its cell editor has focus. Delete is also
    /// enabled there, but only when the table has more than one row. In every other case both menu
    /// items are disabled. Nothing happens unless CanOpWithMenuItems is true.
    /// </summary>
    internal void UpdateMenu()
    {
      if (CanOpWithMenuItems == false)
        return;
      bool mustSet = (_Mode == Mode.EditMode);
      if (mustSet == true && this.ActiveControl != null)
      {
        mustSet = (this.ActiveControl is InputGrid);
        if (mustSet == false && this.ActiveControl.Parent != null)
          mustSet = (this.ActiveControl.Parent is InputGrid);
      }
      else
      {
        if (mustSet == true)
          mustSet = false;
      }
      if (mustSet == true)
      {
        RTFDocMenus.UpdateMenuStatusEnabled(true, new string[] { "add_rec" });
        InputGrid grid = (this.ActiveControl as InputGrid);
        if (grid == null)
          grid = (InputGrid)(this.ActiveControl.Parent);
        RTFDocMenus.UpdateMenuStatusEnabled((grid.DataSource as IDocumentTable).GetRowCount() > 1, new string[] { "del_rec" });
        return;
      }
      else
        RTFDocMenus.UpdateMenuStatusEnabled(false, new string[] { "add_rec", "del_rec" });
    }
    #endregion Menus controll

  #region Designer Methods

    /// <summary>
    /// Needs a created handle; before that, the Load event builds the form anyway. Tears down grids
    /// (detaching data first), strip panels with their editors, bindings and labels, and group
    /// boxes, then clears bindingTableList and Controls so table names can be registered again.
    /// Finally it runs the Load handler to rebuild from the current document.
    /// </summary>
    internal void Reload()
    {
      if (!this.Created)
        return;

      bool vis = this.Visible;
      try
      {
        foreach (KeyValuePair<string, InputGrid> pair in bindingTableList)
        {
          pair.Value.DataSource = null;
          pair.Value.Parent = null;
          pair.Value.Dispose();
        }
        bindingTableList.Clear();
        List<Control> result = new List<Control>();
        this.GetAllControls<Control>(this.Controls, ref result, typeof(UltraPanel));
        foreach (Control control in result)
        {
          UltraPanel panel = control as UltraPanel;
          ItemData data = panel.Tag as ItemData;
          if (data != null)
          {
            if (data.Editor != null)
            {
              data.Editor.DataBindings.Clear();
              data.Editor.Dispose();
              data.Editor.Parent = null;
            }
            
            if (data.Label != null)
            {
              data.Label.Dispose();
              data.Label.Parent = null;
            }

          }
          panel.Dispose();
          panel.Parent = null;
        }

        List<Control> result1 = new List<Control>();
        this.GetAllControls<Control>(this.Controls, ref result1, typeof(UltraExpandableGroupBox));
        foreach (Control control in result1)
        {
          try
          {
            UltraExpandableGroupBox panel = control as UltraExpandableGroupBox;
            panel.Dispose();
            panel.Parent = null;
          }
          catch
          {
          }
        }

        this.Controls.Clear();
        UCMOrientedBase_Load(null, null);

        this.Invalidate(true);
        this.Update();
      }
      finally
      {
        this.Visible = vis;
      }
    }

    /// <summary>
    /// Same teardown as Reload without the rebuild, leaving an empty form and an empty grid map.
    /// The Add methods then take their empty-form branch.
    /// </summary>
    internal void ClearContent()
    {
      if (!this.Created)
        return;

      bool vis = this.Visible;
      try
      {
        foreach (KeyValuePair<string, InputGrid> pair in bindingTableList)
        {
          pair.Value.DataSource = null;
          pair.Value.Parent = null;
          pair.Value.Dispose();
        }
        bindingTableList.Clear();
        List<Control> result = new List<Control>();
        this.GetAllControls<Control>(this.Controls, ref result, typeof(UltraPanel));
        foreach (Control control in result)
        {
          UltraPanel panel = control as UltraPanel;
          ItemData data = panel.Tag as ItemData;
          if (data != null)
          {
            if (data.Editor != null)
            {
              data.Editor.DataBindings.Clear();
              data.Editor.Dispose();
              data.Editor.Parent = null;
            }

            if (data.Label != null)
            {
              data.Label.Dispose();
              data.Label.Parent = null;
            }

          }
          panel.Dispose();
          panel.Parent = null;
        }

        List<Control> result1 = new List<Control>();
        this.GetAllControls<Control>(this.Controls, ref result1, typeof(UltraExpandableGroupBox));
        foreach (Control control in result1)
        {
          UltraExpandableGroupBox panel = control as UltraExpandableGroupBox;
          panel.Dispose();
          panel.Parent = null;
        }

        this.Controls.Clear();

        this.Invalidate(true);
        this.Update();
      }
      finally
      {
        this.Visible = vis;
      }
    }

    /// <summary>
    /// Design mode only. The current item moves one index higher in its container, which, with top
    /// docking, means one place higher on screen. TabIndex is then renumbered from the last child
    /// to the first, so tab order follows visual order; e.g. collection [C, B, A] shown as A, B, C
    /// gets A=0, B=1, C=2.
    /// </summary>
    public void SetActiveControlUp()
    {
      if (_Mode != Mode.DsgnMode)
        return;

      Control.ControlCollection parentCollection = null;
      Control parentControl = null;
      Control currentControl = null;

      if (InitCurrentInpuPosition(out parentControl, out currentControl, out parentCollection))
      {
        parentControl.SuspendLayout();
        int curPos = parentCollection.GetChildIndex(currentControl, false); // позиция
        if (curPos != -1)
        {
          if (curPos <= (parentCollection.Count - 1))
            parentCollection.SetChildIndex(currentControl, curPos + 1);
        }
        
        int tabIndex = 0;
        for (int i = parentCollection.Count - 1; i >= 0; i--)
        {
          parentCollection[i].TabIndex = tabIndex;
          tabIndex++;
        }
        parentControl.ResumeLayout();

        this._Modified = true;
      }
    }

    /// <summary>
    /// The recorded editor or separator wins; otherwise the last group box entered, which may be
    /// null.
    /// </summary>
    private Control BaseActiveControl
    {
      get
      {
        if (this._BaseActiveControl != null)
        {
          return this._BaseActiveControl;
        }
        else
        {
          return this._BaseActiveGrpBox;
        }
      }
    }

    /// <summary>
    /// Resolves the current item into its container, itself and the container's collection. A group
    /// box or separator panel is used directly; an editor is mapped two levels up to its strip
    /// panel. Returns false when nothing is current or a link is missing. Grids are never recorded,
    /// so a focused table acts through its group box.
    /// </summary>
    private bool InitCurrentInpuPosition(out Control parentControl, out Control currentControl, out Control.ControlCollection parentCollection)
    {
      parentCollection = null; parentControl = null; currentControl = null;
      this.FocusControl();

      if (this.BaseActiveControl == null)
        return false;

      if ((this.BaseActiveControl is UltraExpandableGroupBox) 
        || (this.BaseActiveControl is EditorButtonControlBase) 
        || (this.BaseActiveControl is UltraPanel))
      {
        if (this.BaseActiveControl is UltraExpandableGroupBox)
        {
          parentControl = this.BaseActiveControl.Parent;
          parentCollection = parentControl.Controls;
          currentControl = this.BaseActiveControl;                  
        }
        else if (this.BaseActiveControl is UltraPanel)
        {
          parentControl = this.BaseActiveControl.Parent;
          parentCollection = parentControl.Controls;
          currentControl = this.BaseActiveControl;
        }
        else if (this.BaseActiveControl.Parent.Parent != null && this.BaseActiveControl.Parent.Parent.Parent != null)
        {
          parentControl = this.BaseActiveControl.Parent.Parent.Parent;
          parentCollection = parentControl.Controls;
          currentControl = this.BaseActiveControl.Parent.Parent;
        }
      }

      return (parentCollection != null && currentControl != null && parentControl != null);
    }

    /// <summary>
    /// Mirror of SetActiveControlUp: one index lower means one place lower on screen. At index 0
    /// the item is already last, so only the tab order is renumbered.
    /// </summary>
    public void SetActiveControlDown()
    {
      if (_Mode != Mode.DsgnMode)
        return;

      Control.ControlCollection parentCollection = null;
      Control parentControl = null;
      Control currentControl = null;

      if (InitCurrentInpuPosition(out parentControl, out currentControl, out parentCollection))
      {
        parentControl.SuspendLayout();
        int curPos = parentCollection.GetChildIndex(currentControl, false); // позиция
        if (curPos != -1)
        {
          if (curPos > 0)
            parentCollection.SetChildIndex(currentControl, curPos - 1);
        }

        int tabIndex = 0;
        for (int i = parentCollection.Count - 1; i >= 0; i--)
        {
          parentCollection[i].TabIndex = tabIndex;
          tabIndex++;
        }
        parentControl.ResumeLayout();

        this._Modified = true;
      }
    }

    /// <summary>
    /// Design mode only. If the current item is an empty group box, the strip becomes its first
    /// child and the box grows by twice the strip height. Otherwise the strip is inserted at the
    /// current item's index, which pushes that item up one index and places the strip directly
    /// below it on screen. An empty form gets its first strip.
    /// </summary>
    public void AddStripInCurrentPosition(PropertyXInfo pInfo)
    {
      if (_Mode != Mode.DsgnMode)
        return;

      Control.ControlCollection parentCollection = null;
      Control parentControl = null;
      Control currentControl = null;

      if (InitCurrentInpuPosition(out parentControl, out currentControl, out parentCollection))
      {
        if (currentControl is UltraExpandableGroupBox && ((UltraExpandableGroupBox)currentControl).Controls[0].Controls.Count == 0)
        {
          parentControl = ((UltraExpandableGroupBox)currentControl).Controls[0];
          parentCollection = parentControl.Controls;

          parentControl.SuspendLayout();
          try
          {
            int controlTop = 0;
            UltraPanel strip;
            // The offset is only a local; position comes from docking and the child index set
            // next.
            CreateStripe(ref controlTop, pInfo, pInfo.MaxLength, parentControl, out strip);
            parentCollection.SetChildIndex(strip, 0);
            ((UltraExpandableGroupBox)currentControl).Height = ((UltraExpandableGroupBox)currentControl).Height + (strip.Height * 2);

            SetSplitterDistance(strip.ClientArea.Controls);
            this.SelectNextControl(parentControl, true, true, true, true);
            this._Modified = true;
          }
          finally
          {
            parentControl.ResumeLayout();
          }
        }
        else
        {
          parentControl.SuspendLayout();
          try
          {
            // Example: collection [C, B, A] with B current at index 1 becomes [C, strip, B, A],
            // shown as A, B, strip, C.
            int currPos = parentCollection.GetChildIndex(currentControl, false); // относительная позиция
            if (currPos == -1)
              return;

            int controlTop = currentControl.Location.Y + currentControl.Height;
            UltraPanel strip;
            CreateStripe(ref controlTop, pInfo, pInfo.MaxLength, parentControl, out strip);
            parentCollection.SetChildIndex(strip, currPos);

            int tabIndex = 0;
            for (int i = parentCollection.Count - 1; i >= 0; i--)
            {
              parentCollection[i].TabIndex = tabIndex;
              tabIndex++;
            }

            // Inside a group, the enclosing box grows by the strip height, because its height is
            // not recomputed automatically.
            if (parentControl is UltraExpandableGroupBoxPanel)
              parentControl.Parent.Height = parentControl.Parent.Height + strip.Height;

            SetSplitterDistance(strip.ClientArea.Controls);
            this.SelectNextControl(strip, true, true, true, true);
            this._Modified = true;
          }
          finally
          {
            parentControl.ResumeLayout();
          }
        }
      }
      else if (this.BaseActiveControl == null && this.Controls.Count == 0)
      {
        this.SuspendLayout();
        try
        {
          int controlTop = CUR_TOP;
          UltraPanel strip;
          CreateStripe(ref controlTop, pInfo, pInfo.MaxLength, this, out strip);
          SetSplitterDistance(strip.ClientArea.Controls);
          this.SelectNextControl(this, true, true, true, true);
          this._Modified = true;
        }
        finally
        {
          this.ResumeLayout();
        }
      }
    }
    
    /// <summary>
    /// Groups exist only on the form itself. If the current item is inside a group, the enclosing
    /// group box becomes the reference item; if it then still does not sit directly on the form,
    /// nothing is added. The new group, with a fixed default caption, goes directly below the
    /// reference item, or becomes the first item of an empty form.
    /// </summary>
    public void AddGroupInCurrentPosition()
    {
      if (_Mode != Mode.DsgnMode)
        return;

      Control.ControlCollection parentCollection = null;
      Control parentControl = null;
      Control currentControl = null;

      if (InitCurrentInpuPosition(out parentControl, out currentControl, out parentCollection))
      {
        if (parentControl is UltraExpandableGroupBoxPanel && parentControl.Parent != null && parentControl.Parent.Parent != null)
        {
          currentControl = parentControl.Parent;
          parentControl = currentControl.Parent;
          parentCollection = parentControl.Controls;
        }
        bool canAdd = true;
        if (parentControl != this)
        {
          canAdd = false;
        }
        if (canAdd)
        {
          parentControl.SuspendLayout();
          try
          {
            int currPos = parentCollection.GetChildIndex(currentControl, false); // относительная позиция
            if (currPos == -1)
              return;

            int controlTop = currentControl.Location.Y + currentControl.Height;
            UltraExpandableGroupBox group;
            string grName = "Описание по умолчанию";
            CreateGroup(ref controlTop, grName, parentControl, out group);
            parentCollection.SetChildIndex(group, currPos);

            int tabIndex = 0;
            for (int i = parentCollection.Count - 1; i >= 0; i--)
            {
              parentCollection[i].TabIndex = tabIndex;
              tabIndex++;
            }

            this.SelectNextControl(group, true, true, true, true);
            this._Modified = true;
          }
          finally
          {
            parentControl.ResumeLayout();
          }
        }
      }
      else if (this.BaseActiveControl == null && this.Controls.Count == 0)
      {
        this.SuspendLayout();
        try
        {
          int controlTop = CUR_TOP;
          UltraExpandableGroupBox group;
          string grName = "Описание по умолчанию";
          CreateGroup(ref controlTop, grName, this, out group);
          this.SelectNextControl(this, true, true, true, true);
          this._Modified = true;
        }
        finally
        {
          this.ResumeLayout();
        }
      }
    }

    /// <summary>
    /// Unlike groups and tables, a separator may go inside a group panel, directly below the
    /// current item at the same index shift as strips. An empty form gets its first separator.
    /// </summary>
    public void AddSeparatorInCurrentPosition()
    {
      if (_Mode != Mode.DsgnMode)
        return;

      Control.ControlCollection parentCollection = null;
      Control parentControl = null;
      Control currentControl = null;

      if (InitCurrentInpuPosition(out parentControl, out currentControl, out parentCollection))
      {
        parentControl.SuspendLayout();
        try
        {
          int currPos = parentCollection.GetChildIndex(currentControl, false); // относительная позиция
          if (currPos == -1)
            return;

          int controlTop = currentControl.Location.Y + currentControl.Height;
          UltraPanel separator;
          CreateSeparator(ref controlTop, parentControl, out separator);
          parentCollection.SetChildIndex(separator, currPos);

          int tabIndex = 0;
          for (int i = parentCollection.Count - 1; i >= 0; i--)
          {
            parentCollection[i].TabIndex = tabIndex;
            tabIndex++;
          }

          this.SelectNextControl(separator, true, true, true, true);
          this._Modified = true;
        }
        finally
        {
          parentControl.ResumeLayout();
        }
      }
      else if (this.BaseActiveControl == null && this.Controls.Count == 0)
      {
        this.SuspendLayout();
        try
        {
          int controlTop = CUR_TOP;
          UltraPanel separator;
          CreateSeparator(ref controlTop, this, out separator);
          this.SelectNextControl(this, true, true, true, true);
          this._Modified = true;
        }
        finally
        {
          this.ResumeLayout();
        }
      }
    }

    /// <summary>
    /// If the table is already shown, only the named column is unhidden (a null or empty name
    /// changes nothing). Otherwise, like groups, it is placed only at form level below the
    /// reference item, with every property of the table as a visible column in PropertyTable order.
    /// An empty form gets it at offset 8.
    /// </summary>
    public void AddTableInCurrentInputPosition(PropertyInfo pTableInfo, string showTableFieldName)
    {
      if (_Mode != Mode.DsgnMode)
        return;

      if (this.bindingTableList.ContainsKey(pTableInfo.Name))
      {
        if (!string.IsNullOrEmpty(showTableFieldName))
        {
          foreach (UltraGridColumn col in this.bindingTableList[pTableInfo.Name].DisplayLayout.Bands[0].Columns)
            if (col.Key == showTableFieldName)
              col.Hidden = false;
        }
        return;
      }
      Control.ControlCollection parentCollection = null;
      Control parentControl = null;
      Control currentControl = null;

      if (InitCurrentInpuPosition(out parentControl, out currentControl, out parentCollection))
      {
        if (parentControl is UltraExpandableGroupBoxPanel && parentControl.Parent != null && parentControl.Parent.Parent != null)
        {
          currentControl = parentControl.Parent;
          parentControl = currentControl.Parent;
          parentCollection = parentControl.Controls;
        }
        bool canAdd = true;
        if (parentControl != this)
        {
          canAdd = false;
        }
        if (canAdd)
        {
          parentControl.SuspendLayout();
          try
          {
            int currPos = parentCollection.GetChildIndex(currentControl, false); // относительная позиция
            if (currPos == -1)
              return;

            int controlTop = currentControl.Location.Y + currentControl.Height;
            UltraExpandableGroupBox group;
            List<string> columnList = new List<string>();
            foreach (PropertyInfo pInfo in pTableInfo.PropertyTable)
              columnList.Add(pInfo.Name);
            CreateTableGroup(ref controlTop, (PropertyXInfo)pTableInfo, columnList, parentControl, out group);
            parentCollection.SetChildIndex(group, currPos);

            int tabIndex = 0;
            for (int i = parentCollection.Count - 1; i >= 0; i--)
            {
              parentCollection[i].TabIndex = tabIndex;
              tabIndex++;
            }

            this.SelectNextControl(group, true, true, true, true);
            this._Modified = true;
          }
          finally
          {
            parentControl.ResumeLayout();
          }
        }
      }
      else if (this.BaseActiveControl == null && this.Controls.Count == 0)
      {
        this.SuspendLayout();
        try
        {
          int controlTop = 8;
          UltraExpandableGroupBox group;
          List<string> columnList = new List<string>();
          foreach (PropertyInfo pInfo in pTableInfo.PropertyTable)
            columnList.Add(pInfo.Name);
          CreateTableGroup(ref controlTop, (PropertyXInfo)pTableInfo, columnList, this, out group);
          this.SelectNextControl(this, true, true, true, true);
          this._Modified = true;
        }
        finally
        {
          this.ResumeLayout();
        }
      }
    }

    /// <summary>
    /// Design mode only, otherwise an empty list. Returns the names removed: a strip's property
    /// name, "Table.Column" for each visible column of a table group, or every strip's property
    /// name inside a plain group. The current-item fields are cleared, the item is disposed with
    /// its children and removed, the tabs renumbered, and an enclosing group shrinks by its height.
    /// </summary>
    public List<String> DeleteShemaItem()
    {
      List<String> deleteList = new List<string>();
      if (_Mode != Mode.DsgnMode)
        return deleteList;

      Control.ControlCollection parentCollection = null;
      Control parentControl = null;
      Control currentControl = null;

      if (InitCurrentInpuPosition(out parentControl, out currentControl, out parentCollection))
      {
        parentControl.SuspendLayout();
        try
        {
          int delta = currentControl.Height;
          if (currentControl is UltraExpandableGroupBox)
          {
            ItemData data = currentControl.Tag as ItemData;
            if (data != null && data.Kind == ItemKind.Table)
            {
              // Columns are collected before the grid is unregistered, because once it is removed
              // from bindingTableList the grid can no longer be found by name.
              string tableName = data.FieldInfo.Name;
              foreach (UltraGridColumn col in this.bindingTableList[tableName].DisplayLayout.Bands[0].Columns)
              {
                if (!col.Hidden)
                  if (!deleteList.Contains(tableName + "." + col.Key))
                    deleteList.Add(tableName + "." + col.Key);
              }

              if (bindingTableList.ContainsKey(tableName))
                bindingTableList.Remove(tableName);
            }
            _BaseActiveGrpBox = null;
          }
          else if (currentControl is UltraPanel)
            _BaseActiveControl = null;


          if (currentControl is UltraPanel && !(currentControl is UltraExpandableGroupBox))
          {
            ItemData data = currentControl.Tag as ItemData;
            if (data != null && data.FieldInfo != null && !deleteList.Contains(data.FieldInfo.Name))
              deleteList.Add(data.FieldInfo.Name);
          }
          else if (currentControl is UltraExpandableGroupBox)
          {
            ItemData data = currentControl.Tag as ItemData;
            if (data != null && data.Kind == ItemKind.Table)
            {
              string tableName = data.FieldInfo.Name;
              if (bindingTableList.ContainsKey(tableName))
              {
                foreach (UltraGridColumn col in this.bindingTableList[tableName].DisplayLayout.Bands[0].Columns)
                {
                  if (!col.Hidden)
                    if (!deleteList.Contains(tableName + "." + col.Key))
                      deleteList.Add(tableName + "." + col.Key);
                }
              }
            }
            else
            {
              List<Control> result = new List<Control>();
              this.GetAllControls<Control>(currentControl.Controls[0].Controls, ref result, typeof(UltraPanel));
              foreach (Control uk in result)
              {
                UltraPanel info = uk as UltraPanel;
                if (info != null)
                {
                  data = info.Tag as ItemData;
                  if (data != null && data.Kind == ItemKind.Strip)
                    if (!deleteList.Contains(data.FieldInfo.Name))
                      deleteList.Add(data.FieldInfo.Name);
                }
              }
            }
          }
          currentControl.Dispose();
          parentCollection.Remove(currentControl);

          int tabIndex = 0;
          for (int i = parentCollection.Count - 1; i >= 0; i--)
          {
            parentCollection[i].TabIndex = tabIndex;
            tabIndex++;
          }
          parentControl.Select();

          if (parentControl is UltraExpandableGroupBoxPanel)
            parentControl.Parent.Height = parentControl.Parent.Height - delta;

          this._Modified = true;
        }
        finally
        {
          parentControl.ResumeLayout();
        }
      }

      return deleteList;
    }

    /// <summary>
    /// Each key is a table name mapped to property names whose items must go. For MAIN, each
    /// matching strip is unbound, its name is removed from the caller's list, its editor is
    /// selected so that Enter makes it the current item, and DeleteShemaItem removes it. For a
    /// table that no longer exists or has no properties, the whole table group is deleted;
    /// otherwise its grid is rebound.
    /// </summary>
    public void RemoveShemaItems(Dictionary<string, List<string>> deletedPropInfoList)
    {
      if (_Mode != Mode.DsgnMode)
        return;

      foreach (string tableName in deletedPropInfoList.Keys)
      {
        List<string> columnList = deletedPropInfoList[tableName];
        if (columnList.Count == 0)
          continue;

        if (tableName == "MAIN")
        {
          List<Control> result = new List<Control>();
          this.GetAllControls<Control>(this.Controls, ref result, typeof(UltraPanel));
          foreach (Control aa in result)
          {
            UltraPanel panelControl = aa as UltraPanel;
            if (panelControl != null)
            {
              ItemData data = panelControl.Tag as ItemData;
              if (data != null && data.Kind == ItemKind.Strip && (columnList.Contains(data.FieldInfo.Name)))
              {
                data.Editor.DataBindings.Clear();
                columnList.Remove(data.FieldInfo.Name);
                data.Editor.Select();
                DeleteShemaItem();
              }
            }
          }
          this._Modified = true;
          continue;
        }

        IDocumentTable dTable = this._RtfDocImpl.GetTable(tableName);

        // возможно таблица дизактивированна
        if (dTable == null
          || dTable.Properties.Length == 0)
        {
          if (bindingTableList.ContainsKey(tableName) && deletedPropInfoList[tableName].Count > 0)
          {
            // Grid, panel, group box: two parents up is the table's group box, made current here
            // so DeleteShemaItem removes it.
            this._BaseActiveGrpBox = (UltraExpandableGroupBox)bindingTableList[tableName].Parent.Parent;
            this._BaseActiveGrpBox.Select();
            this._BaseActiveControl = null;
            DeleteShemaItem();
            this._Modified = true;
            continue;
          }
        }
        else
        {
          if (bindingTableList.ContainsKey(tableName))
            bindingTableList[tableName].DataBind();
        }

        this._Modified = true;
      }
    }

    /// <summary>
    /// Сбросить информацию для элемента
    /// </summary>
    /// <param name="tableName">Имя таблицы. Если рееквизит из шапки, то задаем значение "MAIN"</param>
    /// <param name="newPropInfoName">Новый рееквизит</param>
    /// <param name="oldPropInfoName">Старый рееквизит</param>
    /// <param name="upElementName"></param>
    public void ResetPropInfoItem(string tableName, string newPropInfoName, string oldPropInfoName, string upElementName)
    {
      // Design mode only. For MAIN, the first strip bound to oldPropInfoName gets a new editor
      // built for the property found by newPropInfoName (held in oldPXInfo), with new tags and
      // binding. It is then removed again if that property is not flagged ineform. If no strip
      // matched and the property is flagged, a new strip is added. Table fields are handled in the
      // grid section below.
      if (_Mode != Mode.DsgnMode)
        return;

      if (tableName == "MAIN")
      {
        bool fieldWasProcOnceWithoudReset = false;
        PropertyXInfo oldPXInfo = null;
        ItemData oldData = null;

        List<Control> result1 = new List<Control>();
        GetAllControls<Control>(this.Controls, ref result1, typeof(UltraPanel));
        foreach (Control bb in result1)
        {
          UltraPanel panelControl = bb as UltraPanel;
          if (panelControl != null)
          {
            ItemData data = panelControl.Tag as ItemData;
            if (data != null && data.Kind == ItemKind.Strip && (oldPropInfoName == data.FieldInfo.Name))
            {
              oldPXInfo = (PropertyXInfo)this._RtfDocImpl.Class.GetPropertyByName(newPropInfoName);
              oldData = data;

              panelControl.SuspendLayout();

              data.Editor.DataBindings.Clear();
              data.Editor.Dispose();
              data.Editor.Parent = null;

              EditorButtonControlBase editor;
              TypeProperty tProp = TypeProperty.tpChar;
              if (oldPXInfo != null)
              {
                if (oldPXInfo.Type == TypeProperty.tpDictonary)
                  tProp = oldPXInfo.DicType;
                else
                  tProp = oldPXInfo.Type;
              }

              switch (tProp)
              {
                case TypeProperty.tpChar:
                  editor = new UltraTextEditor();
                  // Same type mapping as CreateStripe, but with a system light background and a "
                  // • " label prefix inside groups.
                  if (oldPXInfo.MaxLength > 0) (editor as UltraTextEditor).MaxLength = (int)oldPXInfo.MaxLength;
                  (editor as UltraTextEditor).Appearance.BackColor = SystemColors.ControlLightLight;
                  break;
                case TypeProperty.tpInt:
                  editor = new UltraNumericEditor();
                  (editor as UltraNumericEditor).MaxValue = Int32.MaxValue;
                  (editor as UltraNumericEditor).FormatString = "#0";
                  (editor as UltraNumericEditor).Nullable = true;
                  (editor as UltraNumericEditor).NullText = null;
                  (editor as UltraNumericEditor).Appearance.BackColor = SystemColors.ControlLightLight;
                  break;
                case TypeProperty.tpNumeric:
                  editor = new UltraNumericEditor();
                  (editor as UltraNumericEditor).MaxValue = Int32.MaxValue;
                  (editor as UltraNumericEditor).FormatString = GetStringFormat(oldPXInfo);
                  (editor as UltraNumericEditor).NumericType = NumericType.Double;
                  (editor as UltraNumericEditor).SpinButtonDisplayStyle = ButtonDisplayStyle.Always;
                  (editor as UltraNumericEditor).Nullable = true;
                  (editor as UltraNumericEditor).NullText = null;
                  (editor as UltraNumericEditor).Appearance.BackColor = SystemColors.ControlLightLight;
                  break;
                case TypeProperty.tpDate:
                case TypeProperty.tpDateTime:
                  editor = new UltraDateTimeEditor();
                  (editor as UltraDateTimeEditor).DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
                  (editor as UltraDateTimeEditor).Nullable = true;
                  (editor as UltraDateTimeEditor).NullText = null;
                  (editor as UltraDateTimeEditor).Appearance.BackColor = SystemColors.ControlLightLight;
                  break;
                case TypeProperty.tpTime:
                  editor = new UltraDateTimeEditor();
                  (editor as UltraDateTimeEditor).DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
                  (editor as UltraDateTimeEditor).Nullable = true;
                  (editor as UltraDateTimeEditor).NullText = null;
                  (editor as UltraDateTimeEditor).Appearance.BackColor = SystemColors.ControlLightLight;
                  break;
                default:
                  throw new Exception("Unknow rtf doc type!");
              }
              editor.SuspendLayout();

              data.Label.Text = (panelControl.Parent == null || panelControl.Parent.Name == this.Name)
                ? oldPXInfo.Description
                : String.Format("  • {0}", oldPXInfo.Description);

              editor.KeyDown += new KeyEventHandler(ute_KeyDown);
              editor.Enter += new EventHandler(this.edValue_Enter);
              editor.Leave += new EventHandler(this.edValue_Leave);
              editor.Validated += new EventHandler(this.edValue_Validated);

              panelControl.ClientArea.Controls.Add(editor);

              editor.BringToFront();

              // Text editors fill the row; other types dock left at the measured sample width, as
              // in CreateStripe.
              switch (tProp)
              {
                case TypeProperty.tpChar:
                  editor.Dock = DockStyle.Fill;
                  break;
                case TypeProperty.tpInt:
                  using (Graphics graph = editor.CreateGraphics())
                  {
                    editor.Dock = DockStyle.Left;
                    string val = string.Empty;
                    for (int i = 0; i < 20; i++) val += "1";
                    editor.ClientSize = new Size(
                      (int)graph.MeasureString(val, this._LabelFont).Width,
                      editor.Height);
                  }
                  break;
                case TypeProperty.tpNumeric:
                  using (Graphics graph = editor.CreateGraphics())
                  {
                    editor.Dock = DockStyle.Left;

                    int digits = 0;
                    if (oldPXInfo.Digits == null || oldPXInfo.Digits <= 0)
                      digits = GlobalUMDigit;
                    else
                      digits = oldPXInfo.Digits.Value;


                    string val = string.Empty;
                    for (int i = 0; i < 16 + digits + 1 + 1; i++) val += "1";

                    editor.ClientSize = new Size(
                      (int)graph.MeasureString(val, this._LabelFont).Width,
                      editor.Height);
                  }
                  break;
                case TypeProperty.tpDate:
                case TypeProperty.tpTime:
                case TypeProperty.tpDateTime:
                  using (Graphics graph = editor.CreateGraphics())
                  {
                    editor.Dock = DockStyle.Left;
                    editor.ClientSize = new Size(
                      (int)graph.MeasureString("WWWWWWW", this._LabelFont).Width,
                      editor.Height);
                  }
                  break;
              }

              // кнопка выбор значения из справочника
              if (!string.IsNullOrEmpty(oldPXInfo.Dictionary))
              {
                EditorButton eb = new EditorButton();
                eb.Text = "…";
                editor.ButtonsRight.Add(eb);
                editor.EditorButtonClick += new EditorButtonEventHandler(this.EditorButtonClick);
              }

              data.Editor = editor;
              data.FieldInfo = oldPXInfo;
              ItemData data1 = new ItemData() { Kind = ItemKind.Text, FieldInfo = oldPXInfo };
              data.Label.Tag = data1;
              data1 = new ItemData() { Kind = ItemKind.Value, FieldInfo = oldPXInfo, Label = data.Label };
              editor.Tag = data1;

              if (editor is UltraWinEditorMaskedControlBase)
                (editor as UltraWinEditorMaskedControlBase).ReadOnly = !IsEditable(oldPXInfo);
              else if (editor is TextEditorControlBase)
                (editor as TextEditorControlBase).ReadOnly = !IsEditable(oldPXInfo);

              Binding bind = new Binding("Text", this._RtfDocImpl, oldPXInfo.Name, true, DataSourceUpdateMode.OnPropertyChanged);
              editor.DataBindings.Add(bind);

              editor.ResumeLayout();
              panelControl.ResumeLayout();

              _Modified = true;
              fieldWasProcOnceWithoudReset = true;
              break;
            }
          }
        }

        // The rebuilt strip stays only if the property is flagged ineform. Otherwise the old
        // editor is unhooked, made current and deleted through DeleteShemaItem.
        if ((oldPXInfo != null) && fieldWasProcOnceWithoudReset)
        {
          bool inEditor = false;
          if (oldPXInfo.ExtendedProperties.Contains("ineform"))
            inEditor = Convert.ToBoolean(oldPXInfo.ExtendedProperties["ineform"]);
          if (inEditor == false && oldData != null)
          {
            oldData.Editor.DataBindings.Clear();
            oldData.Editor.Enter -= new EventHandler(this.edValue_Enter);
            oldData.Editor.Leave -= new EventHandler(this.edValue_Leave);
            oldData.Editor.Validated -= new EventHandler(this.edValue_Validated);
            oldData.Editor.Select();
            this._BaseActiveControl = oldData.Editor;
            DeleteShemaItem();
            return;
          }
        }
        else if (!fieldWasProcOnceWithoudReset)
        {
          // No strip matched. If the property is flagged ineform, the insertion point is the strip
          // for upElementName when one is given and differs, otherwise the first strip found, and
          // a strip for the new property is added below it.
          oldPXInfo = (PropertyXInfo)this._RtfDocImpl.Class.GetPropertyByName(newPropInfoName);

          bool inEditor = false;
          if (oldPXInfo.ExtendedProperties.Contains("ineform"))
            inEditor = Convert.ToBoolean(oldPXInfo.ExtendedProperties["ineform"]);
          if (inEditor)
          {
            try
            {
              // Raises the lock so the focus moves made here do not report selections to
              // subscribers. The finally block always lowers it again.
              _LockSelectedShemaItemChangedCounter++;
              if (!string.IsNullOrEmpty(upElementName) && oldPXInfo.Name != upElementName)
              {
                SelectPropInfo("MAIN", upElementName);
              }
              else
              {
                List<Control> result = new List<Control>();
                GetAllControls<Control>(this.Controls, ref result, typeof(UltraPanel));
                foreach (Control bb in result)
                {
                  UltraPanel panelControl = bb as UltraPanel;
                  ItemData data = panelControl.Tag as ItemData;
                  if (data != null && data.FieldInfo != null)
                  {
                    data.Editor.Select();
                    break;
                  }
                }
              }


              AddStripInCurrentPosition((PropertyXInfo)this._RtfDocImpl.Class.GetPropertyByName(newPropInfoName));
            }
            finally
            {
              _LockSelectedShemaItemChangedCounter--;
            }
          }
        }

        return;
      }

      // A table with no grid yet is added as a new table group, if the document class knows it.
      // For an existing grid, only the column keyed newPropInfoName is restyled.
      InputGrid dataGrid = null;
      if (this.bindingTableList.ContainsKey(tableName))
        dataGrid = this.bindingTableList[tableName];
      if (dataGrid == null)
      {
        if (this._RtfDocImpl.Class.GetPropertyByName(tableName) != null)
          AddTableInCurrentInputPosition((PropertyInfo)this._RtfDocImpl.Class.GetPropertyByName(tableName), null);

        return;
      }

      dataGrid.BeginUpdate();
      dataGrid.DataBind();

      foreach (UltraGridColumn colInfo in dataGrid.DisplayLayout.Bands[0].Columns)
      {
        if (colInfo.Key != newPropInfoName)
          continue;

        PropertyXInfo pInfo = (PropertyXInfo)this._RtfDocImpl.GetTable(tableName).GetPropertyByName(newPropInfoName);

        bool inEditor = false;
        if (pInfo.ExtendedProperties.Contains("ineform"))
          inEditor = Convert.ToBoolean(pInfo.ExtendedProperties["ineform"]);

        // Resets style, prompt, mask and format first so that settings from the previous property
        // do not carry over, then applies the same type rules as CreateTableGroup.
        colInfo.ResetStyle();
        colInfo.ResetPromptChar();
        colInfo.ResetMaskInput();
        colInfo.ResetFormat();

        TypeProperty type = pInfo.Type;
        if (type == TypeProperty.tpDictonary) type = pInfo.DicType;
        switch (type)
        {
          case TypeProperty.tpNumeric:
            int digit = GlobalUMDigit;
            int digits;
            if (pInfo.Digits == null || pInfo.Digits <= 0)
              digits = digit;
            else
              digits = pInfo.Digits.Value;

            int threes = digits;
            if (pInfo.ExtendedProperties.Contains("hightprec") && Convert.ToBoolean(pInfo.ExtendedProperties["hightprec"]))
              threes = 6;

            colInfo.Style = ColumnStyle.Double;
            colInfo.PromptChar = ' ';
            colInfo.MaskInput = "{double:9." + threes.ToString() + "}";
            break;
          case TypeProperty.tpInt:
            colInfo.Style = ColumnStyle.Integer;
            colInfo.PromptChar = ' ';
            break;
          case TypeProperty.tpDate:
          case TypeProperty.tpDateTime:
            colInfo.Style = ColumnStyle.Date;

            if (string.IsNullOrEmpty(pInfo.CustomDateFormat))
              colInfo.Format = "dd.MM.yyyy";
            else
              colInfo.Format = pInfo.CustomDateFormat;
            break;
          case TypeProperty.tpTime:
            colInfo.Style = ColumnStyle.Time;
            break;
        }

        if (!string.IsNullOrEmpty(pInfo.Dictionary) && !string.IsNullOrEmpty(pInfo.DicFieldName) || pInfo.Type == TypeProperty.tpDictonary)
        {
          colInfo.Style = ColumnStyle.EditButton;
        }

        if (IsTabFieldEditable(pInfo))
          colInfo.CellActivation = Activation.AllowEdit;
        else
          colInfo.CellActivation = Activation.Disabled;

        // The column's visibility follows the ineform flag of the new property.
        colInfo.Hidden = !inEditor;
      }

      dataGrid.EndUpdate();

      _Modified = true;
    }

    /// <summary>
    /// Collects bare keys of visible grid columns from every table (without the table prefix
    /// DeleteShemaItem uses) plus the property names of all strips. Each name appears once even
    /// when two tables share a column key.
    /// </summary>
    public List<String> GetAllPropInfoNameList()
    {
      List<String> list = new List<string>();
      foreach (KeyValuePair<string, InputGrid> pair in this.bindingTableList)
      {
        foreach (UltraGridColumn col in pair.Value.DisplayLayout.Bands[0].Columns)
        {
          if (!col.Hidden)
          {
            string colKey = col.Key;
            if (!list.Contains(colKey))
              list.Add(colKey);
          }
        }
      }

      List<Control> result = new List<Control>();
      this.GetAllControls<Control>(this.Controls, ref result, typeof(UltraPanel));
      foreach (Control bb in result)
      {
        UltraPanel panelControl = bb as UltraPanel;
        ItemData data = panelControl.Tag as ItemData;
        if (data != null && data.FieldInfo != null && !list.Contains(data.FieldInfo.Name))
          list.Add(data.FieldInfo.Name);
      }

      return list;
    }
    /// <summary>
    /// Selected control in input window by tableName and fieldName
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="fieldName"></param>
    internal void SelectPropInfo(string tableName, string fieldName)
    {
      // For MAIN, the first strip bound to fieldName gets focus. For a table, the grid gets focus
      // and, when the column is visible and rows exist, its cell in the first row becomes active.
      // A hidden column or unknown name leaves just the grid focused or nothing selected.
      if (tableName == "MAIN")
      {
        List<Control> result = new List<Control>();
        GetAllControls<Control>(this.Controls, ref result, typeof(UltraPanel));
        foreach (Control bb in result)
        {
          UltraPanel panelControl = bb as UltraPanel;
          ItemData data = panelControl.Tag as ItemData;
          if (data != null && data.FieldInfo != null && data.FieldInfo.Name == fieldName)
          {
            data.Editor.Select();
            break;
          }
        }
      }
      else
      {
        foreach (KeyValuePair<string, InputGrid> pair in this.bindingTableList)
        {
          if (pair.Key != tableName)
            continue;

          pair.Value.Select();
          // found 
          foreach (UltraGridColumn col in pair.Value.DisplayLayout.Bands[0].Columns)
          {
            if (!col.Hidden && col.Key == fieldName)
            {
              if (pair.Value.DataSource != null)
              {
                if (pair.Value.Rows.Count > 0)
                {
                  pair.Value.ActiveRow = pair.Value.Rows[0];
                  pair.Value.ActiveCell = pair.Value.ActiveRow.Cells[col.Key];
                }
              }
              return;
            }
          }
          break;
        }
      }
    }

    /// <summary>
    /// Finds group boxes at any depth by exact type, inner boxes listed before their containers.
    /// </summary>
    public List<UltraExpandableGroupBox> GetGroups()
    {
      List<UltraExpandableGroupBox> list = new List<UltraExpandableGroupBox>();
      GetAllControls<UltraExpandableGroupBox>(this.Controls, ref list, typeof(UltraExpandableGroupBox));

      return list;
    }

    /// <summary>
    /// Serializes the current layout into the schema XML that GenerateView reads: a Shema root with
    /// Item elements carrying Kind, Name, Description and optionally Clause. Form children are
    /// visited from last to first, which is top-to-bottom on screen. Controls without an ItemData
    /// tag are left out.
    /// </summary>
    public string GenerateMOShema()
    {
      string tempResult = null;
      using (System.IO.MemoryStream strem = new System.IO.MemoryStream())
      {
        // The same code page 1251 encodes the stream here and decodes it below, so the returned
        // string matches the declaration written into the XML.
        using (XmlTextWriter txtWriter = new XmlTextWriter(strem, Encoding.GetEncoding(1251)))
        {
          txtWriter.Formatting = Formatting.Indented;
          txtWriter.Indentation = 2;
          txtWriter.WriteStartDocument();

          txtWriter.WriteStartElement("Shema");
          {
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
              Control cntrl = this.Controls[i];

              if (cntrl.Tag != null && cntrl.Tag is ItemData)
              {
                ItemData data = (ItemData)cntrl.Tag;

                if (data.Kind == ItemKind.Separator)
                {
                  txtWriter.WriteStartElement("Item");
                  txtWriter.WriteAttributeString("Kind", "Separator");
                  txtWriter.WriteEndElement();
                }
                else if (data.Kind == ItemKind.Strip)
                {
                  txtWriter.WriteStartElement("Item");
                  txtWriter.WriteAttributeString("Kind", "Strip");
                  txtWriter.WriteAttributeString("Name", data.FieldInfo.Name);
                  txtWriter.WriteAttributeString("Description", data.Label.Text.Trim());
                  txtWriter.WriteEndElement();
                }
                else if (data.Kind == ItemKind.Table)
                {
                  PropertyXInfo propTableInfo = data.FieldInfo;

                  txtWriter.WriteStartElement("Item");
                  txtWriter.WriteAttributeString("Kind", "Table");
                  txtWriter.WriteAttributeString("Name", propTableInfo.Name);
                  txtWriter.WriteAttributeString("Description", propTableInfo.Description);

                  // Columns are ordered by their visible position so the exported order matches
                  // what the designer arranged. Hidden columns are left out, and descriptions come
                  // from the properties, not the grid headers.
                  InputGrid inpGrid = this.bindingTableList[propTableInfo.Name];
                  SortedDictionary<int, UltraGridColumn> colList = new SortedDictionary<int, UltraGridColumn>();
                  foreach (UltraGridColumn ugCol in inpGrid.DisplayLayout.Bands[0].Columns)
                  {
                    colList.Add(ugCol.Header.VisiblePositionWithinBand, ugCol);
                  }
                  foreach (KeyValuePair<int, UltraGridColumn> pair in colList)
                  {
                    UltraGridColumn colInfo = pair.Value;
                    if (!colInfo.Hidden)
                    {
                      PropertyInfo colPropInfo = propTableInfo.GetPropertyByName(colInfo.Key);
                      txtWriter.WriteStartElement("Item");
                      txtWriter.WriteAttributeString("Kind", "Strip");
                      txtWriter.WriteAttributeString("Name", colPropInfo.Name);
                      txtWriter.WriteAttributeString("Description", colPropInfo.Description);
                      txtWriter.WriteEndElement();
                    }
                  }


                  txtWriter.WriteEndElement();
                }
                else if (data.Kind == ItemKind.Group)
                {
                  UltraExpandableGroupBox groupBox = (UltraExpandableGroupBox)cntrl;

                  txtWriter.WriteStartElement("Item");
                  txtWriter.WriteAttributeString("Kind", "Group");
                  txtWriter.WriteAttributeString("Description", groupBox.Text);

                  if (!string.IsNullOrEmpty(data.Clause))
                    txtWriter.WriteAttributeString("Clause", data.Clause);

                  // Strips and separators anywhere inside the group, nested groups included, are
                  // written as direct children in reversed search order. Nested groups are not
                  // written as Group items.
                  List<Control> result = new List<Control>();
                  this.GetAllControls<Control>(groupBox.Panel.Controls, ref result, typeof(UltraPanel));
                  for (int j = result.Count - 1; j >= 0; j--)
                  {
                    Control aa = result[j];
                    UltraPanel panelControl = aa as UltraPanel;
                    ItemData ld = panelControl.Tag as ItemData;

                    if (ld != null)
                    {
                      if (ld.Kind == ItemKind.Separator)
                      {
                        txtWriter.WriteStartElement("Item");
                        txtWriter.WriteAttributeString("Kind", "Separator");
                        txtWriter.WriteEndElement();
                      }
                      else
                      {
                        txtWriter.WriteStartElement("Item");
                        txtWriter.WriteAttributeString("Kind", "Strip");
                        txtWriter.WriteAttributeString("Name", ld.FieldInfo.Name);
                        txtWriter.WriteAttributeString("Description", ld.Label.Text.Trim());
                        txtWriter.WriteEndElement();
                      }
                    }
                  }

                  txtWriter.WriteEndElement();
                }
              }
            }
          }
          txtWriter.WriteEndElement();

          txtWriter.WriteEndDocument();
        }

        tempResult = Encoding.GetEncoding(1251).GetString(strem.ToArray());
      }

      return tempResult;
    }
    #endregion Designer Methods

    private void edValue_MouseHover(object sender, EventArgs e)
    {
      // The editor's grandparent is its strip panel, whose ItemData provides the property for the
      // tooltip.
      if ((sender is EditorButtonControlBase) && ((sender as EditorButtonControlBase).Parent.Parent is UltraPanel))
      {
        ShowToolTipIfNeeded((UltraPanel)((sender as EditorButtonControlBase).Parent.Parent));
      }
    }

    private void edValue_MouseLeave(object sender, EventArgs e)
    {
      HideToolTipIfNeeded();
    }

    private void inpGrid_MouseEnterElement(object sender, UIElementEventArgs e)
    {
      // Resolves the grid column under the mouse, for headers and cells alike. Elements with no
      // column context are ignored. With tooltips enabled, the property named by the column key is
      // shown, or the tooltip is hidden when the table has no such property.
      UltraGridColumn gridCol = e.Element.GetContext(typeof(UltraGridColumn), false) as UltraGridColumn;
      if (gridCol != null)
      {
        if (!NeedProcPropInfoToolTip) return;
        UltraGrid grid = (UltraGrid)gridCol.Band.Layout.Grid;

        PropertyXInfo pi = (PropertyXInfo)((IDocumentTable)grid.DataSource).GetPropertyByName(gridCol.Key);
        if (pi == null)
        {
          InternalHideTPField();
          return;
        }
        InternalShowTPField(pi, grid);
      }
    }

    private void inpGrid_MouseLeaveElement(object sender, UIElementEventArgs e)
    {
      HideToolTipIfNeeded();
    }

    /// <summary>
    /// Shows the property tooltip anchored on the strip's editor, or hides it when the panel
    /// carries no property information. Nothing happens when tooltips are turned off.
    /// </summary>
    private void ShowToolTipIfNeeded(UltraPanel panel)
    {
      if (panel == null)
        return;

      if (!NeedProcPropInfoToolTip)
        return;

      UltraPanel propPanel = panel;
      if (propPanel.Tag == null)
      {
        InternalHideTPField();
        return;
      }

      ItemData data1 = propPanel.Tag as ItemData;
      if (data1 == null)
      {
        InternalHideTPField();
        return;
      }
      if (data1.FieldInfo == null)
      {
        InternalHideTPField();
        return;
      }
      this.InternalShowTPField(data1.FieldInfo, data1.Editor);
    }

    private void HideToolTipIfNeeded()
    {
      if (!NeedProcPropInfoToolTip) return;
      InternalHideTPField();
    }

    private void InternalShowTPField(PropertyInfo pi, Control ctrl)
    {
      // The text comes from the designer form's helper and the title from a resource. tpField's
      // Tag records which property is being shown.
      string Typez = FormRTFDsgn.GetTPFieldText(pi);
      tpField.Tag = pi.Name;
      UltraToolTipInfo uti = new UltraToolTipInfo(Typez, ToolTipImage.Info, RTFDsg.TPProps, DefaultableBoolean.True);

      tpMgr.SetUltraToolTip(ctrl, uti);
      tpMgr.ShowToolTip(ctrl);

    }

    private void InternalHideTPField()
    {
      // Hides the current tooltip, disables the manager and clears the recorded property name.
      tpMgr.HideToolTip();
      tpMgr.Enabled = false;
      tpField.Tag = null;
    }

    /// <summary>
    /// Walks up the parent chain and returns the nearest group box tagged as a Group. Table boxes
    /// carry Table kind and are passed over. Returns null when none is found.
    /// </summary>
    public static UltraExpandableGroupBox GetParentGroup(Control childControl)
    {
      Control cntrl = childControl;
      while (cntrl != null)
      {
        UltraExpandableGroupBox box = cntrl as UltraExpandableGroupBox;
        if (box != null)
        {
          if ((box.Tag is ItemData) && (((ItemData)box.Tag).Kind == ItemKind.Group))
            return box;
        }
        cntrl = cntrl.Parent;
      }
      return null;
    }

    #region Destroy
    /// <summary>
    /// Disposes the label font with the tooltip components when disposing from code; components is
    /// always created by InitializeComponent.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        this._LabelFont.Dispose();
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion Destroy

    /// <summary>
    /// Tag payload for every generated item, and also the argument of SelectedShemaItemChanged,
    /// which is why it derives from EventArgs. Fields by kind: Group uses Clause, Table uses
    /// FieldInfo, Strip uses FieldInfo, Label and Editor, Text uses FieldInfo, Value uses FieldInfo
    /// and Label, and Separator uses none.
    /// </summary>
    public class ItemData : EventArgs
    {
      public string Clause { get; set; }

      public ItemKind Kind { get; set; }

      public PropertyXInfo FieldInfo { get; set; }

      public UltraLabel Label { get; set; }

      public EditorButtonControlBase Editor { get; set; }

      public ItemData()
      {
        this.FieldInfo = null;
        this.Label = null;
        this.Editor = null;
      }
    }

    /// <summary>
    /// DsgnMode edits the layout with data read-only, EditMode edits data, and ReadOnlyMode only
    /// displays.
    /// </summary>
    public enum Mode
    {
      DsgnMode,
      EditMode,
      ReadOnlyMode
    }

    /// <summary>
    /// Group, Table, Separator and Strip are the kinds a schema may name. Text and Value only tag a
    /// strip's label and editor, and GenerateView throws if a schema uses them.
    /// </summary>
    public enum ItemKind
    {
      Group,
      Table,
      Separator,
      Strip,
      Text,
      Value
    }

  }
}
