/*
 * Connects the editor controls on a TableLayoutPanel to one PropertyXInfo picked in the designer
 * tree, so a table's caption or a field's name, code, type, size, date format, formula and money
 * flags can be edited. SetPropInfo first sends any pending edits to the save delegate, then clears
 * the controls and loads the new property into them. Fields are loaded as a clone and tables as
 * the object itself. Any text or check change marks the adapter modified. Validating handlers
 * check names and codes. ToProperty copies the controls back into the working copy only when a
 * save is triggered.
 */
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.Resource;
using ZvitShared.TextControl;
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EvreTix.RTFDoc.RTFDsgn;
using Utils = ZvitClientInterface.Utils;

/// <summary>
/// Controls are looked up by name on the panel, and event handlers are attached in the constructor
/// and detached in Dispose, so each adapter must be disposed before another adapter is built on the
/// same panel.
/// </summary>
public class DsgnRtfPropInfoAdapter : IDisposable
{
    #region Fields

    /// <summary>
    /// Receives the edited copy and the original on save; the read-only instance passes null, so
    /// OnSavePropInfo never fires for it.
    /// </summary>
    protected readonly SaveEditedPropInfoEventHandler _SaveEditedPropInfoDelegate;

    protected RTFDocument _RTFDocument;
    protected readonly TableLayoutPanel _LayoutPanel;
    /// <summary>
    /// When set, validation passes everything through, saves are skipped, and the check editors are
    /// kept disabled.
    /// </summary>
    protected bool _OnlyViewMode;

    /// <summary>
    /// Set by every TextChanged or CheckedChanged of the panel's editors and cleared only at the
    /// end of SetPropInfo, after loading has fired those events.
    /// </summary>
    protected bool _Modified;
    /// <summary>
    /// Working object shown in the controls; a clone for fields and the original object itself for
    /// tables.
    /// </summary>
    protected PropertyXInfo _PropInfoCopy;
    protected PropertyXInfo _PropInfo;
    protected PropertyXInfo _TablePropInfo;
    protected UltraTreeNode _PropNode;
    protected bool _IsTablePropInfo;
    /// <summary>
    /// Decided in SetPropInfo from the node kind; it locks the code, type, size and formula editors
    /// and is passed on to the save handler.
    /// </summary>
    protected bool _ReadOnly;

    /// <summary>
    /// Result of the last Validating check, exposed through CancelValidate so callers can refuse to
    /// leave a row with invalid input.
    /// </summary>
    private bool _CancelValidate;
    /// <summary>
    /// While true, the formula editor stays read-only whatever SetReadOnly or the node kind would
    /// allow.
    /// </summary>
    private bool _ReadOnlyEvaluation;

    #endregion Fields

    #region Controls

    private UltraComboEditor _cbType;

    /// <summary>
    /// Controls are resolved lazily by name from the panel and cached; a missing control throws
    /// InvalidOperationException on first access.
    /// </summary>
    private UltraComboEditor cbType
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            _cbType ??= (UltraComboEditor)GetControlByName("cbType");

