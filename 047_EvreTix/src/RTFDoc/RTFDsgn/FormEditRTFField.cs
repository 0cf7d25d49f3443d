/*
 * Edits one field definition, a PropertyXInfo of an RTF document, in a modal dialog. The
 * constructor copies the field's description, ID, type, size or decimal digits, date format and
 * extended flags into the editors. GetProperty writes the editor values back into that same
 * PropertyXInfo through ToProperty and returns it. Closing with OK runs CheckValues from
 * FormClosing, which cancels the close on an empty name or ID, or on an ID already used by another
 * property of the document's class. Type selection and the Shown event resize the form and relabel
 * the size editor for numeric fields.
 */
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Common.UI;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.Resource;
using ZvitShared.TextControl;
using System.Drawing;
using ZvitInterface;


namespace EvreTix.RTFDoc.RTFDsgn
{
    using Utils = ZvitClientInterface.Utils;
    public class FormEditRTFField : FormZBase
    {
        private RTFDocument _RTFDocument;
        /// <summary>
        /// The caller's instance unless null was passed, in which case it is a fresh object; every
        /// edit is written into this object, so the caller sees changes without copying.
        /// </summary>
        private PropertyXInfo _PropInfo;
        private IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel uLMaxLength;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edID;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor edMT;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbType;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbInEForm;
        private Infragistics.Win.Misc.UltraPanel pDetailed;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEditorNumStr;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEditorTriads;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbDateFormat;
        private Infragistics.Win.Misc.UltraLabel ulDateFormat;

        public FormEditRTFField(RTFDocument rtfDoc, PropertyXInfo pInfo, bool readOnly = false)
        {
            _RTFDocument = rtfDoc;
            // Replacing null here lets the rest of the class read _PropInfo without null checks.
            if (pInfo == null)
                _PropInfo = new PropertyXInfo();
            else
                _PropInfo = (PropertyXInfo)pInfo;

            this.InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.TerminalSvrOra)
            {
                // Only the Cancel button gets the custom style, and only outside TerminalSvrOra
                // interop mode.
                DevExpress.XtraEditors.SimpleButton[] buttons = { btCancel };
                CustomControls.SetButtonsStyle(buttons);
            }   

            // Each item's DataValue is a TypeProperty; the matching loop below and ToProperty cast
            // it back, so only TypeProperty values may be added here.
            this.cbType.Items.Add(TypeProperty.XString, RTFDsg.DTStr);
            this.cbType.Items.Add(TypeProperty.XDouble, RTFDsg.DTNum);
            this.cbType.Items.Add(TypeProperty.XDate, RTFDsg.DTDate);
            this.cbType.Items.Add(TypeProperty.XTime, RTFDsg.DTTime);
            this.cbType.Items.Add(TypeProperty.XLongText, RTFDsg.DTLong);



            #region VS 3868 Дата формат
            DateTime currDate = DateTime.Now.Date;
            // First day of the current month, used as the preview date; on the 17th, AddDays(1 -
            // 17) moves back 16 days to the 1st.
            DateTime tempDate= currDate.AddDays(1 - DateTime.Now.Day);
            this.cbDateFormat.Items.Add("dd.MM.yyyy", tempDate.ToString("dd.MM.yyyy", System.Globalization.CultureInfo.GetCultureInfo("uk-UA")));
            this.cbDateFormat.Items.Add("dd MMMM yyyy", tempDate.ToString("dd MMMM yyyy", System.Globalization.CultureInfo.GetCultureInfo("uk-UA")));
            // The DataValue keeps the parentheses, which .NET formatting copies literally; only
            // the displayed preview swaps them for double quotes, since quotes inside the format
            // string would be read as literal delimiters.
            this.cbDateFormat.Items.Add("(dd) MMMM yyyy", tempDate.ToString("(dd) MMMM yyyy", System.Globalization.CultureInfo.GetCultureInfo("uk-UA")).Replace('(', '\"').Replace(')','\"'));
            this.cbDateFormat.Items.Add("dd.MM.yy", tempDate.ToString("dd.MM.yy", System.Globalization.CultureInfo.GetCultureInfo("uk-UA")));
            this.cbDateFormat.Items.Add("MMMM yyyy", tempDate.ToString("MMMM yyyy", System.Globalization.CultureInfo.GetCultureInfo("uk-UA")));

