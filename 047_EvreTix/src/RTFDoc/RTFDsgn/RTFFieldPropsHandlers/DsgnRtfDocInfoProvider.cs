/*
 * Exposes a document template's properties (code, name, comment, three type selectors, and the
 * creator and modifier with their dates) to the designer's property pane, reading and writing the
 * ZRTFTemplateImplData passed in. The constructor builds ten descriptors. InitControl prepares
 * each editor, and SubscribeToEvents hooks TextChanged on the editable ones so that an edit sets
 * the Modified flag. Validate checks the code and name and, on a failure, pins the dock pane and
 * shows a message. Save calls the adapter's StorePropValues and raises the event only when the
 * provider is writable and modified, and Dispose detaches the TextChanged handlers.
 */
using System;

using System.Collections.Generic;


using System.Windows.Forms;



using ZvitData;

using ZvitClientInterface;

using ZvitInterface.RTFDoc;

using ZvitInterface;

using Infragistics.Win.UltraWinEditors;

using ZvitShared.AutomaticProcessing.Settings;

using Infragistics.Win.UltraWinDock;



namespace EvreTix.RTFDoc.RTFDsgn.RTFFieldPropsHandlers

{
  public class DsgnRtfDocInfoProvider: DsgnPropProviderBase

  {

    #region Constants



    private const string PART_DESCRIPTOR = "part";

    private const string NAME_DESCRIPTOR = "name";

    private const string CHARCODE_DESCRIPTOR = "charcode";

    private const string CRT_DESCRIPTOR = "crt";

    private const string CRTDATE_DESCRIPTOR = "crtdate";

    private const string MOD_DESCRIPTOR = "mod";

    private const string MODDATE_DESCRIPTOR = "moddate";

    private const string SDOCTYPE_DESCRIPTOR = "sdoctype";

    private const string PCTYPE_DESCRIPTOR = "pctype";

    private const string OPTYPE_DESCRIPTOR = "optype";

    private const string COMMENT_DESCRIPTOR = "comment";



    #endregion Constants



    #region Ctor



    /// <summary>
    /// The template data is edited in place by SetPropertyValue. prevCharCode is the code that
    /// Validate accepts even if it already exists, and docPropPane is the pane that Validate
    /// reveals on a failure.
    /// </summary>
    public DsgnRtfDocInfoProvider(ZvitInterface.RTFDoc.ZRTFTemplateImplData rtfDocTmplData, string prevCharCode, bool readOnly, DockableControlPane docPropPane)

    {

      _RTFDocTmplData = rtfDocTmplData;

      _PrevCharCode = prevCharCode;

      _ReadOnly = readOnly;

      _ControlListWithChangeEvents = new List<Control>();

      _DocPropPane = docPropPane;

      InitDescriptorList();

    }



    #endregion Ctor



    #region Properties



    public override bool Modified

    {

      get { return _Modified; }

      set { _Modified = value; }

    }



    public override bool ReadOnly

    {

      get { return this._ReadOnly; }

    }



    #endregion Properties



    #region Public methods



    /// <summary>
    /// Replaces the code that Validate treats as this template's own, so later duplicate checks
    /// compare against it instead of the one given to the constructor.
    /// </summary>
    public void ResetPrevCharCode(string prevCharCode)

    {

      _PrevCharCode = prevCharCode;

    }



    #endregion Public methods



    #region Privates



