/*
 * Edits the header fields of a bank document: number, date, sender firm, recipient, signers, phone
 * and e-mail. It also shows two tiles that raise the SelectFile and AddFile events for the host.
 * Reload reads the document instance's fields into a private DocData model, and the editors are
 * two-way bound to that model. A user edit reaches the model through its binding, and
 * DocData_PropertyChanged then writes the changed property back to the matching document field. A
 * counter stops that write-back while Reload fills the model, so loading does not echo values into
 * the document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELVILIA.Document;
using ZvitInterface;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using EvreTix.RTFDoc.RTFView.EveryDoc;
using ZvitClientInterface;

namespace EvreTix.RTFDoc.RTFView.BankDoc
{
    public partial class UCBankDocInner : UserControl, IEveryDocZoom
    {
        /// <summary>
        /// _ZDoc is the loaded document data and _VDoc the instance taken from it, which every read
        /// and write uses; both stay null until Reload and become null again if Reload gets null.
        /// </summary>
        private ZDocumentImplData _ZDoc;
        private VisualDocument _VDoc;

        private readonly DocData _DocData;
        /// <summary>
        /// Non-zero means model changes are not written to _VDoc; it is a counter rather than a
        /// flag so nested increments and decrements stay balanced.
        /// </summary>
        private int _LockDataChanged;
        /// <summary>
        /// Remembers EnableAddButton(false) so that a later SetReadonly(false) does not turn the
        /// add tile back on.
        /// </summary>
        private bool _addButtonDisabled;
        /// <summary>
        /// Zoom is fixed at 1 and the setter ignores the value it is given.
        /// </summary>
        public float Zoom { get { return 1; } set { ; } }

        public UCBankDocInner()
        {
            // The model must exist before SetupBinding runs, because every binding refers to it.
            _DocData = new DocData();
            _LockDataChanged = 0;

            InitializeComponent();
            // Matches the "..." buttons to the height of the editors beside them once the designer
            // layout has been applied.
            btEditSide1.Height = edFirmRout1Name.Height;
            btnEditSender1.Height = edSenderName.Height;

            SetupBinding();
            // Subscribed after the bindings are set up, so edits are written to the document only
            // from this point on.
            _DocData.PropertyChanged += DocData_PropertyChanged;
            // Placeholder image; Reload replaces it with the GetStatusStamp result and hides the
            // picture when that result is null.
            imgStatusDoc.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "add_item", 36);
        }

        public UCBankDocInner(string charCode) : this()
        {
            // For these two codes the add tile is hidden and the select tile moves to the middle
            // column, which grows from 13.23 to 40.15 percent so the tile fills the gap.
            if (charCode == "UEEX_doc" || charCode == "UUEX_doc")
            {
                addBtn.Visible = false;
                tableLayoutPanel2.SetColumn(gbSelectFile, 2);
                tableLayoutPanel2.ColumnStyles[2] = new ColumnStyle(SizeType.Percent, 40.14969F);
                Refresh();
            }
        }

        /// <summary>
        /// Replaces the current document and copies its fields into the model, which updates the
        /// bound editors.
        /// </summary>
        public void Reload(ZDocumentImplData doc)
        {
            _ZDoc = doc;
            // With a null document every ?. read below yields null, so the editors are cleared
            // rather than keeping the previous document's values.
            _VDoc = _ZDoc?.GetDocumentInstance();
            // Locks write-back while the model is filled; the finally block decrements even if a
            // read throws, otherwise later user edits would never reach the document.
            _LockDataChanged++;
            try
            {
                _DocData.SenderName = _VDoc?.GetStringValue("VO_NAME");
                _DocData.SecondSenderName = _VDoc?.GetStringValue("VO_NAME_1");
                _DocData.PhoneNumber = _VDoc?.GetStringValue("FIRM_TELEFON");
                _DocData.Mail = _VDoc?.GetStringValue("FIRM_EMAILORG");
                _DocData.FirmEdrpou = _VDoc?.GetStringValue("FIRM_EDRPOU");
                _DocData.FirmName = _VDoc?.GetStringValue("FIRM_NAME");
                _DocData.DocDate = _VDoc?.GetDateTimeValue("DOCDATE");
                _DocData.Num = _VDoc?.GetStringValue("NUM");
                _DocData.Route1Edrpou = _VDoc?.GetStringValue("SIDE_EDRPOU_K");
                _DocData.Route1Name = _VDoc?.GetStringValue("SIDE_CD_K");

                // The recipient controls are enabled only when a document is loaded and its
                // SIDE_EDRPOU_K property is not view-only.
                bool doFill = _VDoc != null && _VDoc.GetPropertyInfoByName("SIDE_EDRPOU_K").IsEditable != MELVILIA.Report.Info.EEditableValue.OnlyView;

                edFirmRout1.Enabled = doFill;
                edFirmRout1Name.Enabled = doFill;
                btEditSide1.Enabled = doFill;
                
                // Shows the stamp only when GetStatusStamp finds an image for the document's
                // status.
                var img = GetStatusStamp();
                imgStatusDoc.Visible = img != null;
                imgStatusDoc.Image = img;
            }
            finally
            {
                _LockDataChanged--;
            }
        }

        /// <summary>
        /// Hides the row that holds both tiles; the argument does not change this.
        /// </summary>
        internal void HideAddButtons(bool val)
        {
            panel8.Hide();
        }

        internal void EnableAddButton(bool val)
        {
            // The flag is stored as well so that SetReadonly keeps honouring it.
            _addButtonDisabled = !val;
            gbAddFile.Enabled = val;
            addBtn.Enabled = val;
        }

        /// <summary>
        /// Switches the editable fields between read-only and editable; edSenderName stays
        /// read-only either way and is filled only through its "..." button.
        /// </summary>
        public void SetReadonly(bool rdOnly)
        {
            edSenderName.ReadOnly = true;
            edDocDate.ReadOnly = rdOnly;
            edNum.ReadOnly = rdOnly;

            edDocDate.Enabled = !rdOnly;
            edNum.Enabled = !rdOnly;

            // &= can only turn these off, so Reload's view-only decision survives:
            // SetReadonly(false) does not re-enable recipient controls that Reload disabled.
            edFirmRout1.Enabled &= !rdOnly;
            edFirmRout1Name.Enabled &= !rdOnly;
            btEditSide1.Enabled &= !rdOnly;

            btnEditSender1.Enabled = !rdOnly;
            btnEditSender2.Enabled = !rdOnly;

            edSenderName.Enabled = !rdOnly;
            edSecondSenderName.Enabled = !rdOnly;

            edMail.Enabled = !rdOnly;
            edPhoneNumber.Enabled = !rdOnly;

            gbSelectFile.Enabled = !rdOnly;
            selectBtn.Enabled = !rdOnly;
            
            // The add tile needs both conditions, so SetReadonly(false) after
            // EnableAddButton(false) still leaves it off.
            gbAddFile.Enabled = !rdOnly && !_addButtonDisabled;
            addBtn.Enabled = !rdOnly && !_addButtonDisabled;
        }

        /// <summary>
        /// OnPropertyChanged mode pushes each control change into the model at once, and formatting
        /// is enabled so values are converted between control and model types.
        /// </summary>
        private void SetupBinding()
        {
            edFirmEdrpou.DataBindings.Add("Text", _DocData, "FirmEdrpou", true, DataSourceUpdateMode.OnPropertyChanged);
            edFirmName.DataBindings.Add("Text", _DocData, "FirmName", true, DataSourceUpdateMode.OnPropertyChanged);
            // When the model date is null the date editor is given "-" instead of a date.
            edDocDate.DataBindings.Add(new Binding("Value", _DocData, "DocDate", true, DataSourceUpdateMode.OnPropertyChanged) { FormattingEnabled = true, NullValue = "-" });
            edNum.DataBindings.Add("Text", _DocData, "Num", true, DataSourceUpdateMode.OnPropertyChanged);
            edFirmRout1.DataBindings.Add("Text", _DocData, "Route1Edrpou", true, DataSourceUpdateMode.OnPropertyChanged);
            edFirmRout1Name.DataBindings.Add("Text", _DocData, "Route1Name", true, DataSourceUpdateMode.OnPropertyChanged);
            edSenderName.DataBindings.Add("Text", _DocData, "SenderName", true, DataSourceUpdateMode.OnPropertyChanged);
            edSecondSenderName.DataBindings.Add("Text", _DocData, "SecondSenderName", true, DataSourceUpdateMode.OnPropertyChanged);
            edPhoneNumber.DataBindings.Add("Text", _DocData, "PhoneNumber", true, DataSourceUpdateMode.OnPropertyChanged);
            edMail.DataBindings.Add("Text", _DocData, "Mail", 
                true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Yields the bindings of seven editors only; the second signer, phone and e-mail editors
        /// are not included, so EndEdit does not write those three.
        /// </summary>
        private IEnumerable<Binding> GetAllBindings()
        {
            foreach (var c in new Control[] { edFirmEdrpou, edFirmName, edDocDate, edNum, edFirmRout1, edFirmRout1Name, edSenderName })
            {
                foreach (Binding binding in c.DataBindings)
                    yield return binding;
            }
        }

        private void DocData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Skips write-back while Reload is filling the model.
            if (_LockDataChanged != 0)
                return;

            // Each model property maps to the same document field that Reload reads it from, so a
            // field added in one place needs the matching entry in the other. With no document
            // loaded an edit changes only the model.
            switch (e.PropertyName)
            {
                case "FirmEdrpou":
                    _VDoc?.SetValue("FIRM_EDRPOU", _DocData.FirmEdrpou);
                    break;
                case "FirmName":
                    _VDoc?.SetValue("FIRM_NAME", _DocData.FirmName);
                    break;
                case "DocDate":
                    _VDoc?.SetValue("DOCDATE", _DocData.DocDate);
                    break;
                case "Num":
                    _VDoc?.SetValue("NUM", _DocData.Num);
                    break;
                case "Route1Edrpou":
                    _VDoc?.SetValue("SIDE_EDRPOU_K", _DocData.Route1Edrpou);
                    break;
                case "Route1Name":
                    _VDoc?.SetValue("SIDE_CD_K", _DocData.Route1Name);
                    break;
                case "SenderName":
                    _VDoc?.SetValue("VO_NAME", _DocData.SenderName);
                    break;
                case "SecondSenderName":
                    _VDoc?.SetValue("VO_NAME_1", _DocData.SecondSenderName);
                    break;
                case "PhoneNumber":
                    _VDoc?.SetValue("FIRM_TELEFON", _DocData.PhoneNumber);
                    break;
                case "Mail":
                    _VDoc?.SetValue("FIRM_EMAILORG", _DocData.Mail);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Raised when either the select tile or its inner button is clicked; the host decides what
        /// happens next.
        /// </summary>
        public event EventHandler SelectFile;
        /// <summary>
        /// Raised by a click on the add tile or its inner button, in the same way as SelectFile.
        /// </summary>
        public event EventHandler AddFile;


        private void gbSelectFile_Click(object sender, EventArgs e)
        {
            SelectFile?.Invoke(this, EventArgs.Empty);
        }

        private void gbAddFile_Click(object sender, EventArgs e)
        {
            AddFile?.Invoke(this, EventArgs.Empty);
        }
        

        private void btEditSide1_Click(object sender, EventArgs e)
        {
            // Looks up a record in the HBPARTNER reference keyed by the sender firm's code.
            var res = FormZvitSpr.GetRecord("HBPARTNER", this._DocData.FirmEdrpou);
            // Fills the recipient only when the result has more than one entry; setting Text
            // passes through the binding into the model and then into the document.
            if (res.Count > 1)
            {
                edFirmRout1.Text = res["NUM"]?.ToString();
                edFirmRout1Name.Text = res["NAME"]?.ToString();
            }
        }

        /// <summary>
        /// Archived documents use their stored send status, and others ask the repository by card
        /// code. Imported, Returned, Delivered and Blocked each map to an image, and any other
        /// status gives null.
        /// </summary>
        public Bitmap GetStatusStamp()
        {
            if (_ZDoc is null)
                return null;
            DocSendStt sType = _ZDoc.IsArchivedDoc ? _ZDoc.FDocSendStt : ObjHelper.GetReps.GetDocSTT(_ZDoc.FCardCode);

            switch (sType)
            {
                case DocSendStt.Imported:
                    return MELVILIA.DocEngine.Resources.Images.imgDocImported;
                case DocSendStt.Returned:
                    return MELVILIA.DocEngine.Resources.Images.imgDocReturned;
                case DocSendStt.Delivered:
                    return MELVILIA.DocEngine.Resources.Images.imgDocDelivered;
                case DocSendStt.Blocked:
                    return MELVILIA.DocEngine.Resources.Images.blocked;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Shared by both signer buttons: sender decides which editor receives the chosen record's
        /// NAME, and a null or empty result leaves both unchanged.
        /// </summary>
        private void btnEditSender1_Click(object sender, EventArgs e)
        {
            var res = FormZvitSpr.GetRecord(303);
            if (res != null && res.Count != 0)
            {
                UltraButton clickedButton = (UltraButton)sender;
                if (clickedButton == btnEditSender1)
                {
                    edSenderName.Text = res["NAME"]?.ToString();
                }
                if (clickedButton == btnEditSender2)
                {
                    edSecondSenderName.Text = res["NAME"]?.ToString();
                }
            }
        }

        private void edPhoneNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only letters are rejected, so digits, spaces and punctuation such as "+" or "-"
            // still pass.
            if (Char.IsLetter(e.KeyChar))
            {
                MsgBox.Show("Необхідно ввести цифри", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                (sender as Control).Focus();
                // Marking the key as handled drops the letter, so it never reaches the editor or
                // the model.
                e.Handled = true;
            }
        }

        private void UCBankDocInner_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Mouse-enter builds a fresh appearance with the filled clip image; selectBtn_Leave
        /// restores the outline image with otherwise identical settings.
        /// </summary>
        private void selectBtn_Enter(object sender, EventArgs e)
        {

            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();

            appearance.BackColor = Color.Transparent;
            appearance.Image = Properties.Resources.bankDoc_clip_fill;
            appearance.ImageBackground = Properties.Resources.Add_accompanying_documents_fon;
            appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance.TextHAlignAsString = "Center";
            appearance.TextVAlignAsString = "Middle";
            selectBtn.ShowFocusRect = false;
            selectBtn.ShowOutline = false;
            selectBtn.Appearance = appearance;
        }

        /// <summary>
        /// Restores the select tile's outline image when the mouse leaves; only the image differs
        /// from the hover appearance.
        /// </summary>
        private void selectBtn_Leave(object sender, EventArgs e)
        {

            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();

            appearance.BackColor = Color.Transparent;
            appearance.Image = Properties.Resources.bankDoc_clip;
            appearance.ImageBackground = Properties.Resources.Add_accompanying_documents_fon;
            appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance.TextHAlignAsString = "Center";
            appearance.TextVAlignAsString = "Middle";
            selectBtn.ShowFocusRect = false;
            selectBtn.ShowOutline = false;
            selectBtn.Appearance = appearance;
        }

        /// <summary>
        /// Hover appearance for the add tile, built the same way as the select tile's; addBtn_Leave
        /// switches back to the outline image.
        /// </summary>
        private void addBtn_Enter(object sender, EventArgs e)
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();

            appearance.BackColor = Color.Transparent;
            appearance.Image = Properties.Resources.bankDoc_add_fill;
            appearance.ImageBackground = Properties.Resources.Add_accompanying_documents_fon;
            appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance.TextHAlignAsString = "Center";
            appearance.TextVAlignAsString = "Middle";
            addBtn.ShowFocusRect = false;
            addBtn.ShowOutline = false;
            addBtn.Appearance = appearance;
        }

        /// <summary>
        /// Restores the add tile's outline image when the mouse leaves, mirroring selectBtn_Leave.
        /// </summary>
        private void addBtn_Leave(object sender, EventArgs e)
        {

            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();

            appearance.BackColor = Color.Transparent;
            appearance.Image = Properties.Resources.bankDoc_add;
            appearance.ImageBackground = Properties.Resources.Add_accompanying_documents_fon;
            appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance.TextHAlignAsString = "Center";
            appearance.TextVAlignAsString = "Middle";
            addBtn.ShowFocusRect = false;
            addBtn.ShowOutline = false;
            addBtn.Appearance = appearance;
        }
        
        /// <summary>
        /// Forces each listed binding to copy its control's current value into the model, so a
        /// value not yet pushed by the binding still reaches the document through
        /// DocData_PropertyChanged.
        /// </summary>
        public void EndEdit()
        {
            foreach (var binding in GetAllBindings())
                binding.WriteValue();
        }

        // Model binding

        class DocData : INotifyPropertyChanged
        {
            private string _FirmEdrpou;
            private string _FirmName;
            private string _Route1Edrpou;
            private string _Route1Name;
            /// <summary>
            /// Nullable so that a document without a date keeps null, which the date binding shows
            /// as "-".
            /// </summary>
            private DateTime? _DocDate;
            private string _Num;
            private string _SenderName;
            private string _SecondSenderName;
            private string _PhoneNumber;
            private string _Mail;

            public string FirmEdrpou
            {
                get => _FirmEdrpou;
                set => SetValue(ref _FirmEdrpou, value, "FirmEdrpou");
            }

            public string FirmName
            {
                get => _FirmName;
                set => SetValue(ref _FirmName, value, "FirmName");
            }

            public string Route1Edrpou
            {
                get => _Route1Edrpou;
                set => SetValue(ref _Route1Edrpou, value, "Route1Edrpou");
            }

            public string Route1Name
            {
                get => _Route1Name;
                set => SetValue(ref _Route1Name, value, "Route1Name");
            }

            public DateTime? DocDate 
            { 
                get => _DocDate; 
                set => SetValue(ref _DocDate, value, "DocDate"); 
            }

            public string Num
            {
                get => _Num;
                set => SetValue(ref _Num, value, "Num");
            }

            public string SenderName
            {
                get => _SenderName;
                set => SetValue(ref _SenderName, value, "SenderName");
            }

            public string SecondSenderName
            {
                get => _SecondSenderName;
                set => SetValue(ref _SecondSenderName, value, "SecondSenderName");
            }

            public string PhoneNumber
            {
                get => _PhoneNumber;
                set => SetValue(ref _PhoneNumber, value, "PhoneNumber");
            }

            public string Mail
            {
                get => _Mail;
                set => SetValue(ref _Mail, value, "Mail");
            }

            /// <summary>
            /// The control's DocData_PropertyChanged handler is the subscriber that writes changes
            /// back to the document.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Raises the event only when the value really changes. For example, setting Num to
            /// "12" twice raises one event, which keeps the binding and the model from echoing
            /// values back and forth.
            /// </summary>
            private void SetValue<T>(ref T prop, T val, string name)
            {
                if (!Equals(prop, val))
                {
                    prop = val;
                    OnChanged(name);
                }
            }

            private void OnChanged(string name)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