            // Without a match the first format stays selected, so a date field with an unlisted
            // custom format is saved as dd.MM.yyyy.
            this.cbDateFormat.SelectedIndex = 0;
            if (!String.IsNullOrEmpty(_PropInfo.CustomDateFormat))
            {
                for (int i = 0; i < this.cbDateFormat.Items.Count; i++)
                {
                    if (this.cbDateFormat.Items[i].DataValue.ToString() == _PropInfo.CustomDateFormat)
                    {
                        this.cbDateFormat.SelectedIndex = i;
                    }
                }

            }
            #endregion

            // This changes _PropInfo immediately, before the user confirms, so a page field
            // becomes a date even if the dialog is cancelled.
            if (_PropInfo.Type == TypeProperty.TXTPageFld)
                SetterPropertyInfo.SetParam(_PropInfo, "type", TypeProperty.XDate);


            for (int i = 0; i < this.cbType.Items.Count; i++)
            {
                if ((TypeProperty)(this.cbType.Items[i].DataValue) == _PropInfo.Type)
                {
                    // The handler is detached so that selecting the stored type does not resize
                    // the form before it is shown; the Shown handler runs it once instead.
                    this.cbType.SelectionChanged -= cbType_SelectionChanged;
                    this.cbType.SelectedIndex = i;
                    this.cbType.SelectionChanged += cbType_SelectionChanged;
                    break;
                }

            }


            this.edName.Text = _PropInfo.Description;
            this.edID.Text = _PropInfo.Name;
            // edMT has two meanings: the text length for non-numeric types and the digits after
            // the point for XDouble; a length of 0 or negative digits show as an empty editor.
            if (_PropInfo.Type != TypeProperty.XDouble)
            {
                if (_PropInfo.MaxLength == 0)
                    this.edMT.Value = DBNull.Value;
                else
                    this.edMT.Value = _PropInfo.MaxLength;
            }
            else
            {
                 if(_PropInfo.Digits < 0)
                     this.edMT.Value = DBNull.Value;
                 else
                     this.edMT.Value = _PropInfo.Digits;     
            }


            // Flags live in ExtendedProperties under fixed keys, and a missing key reads as false.
            bool ineform = false;
            if (_PropInfo.ExtendedProperties.Contains("ineform"))
                ineform = Convert.ToBoolean(_PropInfo.ExtendedProperties["ineform"]);
            
            this.cbInEForm.Checked = ineform;

            bool IsNumberString = false;
            if (_PropInfo.ExtendedProperties.Contains("isnumsrt"))
                IsNumberString = Convert.ToBoolean(_PropInfo.ExtendedProperties["isnumsrt"]);
            // The number-format boxes are loaded only for doubles or for enum fields whose
            // dictionary type is double; otherwise they keep their designer state.
            if (_PropInfo.Type == TypeProperty.XDouble || (_PropInfo.DicType == TypeProperty.XDouble && _PropInfo.Type == TypeProperty.MELVILIADataEnum)) 
                this.uChEditorNumStr.Checked = IsNumberString;


            bool TriadsIsDelimited = false;
            if (_PropInfo.ExtendedProperties.Contains("triads"))
                TriadsIsDelimited = Convert.ToBoolean(_PropInfo.ExtendedProperties["triads"]);
            if (_PropInfo.Type == TypeProperty.XDouble || (_PropInfo.DicType == TypeProperty.XDouble && _PropInfo.Type == TypeProperty.MELVILIADataEnum))
                this.uChEditorTriads.Checked = TriadsIsDelimited;

            // Applied after all values are loaded, so loading is unaffected.
            if (readOnly)
                this.SetReadOnly();

        }

        /// <summary>
        /// Used for a new field with a suggested ID; numeric fields default to triad grouping, and
        /// the name is set on _PropInfo at once.
        /// </summary>
        public FormEditRTFField(RTFDocument rtfDoc, PropertyXInfo pInfo, string newName)
            : this(rtfDoc, pInfo) 
        {
            this.edID.Text = newName;
            if (_PropInfo.Type == TypeProperty.XDouble || (_PropInfo.DicType == TypeProperty.XDouble && _PropInfo.Type == TypeProperty.MELVILIADataEnum))
                this.uChEditorTriads.Checked = true;
            SetterPropertyInfo.SetParam(_PropInfo, "name", newName);
        }

        /// <summary>
        /// No validation here; it happens in FormClosing, and calling this after Cancel would still
        /// overwrite the caller's object.
        /// </summary>
        public PropertyXInfo GetProperty()
        {
            this.ToProperty();
            return _PropInfo;
        }