    /// <summary>
    /// Rebuilds the list from scratch, so calling it again leaves no duplicates, and the order of
    /// the Add calls is the order GetPropertyList returns. Code and name carry NotEmpty, and the
    /// creator, modifier and date items carry CtrlDisable.
    /// </summary>
    protected void InitDescriptorList()
    {
      _PropItemDescriptorList.Clear();
      //Код
      DsgnPropItemDescriptor codeDescriptor = new DsgnPropItemDescriptor() { ControlType = DsgnPropItemDescriptorControlType.TextBoxEd, PropItemCaption = "Код", PropItemName = CHARCODE_DESCRIPTOR, NotEmpty = true };
      _PropItemDescriptorList.Add(codeDescriptor);
      //назва
      DsgnPropItemDescriptor nameDescriptor = new DsgnPropItemDescriptor() { ControlType = DsgnPropItemDescriptorControlType.TextBoxEd, PropItemCaption = "Найменування", PropItemName = NAME_DESCRIPTOR, NotEmpty = true };
      _PropItemDescriptorList.Add(nameDescriptor);
      //тип документу
      DsgnPropItemDescriptor docTypDescriptor = new DsgnPropItemDescriptor() { ControlType = DsgnPropItemDescriptorControlType.ComboBoxEd, PropItemCaption = "Тип документа", PropItemName = SDOCTYPE_DESCRIPTOR };
      _PropItemDescriptorList.Add(docTypDescriptor);
      //тип договору
      DsgnPropItemDescriptor typDescriptor = new DsgnPropItemDescriptor() { ControlType = DsgnPropItemDescriptorControlType.ComboBoxEd, PropItemCaption = "Тип договору", PropItemName = PCTYPE_DESCRIPTOR };
      _PropItemDescriptorList.Add(typDescriptor);
      //тип операції
      DsgnPropItemDescriptor paytypDescriptor = new DsgnPropItemDescriptor() { ControlType = DsgnPropItemDescriptorControlType.ComboBoxEd, PropItemCaption = "Тип операції", PropItemName = OPTYPE_DESCRIPTOR };
      _PropItemDescriptorList.Add(paytypDescriptor);
      //кем создан
      DsgnPropItemDescriptor crtDescriptor = new DsgnPropItemDescriptor() { ControlType = DsgnPropItemDescriptorControlType.TextBoxEd, PropItemCaption = "Створено", PropItemName = CRT_DESCRIPTOR, CtrlDisable = true };
      _PropItemDescriptorList.Add(crtDescriptor);
      //Дата создания
      DsgnPropItemDescriptor crtDateDescriptor = new DsgnPropItemDescriptor() { ControlType = DsgnPropItemDescriptorControlType.DateTimeEd, PropItemCaption = "Дата створення", PropItemName = CRTDATE_DESCRIPTOR, CtrlDisable = true };
      _PropItemDescriptorList.Add(crtDateDescriptor);
      // Кем модифицирован
      DsgnPropItemDescriptor modDescriptor = new DsgnPropItemDescriptor() { ControlType = DsgnPropItemDescriptorControlType.TextBoxEd, PropItemCaption = "Модифіковано", PropItemName = MOD_DESCRIPTOR, CtrlDisable = true };
      _PropItemDescriptorList.Add(modDescriptor);
      //Дата модификации
      DsgnPropItemDescriptor modDateDescriptor = new DsgnPropItemDescriptor() { ControlType = DsgnPropItemDescriptorControlType.DateTimeEd, PropItemCaption = "Дата модифікації", PropItemName = MODDATE_DESCRIPTOR, CtrlDisable = true };
      _PropItemDescriptorList.Add(modDateDescriptor);
      // Коментарий
      DsgnPropItemDescriptor commentDescriptor = new DsgnPropItemDescriptor() { ControlType = DsgnPropItemDescriptorControlType.TextBoxEd, PropItemCaption = "Коментар", PropItemName = COMMENT_DESCRIPTOR };
      _PropItemDescriptorList.Add(commentDescriptor);
    }



    #endregion Privates



    #region Overrides



    public override string Caption

    {

      get { return "Властивості документа"; }

    }



    /// <summary>
    /// A read-only provider locks every item, and an unknown name counts as locked. Otherwise only
    /// the code, name, comment and the three type selectors are editable, so the creator, modifier
    /// and date items always stay locked.
    /// </summary>
    public override bool IsReadOnly(string propItemDescriptorName)