            return _cbType;
        }
    }

    private UltraComboEditor _cbDateFormat;

    private UltraComboEditor cbDateFormat
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            _cbDateFormat ??= (UltraComboEditor)GetControlByName("cbDateFormat");

            return _cbDateFormat;
        }
    }

    private UltraTextEditor _edName;

    private UltraTextEditor edName
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            _edName ??= (UltraTextEditor)GetControlByName("edName");

            return _edName;
        }
    }

    private UltraTextEditor _edID;

    private UltraTextEditor edID
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            _edID ??= (UltraTextEditor)GetControlByName("edID");

            return _edID;
        }
    }

    private UltraTextEditor _edFormula;

    private UltraTextEditor edFormula
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            _edFormula ??= (UltraTextEditor)GetControlByName("edFormula");

            return _edFormula;
        }
    }

    private UltraNumericEditor _edMT;

    private UltraNumericEditor edMT
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            _edMT ??= (UltraNumericEditor)GetControlByName("edMT");

            return _edMT;
        }
    }

    private UltraCheckEditor _uChEditorInEForm;

    private UltraCheckEditor uChEditorInEForm
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            _uChEditorInEForm ??= (UltraCheckEditor)GetControlByName("uChEditorInEForm");

            return _uChEditorInEForm;
        }
    }

    private UltraCheckEditor _uChEditorNumStr;

    private UltraCheckEditor uChEditorNumStr
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            _uChEditorNumStr ??= (UltraCheckEditor)GetControlByName("uChEditorNumStr");

            return _uChEditorNumStr;
        }
    }

    private UltraCheckEditor _uChEditorTriads;

    private UltraCheckEditor uChEditorTriads
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            _uChEditorTriads ??= (UltraCheckEditor)GetControlByName("uChEditorTriads");

            return _uChEditorTriads;
        }
    }

    private UltraLabel _uLMaxLength;

    private UltraLabel uLMaxLength
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            _uLMaxLength ??= (UltraLabel)GetControlByName("uLMaxLength");

            return _uLMaxLength;
        }
    }

    #endregion Controls

    #region DsgnRtfPropInfoAdapter

    /// <summary>
    /// Fields must be assigned before Init, because Init walks _LayoutPanel and fills the combo
    /// boxes.
    /// </summary>
    public DsgnRtfPropInfoAdapter(RTFDocument rtfDoc, TableLayoutPanel layoutPanel, SaveEditedPropInfoEventHandler savePropInfoDelegate)
    {
        _LayoutPanel = layoutPanel;
        _RTFDocument = rtfDoc;
        _SaveEditedPropInfoDelegate = savePropInfoDelegate;

        Init();
    }

    /// <summary>
    /// _OnlyViewMode is set by the object initializer, which runs after the constructor's Init, so
    /// the handlers are still attached but every check and save is bypassed.
    /// </summary>
    public static DsgnRtfPropInfoAdapter GetReadOnlyInstance(RTFDocument rtfDoc, TableLayoutPanel layoutPanel)
    {
        var adapter = new DsgnRtfPropInfoAdapter(rtfDoc, layoutPanel, null) { _OnlyViewMode = true };

        adapter.edName.ReadOnly = true;
        adapter.edID.ReadOnly = true;
        adapter.edFormula.ReadOnly = true;
        adapter.edMT.ReadOnly = true;
        adapter.cbType.ReadOnly = true;
        adapter.cbDateFormat.ReadOnly = true;
        adapter.uChEditorInEForm.Enabled = false;
        adapter.uChEditorNumStr.Enabled = false;
        adapter.uChEditorTriads.Enabled = false;
        return adapter;
    }

    /// <summary>
    /// Toggles editability without reloading. The formula editor follows val only when
    /// ReadOnlyEvaluation is off; otherwise it is forced to read-only, so SetReadOnly(false) never
    /// unlocks it.
    /// </summary>
    public void SetReadOnly(bool val)
    {
        _OnlyViewMode = val;
        edName.ReadOnly = val;
        edID.ReadOnly = val;

        if (!_ReadOnlyEvaluation)
        {
            edFormula.ReadOnly = val;
        }
        else if (!edFormula.ReadOnly)
        {
            edFormula.ReadOnly = true;
        }
        edMT.ReadOnly = val;
        cbType.ReadOnly = val;
        cbDateFormat.ReadOnly = val;

        uChEditorInEForm.Enabled = !val;
        uChEditorNumStr.Enabled = !val;
        uChEditorTriads.Enabled = !val;
    }

    /// <summary>
    /// Attaches change and validation handlers to each direct child of the panel except UltraPanel
    /// containers, then fills the type and date-format lists.
    /// </summary>
    private void Init()
    {
        //привязать переопределённые события валидации ко всем контролам на пэнеле
        foreach (Control ctrl in _LayoutPanel.Controls)
        {
            if (ctrl is UltraPanel)
            {
                continue;
            }
            ctrl.Validating += ctrl_Validating;
            if (ctrl.Name == "cbType")
            {
                (ctrl as UltraComboEditor).SelectionChanged += cbType_SelectionChanged;
            }
            // Labels are left out of TextChanged, so cbType_SelectionChanged changing
            // uLMaxLength.Text does not mark the property modified.
            if (ctrl is UltraLabel == false)
            {
                ctrl.TextChanged += ctrl_TextChanged;
            }
            // Check editors are also wired through CheckedChanged, so ticking a box counts as a
            // modification.
            if (ctrl is UltraCheckEditor)
            {
                (ctrl as UltraCheckEditor).CheckedChanged += ctrl_TextChanged;
            }
        }

        // Each item's DataValue is the TypeProperty written back in ToProperty. long_ is absent
        // from the list, which is why PopulatePropTableWithPropInfo maps it to date.
        cbType.Items.Add(TypeProperty.string_, RTFDsg.DTStr);
        cbType.Items.Add(TypeProperty.money, RTFDsg.DTNum);
        cbType.Items.Add(TypeProperty.date, RTFDsg.DTDate);
        cbType.Items.Add(TypeProperty.time, RTFDsg.DTTime);
        cbType.Items.Add(TypeProperty.memo, RTFDsg.DTLong);

        // First day of the current month, used only as sample text; on the 17th, AddDays(1 - 17)
        // moves back 16 days to the 1st.
        DateTime tFirstDayOfMonth = DateTime.Now.Date.AddDays(1 - DateTime.Now.Day);

        // DataValue is the format string stored in CustomDateFormat; the display text is the
        // sample date rendered with that format in the uk-UA culture.
        cbDateFormat.Items.Add("dd.MM.yyyy", tFirstDayOfMonth.ToString("dd.MM.yyyy", CultureInfo.GetCultureInfo("uk-UA")));
        cbDateFormat.Items.Add("dd MMMM yyyy", tFirstDayOfMonth.ToString("dd MMMM yyyy", CultureInfo.GetCultureInfo("uk-UA")));
        cbDateFormat.Items.Add("dd.MM.yy", tFirstDayOfMonth.ToString("dd.MM.yy", CultureInfo.GetCultureInfo("uk-UA")));
    }

    void ctrl_TextChanged(object sender, EventArgs e)
    {
        _Modified = true;
    }

    /// <summary>
    /// Searches only the panel's direct children, in collection order, and returns the first name
    /// match.
    /// </summary>
    protected Control GetControlByName(string ctrlName)
    {
        foreach (Control ctrl in _LayoutPanel.Controls)
        {
            if (ctrl.Name == ctrlName)
            {
                return ctrl;
            }
        }

        throw new InvalidOperationException(string.Format("Control with name {0} is not exists in control collection", ctrlName));
    }

    public bool CancelValidate
    {
        get
        {
            return _CancelValidate;
        }
    }

    public void ResetRtfDoc(RTFDocument rtfDoc)
    {
        _RTFDocument = rtfDoc;
    }

    /// <summary>
    /// Shared Validating handler. Setting e.Cancel keeps focus on the offending control, and the
    /// outcome is mirrored into _CancelValidate on every path.
    /// </summary>
    private void ctrl_Validating(object sender, CancelEventArgs e)
    {
        // View-only mode adds no checks and only records whatever Cancel value the event already
        // carries.
        if (_OnlyViewMode)
        {
            _CancelValidate = e.Cancel;
            return;
        }
        // For tables only the caption edited in edName is checked.
        if (_IsTablePropInfo)//если это ТАБЛИЦА
        {
            //значение для названия не может быть пустым
            if ((sender as Control).Name == "edName" && string.IsNullOrEmpty(edName.Text))
            {
                e.Cancel = true;
                MsgBox.Show(RTFDsg.NeedValue, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            _CancelValidate = e.Cancel;
            return;
        }//если это ПОЛЕ
        else
        {
            // The code checks run in sequence, and each runs only if the previous ones passed, so
            // the user sees one message at a time.
            if ((sender as Control).Name == "edID")
            {
                //значение для кода не может быть пустым
                if (string.IsNullOrEmpty(edID.Text))
                {
                    e.Cancel = true;
                    MsgBox.Show(RTFDsg.NeedValue, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                //код должен соответствовать рег. выражению  и не может начинаться с числа !!!!
                if (e.Cancel == false)
                {
                    // The code must start with a Latin letter followed only by letters, digits or
                    // underscores; "A_1" passes, while "1A" and "A-1" are rejected.
                    var re = new Regex(@"^[A-Za-z][A-Za-z0-9_]*$");
                    e.Cancel = !re.IsMatch(edID.Text);
                    if (e.Cancel)
                    {
                        MsgBox.Show(RTFDsg.IDError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                //код не должен совпадать с кодом уже существующих полей.
                if (e.Cancel == false)
                {
                    // The duplicate check looks up the upper-cased, trimmed code among the
                    // document's class properties. A hit is allowed only when it equals the
                    // working copy's Name, which is the code as loaded, because ToProperty writes
                    // the name only on save.
                    var tCode = edID.Text.ToUpper().Trim();
                    var prFind = Utils.FindPropertyInfo(_RTFDocument.Class.Properties, tCode);
                    if (prFind != null && _PropInfoCopy.Name != tCode)
                    {
                        e.Cancel = true;
                        MsgBox.Show(RTFDsg.ColAlreadyExists, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }//значение для названия не может быть пустым
            else if ((sender as Control).Name == "edName" && string.IsNullOrEmpty(edName.Text))
            {
                e.Cancel = true;
                MsgBox.Show(RTFDsg.NeedValue, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        //если хоть что-то не прошло валидацию - отменяем, и делам так что бы пользователь видел где ошибка
        if (e.Cancel)
        {
            (sender as Control).Select();
            (sender as Control).Focus();
        }
        _CancelValidate = e.Cancel;
    }

    /// <summary>
    /// Switches the panel to another property. Pending edits of the current one are saved first,
    /// then the panel is cleared and refilled. Painting of all editors is suspended until the
    /// finally block, even if loading throws.
    /// </summary>
    public void SetPropInfo(PropertyXInfo pInfo, PropertyXInfo pTableInfo, UltraTreeNode activeNode, RTFTreeNodeKind fldKind)
    {
        try
        {
            edName.BeginUpdate();
            edID.BeginUpdate();
            edFormula.BeginUpdate();
            edMT.BeginUpdate();
            cbType.BeginUpdate();
            cbDateFormat.BeginUpdate();
            uChEditorInEForm.BeginUpdate();
            uChEditorNumStr.BeginUpdate();
            uChEditorTriads.BeginUpdate();
            //сохранить все изменения с тек. PropInfo
            OnSavePropInfo();
            //очистить поля адаптера
            ClearTablePropInfo();
            //все данные помеить в копию PropInfo
            PropertyXInfo tPropInfo;
            if (fldKind == RTFTreeNodeKind.Table)//если таблица то копию не создаём
            {
                // Tables are edited in place without a clone; only their Description is ever
                // written back.
                _IsTablePropInfo = true;
                tPropInfo = pInfo;
            }
            else//если не таблица, то копируем для того, что бы успеть сделать ROLLBACK изменений
            {
                // A field is edited on a clone, so the original stays unchanged until the save
                // handler receives both objects.
                tPropInfo = pInfo.GetCloneProperty();
            }
            //для простых полей делаем поля только для чтения если она ссылается на справочник, для остальных записи о нельзя редактировать
            bool wasReadonly = (fldKind == RTFTreeNodeKind.Field ||
                                (fldKind == RTFTreeNodeKind.Variable && (string.IsNullOrEmpty(pInfo.Dictionary)))) ? false : true;
            // readOnly is false only for Field nodes and for Variable nodes without a Dictionary;
            // a Table node or a Variable with a Dictionary gives true.
            PopulatePropTableWithPropInfo(tPropInfo, wasReadonly);

            // These references are set after loading because ClearTablePropInfo has just nulled
            // them.
            _TablePropInfo = pTableInfo;
            _PropInfo = pInfo;
            _PropNode = activeNode;
            // Reset last, because filling the controls above fired TextChanged and set _Modified
            // to true.
            _Modified = false;
        }
        finally
        {
            edName.EndUpdate();
            edID.EndUpdate();
            edFormula.EndUpdate();
            edMT.EndUpdate();
            cbType.EndUpdate();
            cbDateFormat.EndUpdate();
            uChEditorInEForm.EndUpdate();
            uChEditorNumStr.EndUpdate();
            uChEditorTriads.EndUpdate();
            // Check editors are repainted explicitly after EndUpdate so their new Checked states
            // show.
            uChEditorInEForm.Refresh();
            uChEditorNumStr.Refresh();
            uChEditorTriads.Refresh();
        }
    }

    /// <summary>
    /// Drops every reference to the current property and disables all editors, so nothing can be
    /// saved until a new property is loaded.
    /// </summary>
    public void ClearTablePropInfo()
    {
        //на всякий случай чтобы не осталось ссылок на PropertyInfo
        _PropInfoCopy = null;
        _TablePropInfo = null;
        _PropInfo = null;
        _PropNode = null;
        _IsTablePropInfo = false;
        _CancelValidate = false;
        //очитстиь поля
        edName.Text = string.Empty;
        edID.Text = string.Empty;
        edFormula.Text = string.Empty;
        edMT.Value = 0;
        uChEditorNumStr.Checked = false;
        uChEditorTriads.Checked = false;
        uChEditorInEForm.Checked = false;

        // The handler is detached while the selection is set to -1, because
        // cbType_SelectionChanged reads SelectedItem.DataValue and would fail on an empty
        // selection.
        cbType.SelectionChanged -= cbType_SelectionChanged;
        cbType.SelectedIndex = -1;
        cbDateFormat.SelectedIndex = -1;
        cbType.SelectionChanged += cbType_SelectionChanged;
        //закрыть панель для ввода значений
        edName.Enabled = false;
        edID.Enabled = false;
        edFormula.Enabled = false;
        edMT.Enabled = false;
        cbType.Enabled = false;
        cbDateFormat.Enabled = false;
        uChEditorInEForm.Enabled = false;
        uChEditorNumStr.Enabled = false;
        uChEditorTriads.Enabled = false;
    }

    public void SaveTablePropInfo()
    {
        OnSavePropInfo();
    }

    /// <summary>
    /// A save happens only if editing is allowed, a delegate exists, something changed, and both
    /// the original and the copy are loaded; otherwise edits are silently dropped.
    /// </summary>
    protected virtual void OnSavePropInfo()
    {
        if (!_OnlyViewMode && _SaveEditedPropInfoDelegate != null && _Modified && _PropInfo != null && _PropInfoCopy != null)
        {
            // GetProperty first copies the control values into _PropInfoCopy, so the handler
            // receives the edited state.
            _SaveEditedPropInfoDelegate.Invoke(this, new SaveEditedPropInfoEventArgs(GetProperty(), _PropInfo, _TablePropInfo, _PropNode, _ReadOnly, _IsTablePropInfo));
        }
    }

    /// <summary>
    /// Fills the controls from newPInfo, or from an empty PropertyXInfo when it is null, and stores
    /// it as the working copy.
    /// </summary>
    protected virtual void PopulatePropTableWithPropInfo(PropertyXInfo newPInfo, bool readOnly)
    {
        if (newPInfo == null)
        {
            _PropInfoCopy = new PropertyXInfo();
        }
        else
        {
            _PropInfoCopy = newPInfo;
        }
        _ReadOnly = readOnly;
        //если это таблица
        if (_IsTablePropInfo)
        {
            edName.Enabled = true;
            edName.Text = _PropInfoCopy.Description;

            return;
        }
        //если это поле
        edName.Enabled = true;
        edID.Enabled = true;
        edFormula.Enabled = true;
        edMT.Enabled = true;
        cbType.Enabled = true;
        cbDateFormat.Enabled = true;
        // Check editors stay disabled in view-only mode even though the other editors are enabled
        // here.
        if (!_OnlyViewMode)
        {
            uChEditorInEForm.Enabled = true;
            uChEditorNumStr.Enabled = true;
            uChEditorTriads.Enabled = true;
        }
        // The first format is selected as the default; the loop has no break, so the last matching
        // item wins if the stored format matches more than one.
        cbDateFormat.SelectedIndex = 0;
        if (!string.IsNullOrEmpty(_PropInfoCopy.CustomDateFormat))
        {
            for (int i = 0; i < cbDateFormat.Items.Count; i++)
            {
                if (cbDateFormat.Items[i].DataValue.ToString() == _PropInfoCopy.CustomDateFormat)
                {
                    cbDateFormat.SelectedIndex = i;
                }
            }
        }
        // long_ has no entry in cbType, so it is turned into date on the working copy. For a field
        // this is the clone, and the change reaches the original only through a save.
        if (_PropInfoCopy.Type == TypeProperty.long_)
        {

            _PropInfoCopy.SetParam("type", TypeProperty.date);

        }
        // Selecting an item runs cbType_SelectionChanged, which sets the size label, limits and
        // the money check boxes for that type. If no item matches, the selection stays at -1.
        for (int i = 0; i < cbType.Items.Count; i++)
        {
            if ((TypeProperty)cbType.Items[i].DataValue == _PropInfoCopy.Type)
            {
                cbType.SelectedIndex = i;
                break;
            }
        }
        edName.Text = _PropInfoCopy.Description;
        edID.Text = _PropInfoCopy.Name;
        // edMT has two meanings. For non-money types it shows MaxLength, with 0 shown as empty.
        // For money it shows Digits, with negative values shown as empty; Digits -1 gives an empty
        // box and 2 shows 2.
        if (_PropInfoCopy.Type != TypeProperty.money)
        {
            if (_PropInfoCopy.MaxLength == 0)
            {
                edMT.Value = DBNull.Value;
            }
            else
            {
                edMT.Value = _PropInfoCopy.MaxLength;
            }
        }
        else
        {
            if (_PropInfoCopy.Digits < 0)
            {
                edMT.Value = DBNull.Value;
            }
            else
            {
                edMT.Value = _PropInfoCopy.Digits;
            }
        }

        //Чекбокс «В еФорме»
        bool vVal = false;
        // Flags missing from ExtendedProperties count as false.
        if (_PropInfoCopy.ExtendedProperties.Contains("ineform"))
        {
            vVal = Convert.ToBoolean(_PropInfoCopy.ExtendedProperties["ineform"]);
        }
        uChEditorInEForm.Checked = vVal;
        //Чекбокс «Написание суммы со знаками валют»
        bool vValIsNumSrt = false;
        if (_PropInfoCopy.ExtendedProperties.Contains("isnumsrt"))
        {
            vValIsNumSrt = Convert.ToBoolean(_PropInfoCopy.ExtendedProperties["isnumsrt"]);
        }
        // The money flags are loaded only for money properties or for char_ properties whose
        // dictionary type is money; otherwise the boxes keep the false set by ClearTablePropInfo.
        if (_PropInfoCopy.Type == TypeProperty.money || (_PropInfoCopy.DicType == TypeProperty.money && _PropInfoCopy.Type == TypeProperty.char_))
        {
            uChEditorNumStr.Checked = vValIsNumSrt;
        }
        //Чекбокс «В сумма прописью»
        bool vValTriads = false;
        if (_PropInfoCopy.ExtendedProperties.Contains("triads"))
        {
            vValTriads = Convert.ToBoolean(_PropInfoCopy.ExtendedProperties["triads"]);
        }
        if (_PropInfoCopy.Type == TypeProperty.money || (_PropInfoCopy.DicType == TypeProperty.money && _PropInfoCopy.Type == TypeProperty.char_))
        {
            uChEditorTriads.Checked = vValTriads;
        }

        edFormula.Text = _PropInfoCopy.Evaluation;

        SetReadOnlyIfNeeded();
    }

    /// <summary>
    /// The only path that writes the controls into the working copy; it returns the same object,
    /// not a new one.
    /// </summary>
    protected PropertyXInfo GetProperty()
    {
        ToProperty();
        return _PropInfoCopy;
    }

    private void ToProperty()
    {
        //если это таблица
        if (this._IsTablePropInfo)
        {
            _PropInfoCopy.Description = edName.Text;

        }
        else//если это поле
        {
            _PropInfoCopy.Description = edName.Text;
            // Assumes a type is selected; this is read before the name and size are written.
            TypeProperty ePropTypeVal = (TypeProperty)cbType.SelectedItem.DataValue;
            _PropInfoCopy.SetParam("name", edID.Text);
            //для денег записываем не MaxLength, а кол-во знаков после запятой!
            if (ePropTypeVal != TypeProperty.money)
            {
                // An empty size box is stored as MaxLength 0, the same value that Populate shows
                // as empty.
                if ((edMT.Value == DBNull.Value))
                {
                    _PropInfoCopy.MaxLength = 0;
                }
                else
                {
                    _PropInfoCopy.MaxLength = System.Convert.ToInt16(edMT.Value);
                }
            }
            else
            {
                // Money keeps MaxLength at 0 and stores decimal places in Digits, with an empty
                // box becoming -1, which mirrors how Populate reads them back.
                _PropInfoCopy.MaxLength = 0;
                if (edMT.Value != DBNull.Value)
                {
                    _PropInfoCopy.Digits = System.Convert.ToInt16(edMT.Value);
                }
                else
                {
                    _PropInfoCopy.Digits = -1;
                }
            }
            // Only date and time set CustomDateFormat; time always gets "HH:mm:ss", and other
            // types leave the stored format untouched.
            if (ePropTypeVal == TypeProperty.date)//если TypeProperty - дата
            {
                _PropInfoCopy.CustomDateFormat = cbDateFormat.SelectedItem.DataValue.ToString();
            }
            else if (ePropTypeVal == TypeProperty.time)//если TypeProperty - время
            {
                _PropInfoCopy.CustomDateFormat = "HH:mm:ss";
            }
            // The type is written before the money check below, because that check reads
            // _PropInfoCopy.Type and must see the newly selected type.
            _PropInfoCopy.SetParam("type", ePropTypeVal);
            _PropInfoCopy.ExtendedProperties["ineform"] = uChEditorInEForm.Checked;
            if (_PropInfoCopy.Type == TypeProperty.money || (_PropInfoCopy.DicType == TypeProperty.money && _PropInfoCopy.Type == TypeProperty.char_))
            {
                _PropInfoCopy.ExtendedProperties["triads"] = uChEditorTriads.Checked;
                _PropInfoCopy.ExtendedProperties["isnumsrt"] = uChEditorNumStr.Checked;
            }
            else
            {
                // For non-money types the money flags are removed rather than set to false, so
                // they disappear from ExtendedProperties.
                if (_PropInfoCopy.ExtendedProperties.Contains("triads"))
                {
                    _PropInfoCopy.ExtendedProperties.Remove("triads");
                }
                if (_PropInfoCopy.ExtendedProperties.Contains("isnumsrt"))
                {
                    _PropInfoCopy.ExtendedProperties.Remove("isnumsrt");
                }
            }
        }
    }

    /// <summary>
    /// Applies _ReadOnly to the editors after loading. In view-only mode nothing changes, because
    /// the read-only setup already covers it.
    /// </summary>
    private void SetReadOnlyIfNeeded()
    {
        //если делаем поле только для чтения, то запрещаем редактировать только разделы, где прописывается формула, остальное остается доступным для редактирования
        if (_OnlyViewMode)
        {
            return;
        }

        // A property bound to a Dictionary keeps its caption editable even when _ReadOnly is true.
        if (!string.IsNullOrEmpty(_PropInfoCopy.Dictionary))
        {
            edName.ReadOnly = false;//если просто ссылаемся на справочник, то запрещаем редактировать только код
        }
        else
        {
            edName.ReadOnly = _ReadOnly;
        }
        edID.ReadOnly = _ReadOnly;
        cbType.ReadOnly = _ReadOnly;
        edMT.ReadOnly = _ReadOnly;
        // ReadOnlyEvaluation overrides _ReadOnly here, so a locked formula stays locked even when
        // _ReadOnly is false.
        if (!_ReadOnlyEvaluation)
        {
            edFormula.ReadOnly = _ReadOnly;
        }
    }

    private void cbType_SelectionChanged(object sender, EventArgs e)
    {
        //MaxLength
        cbDateFormat.Enabled = false;
        // long_ is tested as well, although the list offers no long_ item, so only date normally
        // enables the format combo.
        if ((TypeProperty)cbType.SelectedItem.DataValue == TypeProperty.date || (TypeProperty)cbType.SelectedItem.DataValue == TypeProperty.long_)
        {
            cbDateFormat.Enabled = true;
        }
        if ((TypeProperty)cbType.SelectedItem.DataValue == TypeProperty.money)
        {
            uLMaxLength.Text = "Кількість знаків після коми";
            if (!_OnlyViewMode)
            {
                uChEditorNumStr.Enabled = true;
                uChEditorTriads.Enabled = true;
            }
            // Money allows 0 to 6 decimal places, and a larger existing value is clamped; a size
            // of 10 carried over from a string type becomes 6.
            edMT.MaxValue = 6;
            edMT.MinValue = 0;
            if (edMT.Value != DBNull.Value && System.Convert.ToInt16(edMT.Value) > System.Convert.ToInt16(edMT.MaxValue))
            {
                edMT.Value = edMT.MaxValue;
            }
        }
        else
        {
            // The money checkboxes are disabled here for non-money types. The money branch above
            // enables them again unless in view-only mode.
            uChEditorNumStr.Enabled = false;
            uChEditorTriads.Enabled = false;
            uLMaxLength.Text = "Розмір";
            // The upper limit matches the Convert.ToInt16 that ToProperty applies to this value.
            edMT.MaxValue = System.Int16.MaxValue;
            edMT.MinValue = 0;
        }
    }

    /// <summary>
    /// Detaches exactly the handlers Init attached, using the same filters, so the panel can be
    /// reused by another adapter.
    /// </summary>
    public void Dispose()
    {
        foreach (Control ctrl in _LayoutPanel.Controls)
        {
            if (ctrl is UltraPanel)
            {
                continue;
            }
            ctrl.Validating -= ctrl_Validating;
            if (ctrl.Name == "cbType")
            {
                (ctrl as UltraComboEditor).SelectionChanged -= cbType_SelectionChanged;
            }

            if (ctrl is UltraLabel == false)
            {
                ctrl.TextChanged -= ctrl_TextChanged;
            }
            if (ctrl is UltraCheckEditor)
            {
                (ctrl as UltraCheckEditor).CheckedChanged -= ctrl_TextChanged;
            }
        }

        if (_SaveEditedPropInfoDelegate != null)
        {
            Delegate.RemoveAll(_SaveEditedPropInfoDelegate, _SaveEditedPropInfoDelegate);
        }
    }

    /// <summary>
    /// Builds a new string property whose name and caption are both newName; it is not loaded into
    /// the panel or added to the document.
    /// </summary>
    public PropertyXInfo GetNewPropInfo(string newName)
    {
        PropertyXInfo pInfo = new PropertyXInfo();
        TypeProperty tp = TypeProperty.string_;
        pInfo.SetParam("name", newName);
        pInfo.SetParam("type", tp);
        pInfo.Description = newName;
        return pInfo;
    }

    /// <summary>
    /// Setting true locks the formula editor immediately. Setting false does not unlock it; a later
    /// SetReadOnly or property load decides its state.
    /// </summary>
    public bool ReadOnlyEvaluation
    {
        get { return _ReadOnlyEvaluation; }
        set
        {
            if (value)
            {
                edFormula.ReadOnly = true;
            }
            _ReadOnlyEvaluation = value;
        }
    }

    #endregion DsgnRtfPropInfoAdapter
}
