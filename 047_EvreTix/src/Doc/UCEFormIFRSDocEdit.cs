/*
 * Shows a document as a step-by-step form. The form reads a template buffer of XML blocks once,
 * then shows one block at a time as a TableLayoutPanel of caption labels and typed editors, each
 * bound by name to a property of the visual document. Every navigation path (buttons, combo, block
 * picker, error list) changes currentBlockIndex and calls SetBlock. SetBlock first pushes the
 * focused editor's value, hands the old grid to batched disposal, builds the new grid, and places
 * the frozen header overlays once layout has settled. Editors write back on Validated or
 * CheckedChanged, can rerun the document script, and RefreshAllVisibleFields reloads every editor
 * and repaints error marks. Many IDocEFormOperation members are empty or return constants, and
 * CreateEForm sets FDocData, visualDoc and blocks before the first SetBlock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report.Control;
using MELVILIA.Report.Document;
using MELVILIA.Report.Info;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Ifrs;
using ZvitInterface;
using Appearance = Infragistics.Win.Appearance;
using ToolTip = System.Windows.Forms.ToolTip;

namespace EvreTix.Doc;

/// <summary>
/// Представление шаблона "МСФЗ..." (размер отступа определяется атрибутом level)
/// </summary>
/// <seealso cref="ZvitClientInterface.IDocEFormOperation" />
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.DesignTimeVisible(false)]
public class UCEFormIFRSDocEdit : UserControl, IDocEFormOperation
{
    #region Travel members

    /// <summary>
    /// Backing field for ReadOnly; the setter also enables or disables the whole table panel, so
    /// every generated editor follows it at once.
    /// </summary>
    private bool readOnly;
    private int pageCount;
    /// <summary>
    /// Document data passed to CreateEForm; supplies the template code, the error list painted on
    /// editors and the period date used to filter dictionaries. ReleaseAllEvent sets it to null.
    /// </summary>
    private ZDocumentImplData FDocData;
    /// <summary>
    /// Visual document that every editor reads from and writes to by property name; handlers return
    /// early when ReleaseAllEvent has set it to null.
    /// </summary>
    private VisualDocument visualDoc;
    /// <summary>
    /// Multicast callback set through SetCallBackChanged and raised from UltraEditor_Enter each
    /// time an editor gets focus.
    /// </summary>
    private ReportOperationEnabledEventHandler selectionChangedEventHandler;
    /// <summary>
    /// Grid of the block being shown. SetBlock replaces it, and error painting, refresh and
    /// error-list lookup all scan its Controls for string tags.
    /// </summary>
    private TableLayoutPanel panel = new TableLayoutPanel();
    /// <summary>
    /// Property names that have an editor in the current block, in creation order; SetBlock
    /// rebuilds it and PaintErrorsInControls uses it to keep only errors for visible fields.
    /// </summary>
    private List<string> FieldNameList = new List<string>();
    private Action<Control.ControlCollection> _setControls;
    /// <summary>
    /// Corner overlay covering the spot where the horizontal and vertical frozen headers meet;
    /// created only when both of them are visible.
    /// </summary>
    private Panel panelHeaderB;
    /// <summary>
    /// Overlay panel holding copies of header cells, pinned to the top of the scroll area so column
    /// headers stay visible while scrolling vertically.
    /// </summary>
    private Panel panelHeaderH;
    /// <summary>
    /// Overlay panel holding copies of row-header cells, pinned to the left edge so they stay
    /// visible while scrolling horizontally.
    /// </summary>
    private Panel panelHeaderV;
    /// <summary>
    /// One font instance shared by every text editor of every block, so rebuilding a block does not
    /// create new fonts.
    /// </summary>
    private readonly Font _FontCourier = new Font("Courier", 10);
    /// <summary>
    /// Frozen copies of header cells for panelHeaderH. Each copy's Tag is the grid label it
    /// mirrors, and that label's Tag points back to the copy.
    /// </summary>
    private List<UltraLabel> headerHList = new List<UltraLabel>();
    /// <summary>
    /// Frozen copies of row-header cells for panelHeaderV, cross-linked through Tag the same way as
    /// headerHList.
    /// </summary>
    private List<UltraLabel> headerVList = new List<UltraLabel>();

    #endregion Travel members

    #region Private members

    /// <summary>
    /// Normal editor look. The same instance is shared by all editors, because
    /// PaintErrorsInControls compares Appearance by reference to tell marked editors from normal
    /// ones.
    /// </summary>
    private readonly Appearance appearanceEdit = new Appearance
    {
        BackColor = System.Drawing.SystemColors.Info
    };


    /// <summary>
    /// Error look, also a single shared instance; an editor counts as marked only while its
    /// Appearance is this very object.
    /// </summary>
    private readonly Appearance appearanceEditError = new Appearance
    {
        BackColor = Color.Red
    };

    /// <summary>
    /// Created on first error painting and reused afterwards; owner-drawn so its red BackColor is
    /// actually used for the background.
    /// </summary>
    private ToolTip toolTip;
    /// <summary>
    /// Block nodes of the loaded template, in document order. The position in this list is the
    /// block index used by the combo, the picker table and currentBlockIndex; it stays null when no
    /// template was found.
    /// </summary>
    private XmlNodeList blocks;
    /// <summary>
    /// Zero-based index into blocks of the block on screen; starts at 0, which matches the combo's
    /// first item.
    /// </summary>
    private int currentBlockIndex;
    /// <summary>
    /// One row per block (hidden zero-based CODE, one-based NUM, NAME) shown by the combo's picker
    /// button to jump to a block.
    /// </summary>
    private DataTable table;
    /// <summary>
    /// Allowed alignment words. Cell HAlign/VAlign attributes count only when they match one of
    /// these exactly, and indexes 0 and 1 give the default cell appearances.
    /// </summary>
    private readonly List<string> HAlignVals = new List<string> { "Left", "Center", "Right" };
    private readonly List<string> VAlignVals = new List<string> { "Top", "Middle", "Bottom" };

    private System.ComponentModel.IContainer components;
    private UltraLabel ultraLabelBlock;
    private UltraPanel ultraPanelTable;
    private DevExpress.XtraEditors.SimpleButton ultraBtNext;
    private DevExpress.XtraEditors.SimpleButton ultraBtPrevious;
    private BindingSource mainDSBS;
    private UltraComboEditor ultraComboEditor;
    private UltraPanel ultraPanelTop;

    #endregion Private members

    #region constructor

    /// <summary>
    /// Кон-ор
    /// </summary>
    public UCEFormIFRSDocEdit()
    {
        // Builds the designer controls first, so ultraPanelTable and the buttons exist before the
        // buffering and styling calls below.
        InitializeComponent();

        // Double buffering on this control, and on the containers below where grids and overlays
        // are swapped, reduces flicker while a block is rebuilt.
        SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint,
            true);

        DoubleBuffered = true;

        // Включаем буферизацию для контейнеров, где создаются новые панели/сетки
        EnableDoubleBuffering(panel);
        if (ultraPanelTable != null)
            EnableDoubleBuffering(ultraPanelTable);
        if (ultraPanelTable?.ClientArea != null)
            EnableDoubleBuffering(ultraPanelTable.ClientArea);

        // Button styling is applied in every interop mode except Ukr.
        if (Globals.InteropMode != PrgInteropMode.Ukr)
            Common.UI.CustomControls.SetButtonsStyle(ultraBtPrevious, ultraBtNext);
    }

    #endregion constructor



    #region Static create

    /// <summary>
    /// Создает представление документа
    /// </summary>
    /// <param name="doc_data">Document data</param>
    /// <returns>Представление документа</returns>
    public static UCEFormIFRSDocEdit CreateEForm(ZDocumentImplData doc_data)
    {
        // Order matters: SetBlock needs visualDoc to resolve property names and needs blocks
        // filled by LoadBxBRL. If no template is found, blocks stays null and SetBlock returns
        // without drawing anything.
        var uc = new UCEFormIFRSDocEdit { FDocData = doc_data };
        uc.visualDoc = doc_data.GetDocumentInstance();
        uc.LoadBxBRL(doc_data.FTmpl.FTmplData.CHARCODE);
        uc.SetBlock();
        return uc;
    }

    #endregion Static create

    #region Public methods IDocEFormOperation

    /// <summary>
    /// Сделать форму (не)видимой
    /// </summary>
    public bool FormVisible
    {
        get => Visible;
        set => Visible = value;
    }

    /// <summary>
    /// Только на чтение
    /// </summary>
    public bool ReadOnly
    {
        get => readOnly;
        set
        {
            // Disabling the table panel blocks input to all child editors without touching each
            // one, and the setting carries over to later blocks because the grid is rebuilt inside
            // this panel.
            readOnly = value;
            ultraPanelTable.Enabled = !readOnly;
        }
    }

    /// <summary>
    /// Пересчитывать документ автоматически
    /// </summary>
    public bool AutoCalcDocument { get; set; }

    /// <summary>
    /// Установить количество страниц
    /// </summary>
    public int SetPageCount
    {
        set => pageCount = value;
    }

    /// <summary>
    /// Активировать меню формы
    /// </summary>
    public void ActivateEFormMenu()
    {
    }

    /// <summary>
    /// Добавить строку таблице
    /// </summary>
    public void AddTableRow()
    {
    }

    /// <summary>
    /// Пересчитать документ
    /// </summary>
    public void CalcDocument()
    {
    }

    /// <summary>
    /// Можно ли редактировать майстер
    /// </summary>
    /// <returns>Можно или нет</returns>
    public bool CanEditTableRow()
    {
        // Row editing is allowed exactly when the form is not read-only.
        return ReadOnly == false;
    }

    /// <summary>
    /// Обновить данные
    /// </summary>
    public void ChangeDataDoc()
    {
    }

    /// <summary>
    /// Проверить документ
    /// </summary>
    public void CheckDocument()
    {
    }

    /// <summary>
    /// Очистить документ
    /// </summary>
    public void ClearDocument()
    {
        // After clearing, the editors are reloaded later through BeginInvoke, so the refresh runs
        // after the current message finishes rather than inside the caller's call stack.
        visualDoc.Clear();
            BeginInvoke(new Action(() =>
            {
                RefreshAllVisibleFields();
            }
        ));
    }

    /// <summary>
    /// Запрос на закрытие формы документа
    /// </summary>
    public DialogResult? CloseQuery()
    {
        // No closing dialog is needed, so the caller gets no answer from this form.
        return null;
    }

    /// <summary>
    /// Скопировать строки таблицы
    /// </summary>
    public void CopyTableRows()
    {
    }

    /// <summary>
    /// Де-активировать меню формы
    /// </summary>
    public void DeactivateEFormMenu()
    {
    }

    /// <summary>
    /// Выполнить обработку меню по умолчанию
    /// </summary>
    /// <param name="tool">Клиентский инструмент</param>
    /// <returns>Выполнил или нет</returns>
    public bool DefaultMenuProc(ToolBase tool)
    {
        return false;
    }

    /// <summary>
    /// Удалить строку таблицы
    /// </summary>
    public void DeleteTableRow()
    {
    }

    /// <summary>
    /// Были ли изменения в документе
    /// </summary>
    /// <param name="docFlags">Флаги документа</param>
    /// <returns>Были или нет</returns>
    public bool DocFlagsChanged(ref DocFlags docFlags)
    {
        // Always reports changes, whatever flags are passed in.
        return true;
    }

    /// <summary>
    /// Редактировать строку таблицы
    /// </summary>
    public void EditTableRow()
    {
    }

    /// <summary>
    /// Ошибка в мастере была выделена
    /// </summary>
    /// <param name="field_name">Имя поля мастера</param>
    /// <param name="line">Строка в мастере</param>
    public void ErrorListSelectedIndexChanged(string field_name, int? line)
    {
        // Nothing to find without a field name or a built grid.
        if (string.IsNullOrEmpty(field_name) || panel == null || panel.Controls == null)
            return;

        // First tries the block already on screen: the editor whose string Tag equals the field
        // name, ignoring case, gets focus.
        foreach (Control item in panel.Controls)
            if ((item.Tag != null) && (item.Tag is string) && (string.Compare(field_name, (string)item.Tag, true) == 0))
            {
                item.Focus();
                return;
            }

        // Otherwise switches to the first block that has a cell naming the field, rebuilds it and
        // calls itself again. In the second call blockId equals currentBlockIndex, so the
        // recursion stops even when the field has no editor there.
        int blockId = GetBlockIdByFieldName(field_name);
        if (blockId >= 0 && blockId != currentBlockIndex)
        {
            currentBlockIndex = blockId;
            SetBlock();
            ErrorListSelectedIndexChanged(field_name, line);
        }
    }

    /// <summary>
    /// Экспортировать формат документа
    /// </summary>
    /// <returns>Результат экспорта</returns>
    public bool ExportDocument()
    {
        return false;
    }

    /// <summary>
    /// Выполнить фильтрацию по параметрам (отменить фильтрацию)
    /// </summary>
    public void FilterOff()
    {
    }

    /// <summary>
    /// Выполнить фильтрацию по параметрам
    /// </summary>
    public void FilterOn()
    {
    }

    /// <summary>
    /// Найти поле формы
    /// </summary>
    public void Find()
    {
    }

    /// <summary>
    /// Элемент управления формы
    /// </summary>
    /// <returns></returns>
    public UserControl GetUserControl()
    {
        return this;
    }

    /// <summary>
    /// Открыть словарь
    /// </summary>
    public void OpenCellDictionary()
    {
    }

    /// <summary>
    /// Отправка данных
    /// </summary>
    public void PostDocumentData()
    {
        // Validating the nearest ContainerControl above the focused editor raises that editor's
        // Validated, so a value still being typed reaches the document before the caller saves it.
        Control activeControl = ActiveControl;

        if (activeControl != null)
            for (Control p = activeControl.Parent; p != null; p = p.Parent)
                if (p is ContainerControl container)
                {
                    container.Validate();
                    break;
                }
    }

    /// <summary>
    /// Обновить документ
    /// </summary>
    public void RefreshDocument()
    {
        // Reloads editor values from the document, then Invalidate plus Update repaint at once
        // instead of waiting for the next idle paint.
        RefreshAllVisibleFields();
        Invalidate(false);
        Update();
    }

    /// <summary>
    /// Обновить меню документа
    /// </summary>
    public void RefreshEFormMenu()
    {
    }

    /// <summary>
    /// Обновить системные поля
    /// </summary>
    public void RefreshSysFields(DataSet ds)
    {
        // The data set argument is not read; all visible fields are reloaded from the document
        // after the current message finishes.
        BeginInvoke(new Action(() =>
        {
            RefreshAllVisibleFields();
        }
        ));
    }

    /// <summary>
    /// Освобождение
    /// </summary>
    public void ReleaseAllEvent()
    {
        // Once these are null, the editor handlers and RefreshAllVisibleFields callers find no
        // document; the handlers check visualDoc for null and return.
        visualDoc = null;
        FDocData = null;
    }

    /// <summary>
    /// Убрать callback
    /// </summary>
    /// <param name="d">delegate</param>
    public void RemoveCallBackChanged(Delegate d)
    {
        // A delegate of any other type turns into null here, and removing null leaves the handler
        // list as it is.
        selectionChangedEventHandler -= d as ReportOperationEnabledEventHandler;
    }

    /// <summary>
    /// Сохранить документ
    /// </summary>
    public bool SaveDoc()
    {
        return false;
    }

    /// <summary>
    /// Сохранить порядок столбцов таблицы
    /// </summary>
    public void SaveSortTable()
    {
    }

    /// <summary>
    /// Установить callback
    /// </summary>
    /// <param name="d">delegate</param>
    public void SetCallBackChanged(Delegate d)
    {
        // A delegate of any other type becomes null, and adding null leaves the list unchanged, so
        // only ReportOperationEnabledEventHandler callbacks are kept.
        selectionChangedEventHandler += d as ReportOperationEnabledEventHandler;
    }

    /// <summary>
    /// Установить фокус
    /// </summary>
    public void SetFocus()
    {
    }

    /// <summary>
    /// Сортировать строки
    /// </summary>
    public void SortTableRows()
    {
    }

    /// <summary>
    /// Обновить состояние меню
    /// </summary>
    public void UpdateMenu()
    {
        // Shows and enables the check button and hides and disables both filter buttons; a button
        // that the main window does not return is skipped.
        ToolBase toolBase = Globals.MainWindow.GetButtonToolByName("check_doc");
        if (toolBase != null)
            toolBase.SharedProps.Visible = toolBase.SharedProps.Enabled = true;
        toolBase = Globals.MainWindow.GetButtonToolByName("filter_on");
        if (toolBase != null)
            toolBase.SharedProps.Visible = toolBase.SharedProps.Enabled = false;
        toolBase = Globals.MainWindow.GetButtonToolByName("filter_off");
        if (toolBase != null)
            toolBase.SharedProps.Visible = toolBase.SharedProps.Enabled = false;
    }

    #endregion Public methods IDocEFormOperation

    /// <summary>
    /// Reads the template buffer for the form code, builds blocks, fills the navigation combo and
    /// the picker table in the same order, so item value i, table CODE i and blocks[i] always refer
    /// to the same block.
    /// </summary>
    private void LoadBxBRL(string charCode)
    {
        byte[] buff = ObjHelper.GetZStream.GetFormBXBRLBuff(charCode);
        // A missing or empty buffer only shows a message; blocks stays null, so navigation and
        // SetBlock do nothing afterwards.
        if (buff == null || buff.Length == 0)
        {
            MsgBox.Show("Не знайдено " + charCode + ".BXBRL", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else
        {
            // Columns of the block picker: CODE holds the zero-based block index and is hidden
            // both by mapping and by the invisible property; NUM is the one-based number shown to
            // the user.
            table = new DataTable();
            table.Columns.Add(new DataColumn("CODE", typeof(int), "", MappingType.Hidden));
            table.Columns.Add(new DataColumn("NUM") { Caption = "Номер з/п" });
            table.Columns.Add(new DataColumn("NAME") { Caption = "Найменування" });
            table.Columns["CODE"].ExtendedProperties.Add("invisible", 1);
            table.Columns["NAME"].Caption = "Найменування";
            table.ExtendedProperties.Add("dtreadonly", true);

            try
            {
                var doc = XmlUtils.Load(buff);
                blocks = doc.SelectNodes("/blocks/block");
                ultraComboEditor.Items.Clear();
                for (int i = 0; i < blocks.Count; i++)
                {
                    var item = blocks[i];
                    var atext = item.Attributes["atext"]?.Value;
                    var text = item.Attributes["text"]?.Value;

                    // Line breaks in the block text become spaces so the combo item and picker row
                    // stay on one line, for example "Current\r\nassets" becomes "Current assets".
                    string t = text != null
                        ? text.Trim().Replace("\r\n", " ").Replace("\n\r", " "). Replace("\r", " ").Replace("\n", " ").Trim()
                        : "";
                    // Combo items carry the block index as value and show the one-based number
                    // plus the short atext, or the flattened text when atext is absent, for
                    // example "3 Notes".
                    ultraComboEditor.Items.Add(i, (i+1).ToString() + " " + (atext != null ? atext : t));

                    DataRow row = table.NewRow();
                    row["CODE"] = i;
                    row["NUM"] = i + 1;
                    row["NAME"] = t;
                    table.Rows.Add(row);
                }

                // The first item is selected before the handler is attached, so this selection
                // does not trigger a rebuild; CreateEForm calls SetBlock itself for block 0.
                ultraComboEditor.SelectedIndex = 0;
                ultraComboEditor.SelectionChanged += UltraComboEditor_SelectionChanged;
            }
            catch (Exception ex)
            {
                // A template that cannot be parsed only shows the message; whatever was assigned
                // before the failure stays in place.
                MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }

    /// <summary>
    /// Returns the index of the first block that has a cell whose whole inner text equals the field
    /// name, ignoring case, or -1 when no template is loaded or no cell matches.
    /// </summary>
    private int GetBlockIdByFieldName(string fieldName)
    {
        if (blocks == null)
            return -1;
        for (int i = 0; i < blocks.Count; i++)
        {
            var cells = blocks[i].SelectNodes("rows/row/cells/cell");
            for (int j = 0; j < cells.Count; j++)
                if (string.Compare(cells[j].InnerText, fieldName, true) == 0)
                    return i;
        }

        return -1;
    }

    /// <summary>
    /// Finds the first error entry for a field, comparing names after uppercasing and trimming both
    /// sides; returns null when there is no document data or no match.
    /// </summary>
    public ErorrInfoImpl GetErrorField(string field_name)
    {
        if (FDocData == null)
            return null;
        field_name = field_name.ToUpper().Trim();
        foreach (var item in FDocData.ErrorInfo)
            if (item.filedName.ToUpper().Trim() == field_name)
                return item;
        return null;
    }

    /// <summary>
    /// Marks each tagged editor of the current grid: editors whose field has an error get the red
    /// appearance and an error tooltip, and all others lose the tooltip and return to the normal
    /// look.
    /// </summary>
    private void PaintErrorsInControls()
    {
        if (panel == null)
            return;
        var controlCollection = panel.Controls;
        if (controlCollection == null || FDocData == null || FDocData.ErrorInfo == null)
            return;

        // Keeps only error names present in FieldNameList. This Contains is case-sensitive, unlike
        // the GetErrorField lookup used later for the message.
        var filds = new List<string>();
        foreach (var item in FDocData.ErrorInfo)
            if (FieldNameList.Contains(item.filedName))
                filds.Add(item.filedName);

        if (toolTip == null) 
        {
            toolTip = new ToolTip();
            toolTip.AutoPopDelay = 15000;
            toolTip.InitialDelay = 100;
            toolTip.ReshowDelay = 100;
            toolTip.ShowAlways = true;
            toolTip.BackColor = Color.Red;
            toolTip.OwnerDraw = true;
            toolTip.Draw += Tooltip_Draw;
        } 

        // Labels are skipped because their Tag is either null or another label, never a string.
        foreach (Control control in controlCollection)
            if ((control.Tag != null) && (control.Tag is string))
            {
                string tag = (string)control.Tag;
                bool exists = filds.Contains(tag);
                var edit = control as UltraTextEditor;
                var numericEditor = control as UltraNumericEditor;
                if (exists)
                {
                    // The tooltip is set only when GetErrorField finds the entry. Check and date
                    // editors get the tooltip but keep their appearance, since only text and
                    // numeric editors are recolored.
                    var item = GetErrorField(tag);
                    if (item != null) 
                        toolTip.SetToolTip(control, "Помилка: " + item.errorMessage);
                    if (edit != null)
                        edit.Appearance = appearanceEditError;
                    if (numericEditor != null)
                        numericEditor.Appearance = appearanceEditError;
                }
                else
                {
                    // Passing null removes any earlier error tooltip from this control.
                    toolTip.SetToolTip(control, null);
                    // An editor goes back to the normal look only if it currently holds the error
                    // instance, so any other appearance is left alone.
                    if ((edit != null) && (edit.Appearance == appearanceEditError))
                        edit.Appearance = appearanceEdit;
                    if (numericEditor != null && numericEditor.Appearance == appearanceEditError)
                        numericEditor.Appearance = appearanceEdit;
                }
            }
    }

    /// <summary>
    /// Owner drawing with the default steps is what lets the red BackColor show; the text itself is
    /// drawn normally.
    /// </summary>
    private void Tooltip_Draw(object sender, DrawToolTipEventArgs e)
    {
        e.DrawBackground();
        e.DrawBorder();
        e.DrawText();
    }

    /// <summary>
    /// Принудительно провоцирует Validating/Validated для текущего контрола.
    /// </summary>
    private void ForceManualValidating()
    {
        // Walks up from the focused control to the first control with a Tag, stopping at the top
        // of the chain. The handler then writes that editor's value to the document before the
        // grid is torn down. Labels and containers give no value there and are ignored.
        Control ctrl = this.ActiveControl;
        if (ctrl == null) return;

        // Ищем родителя с Tag != null
        Control parentWithTag = ctrl;
        while (parentWithTag != null && parentWithTag.Tag == null && parentWithTag.Parent != null)
        {
            parentWithTag = parentWithTag.Parent;
        }
        if (parentWithTag != null && parentWithTag.Tag != null)
        {
            // Принудительно вызываем UltraEditor_Validated
            UltraEditor_Validated(parentWithTag, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Асинхронно удаляем все контролы oldPanel и заголовки hLabels, vLabels (чтобы GC не заморозил UI).
    /// </summary>
    private void CleanupSafe(
        TableLayoutPanel oldPanel,
        List<UltraLabel> hLabels,
        List<UltraLabel> vLabels)
    {
        // The controls are removed from the old panel synchronously and only disposed later, so
        // the UI thread does not stall on hundreds of disposals at once.
        var controls = oldPanel.Controls.Cast<Control>().ToArray();
        oldPanel.Controls.Clear();
        // Must be called on the UI thread: the captured context is used to run every Dispose back
        // on that thread.
        var ui = System.Threading.SynchronizationContext.Current;

        // The background task only schedules work. Each batch of 40 controls is posted to the UI
        // thread, with a 25 ms pause between batches so input and painting can run; for example,
        // 95 controls become three posts of 40, 40 and 15.
        _ = Task.Run(async () =>
        {
            var allControls = controls.Concat(hLabels).Concat(vLabels).ToList();
            for (int i = 0; i < allControls.Count; i += 40)
            {
                var batch = allControls.Skip(i).Take(40).ToList();
                ui.Post(_ =>
                {
                    // Handlers are detached before Dispose so a late Validated or CheckedChanged
                    // cannot write a stale value into the document. Already disposed controls are
                    // skipped, and an exception from one control does not stop the batch.
                    foreach (var c in batch)
                    {
                        try
                        {
                            if (c.IsDisposed) continue;
                            switch (c)
                            {
                                case UltraTextEditor utx: utx.Validated -= UltraEditor_Validated; break;
                                case UltraNumericEditor uni: uni.Validated -= UltraEditor_Validated; break;
                                case UltraCheckEditor chk: chk.CheckedChanged -= UltraCheckEditor_CheckedChanged; break;
                                case UltraDateTimeEditor udt: udt.Validated -= UltraEditor_Validated; break;
                            }
                            c.Dispose();
                        }
                        catch { }
                    }
                }, null);
                await Task.Delay(25);
            }

            // Старая TableLayoutPanel — ТОЛЬКО в потоке UI:
            ui.Post(_ =>
            {
                // The empty old panel is disposed last, in a post queued after all batches, so it
                // goes only after its former children.
                if (!oldPanel.IsDisposed)
                    oldPanel.Dispose();
            }, null);
        });
    }

    /// <summary>
    /// Создание представления документа-шаблона
    /// </summary>
    private void SetBlock()
    {
        // Pushes the focused editor's pending value to the document before its grid is replaced;
        // the edit would otherwise be lost with the old controls.
        ForceManualValidating();

        // An index outside blocks, or a missing template, leaves the current grid as it is.
        if (blocks == null || currentBlockIndex < 0 || currentBlockIndex >= blocks.Count)
            return;

        // Shows the wait indicator and forces an immediate repaint of it, because the build below
        // keeps the UI thread busy and its own painting would not happen until the end.
        object res = Globals.MainWindow.ShowWait("Зачекайте...");
        this.Cursor = Cursors.WaitCursor;

        (res as UserControl).Refresh();

        TableLayoutPanel newPanel = null;
        try
        {
            // Приостанавливаем клиентскую область
            ultraPanelTable.ClientArea.SuspendLayout();
            // The new grid starts scrolled to the top-left, and overlay positions computed later
            // assume a zero scroll offset.
            ultraPanelTable.ClientArea.AutoScrollPosition = new Point(0, 0);

            // Сохраняем заголовки, отпадут при CleanupSafe()
            var oldPanel = panel;
            var oldHLabels = headerHList.ToList();
            var oldVLabels = headerVList.ToList();

            // Готовим списки под новые заголовки
            panel = null;
            headerHList.Clear();
            headerVList.Clear();
            FieldNameList.Clear();

            // Удаляем oldPanel из окна
            if (oldPanel != null)
            {
                ultraPanelTable.ClientArea.Controls.Remove(oldPanel);
                CleanupSafe(oldPanel, oldHLabels, oldVLabels);
            }

            // Зачищаем старые заголовки
            for (int i = headerHList.Count - 1; i >= 0; i--)
            {
                var lb = headerHList[i];
                lb.Parent = null;
                lb.Dispose();
            }
            headerHList.Clear();

            for (int i = headerVList.Count - 1; i >= 0; i--)
            {
                var lb = headerVList[i];
                lb.Parent = null;
                lb.Dispose();
            }
            headerVList.Clear();

            if (panelHeaderB != null)
            {
                panelHeaderB.Dispose();
                panelHeaderB = null;
            }
            if (panelHeaderH != null)
            {
                panelHeaderH.Dispose();
                panelHeaderH = null;
            }
            if (panelHeaderV != null)
            {
                panelHeaderV.Dispose();
                panelHeaderV = null;
            }

            FieldNameList.Clear();
            newPanel = new TableLayoutPanel();
            // Обработчик добавления контрола в таблицу
            newPanel.ControlAdded += (s, e) =>
            {
                if (e.Control is UltraLabel)
                    return;
                TableLayoutPanelCellPosition pos = newPanel.GetPositionFromControl(e.Control);
                int controlWidth = newPanel.GetColumnWidths()[pos.Column];
                int controlHeight = newPanel.GetRowHeights().Length > pos.Row ? newPanel.GetRowHeights()[pos.Row] : 0;
                e.Control.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
                e.Control.Margin = new Padding(0);
            };
            EnableDoubleBuffering(newPanel);

            // Layout is suspended for the whole build so adding hundreds of controls does not
            // relayout the grid after each one.
            newPanel.SuspendLayout();
            this.SuspendLayout();

            // Табличка
            newPanel.AutoSize = true;
            newPanel.Margin = new Padding(0);
            // Single cell borders draw the grid lines between cells, which the header copies later
            // cover by being 8 pixels larger than their cells.
            newPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;

            // Column headers are centered at the top; row captions default to left and vertically
            // centered.
            var aHeaderCell = new Appearance()
            {
                TextHAlignAsString = HAlignVals[1],
                TextVAlignAsString = VAlignVals[0]
            };

            var aRegularCell = new Appearance()
            {
                TextHAlignAsString = HAlignVals[0],
                TextVAlignAsString = VAlignVals[1]
            };

            // Заголовок
            ultraLabelBlock.Text = blocks[currentBlockIndex].Attributes["text"].Value;

            // Имя блока
            string blockName = null;
            if (blocks[currentBlockIndex].Attributes["name"] != null)
            {
                blockName = blocks[currentBlockIndex].Attributes["name"].Value;
            }

            // Column nodes give widths or header texts, and row nodes give one grid row each.
            var columns = blocks[currentBlockIndex].SelectNodes("columns/column");
            var rows = blocks[currentBlockIndex].SelectNodes("rows/row");

            bool hasHeaderH = false;
            if (blocks[currentBlockIndex].Attributes["headerh"] != null)
            {
                hasHeaderH = blocks[currentBlockIndex].Attributes["headerh"].Value == "1";
            }

            bool hasHeaderV = false;
            if (blocks[currentBlockIndex].Attributes["headerv"] != null)
            {
                hasHeaderV = blocks[currentBlockIndex].Attributes["headerv"].Value == "1";
            }

            // Row-header mode starts on only when the block has no headerh attribute. It stays on
            // until the first row that binds a field, so the text cells above that row can become
            // frozen column headers.
            bool rowHeader = !hasHeaderH;
            int columnCount;
            // With colcount, the template fixes the number of columns. Each column is 140 wide
            // unless its column node has a width; an unparsable width becomes 0 because TryParse
            // writes 0 on failure. No header labels are created in this case.
            if (int.TryParse(blocks[currentBlockIndex].Attributes["colcount"]?.Value, out columnCount))
            {
                newPanel.ColumnCount = columnCount;
                for (int i = 0; i < columnCount; i++)
                {
                    float columnWidth = 140;
                    if ((columns.Count > i) && (columns[i].Attributes["width"] != null))
                    {
                        float.TryParse(columns[i].Attributes["width"].Value, out columnWidth);
                    }
                    newPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, columnWidth));
                }
            }
            else
            {
                // Without colcount, column 0 (400 wide) holds row captions and each column node
                // gets a 140 wide column with its text as a header label in row 0. For example, 3
                // column nodes give 4 columns with widths 400, 140, 140, 140.
                newPanel.ColumnCount = columns.Count + 1;
                newPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 400));
                for (int i = 1; i < newPanel.ColumnCount; i++)
                    newPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140));
                for (int i = 1; i < newPanel.ColumnCount; i++)
                {
                    var lblHeaderColumn = new UltraLabel();
                    lblHeaderColumn.Dock = DockStyle.Fill;
                    lblHeaderColumn.Appearance = aHeaderCell;
                    if (columns.Count >= i)
                        lblHeaderColumn.Text = columns[i - 1].Attributes["text"] != null
                            ? columns[i - 1].Attributes["text"].Value
                            : "";
                    newPanel.Controls.Add(lblHeaderColumn, i, 0);
                }
            }

            int rowCount = 1;
            // TryParse resets rowCount to 0 when the attribute is missing or not a number, so the
            // initial 1 does not survive in that case.
            int.TryParse(blocks[currentBlockIndex].Attributes["rowcount"]?.Value, out rowCount);
            newPanel.RowCount = rowCount;

            // A block name is shown bold in the top-left cell, above the row captions.
            if (!string.IsNullOrEmpty(blockName))
            {
                var lblBlockName = new UltraLabel();
                lblBlockName.Appearance = aRegularCell;
                lblBlockName.Dock = DockStyle.Fill;
                lblBlockName.Text = blockName;
                lblBlockName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold,
                    GraphicsUnit.Point, ((byte)(204)));
                newPanel.Controls.Add(lblBlockName, 0, 0);
            }

            for (int i = 0; i < rows.Count; i++)
            {
                var cells = rows[i].SelectNodes("cells/cell");
                // A row without text has no caption label, only a fixed height: 24 by default, or
                // the height attribute, which becomes 0 if it cannot be parsed.
                if (rows[i].Attributes["text"] == null)
                {
                    float rowHeight = 24;
                    if (rows[i].Attributes["height"] != null)
                        float.TryParse(rows[i].Attributes["height"].Value, out rowHeight);
                    newPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, rowHeight));
                }
                else
                {
                    var lblHeaderRow = new UltraLabel();
                    lblHeaderRow.Dock = DockStyle.Fill;
                    lblHeaderRow.Appearance = aRegularCell;
                    lblHeaderRow.Text = rows[i].Attributes["text"].Value;
                    if (rows[i].Attributes["bold"] != null && rows[i].Attributes["bold"].Value == "1")
                        lblHeaderRow.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold,
                            GraphicsUnit.Point, ((byte)(204)));

                    // Indent comes from level: the caption moves right 10 pixels per level and the
                    // row gets taller. For example, level 2 with a 35-character caption gives
                    // height 17 + 6 + 10 = 33 and left margin 23.
                    int indent = 0;
                    if (rows[i].Attributes["level"] != null)
                        int.TryParse(rows[i].Attributes["level"].Value, out indent);
                    lblHeaderRow.Margin = new Padding(10 * indent + 3, 3, 3, 3);

                    var size = 17 + indent * 3 + lblHeaderRow.Text.Length / 3.5f;
                    newPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, size));
                    newPanel.Controls.Add(lblHeaderRow, 0, i);
                    // A caption row with no cells spans every column, so long section titles are
                    // not cut at the first column.
                    if (cells.Count == 0)
                        newPanel.SetColumnSpan(lblHeaderRow, newPanel.ColumnCount);
                }
                // Scans the row once before building it: any cell that names a field (no text
                // attribute, non-empty content) ends row-header mode for this row and all later
                // rows.
                for (int j = 0; (j < cells.Count) && (rowHeader); j++)
                    if ((cells[j].Attributes["text"] == null) && ((cells[j].FirstChild != null) &&
                                                                  (!string.IsNullOrEmpty(cells[j].FirstChild.Value))))
                        rowHeader = false;

                for (int j = 0; j < cells.Count; j++)
                {
                    Control control = null;
                    if (cells[j].Attributes["text"] == null)
                    {
                        // A field cell's content is the property name, trimmed. Empty content or a
                        // name the document does not know leaves the cell empty without an error.
                        string propertyName = null;
                        if (cells[j].FirstChild != null)
                            propertyName = cells[j].FirstChild.Value.Trim();
                        if (string.IsNullOrEmpty(propertyName))
                            continue;
                        var propertyInfo = visualDoc.GetPropertyInfoByName(propertyName);
                        if (propertyInfo == null)
                            continue;
                        rowHeader = false;
                        // Decimal places come from the first that applies: the high-precision
                        // digit count when positive, then the property's own digits when 0 or
                        // more, then the document's um_digit attribute.
                        int digits = 2;
                        if (propertyInfo.HightPrecisionDigitVal > 0)
                            digits = propertyInfo.HightPrecisionDigitVal;
                        else if (propertyInfo.Digits.HasValue &&
                                 propertyInfo.Digits.Value > -1)
                            digits = propertyInfo.Digits.Value;
                        else
                            digits = Convert.ToInt32(visualDoc.GetAttribute("um_digit"));

                        // A reference property gets the editor of its dictionary value type, so a
                        // reference to a string dictionary becomes a text editor with a picker
                        // button.
                        TypeProperty propertyType = propertyInfo.Type;
                        if (propertyType == TypeProperty.Z_REF)
                            propertyType = propertyInfo.DicType;

                        // Types matched by none of the branches below leave control null, so
                        // nothing is placed in the cell and no span or focus handler is applied.
                        if (propertyType == TypeProperty.Z_STRING)
                        {
                            var ulEditor = new UltraTextEditor();
                            ulEditor.UseAppStyling = false;
                            ulEditor.Appearance = appearanceEdit;
                            ulEditor.BorderStyle = UIElementBorderStyle.None;
                            ulEditor.Dock = DockStyle.Fill;
                            ulEditor.Margin = new Padding(0);
                            ulEditor.Multiline = true;
                            ulEditor.Font = _FontCourier;
                            // A positive MaxLength limits input. Otherwise the editor gets a large
                            // fixed limit, scrollbars and an html button that opens FormEditHTML.
                            if (propertyInfo.MaxLength > 0)
                            {
                                ulEditor.MaxLength = (int)propertyInfo.MaxLength;
                            }
                            else
                            {
                                ulEditor.MaxLength = (int)0x200000;
                                var button = new EditorButton("html");
                                button.Text = "html";
                                button.ButtonStyle = UIElementButtonStyle.WindowsVistaToolbarButton;
                                ulEditor.ButtonsRight.Add(button);
                                ulEditor.Scrollbars = ScrollBars.Both;
                            }

                            // Reference properties get a picker button carrying their PropertyInfo
                            // in Tag; the click handler reads the dictionary id and filter from
                            // it. Dictionary "2305" is excluded from this button.
                            if (propertyInfo.Type == TypeProperty.Z_REF && propertyInfo.Dictionary != "2305")
                            {
                                var button = new EditorButton("...");
                                button.Text = "...";
                                button.ButtonStyle = UIElementButtonStyle.WindowsVistaToolbarButton;
                                button.Tag = propertyInfo;
                                ulEditor.ButtonsRight.Add(button);
                            }
                            // Button handlers are attached only when a button exists;
                            // BeforeEnterEditMode makes editors holding HTML text read-only.
                            if (ulEditor.ButtonsRight.Count > 0)
                            {
                                ulEditor.EditorButtonClick += UltraTextEditor_EditorButtonClick;
                                ulEditor.BeforeEnterEditMode += UltraEditor_BeforeEnterEditMode;
                            }

                            var val = visualDoc.GetValue(propertyName);
                            ulEditor.Text = (val != null ? val.ToString() : "");
                            ulEditor.Validated += UltraEditor_Validated;
                            ulEditor.Enter += UltraEditor_Enter;
                            // The property name in Tag is the key that Validated, refresh, error
                            // painting and error-list focus all use to find this editor's field.
                            ulEditor.Tag = propertyName;
                            // Cell j goes to column j + 1 because column 0 holds row captions; in
                            // a colcount block the same shift applies.
                            newPanel.Controls.Add(ulEditor, j + 1, i);
                            ulEditor.Dock = DockStyle.None;
                            FieldNameList.Add(propertyName);
                            control = ulEditor;
                        }
                        else
                        {
                            // A checkbox is used only when the property is flagged as a checkbox
                            // and is boolean or integer; other boolean properties fall through to
                            // the branches below.
                            if (((propertyInfo.IsCheckBoxType.HasValue) && (propertyInfo.IsCheckBoxType.Value)) &&
                                ((propertyType == TypeProperty.Z_BOOL) || (propertyType == TypeProperty.Z_INT)))
                            {
                                var ulCheckBox = new UltraCheckEditor();
                                ulCheckBox.UseAppStyling = false;
                                ulCheckBox.Appearance = appearanceEdit;
                                ulCheckBox.BorderStyle = UIElementBorderStyle.None;
                                ulCheckBox.Dock = DockStyle.Fill;
                                ulCheckBox.Margin = new Padding(0);
                                ulCheckBox.Text = "";
                                ulCheckBox.CheckAlign = ContentAlignment.MiddleCenter;
                                var val = visualDoc.GetValue(propertyName);
                                // A bool value is used as is; anything else counts as checked when
                                // it converts to a nonzero long, and null counts as unchecked.
                                bool value = false;
                                if (val is bool valBool)
                                    value = valBool;
                                else
                                    value = Convert.ToInt64(val ?? 0) != 0;
                                ulCheckBox.Checked = value;
                                ulCheckBox.CheckedChanged += UltraCheckEditor_CheckedChanged;
                                ulCheckBox.KeyDown += UltraNumericEditor_KeyDown;
                                ulCheckBox.Enter += UltraEditor_Enter;
                                ulCheckBox.Tag = propertyName;
                                newPanel.Controls.Add(ulCheckBox, j + 1, i);
                                ulCheckBox.Dock = DockStyle.None;
                                FieldNameList.Add(propertyName);
                                control = ulCheckBox;
                            }
                            else if (propertyType == TypeProperty.Z_DATE)
                            {
                                var ulDateTime = new UltraDateTimeEditor();
                                // Date fields whose editability is EDIT_R are read-only even when
                                // the form is editable.
                                ulDateTime.ReadOnly = propertyInfo.IsEditable == EEditableValue.EDIT_R;
                                ulDateTime.UseAppStyling = false;
                                ulDateTime.Appearance = appearanceEdit;
                                ulDateTime.BorderStyle = UIElementBorderStyle.None;
                                ulDateTime.Dock = DockStyle.Fill;
                                ulDateTime.Margin = new Padding(0);
                                // An empty date shows as a blank instead of a date, and any
                                // non-DateTime document value is shown as empty.
                                ulDateTime.Nullable = true;
                                ulDateTime.NullText = " ";
                                ulDateTime.MaskInput = "";
                                ulDateTime.FormatString = "dd.MM.yyyy";
                                ulDateTime.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
                                ulDateTime.PromptChar = ' ';
                                var val = visualDoc.GetValue(propertyName);
                                if (val is DateTime valDate)
                                    ulDateTime.Value = valDate;
                                else
                                    ulDateTime.Value = null;
                                ulDateTime.Validated += UltraEditor_Validated;
                                ulDateTime.KeyDown += UltraNumericEditor_KeyDown;
                                ulDateTime.Enter += UltraEditor_Enter;
                                ulDateTime.Tag = propertyName;
                                newPanel.Controls.Add(ulDateTime, j + 1, i);
                                ulDateTime.Dock = DockStyle.None;
                                FieldNameList.Add(propertyName);
                                control = ulDateTime;
                            }
                            else if (((propertyType == TypeProperty.Z_DECIMAL) && (digits > 0)))
                            {
                                var ulNumeric = new UltraNumericEditor();
                                ulNumeric.UseAppStyling = false;
                                ulNumeric.Appearance = appearanceEdit;
                                ulNumeric.BorderStyle = UIElementBorderStyle.None;
                                ulNumeric.Dock = DockStyle.Fill;
                                ulNumeric.Margin = new Padding(0);
                                ulNumeric.Nullable = true;
                                ulNumeric.NullText = " ";
                                ulNumeric.NumericType = NumericType.Double;
                                ulNumeric.MaxValue = double.MaxValue;
                                ulNumeric.MinValue = double.MinValue;
                                ulNumeric.PromptChar = ' ';
                                // Integer positions are 15 minus the decimal places and the
                                // leading minus allows negative input. For example, digits 2 gives
                                // "{double:-13.2}", and digits 4 gives "{double:-11.4}".
                                ulNumeric.MaskInput = $"{{double:-{15 - digits}.{digits}}}";
                                ulNumeric.Value = visualDoc.GetValue(propertyName);
                                ulNumeric.Validated += UltraEditor_Validated;
                                ulNumeric.KeyDown += UltraNumericEditor_KeyDown;
                                ulNumeric.Enter += UltraEditor_Enter;
                                ulNumeric.Tag = propertyName;
                                newPanel.Controls.Add(ulNumeric, j + 1, i);
                                ulNumeric.Dock = DockStyle.None;
                                FieldNameList.Add(propertyName);
                                control = ulNumeric;
                            }
                            else if (((propertyType == TypeProperty.Z_DECIMAL) && (digits == 0)) ||
                                     (propertyType == TypeProperty.Z_INT))
                            {
                                var ulNumeric = new UltraNumericEditor();
                                ulNumeric.UseAppStyling = false;
                                ulNumeric.Appearance = appearanceEdit;
                                ulNumeric.BorderStyle = UIElementBorderStyle.None;
                                ulNumeric.Dock = DockStyle.Fill;
                                ulNumeric.Margin = new Padding(0);
                                ulNumeric.Nullable = true;
                                ulNumeric.NullText = " ";
                                ulNumeric.NumericType = NumericType.Double;
                                ulNumeric.MaxValue = long.MaxValue;
                                ulNumeric.MinValue = long.MinValue;
                                ulNumeric.PromptChar = ' ';
                                // The mask takes no fraction digits, so an integer field gets a
                                // whole number. The range is limited to long even though the
                                // value type is double.
                                ulNumeric.MaskInput = "{double:-15.0}";
                                ulNumeric.Value = visualDoc.GetValue(propertyName);
                                ulNumeric.Validated += UltraEditor_Validated;
                                ulNumeric.KeyDown += UltraNumericEditor_KeyDown;
                                ulNumeric.Enter += UltraEditor_Enter;
                                ulNumeric.Tag = propertyName;
                                newPanel.Controls.Add(ulNumeric, j + 1, i);
                                ulNumeric.Dock = DockStyle.None;
                                FieldNameList.Add(propertyName);
                                control = ulNumeric;
                            }
                        }
                    }
                    else
                    {
                        var lblHeaderCell = new UltraLabel();
                        lblHeaderCell.Dock = DockStyle.Fill;
                        Appearance appearanceHeader = null;
                        string halign = null;
                        if (cells[j].Attributes["HAlign"] != null)
                            halign = cells[j].Attributes["HAlign"].Value;
                        string valign = null;
                        if (cells[j].Attributes["VAlign"] != null)
                            valign = cells[j].Attributes["VAlign"].Value;
                        // A cell's own alignment replaces the default only when HAlign or VAlign
                        // is one of the allowed words; otherwise the label keeps the control's
                        // default appearance.
                        if (HAlignVals.Contains(halign) || VAlignVals.Contains(valign))
                        {
                            appearanceHeader = new Appearance();
                            if (HAlignVals.Contains(halign))
                                appearanceHeader.TextHAlignAsString = halign;
                            if (VAlignVals.Contains(valign))
                                appearanceHeader.TextVAlignAsString = valign;
                            lblHeaderCell.Appearance = appearanceHeader;
                        }

                        lblHeaderCell.Text = cells[j].Attributes["text"].Value;
                        if (cells[j].Attributes["bold"] != null && cells[j].Attributes["bold"].Value == "1")
                            lblHeaderCell.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold,
                                GraphicsUnit.Point, ((byte)(204)));

                        int indent = 0;
                        if (cells[j].Attributes["level"] != null)
                            int.TryParse(cells[j].Attributes["level"].Value, out indent);
                        // Label cells are indented by inner padding (10 pixels per level), while
                        // caption rows use margin.
                        lblHeaderCell.Padding = new Size(10 * indent, 0);

                        // Explicit col and row attributes place a label anywhere in the grid. By
                        // default it goes to column j + 1 of the current row, as editors do.
                        int col = j + 1;
                        if (cells[j].Attributes["col"] != null)
                            int.TryParse(cells[j].Attributes["col"].Value, out col);

                        int row = i;
                        if (cells[j].Attributes["row"] != null)
                            int.TryParse(cells[j].Attributes["row"].Value, out row);
                        newPanel.Controls.Add(lblHeaderCell, col, row);
                        control = lblHeaderCell;

                        // A label becomes a frozen column header in two cases: the template marks
                        // it with headerh, or the block is still in row-header mode with more than
                        // 2 columns and more than 15 rows, so only long tables get automatic
                        // freezing.
                        if (
                            ((rowHeader) && (newPanel.ColumnCount > 2) && (rows.Count > 15)) ||
                            ((cells[j].Attributes["headerh"] != null) && (cells[j].Attributes["headerh"].Value == "1"))
                        )
                        {
                            // The scroll handler is removed before being added, so it is
                            // subscribed once however many header cells a block has.
                            ultraPanelTable.Scroll -= UltraPanelTable_Scroll;
                            var panelHeader = new UltraLabel();
                            panelHeader.Appearance = lblHeaderCell.Appearance;
                            panelHeader.Text = lblHeaderCell.Text;
                            panelHeader.Font = lblHeaderCell.Font;
                            panelHeader.Margin = lblHeaderCell.Margin;
                            panelHeader.BorderStyleOuter = UIElementBorderStyle.Solid;
                            headerHList.Add(panelHeader);
                            // The copy and the grid label point to each other through Tag: the
                            // second layout phase reads the label's position from the copy, and
                            // the label's Resize copies its size to the copy.
                            panelHeader.Tag = lblHeaderCell;
                            lblHeaderCell.Tag = panelHeader;
                            lblHeaderCell.Resize += UltraLabel_Resize;
                            ultraPanelTable.Scroll += UltraPanelTable_Scroll;
                        }

                        // Frozen row headers need both the block-level headerv flag and the cell's
                        // own headerv mark.
                        if (hasHeaderV &&
                            ((cells[j].Attributes["headerv"] != null) && (cells[j].Attributes["headerv"].Value == "1")))
                        {
                            ultraPanelTable.Scroll -= UltraPanelTable_Scroll;
                            var panelHeader = new UltraLabel();
                            panelHeader.Appearance = lblHeaderCell.Appearance;
                            panelHeader.Text = lblHeaderCell.Text;
                            panelHeader.Font = lblHeaderCell.Font;
                            indent = 0;
                            if (cells[j].Attributes["level"] != null)
                                int.TryParse(cells[j].Attributes["level"].Value, out indent);
                            panelHeader.Padding = new Size(10 * indent, 0);
                            panelHeader.BorderStyleOuter = UIElementBorderStyle.Solid;
                            headerVList.Add(panelHeader);
                            panelHeader.Tag = lblHeaderCell;
                            lblHeaderCell.Tag = panelHeader;
                            lblHeaderCell.Resize += UltraLabel_Resize;
                            ultraPanelTable.Scroll += UltraPanelTable_Scroll;
                        }
                    }

                    if (control != null)
                    {
                        int rowspan = 1;
                        if (cells[j].Attributes["rowspan"] != null)
                            int.TryParse(cells[j].Attributes["rowspan"].Value, out rowspan);
                        // Spans of 1 or less, and values that fail to parse, leave the default
                        // single cell.
                        if (rowspan > 1)
                            newPanel.SetRowSpan(control, rowspan);

                        int colspan = 1;
                        if (cells[j].Attributes["colspan"] != null)
                            int.TryParse(cells[j].Attributes["colspan"].Value, out colspan);
                        if (colspan > 1)
                            newPanel.SetColumnSpan(control, colspan);
                        // Once frozen column headers exist, controls created from then on scroll
                        // into view below the overlay when they get focus.
                        if (headerHList.Count > 0)
                            control.Enter += Control_Enter;
                    }
                }
            }

            // The grid is added to the scroll area only after it is complete, then errors are
            // painted because FieldNameList and the tags are now final.
            ultraPanelTable.ClientArea.Controls.Add(newPanel);
            panel = newPanel;

            PaintErrorsInControls();
        }
        catch (Exception ex)
        {
            // A failure while building is only traced; the finally block still restores layout,
            // the cursor and the wait indicator.
            System.Diagnostics.Trace.TraceError(ex.ToString());
        }
        finally
        {
            // Layouts are resumed from the new grid outward to the client area, then the wait
            // indicator is hidden, whether or not the build succeeded.
            if (newPanel != null)
            {
                panel = newPanel;
                newPanel.ResumeLayout(false);
                newPanel.PerformLayout();
            }

            this.ResumeLayout(false);
            PerformLayout();
            ultraPanelTable.ClientArea.ResumeLayout(true);
            ultraPanelTable.ClientArea.PerformLayout();
            this.Cursor = Cursors.Default;
            Globals.MainWindow.HideWait(res);
        }
        // Lets the pending layout run so grid labels have their final Left, Top and Size; the
        // overlay placement below copies those values.
        Application.DoEvents();

        try
        {
            ultraPanelTable.ClientArea.SuspendLayout();
            this.SuspendLayout();
            this.Cursor = Cursors.WaitCursor;

            int maxWidth = 0;
            int maxHeight = 0;
            // Each column-header copy goes onto the top overlay, 8 pixels larger than its label
            // and shifted 7 left and 4 up to cover the cell borders. For example, a label at (410,
            // 4) sized 136x20 gives a copy at (403, 0) sized 144x28. The overlay grows to the
            // largest right and bottom edges.
            foreach (var item in headerHList)
            {
                UltraLabel headerColumn = item.Tag as UltraLabel;
                if (panelHeaderH == null)
                {
                    panelHeaderH = new Panel();
                    EnableDoubleBuffering(panelHeaderH);
                    panelHeaderH.BorderStyle = BorderStyle.None;
                    panelHeaderH.Parent = ultraPanelTable.ClientArea;
                    panelHeaderH.Top = 1;
                    panelHeaderH.Left = 3;
                    panelHeaderH.BringToFront();
                    panelHeaderH.LocationChanged += PanelHeader_LocationChanged;
                }

                item.Parent = panelHeaderH;
                item.Size = headerColumn.Size;
                item.Height += 8;
                item.Width += 8;
                item.Left = headerColumn.Left - 7;
                item.Top = headerColumn.Top - 4;
                item.BringToFront();
                if ((item.Left + item.Width) > maxWidth)
                    maxWidth = item.Left + item.Width;
                if ((item.Top + item.Height) > maxHeight)
                    maxHeight = item.Top + item.Height;
            }

            if (panelHeaderH != null)
            {
                panelHeaderH.Width = maxWidth;
                panelHeaderH.Height = maxHeight;
                // The top overlay is shown only with at least 3 frozen column headers.
                panelHeaderH.Visible = headerHList.Count >= 3;
            }

            maxWidth = 0;
            maxHeight = 0;
            foreach (var item in headerVList)
            {
                UltraLabel headerRow = item.Tag as UltraLabel;
                if (panelHeaderV == null)
                {
                    panelHeaderV = new Panel();
                    EnableDoubleBuffering(panelHeaderV);
                    panelHeaderV.BorderStyle = BorderStyle.None;
                    panelHeaderV.Parent = ultraPanelTable.ClientArea;
                    // The left overlay starts 3 pixels above the first row header, and each copy's
                    // Top is relative to that start, so the copies line up with their rows at zero
                    // scroll.
                    panelHeaderV.Top = headerRow.Top - 3;
                    panelHeaderV.Left = 0;
                    panelHeaderV.BringToFront();
                    panelHeaderV.LocationChanged += PanelHeader_LocationChanged;
                }

                item.Parent = panelHeaderV;
                item.Size = headerRow.Size;
                item.Height += 8;
                item.Width += 8;
                item.Left = 0;
                item.Top = headerRow.Top - panelHeaderV.Top - 3;
                item.BringToFront();
                if ((item.Left + item.Width) > maxWidth)
                    maxWidth = item.Left + item.Width;
                if ((item.Top + item.Height) > maxHeight)
                    maxHeight = item.Top + item.Height;
            }

            if (panelHeaderV != null)
            {
                panelHeaderV.Width = maxWidth;
                panelHeaderV.Height = maxHeight;
                // The left overlay is shown only with at least 2 frozen row headers.
                panelHeaderV.Visible = headerVList.Count >= 2;
            }

            if (panelHeaderH != null && panelHeaderH.Visible && panelHeaderV != null && panelHeaderV.Visible &&
                panelHeaderB == null)
            {
                // The corner panel fills the top-left area where both overlays would overlap,
                // sized to the left overlay's width and the top overlay's height.
                panelHeaderB = new Panel();
                EnableDoubleBuffering(panelHeaderB);
                panelHeaderB.BorderStyle = BorderStyle.FixedSingle;
                panelHeaderB.Parent = ultraPanelTable.ClientArea;
                panelHeaderB.Top = 0;
                panelHeaderB.Left = 0;
                panelHeaderB.Width = panelHeaderV.Width;
                panelHeaderB.Height = panelHeaderH.Height;
                panelHeaderB.BringToFront();
                panelHeaderB.LocationChanged += PanelHeader_LocationChanged;
            }

            // The Next button is aligned to the grid's right edge, then kept at least 8 pixels
            // inside this control and at least 8 pixels right of the combo. For example, a grid
            // ending at 1200 in a 1040-wide control puts the button at 1040 - 8 - 100 = 932.
            ultraBtNext.Left = (panel.Left + panel.Width) - ultraBtNext.Width;
            if (ultraBtNext.Left > this.Width - 8 - ultraBtNext.Width)
                ultraBtNext.Left = this.Width - 8 - ultraBtNext.Width;
            if (ultraBtNext.Left < ultraComboEditor.Left + ultraComboEditor.Width + 8)
                ultraBtNext.Left = ultraComboEditor.Left + ultraComboEditor.Width + 8;

            // Previous is enabled when there is a block before this one, and Next when there is
            // one after it.
            ultraBtPrevious.Enabled = (blocks != null) && (blocks.Count > 0) && (currentBlockIndex > 0);
            ultraBtNext.Enabled = (blocks != null) && ((blocks.Count > currentBlockIndex + 1));

            if (currentBlockIndex != ultraComboEditor.SelectedIndex)
            {
                // The combo is synchronized with its handler detached, so this programmatic change
                // does not schedule another rebuild.
                ultraComboEditor.SelectionChanged -= UltraComboEditor_SelectionChanged;
                ultraComboEditor.SelectedIndex = currentBlockIndex;
                ultraComboEditor.SelectionChanged += UltraComboEditor_SelectionChanged;
            }
        }
        finally
        {
            this.ResumeLayout(false);
            PerformLayout();
            ultraPanelTable.ClientArea.ResumeLayout(true);
            ultraPanelTable.ClientArea.PerformLayout();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Reloads every field editor of the current grid from the document by its Tag, then reapplies
    /// error marks; called after each recalculation and after clear or refresh requests.
    /// </summary>
    private void RefreshAllVisibleFields()
    {
        if (panel == null)
            return;

        foreach (Control ctrl in panel.Controls)
        {
            string tag = ctrl.Tag as string;
            if (string.IsNullOrEmpty(tag)) continue;
            var val = visualDoc.GetValue(tag);
            switch (ctrl)
            {
                case UltraTextEditor textEditor:
                    textEditor.Text = val != null ? val.ToString() : "";
                    break;
                case UltraNumericEditor numEditor:
                    numEditor.Value = val;
                    break;
                case UltraCheckEditor checkEditor:
                    bool value = false;
                    // Uses the same conversion as checkbox creation: a bool as is, otherwise a
                    // nonzero long means checked and null means unchecked.
                    if (val is bool valBool)
                        value = valBool;
                    else
                        value = Convert.ToInt64(val ?? 0) != 0;
                    checkEditor.Checked = value;
                    break;
                case UltraDateTimeEditor dateEditor:
                    // Any value that is not a DateTime shows as empty.
                    dateEditor.Value = val as DateTime?;
                    break;
            }
        }
        PaintErrorsInControls();
    }

    /// <summary>
    /// Shows the focused field's description in the main window's status text, or clears it for
    /// unknown fields, then tells the subscribed callbacks with three false flags.
    /// </summary>
    private void UltraEditor_Enter(object sender, EventArgs e)
    {
        if (visualDoc == null || !(sender is Control ctrl) || ctrl.Tag == null)
        {
            return;
        }

        String fieldName = ctrl.Tag.ToString();
        PropertyInfo info = visualDoc.GetPropertyInfoByName(fieldName);
        if (info != null)
        {
            Globals.MainWindow.SetModernText(info.Description);
        }
        else
        {
            Globals.MainWindow.SetModernText("");
        }
        if (selectionChangedEventHandler != null)
        {
            DocOperationEnabledEventArgs eventArgs = new DocOperationEnabledEventArgs(false, false, false);
            selectionChangedEventHandler(null, eventArgs);
        }
    }

    /// <summary>
    /// Writes an edited text, numeric or date value to the document and, when AutoCalcDocument is
    /// set, recalculates and reloads every editor. ForceManualValidating also calls it directly
    /// before a block is replaced.
    /// </summary>
    private void UltraEditor_Validated(object sender, EventArgs e)
    {
        if (visualDoc == null || !(sender is Control ctrl) || ctrl.Tag == null)
            return;
        String propertyName = ctrl.Tag.ToString();
        object val = null;
        switch (ctrl)
        {
            case UltraTextEditor textEditor:
                val = textEditor.Text;
                break;
            case UltraNumericEditor numEditor:
                val = numEditor.Value;
                break;
            case UltraDateTimeEditor dateEditor:
                val = dateEditor.Value;
                break;
        }

        // Null is never written: an emptied numeric or date editor, or a sender of any other type,
        // leaves the document value as it is.
        if (val == null)
            return;
        // An unchanged value returns early, so leaving a field without editing it does not trigger
        // a recalculation.
        if (val.Equals(visualDoc.GetValue(propertyName)))
            return;
        var autoCalcEnabled = visualDoc.AutoCalcEnabled;
        try
        {
            // Automatic calculation is off while the single value is set; the script then runs at
            // most once, below, only when AutoCalcDocument is set.
            visualDoc.AutoCalcEnabled = false;
            visualDoc.SetValue(propertyName, val);

            if (this.AutoCalcDocument)
            {
                visualDoc.AutoCalcEnabled = true;
                // The script can read EditedFieldName during this run to know which field changed;
                // it is cleared again right after.
                visualDoc.Script.GlobalVarList["EditedFieldName"] = propertyName;
                visualDoc.Script.CalculateDocument();
                visualDoc.Script.GlobalVarList["EditedFieldName"] = "";
                RefreshAllVisibleFields();
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            // The document's own auto-calc flag is restored to its earlier value on every path,
            // including when an exception was caught and ignored.
            visualDoc.AutoCalcEnabled = autoCalcEnabled;
        }
    }

    private void UltraCheckEditor_CheckedChanged(object sender, EventArgs e)
    {
        var ctrl = sender as UltraCheckEditor;
        if (visualDoc == null || ctrl == null || ctrl.Tag == null)
            return;
        String propertyName = ctrl.Tag.ToString();
        
        // Same write-and-recalculate sequence as UltraEditor_Validated, but a checkbox stores 1 or
        // 0 instead of a bool.
        var autoCalcEnabled = visualDoc.AutoCalcEnabled;
        try
        {
            visualDoc.AutoCalcEnabled = false;
            visualDoc.SetValue(propertyName, ctrl.Checked ? 1 : 0);
            if (this.AutoCalcDocument)
            {
                visualDoc.AutoCalcEnabled = true;
                visualDoc.Script.GlobalVarList["EditedFieldName"] = propertyName;
                visualDoc.Script.CalculateDocument();
                visualDoc.Script.GlobalVarList["EditedFieldName"] = "";
                RefreshAllVisibleFields();
            }
        }
        catch (Exception ex)
        {
            // On failure the message is shown and the editors are reloaded from the document with
            // this handler detached, so resetting Checked does not fire another write.
            MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            ctrl.CheckedChanged -= UltraCheckEditor_CheckedChanged;
            RefreshAllVisibleFields();
            ctrl.CheckedChanged += UltraCheckEditor_CheckedChanged;
        }
        finally
        {
            visualDoc.AutoCalcEnabled = autoCalcEnabled;
        }
    }

    private void UltraTextEditor_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
        // The html button opens the HTML editor on the current value and, on confirmation, stores
        // the result. Non-empty HTML makes the editor read-only so it is changed only through the
        // dialog; an empty result returns it to the form's ReadOnly state.
        if (e.Button.Key == "html")
        {
            string src = null;
            if (e.Button.Editor.Value != null) 
                src = e.Button.Editor.Value.ToString();
            
            if (FormEditHTML.Run(src, out string str))
            {
                e.Button.Editor.Value = str;
                if (sender is not UltraTextEditor ultraTextEditor)
                    return;

                if (!string.IsNullOrEmpty(str))
                    ultraTextEditor.ReadOnly = true;
                else
                    ultraTextEditor.ReadOnly = ReadOnly;
                if (ultraTextEditor.Tag is string propertyName)
                {
                    // The value is written to the document at once instead of waiting for
                    // Validated. Only a refresh follows, with no script run.
                    visualDoc.SetValue(propertyName, ultraTextEditor.Text);
                    if (this.AutoCalcDocument)
                        RefreshAllVisibleFields();
                }
            }
        }
        else if (e.Button.Key == "...")
        {
            // The picker button opens the property's dictionary, fixed to the card's period date.
            var data = FDocData.FCardData.PERDATE;
            var prop = e.Button.Tag as PropertyInfo;
            string filter = prop.DicFilter;
            int id = Convert.ToInt32(prop.Dictionary);
            Dictionary<string, object> result = new();
            // With a filter, the dictionary table is loaded and filtered locally. Without one, the
            // dictionary id and period date go straight to FormZvitSpr.GetRecord.
            if (!string.IsNullOrEmpty(filter))
            {
                var refBook = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IRefBook)) as ZvitInterface.IRefBook;
                var sprConfig = refBook.GetZvitSprConfigById(id);
                var tableName = sprConfig.TableNameDictionary;
                if (!string.IsNullOrEmpty(tableName))
                {
                    var data2 = refBook.GetSprTable(tableName);
                    DataRow[] copyForRows;
                    try
                    {
                        // When the dictionary has validity date columns, the filter also keeps
                        // only rows valid on the period date, with a null end or begin counting as
                        // open. For example, filter KIND=1 and period date d become "(KIND=1) AND
                        // ((END >= 'd' OR END IS NULL) AND (BEGIN <= 'd' OR BEGIN IS NULL))" with
                        // the configured column names.
                        if (!string.IsNullOrEmpty(sprConfig.field_DataBegin) && !string.IsNullOrEmpty(sprConfig.field_DataEnd))
                        {
                            var filterDate = data.ToString("dd.MM.yyyy");
                            var sb = new System.Text.StringBuilder();
                            sb.Append(" AND (( " + sprConfig.field_DataEnd + " >= '" + filterDate +"' OR " + sprConfig.field_DataEnd + " IS NULL)");
                            sb.Append(" AND ( " + sprConfig.field_DataBegin + " <= '" + filterDate + "' OR " + sprConfig.field_DataBegin + " IS NULL))");
                            filter = "(" + filter + ")" + sb.ToString();
                            sb.Length = 0;
                        }
                        copyForRows = data2.Select(filter);
                    }
                    catch
                    {
                        // If DataTable.Select rejects the expression, every row is offered instead
                        // of none.
                        copyForRows = data2.Select();
                    }
                    // The clone has the same columns but no rows; columns described in the config
                    // get their captions and the grid hides the rest, as well as those the config
                    // marks not visible in the grid.
                    var dt2 = data2.Clone();
                    foreach (DataColumn column in dt2.Columns)
                    {
                        bool cloneit = false;
                        foreach (var field in sprConfig.FieldList)
                        {
                            if (field.Name.ToUpper() == column.ColumnName.ToUpper())
                            {
                                column.Caption = field.Caption;
                                if (!field.isVisible_in_grid)
                                    column.ExtendedProperties.Add("invisible", 1);
                                cloneit = true;
                                break;
                            }
                        }
                        
                        if (!cloneit)
                        {
                            column.ExtendedProperties.Add("invisible", 1);
                        }
                    }
                    foreach (DataRow dr in copyForRows)
                        dt2.ImportRow(dr);
                    dt2.ExtendedProperties.Add("dtreadonly", sprConfig.ReadOnly);

                    result = FormZvitSpr.GetRecord(dt2, e.Button.Editor.Value?.ToString() ?? string.Empty, sprConfig.NameDictionary);

                    dt2.Dispose();
                    data2.Dispose();
                }
                else
                {
                    // A filtered dictionary without a table name cannot be shown, so the click
                    // ends with this exception.
                    throw new System.Exception("Довідник не знайдено");
                }
            }
            else
            {
                result = FormZvitSpr.GetRecord(id, e.Button.Editor.Value?.ToString() ?? string.Empty, data, data, null);
            }

            // A selection is applied only when the result has more than one entry, so an empty
            // result leaves the editor value as it is.
            if (result.Count > 1)
            {
                // The value taken from the selected record is the configured DicFieldName, else
                // NAME for string dictionaries, else NUM as a long; if NUM cannot be parsed, the
                // value is cleared.
                if (!string.IsNullOrEmpty(prop.DicFieldName))
                {
                    e.Button.Editor.Value = result[prop.DicFieldName].ToString();
                }
                else if (prop.DicType == TypeProperty.Z_STRING)
                {
                    e.Button.Editor.Value = result["NAME"].ToString();
                }
                else if (long.TryParse(result["NUM"].ToString(), out long val))
                {
                    e.Button.Editor.Value = val;
                }
                else
                {
                    e.Button.Editor.Value = null;
                }
            }
        }
    }

    /// <summary>
    /// Text starting with "&lt;body", in any letter case, is HTML and is not edited inline; it
    /// stays read-only and is changed through the html button.
    /// </summary>
    private void UltraEditor_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
    {
        UltraTextEditor ctrl = sender as UltraTextEditor;
        if ((ctrl != null) && (ctrl.Text != null) && (ctrl.Text.ToLower().StartsWith("<body")))
        {
            ctrl.ReadOnly = true;
        }
    }
    
    /// <summary>
    /// Up moves focus to the previous tab stop, Down and Enter to the next, looking inside nested
    /// containers and wrapping at the ends. Handled stops the editor's own reaction to the key.
    /// Senders that are not EditorButtonControlBase are ignored.
    /// </summary>
    private void UltraNumericEditor_KeyDown(object sender, KeyEventArgs e)
    {
        var ctrl = sender as EditorButtonControlBase;
        if (ctrl == null)
            return;

        switch (e.KeyData)
        {
            case Keys.Up:
                this.SelectNextControl(ctrl, false, true, true, true);
                e.Handled = true;
                break;
            case Keys.Down:
                this.SelectNextControl(ctrl, true, true, true, true);
                e.Handled = true;
                break;
            case Keys.Enter:
                this.SelectNextControl(ctrl, true, true, true, true);
                e.Handled = true;
                break;
        }
    }

    private void ultraBtPrevious_Click(object sender, EventArgs e)
    {
        // The guards match the Enabled state set at the end of SetBlock, so a click that reaches
        // here while disabled still cannot leave the block range.
        if (blocks == null || blocks.Count <= 0 || currentBlockIndex <= 0)
            return;
        currentBlockIndex--;
        SetBlock();
    }

    private void ultraBtNext_Click(object sender, EventArgs e)
    {
        if (blocks == null || currentBlockIndex + 1 >= blocks.Count)
            return;
        currentBlockIndex++;
        SetBlock();
    }

    /// <summary>
    /// A selection equal to the current block is ignored; this is the case when SetBlock or the
    /// picker already set it.
    /// </summary>
    private void UltraComboEditor_SelectionChanged(object sender, EventArgs e)
    {
        if (currentBlockIndex == ultraComboEditor.SelectedIndex)
            return;

        currentBlockIndex = ultraComboEditor.SelectedIndex;
        // The rebuild is deferred with BeginInvoke so the combo finishes its own selection
        // handling before its surroundings are rebuilt.
        BeginInvoke(new Action(() =>
        {
            SetBlock();
        }
        ));
    }

    private void ultraComboEditor_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
        // Opens the block list with the current one-based number preselected. CODE in the returned
        // row is the zero-based block index; setting SelectedIndex to it raises SelectionChanged,
        // which rebuilds the block.
        var dic = FormZvitSpr.GetRecord(table, (currentBlockIndex + 1).ToString(), "Кроки майстра заповнення");
        if (dic == null || dic.Count < 1)
            return;

        var id = Convert.ToInt32(dic["CODE"].ToString());

        if (currentBlockIndex == id)
            return;

        ultraComboEditor.SelectedIndex = id;
    }

    #region Other methods

    public void SetControls(Action<Control.ControlCollection> setControls)
    {
        _setControls = setControls;
    }

    /// <summary>
    /// Когда контрол с блоком получает фокус, его надо расположить так, чтобы было видно ЗАГОЛОВОК.
    /// </summary>
    private void Control_Enter(object sender, EventArgs e)
    {
        // Scrolls up so a newly focused control is not hidden under the top overlay. With header
        // height 60, control Top 200 and scroll 180, the visible top is 20, so pStart = 5 + 60 -
        // 20 = 45 and the scroll becomes 135. The control then sits 65 pixels below the top, clear
        // of the header. If the scroll is smaller than pStart, it goes to 0.
        if (!(sender is Control ctrl) || panelHeaderH == null)
            return;

        int scrollY = ultraPanelTable.ClientArea.VerticalScroll.Value;
        // Если панель заголовка длиннее
        if (panelHeaderH.Height > (ctrl.Top - scrollY))
        {
            int pStart = 5 + panelHeaderH.Height - (ctrl.Top - scrollY);
            if (scrollY >= pStart)
            {
                ultraPanelTable.ClientArea.VerticalScroll.Value = scrollY - pStart;
            }
            else
            {
                ultraPanelTable.ClientArea.VerticalScroll.Value = 0;
            }
        }
    }

    /// <summary>
    /// Всегда возвращает PanelHeader в 0/1
    /// </summary>
    private void PanelHeader_LocationChanged(object sender, EventArgs e)
    {
        // AutoScroll moves every child of the scroll area, including the overlays. Putting them
        // back at fixed coordinates is what keeps the header copies frozen while the grid scrolls
        // under them.
        if ((panelHeaderH != null) && (panelHeaderH.Top != 1))
            panelHeaderH.Top = 1;
        if ((panelHeaderV != null) && (panelHeaderV.Left != 0))
            panelHeaderV.Left = 0;
        if ((panelHeaderB != null) && (panelHeaderB.Top != 0))
            panelHeaderB.Top = 0;
        if ((panelHeaderB != null) && (panelHeaderB.Left != 0))
            panelHeaderB.Left = 0;
    }

    /// <summary>
    /// Keeps a frozen copy the same size as its grid label after later resizes.
    /// </summary>
    private void UltraLabel_Resize(object sender, EventArgs e)
    {
        UltraLabel ctrl = sender as UltraLabel;
        if (ctrl != null)
            if (ctrl.Tag is UltraLabel otherCtrl)
                otherCtrl.Size = ctrl.Size;
    }

    /// <summary>
    /// After a thumb drag, the overlay that moves along the scrolled axis is put back at its fixed
    /// coordinate, alongside the LocationChanged pinning.
    /// </summary>
    private void UltraPanelTable_Scroll(object sender, ScrollEventArgs e)
    {
        if ((panelHeaderH != null) && (e.ScrollOrientation == ScrollOrientation.VerticalScroll) &&
            (e.Type == ScrollEventType.ThumbPosition))
            panelHeaderH.Top = 1;
        if ((panelHeaderV != null) && (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) &&
            (e.Type == ScrollEventType.ThumbPosition))
            panelHeaderV.Left = 0;
        if ((panelHeaderB != null) && (e.ScrollOrientation == ScrollOrientation.VerticalScroll) &&
            (e.Type == ScrollEventType.ThumbPosition))
            panelHeaderB.Top = 0;
        if ((panelHeaderB != null) && (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) &&
            (e.Type == ScrollEventType.ThumbPosition))
            panelHeaderB.Left = 0;
    }
    /// <summary>
    /// DoubleBuffered is protected on Control, so it is set through reflection; if the property
    /// cannot be found or set, the control is left unchanged.
    /// </summary>
    private static void EnableDoubleBuffering(Control c)
    {
        if (c == null) return;
        try
        {
            var prop = typeof(Control).GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (prop != null) prop.SetValue(c, true, null);
        }
        catch
        {
        }
    }
    #endregion Other methods

    #region Component Designer generated code

    /// <summary>
    /// Освобождение ресурсов
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Designer-owned components, such as the binding source, are disposed here. Generated
        // grids are disposed through CleanupSafe and the normal child disposal of the base class.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: a top strip holds the Previous and Next buttons, the block combo with its
    /// picker button and the block title, and the filled, auto-scrolling ultraPanelTable below
    /// hosts each generated grid and the header overlays.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("dic");
        this.ultraLabelBlock = new Infragistics.Win.Misc.UltraLabel();
        this.ultraPanelTable = new Infragistics.Win.Misc.UltraPanel();
        this.ultraBtNext = new DevExpress.XtraEditors.SimpleButton();
        this.ultraBtPrevious = new DevExpress.XtraEditors.SimpleButton();
        this.mainDSBS = new System.Windows.Forms.BindingSource(this.components);
        this.ultraComboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
        this.ultraPanelTop = new Infragistics.Win.Misc.UltraPanel();
        this.ultraPanelTable.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mainDSBS)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor)).BeginInit();
        this.ultraPanelTop.SuspendLayout();
        this.SuspendLayout();
        // 
        // ultraLabelBlock
        // 
        this.ultraLabelBlock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
        appearance1.ImageVAlign = Infragistics.Win.VAlign.Bottom;
        appearance1.TextHAlignAsString = "Left";
        appearance1.TextVAlignAsString = "Middle";
        this.ultraLabelBlock.Appearance = appearance1;
        this.ultraLabelBlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
        this.ultraLabelBlock.Location = new System.Drawing.Point(18, 44);
        this.ultraLabelBlock.Name = "ultraLabelBlock";
        this.ultraLabelBlock.Size = new System.Drawing.Size(1006, 62);
        this.ultraLabelBlock.TabIndex = 9;
        // 
        // ultraPanelTable
        // 
        this.ultraPanelTable.AutoScroll = true;
        this.ultraPanelTable.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ultraPanelTable.Location = new System.Drawing.Point(0, 119);
        this.ultraPanelTable.Margin = new System.Windows.Forms.Padding(10);
        this.ultraPanelTable.Name = "ultraPanelTable";
        this.ultraPanelTable.Size = new System.Drawing.Size(1040, 605);
        this.ultraPanelTable.TabIndex = 8;
        // 
        // ultraBtNext
        // 
        this.ultraBtNext.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.ultraBtNext.Appearance.Options.UseFont = true;
        this.ultraBtNext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.ultraBtNext.Location = new System.Drawing.Point(924, 11);
        this.ultraBtNext.Name = "ultraBtNext";
        this.ultraBtNext.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
        this.ultraBtNext.Size = new System.Drawing.Size(100, 25);
        this.ultraBtNext.TabIndex = 2;
        this.ultraBtNext.Text = "Далі >>";
        this.ultraBtNext.Click += new System.EventHandler(this.ultraBtNext_Click);
        // 
        // ultraBtPrevious
        // 
        this.ultraBtPrevious.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.ultraBtPrevious.Appearance.Options.UseFont = true;
        this.ultraBtPrevious.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.ultraBtPrevious.Location = new System.Drawing.Point(13, 11);
        this.ultraBtPrevious.Name = "ultraBtPrevious";
        this.ultraBtPrevious.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
        this.ultraBtPrevious.Size = new System.Drawing.Size(100, 25);
        this.ultraBtPrevious.TabIndex = 0;
        this.ultraBtPrevious.Text = "<< Назад";
        this.ultraBtPrevious.Click += new System.EventHandler(this.ultraBtPrevious_Click);
        // 
        // ultraComboEditor
        // 
        editorButton1.Key = "dic";
        editorButton1.Text = "...";
        this.ultraComboEditor.ButtonsRight.Add(editorButton1);
        this.ultraComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
        this.ultraComboEditor.Location = new System.Drawing.Point(119, 14);
        this.ultraComboEditor.MaxDropDownItems = 25;
        this.ultraComboEditor.Name = "ultraComboEditor";
        this.ultraComboEditor.Size = new System.Drawing.Size(662, 21);
        this.ultraComboEditor.TabIndex = 1;
        this.ultraComboEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditor_EditorButtonClick);
        // 
        // ultraPanelTop
        // 
        this.ultraPanelTop.AutoScroll = true;
        this.ultraPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.ultraPanelTop.Location = new System.Drawing.Point(0, 0);
        this.ultraPanelTop.Name = "ultraPanelTop";
        this.ultraPanelTop.Size = new System.Drawing.Size(1040, 119);
        this.ultraPanelTop.TabIndex = 10;
        // 
        // UCEFormIFRSDocEdit
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.ultraPanelTable);
        this.Controls.Add(this.ultraComboEditor);
        this.Controls.Add(this.ultraLabelBlock);
        this.Controls.Add(this.ultraBtNext);
        this.Controls.Add(this.ultraBtPrevious);
        this.Controls.Add(this.ultraPanelTop);
        this.Name = "UCEFormIFRSDocEdit";
        this.Size = new System.Drawing.Size(1040, 724);
        this.ultraPanelTable.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mainDSBS)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor)).EndInit();
        this.ultraPanelTop.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion Component Designer generated code
}