    {

      if (this._ReadOnly)

      {

        return true;

      }

      DsgnPropItemDescriptor descriptor = this[propItemDescriptorName];

      if (descriptor == null)

      {

        return true;

      }

	  if (descriptor.PropItemName == CHARCODE_DESCRIPTOR ||
          descriptor.PropItemName == NAME_DESCRIPTOR ||
          descriptor.PropItemName == COMMENT_DESCRIPTOR ||
          descriptor.PropItemName == SDOCTYPE_DESCRIPTOR ||
          descriptor.PropItemName == PCTYPE_DESCRIPTOR ||
          descriptor.PropItemName == OPTYPE_DESCRIPTOR)
      {
        return false;
      }
      return true;
    }



    /// <summary>
    /// Unknown names are hidden. The three type selectors are shown or hidden according to the
    /// template's RTFPart, and any part not listed below shows all items. For example, an
    /// ExternalSys template shows the document type but hides the contract and operation types.
    /// </summary>
    public override bool IsVisible(string propItemDescriptorName)

    {

      DsgnPropItemDescriptor descriptor = this[propItemDescriptorName];

      if (descriptor == null)

      {

        return false;

      }

      if (_RTFDocTmplData.RTFPart == RTFDocPart.DocFlow)

      {

        if (descriptor.PropItemName == SDOCTYPE_DESCRIPTOR || descriptor.PropItemName == OPTYPE_DESCRIPTOR)

        {

          return false;

        }

      }

      else if (_RTFDocTmplData.RTFPart == RTFDocPart.ExternalSys)

      {

        if (descriptor.PropItemName == PCTYPE_DESCRIPTOR || descriptor.PropItemName == OPTYPE_DESCRIPTOR)

        {

          return false;

        }

      }

      else if (_RTFDocTmplData.RTFPart == RTFDocPart.ProcessEvent)

      {

        if ((descriptor.PropItemName == SDOCTYPE_DESCRIPTOR) ||

            (descriptor.PropItemName == PCTYPE_DESCRIPTOR) ||

            (descriptor.PropItemName == OPTYPE_DESCRIPTOR))

        {

          return false;

        }

      }

      else if (_RTFDocTmplData.RTFPart == RTFDocPart.RtfSing)

      {

        if ((descriptor.PropItemName == SDOCTYPE_DESCRIPTOR) ||

            (descriptor.PropItemName == PCTYPE_DESCRIPTOR))

        {

          return false;

        }

      }

      return true;

    }



    public override object GetPropertyValue(string propItemDescriptorName)