        private bool CheckValues()
        {
            if (String.IsNullOrEmpty(this.edName.Text))
            {
                this.edName.Select();
                MsgBox.Show(RTFDsg.NeedValue, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            if (String.IsNullOrEmpty(this.edID.Text))
            {
                this.edID.Select();
                MsgBox.Show(RTFDsg.NeedValue, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // The ID is compared upper-cased and trimmed, and a hit is allowed when it is the
            // field's own name; editing SUM and typing sum finds SUM but equals the current name,
            // so it passes.
            string newname = this.edID.Text.ToUpper().Trim();
            if (Utils.FindPropertyInfo(_RTFDocument.Class.Properties, newname) != null)
                if (_PropInfo.Name != newname)
                {
                    this.edID.Select();
                    MsgBox.Show(RTFDsg.ColAlreadyExists, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

            return true;
        }

        private void ToProperty()
        {
            _PropInfo.Description = this.edName.Text;
            // With no selected type the existing type is kept.
            TypeProperty newType = this.cbType.SelectedItem != null ? (TypeProperty)(this.cbType.SelectedItem.DataValue) : _PropInfo.Type;

            SetterPropertyInfo.SetParam(_PropInfo, "name", this.edID.Text);
           if (newType != TypeProperty.XDouble)
            {
                if (this.edMT.Value == DBNull.Value)
                    _PropInfo.MaxLength = 0;
                else
                    _PropInfo.MaxLength = Convert.ToInt16(this.edMT.Value);
            }
            else
            {
                // Numeric fields carry no text length, only digits.
                _PropInfo.MaxLength = 0;
                // An empty digits editor stores negative digits.
                if (this.edMT.Value != DBNull.Value)
                    _PropInfo.Digits = Convert.ToInt16(this.edMT.Value);
                else
                    _PropInfo.Digits = -1;
            }

            // Date fields store the chosen format, falling back to the first item; time fields get
            // a fixed format; other types keep their previous CustomDateFormat.
            if (newType == TypeProperty.XDate)
            {
                _PropInfo.CustomDateFormat = (this.cbDateFormat.SelectedItem != null ? this.cbDateFormat.SelectedItem : this.cbDateFormat.Items[0]).DataValue.ToString();
            }
            else if (newType == TypeProperty.XTime)
            {
                _PropInfo.CustomDateFormat = "HH:mm:ss";
            }


            // The type is set before the flag block below, which reads _PropInfo.Type, so
            // switching to numeric saves the flags and switching away removes them.
            SetterPropertyInfo.SetParam(_PropInfo, "type", newType);


          _PropInfo.ExtendedProperties["ineform"] = this.cbInEForm.Checked;
          if (_PropInfo.Type == TypeProperty.XDouble || (_PropInfo.DicType == TypeProperty.XDouble && _PropInfo.Type == TypeProperty.MELVILIADataEnum))
            {
                _PropInfo.ExtendedProperties["triads"] = uChEditorTriads.Checked;
                _PropInfo.ExtendedProperties["isnumsrt"] = uChEditorNumStr.Checked;
            }
            else
            {
                if (_PropInfo.ExtendedProperties.Contains("triads"))
                    _PropInfo.ExtendedProperties.Remove("triads");
                if (_PropInfo.ExtendedProperties.Contains("isnumsrt"))
                    _PropInfo.ExtendedProperties.Remove("isnumsrt");
            }
        }

        private void FormEditRTFField_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK result is checked; Cancel always closes.
            if (this.DialogResult == DialogResult.OK)
                e.Cancel = !CheckValues();
        }

        private void SetReadOnly()
        {
      // The name stays editable for fields bound to a dictionary; the date format and the check
      // boxes stay editable in every case.
      if (String.IsNullOrEmpty(_PropInfo.Dictionary))
      {
        this.edName.ReadOnly = true;
      }
            this.edID.ReadOnly = true;
      this.cbType.ReadOnly = true;
      this.edMT.ReadOnly = true;
    }

    private void edID_Validating(object sender, CancelEventArgs e)
    {
      // An ID must start with a Latin letter, then letters, digits or underscores: A_1 passes, 1A
      // and empty text fail.
      Regex r = new Regex(@"^[A-Za-z][A-Za-z0-9_]*$");
      e.Cancel = !r.IsMatch(this.edID.Text);

      // A failed check cancels validation, which keeps focus in the ID editor and disables OK
      // until the ID is valid.
      this.btOk.Enabled = !e.Cancel;

      if (e.Cancel)
        MsgBox.Show(RTFDsg.IDError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    private void cbType_SelectionChanged(object sender, EventArgs e)
    {
      // The panel height is read first so the form grows or shrinks by exactly that amount; the
      // visibility checks stop a repeated selection from resizing twice.
      int pheight = this.pDetailed.Height;

            this.ulDateFormat.Visible = false;
            this.cbDateFormat.Visible = false;

            if (cbType.SelectedItem == null)
                return;

            if ((TypeProperty)cbType.SelectedItem.DataValue == TypeProperty.XDate)          //VS 3868
            {
                this.ulDateFormat.Visible = true;
                this.cbDateFormat.Visible = true;
            }

            if ((TypeProperty)cbType.SelectedItem.DataValue == TypeProperty.XDouble)
            {
                if (pDetailed.Visible == false)
                {
                    pDetailed.Visible = true;
                    this.Height += pheight;
                }
                this.uLMaxLength.Text = "Кількість знаків після коми";
                // Digits are limited to 0..6 and a larger stored value is clamped, so 10 becomes
                // 6; other types go back to 0..32767, which fits the Int16 conversion in
                // ToProperty.
                edMT.MaxValue = 6;
                edMT.MinValue = 0;
                if (edMT.Value != DBNull.Value && Convert.ToInt16(edMT.Value) > Convert.ToInt16(edMT.MaxValue))
                    edMT.Value = edMT.MaxValue;
                    
            }
            else
            {
                if (pDetailed.Visible == true)
                {
                    pDetailed.Visible = false;
                    this.Height -= pheight;
                }
                this.uLMaxLength.Text = "Розмір";
                edMT.MaxValue = 32767;
                edMT.MinValue = 0;
            }
    }

    

    private void FormEditRTFField_Shown(object sender, EventArgs e)
    {
      // Called with nulls because the handler ignores its arguments; this sets the panel, label
      // and date format for the loaded type.
      this.cbType_SelectionChanged(null, null);
    }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout from the designer; edMT is nullable, which lets DBNull stand for an empty size or
        /// digits value.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditRTFField));
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uLMaxLength = new Infragistics.Win.Misc.UltraLabel();
            this.edName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edMT = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cbType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbInEForm = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pDetailed = new Infragistics.Win.Misc.UltraPanel();
            this.uChEditorTriads = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChEditorNumStr = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbDateFormat = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulDateFormat = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.edName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edMT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInEForm)).BeginInit();
            this.pDetailed.ClientArea.SuspendLayout();
            this.pDetailed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uChEditorTriads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEditorNumStr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDateFormat)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AccessibleDescription = null;
            this.ultraLabel1.AccessibleName = null;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.BackgroundImage = null;
            this.ultraLabel1.Font = null;
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AccessibleDescription = null;
            this.ultraLabel2.AccessibleName = null;
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.BackgroundImage = null;
            this.ultraLabel2.Font = null;
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AccessibleDescription = null;
            this.ultraLabel3.AccessibleName = null;
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.BackgroundImage = null;
            this.ultraLabel3.Font = null;
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // uLMaxLength
            // 
            this.uLMaxLength.AccessibleDescription = null;
            this.uLMaxLength.AccessibleName = null;
            resources.ApplyResources(this.uLMaxLength, "uLMaxLength");
            this.uLMaxLength.BackgroundImage = null;
            this.uLMaxLength.Font = null;
            this.uLMaxLength.Name = "uLMaxLength";
            // 
            // edName
            // 
            this.edName.AccessibleDescription = null;
            this.edName.AccessibleName = null;
            resources.ApplyResources(this.edName, "edName");
            this.edName.BackgroundImage = null;
            this.edName.Font = null;
            this.edName.MaxLength = 200;
            this.edName.Name = "edName";
            // 
            // edID
            // 
            this.edID.AccessibleDescription = null;
            this.edID.AccessibleName = null;
            resources.ApplyResources(this.edID, "edID");
            this.edID.BackgroundImage = null;
            this.edID.Font = null;
            this.edID.MaxLength = 40;
            this.edID.Name = "edID";
            this.edID.Validating += new System.ComponentModel.CancelEventHandler(this.edID_Validating);
            // 
            // edMT
            // 
            this.edMT.AccessibleDescription = null;
            this.edMT.AccessibleName = null;
            resources.ApplyResources(this.edMT, "edMT");
            this.edMT.BackgroundImage = null;
            this.edMT.Font = null;
            this.edMT.FormatString = "u";
            this.edMT.MaxValue = 32767;
            this.edMT.MinValue = 0;
            this.edMT.Name = "edMT";
            this.edMT.Nullable = true;
            this.edMT.PromptChar = ' ';
            // 
            // btOk
            // 
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.AccessibleDescription = null;
            this.btOk.AccessibleName = null;
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.BackgroundImage = null;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Font = null;
            this.btOk.Name = "btOk";
            // 
            // btCancel
            // 
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.AccessibleDescription = null;
            this.btCancel.AccessibleName = null;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.BackgroundImage = null;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = null;
            this.btCancel.Name = "btCancel";
            // 
            // cbType
            // 
            this.cbType.AccessibleDescription = null;
            this.cbType.AccessibleName = null;
            resources.ApplyResources(this.cbType, "cbType");
            this.cbType.BackgroundImage = null;
            this.cbType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbType.Font = null;
            this.cbType.Name = "cbType";
            this.cbType.SelectionChanged += new System.EventHandler(this.cbType_SelectionChanged);
            // 
            // cbInEForm
            // 
            this.cbInEForm.AccessibleDescription = null;
            this.cbInEForm.AccessibleName = null;
            resources.ApplyResources(this.cbInEForm, "cbInEForm");
            this.cbInEForm.BackgroundImage = null;
            this.cbInEForm.Font = null;
            this.cbInEForm.Name = "cbInEForm";
            // 
            // pDetailed
            // 
            this.pDetailed.AccessibleDescription = null;
            this.pDetailed.AccessibleName = null;
            resources.ApplyResources(this.pDetailed, "pDetailed");
            // 
            // pDetailed.ClientArea
            // 
            this.pDetailed.ClientArea.AccessibleDescription = null;
            this.pDetailed.ClientArea.AccessibleName = null;
            this.pDetailed.ClientArea.Controls.Add(this.uChEditorTriads);
            this.pDetailed.ClientArea.Controls.Add(this.uChEditorNumStr);
            this.pDetailed.ClientArea.Font = null;
            this.pDetailed.Font = null;
            this.pDetailed.Name = "pDetailed";
            // 
            // uChEditorTriads
            // 
            this.uChEditorTriads.AccessibleDescription = null;
            this.uChEditorTriads.AccessibleName = null;
            resources.ApplyResources(this.uChEditorTriads, "uChEditorTriads");
            this.uChEditorTriads.BackgroundImage = null;
            this.uChEditorTriads.Font = null;
            this.uChEditorTriads.Name = "uChEditorTriads";
            // 
            // uChEditorNumStr
            // 
            this.uChEditorNumStr.AccessibleDescription = null;
            this.uChEditorNumStr.AccessibleName = null;
            resources.ApplyResources(this.uChEditorNumStr, "uChEditorNumStr");
            this.uChEditorNumStr.BackgroundImage = null;
            this.uChEditorNumStr.Font = null;
            this.uChEditorNumStr.Name = "uChEditorNumStr";
            // 
            // cbDateFormat
            // 
            this.cbDateFormat.AccessibleDescription = null;
            this.cbDateFormat.AccessibleName = null;
            resources.ApplyResources(this.cbDateFormat, "cbDateFormat");
            this.cbDateFormat.BackgroundImage = null;
            this.cbDateFormat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbDateFormat.Font = null;
            this.cbDateFormat.Name = "cbDateFormat";
            // 
            // ulDateFormat
            // 
            this.ulDateFormat.AccessibleDescription = null;
            this.ulDateFormat.AccessibleName = null;
            resources.ApplyResources(this.ulDateFormat, "ulDateFormat");
            this.ulDateFormat.BackgroundImage = null;
            this.ulDateFormat.Font = null;
            this.ulDateFormat.Name = "ulDateFormat";
            // 
            // FormEditRTFField
            // 
            this.AcceptButton = this.btOk;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.ulDateFormat);
            this.Controls.Add(this.cbDateFormat);
            this.Controls.Add(this.pDetailed);
            this.Controls.Add(this.cbInEForm);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.edMT);
            this.Controls.Add(this.edID);
            this.Controls.Add(this.edName);
            this.Controls.Add(this.uLMaxLength);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.Name = "FormEditRTFField";
            this.Shown += new System.EventHandler(this.FormEditRTFField_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEditRTFField_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.edName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edMT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInEForm)).EndInit();
            this.pDetailed.ClientArea.ResumeLayout(false);
            this.pDetailed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uChEditorTriads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEditorNumStr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDateFormat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
  }
}