    {

      DsgnPropItemDescriptor descriptor = this[propItemDescriptorName];

      if (descriptor == null)

      {

        return null;

      }

      if (descriptor.PropItemName == CHARCODE_DESCRIPTOR)

      {

        return _RTFDocTmplData.CharCode;

      }

      else if (descriptor.PropItemName == NAME_DESCRIPTOR)

      {

        return _RTFDocTmplData.Caption;

      }

      else if (descriptor.PropItemName == PART_DESCRIPTOR)

      {

        return _RTFDocTmplData.PartName;

      }

      else if (descriptor.PropItemName == COMMENT_DESCRIPTOR)

      {

        return _RTFDocTmplData.Comment;

      }

      else if (descriptor.PropItemName == CRT_DESCRIPTOR)

      {

        // A negative creator id yields an empty name here and a null creation date below. A
        // non-negative id is looked up, and the FIO column of the first row is returned, or an
        // empty string when no row comes back.
        if (_RTFDocTmplData.CrtUser >= 0)

        {

          UsersDS.UserDataTable dataTable = ObjHelper.GetUser.GetUserData(_RTFDocTmplData.CrtUser);

          if (dataTable == null || dataTable.Count == 0)

          {

            return string.Empty;

          }

          return dataTable[0]["FIO"].ToString();

        }

        else

        {

          return string.Empty;

        }

      }

      else if (descriptor.PropItemName == CRTDATE_DESCRIPTOR)

      {

        // The date depends on the creator id, not on the date itself, so a stored date with a
        // negative id still reads as null.
        if (_RTFDocTmplData.CrtUser >= 0)

        {

          return _RTFDocTmplData.CrtDate;

        }

        else

        {

          return null;

        }

      }

      else if (descriptor.PropItemName == MOD_DESCRIPTOR)

      {

        // Same rules as the creator branch, applied to the modifier id and, below, to the
        // modification date.
        if (_RTFDocTmplData.ModUser >= 0)

        {

          UsersDS.UserDataTable dataTable = ObjHelper.GetUser.GetUserData(_RTFDocTmplData.ModUser);

          if (dataTable == null || dataTable.Count == 0)

          {

            return string.Empty;

          }

          return dataTable[0]["FIO"].ToString();

        }

        else

        {

          return string.Empty;

        }

      }

      else if (descriptor.PropItemName == MODDATE_DESCRIPTOR)

      {

        if (_RTFDocTmplData.ModUser >= 0)

        {

          return _RTFDocTmplData.ModDate;

        }

        else

        {

          return null;

        }

      }

      else if (descriptor.PropItemName == SDOCTYPE_DESCRIPTOR)

      {

        return _RTFDocTmplData.SDocType;

      }

      else if (descriptor.PropItemName == PCTYPE_DESCRIPTOR)

      {

        return _RTFDocTmplData.PctType;

      }

      else if (descriptor.PropItemName == OPTYPE_DESCRIPTOR)

      {

        return _RTFDocTmplData.PctOpType;

      }

      else

      {

        return null;

      }

    }



    /// <summary>
    /// Writes straight into the template data, and a read-only provider or an unknown name changes
    /// nothing. Text items turn null into an empty string, while a null for a type selector leaves
    /// the old value in place.
    /// </summary>
    public override void SetPropertyValue(string propItemDescriptorName, object val)

    {

      if (ReadOnly)

      {

        return;

      }

      DsgnPropItemDescriptor descriptor = this[propItemDescriptorName];

      if (descriptor == null)

      {

        return;

      }

      if (descriptor.PropItemName == CHARCODE_DESCRIPTOR)

      {

        _RTFDocTmplData.CharCode = val == null ? string.Empty : val.ToString();

      }

      else if (descriptor.PropItemName == NAME_DESCRIPTOR)

      {

        _RTFDocTmplData.Caption = val == null ? string.Empty : val.ToString();

      }

      else if (descriptor.PropItemName == COMMENT_DESCRIPTOR)

      {

        _RTFDocTmplData.Comment = val == null ? string.Empty : val.ToString();

      }

      else if (descriptor.PropItemName == SDOCTYPE_DESCRIPTOR)

      {

        if (val != null)

        {

          // Convert.ToInt16 accepts a number or a numeric string, so a combo value of "12" stores
          // 12. A value outside the short range throws OverflowException, and a non-numeric string
          // throws FormatException.
          _RTFDocTmplData.SDocType = Convert.ToInt16(val);

        }

      }

      else if (descriptor.PropItemName == PCTYPE_DESCRIPTOR)

      {

        if (val != null)

        {

          _RTFDocTmplData.PctType = Convert.ToInt16(val);

        }

      }

      else if (descriptor.PropItemName == OPTYPE_DESCRIPTOR)

      {

        if (val != null)

        {

          _RTFDocTmplData.PctOpType = Convert.ToInt16(val);

        }

      }

    }



    /// <summary>
    /// Returns true when the value is rejected and a message has been shown. It returns false when
    /// the value passes or cannot be checked (read-only provider, unknown name). previousValue is
    /// always null here, and only the code and name are checked.
    /// </summary>
    public override bool Validate(string propItemDescriptorName, object valToValidate, out object previousValue)

    {

      previousValue = null;

      if (ReadOnly)

      {

        return false;

      }

      DsgnPropItemDescriptor descriptor = this[propItemDescriptorName];

      if (descriptor == null)

      {

        return false;

      }

      string messageValidated = string.Empty;

      if (descriptor.PropItemName == CHARCODE_DESCRIPTOR)

      {

        // The duplicate lookup runs for every non-empty code, and a hit is ignored when the code
        // equals the one set by the constructor or ResetPrevCharCode. For example, with a previous
        // code of A1, re-entering A1 passes even though the lookup finds it.
        string newVal = valToValidate == null ? string.Empty : valToValidate.ToString();

        if (string.IsNullOrEmpty(newVal))

        {

          messageValidated = ZvitInterface.Doc.DocEdit.CharcodeEmpty;

        }

        else if (ZvitInterface.ObjHelper.GetRTFTmpl.IsDuplCharcode(newVal, Client.Globals.CurrentFirm, (string)null) &&

                 _PrevCharCode != newVal)

        {

          messageValidated = ZvitInterface.Doc.DocEdit.CharcodeDupl;

        }

      }

      else if (descriptor.PropItemName == NAME_DESCRIPTOR)

      {

        if (string.IsNullOrEmpty(valToValidate == null ? string.Empty : valToValidate.ToString()))

        {

          messageValidated = ZvitInterface.Doc.DocEdit.NameEmpty;

        }

      }

      if (!string.IsNullOrEmpty(messageValidated))

      {

        // Pinning and showing happen before the blocking message box, so the pane is already on
        // screen while the message is open.
        if (!_DocPropPane.Pinned)

        {

          _DocPropPane.Pin();

          _DocPropPane.Show();

        }

        MsgBox.Show(messageValidated, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);

        return true;

      }

      return false;

    }



    /// <summary>
    /// Each cast assumes the control type that matches the descriptor, and a mismatch throws
    /// InvalidCastException. Unknown names leave the control untouched.
    /// </summary>
    public override void InitControl(string propItemDescriptorName, Control control)
    {
      DsgnPropItemDescriptor descriptor = this[propItemDescriptorName];
      if (descriptor == null)
      {
        return;
      }
      if (descriptor.PropItemName == CHARCODE_DESCRIPTOR)
      {
        ((UltraTextEditor)control).MaxLength = 8;
      }
      else if (descriptor.PropItemName == CRTDATE_DESCRIPTOR ||
          descriptor.PropItemName == MODDATE_DESCRIPTOR)
      {
        ((UltraDateTimeEditor)control).FormatString = "dd.MM.yyyy HH:mm";
        ((UltraDateTimeEditor)control).Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
      }
      else if (descriptor.PropItemName == COMMENT_DESCRIPTOR)
      {
        ((UltraTextEditor)control).WordWrap = true;
        ((UltraTextEditor)control).Multiline = true;
        ((UltraTextEditor)control).Height = 100;
      }
      else if (descriptor.PropItemName == SDOCTYPE_DESCRIPTOR)
      {
        UltraComboEditor combo = (UltraComboEditor)control;
        // Every document type except codes 10100 and 10101 becomes an item keyed by CODE with NAME
        // as its text. DropDownList then limits the editor to those items.
        foreach (ZvitData.RTFTmplDS.HBSDOCRow row in ZvitShared.AutomaticProcessing.Settings.AutoProcHelper.GetHBSDOCType(false))
        {
          if (row.CODE != 10100 && row.CODE != 10101)
          {
            combo.Items.Add(row.CODE, row.NAME);
          }
        }
        combo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      }
      else if (descriptor.PropItemName == PCTYPE_DESCRIPTOR)
      {
        UltraComboEditor combo = (UltraComboEditor)control;
        foreach (PctDS.HBPCTTYPRow row in ZvitShared.TextControl.Utils.GetHBPCType(false))
        {
          // A null ISACTIVE counts as inactive. An inactive type is still listed when it is the
          // template's current value, so an existing selection keeps its entry. For example, an
          // inactive row with CODE 5 is added only when PctType is 5.
          short isActive = 0;
          if (row["ISACTIVE"] != DBNull.Value)
            isActive = Convert.ToInt16(row["ISACTIVE"]);

          if (isActive > 0 || row.CODE == _RTFDocTmplData.PctType)
            combo.Items.Add(row.CODE, row.NAME);
        }
        combo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      }
      else if (descriptor.PropItemName == OPTYPE_DESCRIPTOR)
      {
        UltraComboEditor combo = (UltraComboEditor)control;
        foreach (ZvitData.PctDS.HBOPTYPRow  row in ZvitShared.TextControl.Utils.GetHBOpType(false))
        {
          // Same filter as for the contract types, matched against the template's current
          // operation type.
          short isActive = 0;
          if (row["ISACTIVE"] != DBNull.Value)
            isActive = Convert.ToInt16(row["ISACTIVE"]);

          if (isActive > 0 || row.CODE == _RTFDocTmplData.PctOpType)
            combo.Items.Add(row.CODE, row.NAME);
        }
        combo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      }
      // Runs after the name-specific setup, so every TextBoxEd item, including the code and
      // comment editors, gets the light background.
      if (descriptor.ControlType == DsgnPropItemDescriptorControlType.TextBoxEd)
      {
        ((UltraTextEditor)control).Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
      }
    }



    #region Events



    /// <summary>
    /// Only the fields whose change should mark the template modified are watched; the comment is
    /// among them.
    /// </summary>
    public override void SubscribeToEvents(string propItemDescriptorName, Control control)

    {

      // The handler is removed before it is added, so repeated calls for one control leave a
      // single subscription. The control is still appended to the list each time, and the extra
      // removal in Dispose finds nothing to detach.
      if (propItemDescriptorName == CHARCODE_DESCRIPTOR ||

            propItemDescriptorName == NAME_DESCRIPTOR ||

            propItemDescriptorName == COMMENT_DESCRIPTOR ||

            propItemDescriptorName == SDOCTYPE_DESCRIPTOR ||

            propItemDescriptorName == PCTYPE_DESCRIPTOR ||

            propItemDescriptorName == OPTYPE_DESCRIPTOR)

      {

        control.TextChanged -= new EventHandler(ctrl_TextChanged);

        control.TextChanged += new System.EventHandler(ctrl_TextChanged);

        _ControlListWithChangeEvents.Add(control);

      }



    }



    /// <summary>
    /// Sets the flag for any text change on a watched control. Only the Modified setter clears it,
    /// and OnSave leaves it set.
    /// </summary>
    private void ctrl_TextChanged(object sender, EventArgs e)

    {

      _Modified = true;

    }



    #endregion Events



    /// <summary>
    /// Detaches from every tracked control before the base clears the event subscribers. Delegates
    /// built from the same method and instance are equal, so each -= matches the earlier +=.
    /// </summary>
    public override void Dispose()

    {

      foreach (Control item in _ControlListWithChangeEvents)

      {

        item.TextChanged -= new EventHandler(ctrl_TextChanged);

      }

      base.Dispose();

    }



    /// <summary>
    /// A read-only or unmodified provider skips both steps, so subscribers are told of a save only
    /// after the adapter's StorePropValues has run.
    /// </summary>
    protected override void OnSave(IDsgnRtfPropInfoAdapter sender, SaveDsgnPropInfoEventArgs args)

    {

      if (!ReadOnly && _Modified)

      {

        sender.StorePropValues();

        base.OnSave(sender, args);

      }

    }



    public override bool ShowPropItemBorder

    {

      get { return false; }

    }



    #endregion Overrides



    #region Data members



    private ZRTFTemplateImplData _RTFDocTmplData;

    private string _PrevCharCode;

    private bool _ReadOnly;

    private bool _Modified;

    /// <summary>
    /// Controls hooked by SubscribeToEvents, kept so that Dispose can detach them; a control can
    /// appear more than once.
    /// </summary>
    private List<Control> _ControlListWithChangeEvents;

    private DockableControlPane _DocPropPane;



    #endregion Data members

  }

}
