/*
 * Connects a document-editing user control to one visual document through a private DocData object
 * that Windows Forms bindings share with the editors. Reload copies document fields into DocData
 * while the _LockDataChanged counter is raised, so nothing is written back during the load. After
 * that, every edit reaches DocData through a binding and DocData_PropertyChanged writes it into
 * the matching document field. The drop area accepts files or whole folders, filters them by
 * extension and by name against the document's existing appendixes, and hands the rest to
 * PDAppendixHelper. A status stamp picked from the document's send state is shown beside the drop
 * area.
 */
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.DocEngine.Resources;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared;
using ZvitShared.Helpers;
using Button = Infragistics.Win.Misc.UltraButton;
using Label = Infragistics.Win.Misc.UltraLabel;

namespace EvreTix.RTFDoc.RTFView.Ndt_Mlt1Doc
{
    public partial class UcNdt_Mlt1DocDoc : UserControl, EveryDoc.IEveryDocZoom
    {
        /// <summary>
        /// Raised by the recipient "..." button, and only while the button is enabled. After the
        /// handlers return, the control reloads itself from the document so their changes show at
        /// once.
        /// </summary>
        public event Action EditSide1Action;
        /// <summary>
        /// Raised by a click anywhere in the drop area. The designer wires the group box, its inner
        /// panel, both labels, the hint label and the picture to the same handler.
        /// </summary>
        public event EventHandler SelectFile;

        /// <summary>
        /// Document currently shown. Reload sets it, and the drag-drop, status-stamp and
        /// recipient-button code read it.
        /// </summary>
        private ZDocumentImplData _ZDoc;
        /// <summary>
        /// Editable instance obtained from _ZDoc. All reads and writes of named fields and tables
        /// go through it.
        /// </summary>
        private VisualDocument _VDoc;
        /// <summary>
        /// Binding source for every bound editor, created once in the constructor and reused across
        /// reloads.
        /// </summary>
        private DocData _DocData;
        /// <summary>
        /// Suppression counter: while it is non-zero, DocData_PropertyChanged returns without
        /// touching the document. Reload raises it around the load so that filling DocData does not
        /// echo the values back.
        /// </summary>
        private int _LockDataChanged;
        /// <summary>
        /// Backing value for SelectFileEnabled, which also gates the drop handlers.
        /// </summary>
        private bool _SelectFileEnabled;

        /// <summary>
        /// SetupBinding must run after InitializeComponent, because the editors must exist. The
        /// PropertyChanged handler is attached last, so no change raised during setup reaches the
        /// document.
        /// </summary>
        public UcNdt_Mlt1DocDoc()
        {
            // Created before InitializeComponent because SetupBinding binds to it.
            _DocData = new DocData();
            _LockDataChanged = 0;

            InitializeComponent();
            // Matches the "..." buttons to the height of the editors beside them.
            btEditSide1.Height = edFirmRout1Name.Height;
            btnEditSender1.Height = edSenderName.Height;
            pictureBox1.Image = EveryDoc.EveryDocRes.EvDocDownload;
            SetupBinding();
            _DocData.PropertyChanged += DocData_PropertyChanged;

            // This assignment follows the earlier EvDocDownload one, so the picture ends up with
            // the SVG-based bitmap. A later SelectFileEnabled assignment replaces it again.
            imgStatusDoc.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "add_item", 36);
            pictureBox1.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "add_item", 36);
        }

        /// <summary>
        /// Enables or disables the drop area. The drop handlers also check this flag before
        /// accepting or adding files.
        /// </summary>
        public bool SelectFileEnabled
        {
            get { return _SelectFileEnabled; }
            // Each set restores the default captions, image and background first. It then switches
            // to the gray image and a white background when disabled, so toggling back and forth
            // leaves no stale look.
            set
            {
                _SelectFileEnabled = value;
                gbSelectFile.Enabled = _SelectFileEnabled;
                pictureBox1.Enabled = _SelectFileEnabled;
                lblHeaderAppend.Text = "Виберіть вкладення";
                lblFooterAppend.Text = "або перетягніть їх у виділену область";
                pictureBox1.Image = EveryDoc.EveryDocRes.EvDocDownload;
                gbSelectFile.Appearance.BackColor = Color.WhiteSmoke;
                if(!_SelectFileEnabled)
                {
                    pictureBox1.Image = EveryDoc.EveryDocRes.EvDocDownloadGray;
                    gbSelectFile.Appearance.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Fills DocData from the document's fields and its TAB9000 route table, sets the
        /// visibility and enabled state of the recipient and sender controls, and shows the status
        /// stamp.
        /// </summary>
        public void Reload(ZDocumentImplData doc)
        {
            // For template code "VFUkr_r1" the order-number caption changes and the signer and sum
            // rows are hidden. Nothing in this method shows them again for other templates.
            if (ReferenceEquals(doc.FTmpl, null) == false && ((ZRTFTemplateImplData)doc.FTmpl).CharCode == "VFUkr_r1")
            {
                ultraLabel9.Text = "Особовий рахунок:";

                ultraLabel8.Visible = 
                    edSenderName.Visible =
                    btnEditSender1.Visible = false;

                ultraLabel5.Visible = edDocSum.Visible = false;
            }


            _ZDoc = doc;
            _VDoc = _ZDoc?.GetDocumentInstance();
            // Raised before any DocData assignment, so each value set in the try block stays out
            // of the document.
            _LockDataChanged++;

            // Values taken from the second route row. They stay empty when TAB9000 has fewer than
            // two rows.
            string firmEDRPOU = string.Empty;
            string rout1Name = string.Empty;
            string firmCode = string.Empty;

            try
            {
                _DocData.DocName = _VDoc?.GetStringValue("DOC_NAME");
                _DocData.FirmCode = _VDoc?.GetStringValue("FIRM_DEPT");
                _DocData.FirmRoutCode = _VDoc?.GetStringValue("SIDE_DEPT_K");
                _DocData.SenderName = _VDoc?.GetStringValue("VO_NAME");

                _DocData.FirmEdrpou = _VDoc?.GetStringValue("FIRM_EDRPOU");
                _DocData.FirmName = _VDoc?.GetStringValue("FIRM_NAME");

                _DocData.DocDate = _VDoc?.GetDateTimeValue("DOCDATE");
                _DocData.Num = _VDoc?.GetStringValue("NUM");
                // DocSum is only assigned when the field holds a value. With a null DOCSUM,
                // DocData keeps whatever sum it held before.
                if (_VDoc?.GetValue("DOCSUM") != null)
                {
                    _DocData.DocSum = _VDoc?.GetDecimalValue("DOCSUM");
                }
                _DocData.OrderNum = _VDoc?.GetStringValue("ORDER_NUM");
                _DocData.Email = _VDoc?.GetStringValue("EMAIL");
                _DocData.Comment = _VDoc?.GetStringValue("COMMENT");

                // Only row index 1 is copied into the locals. For a table of three rows, the
                // second row's EDRPOU, name and department end up in the recipient fields.
                var t9000 = _VDoc?.GetTable("TAB9000");
                int cntRoute = t9000.GetRowCount();
                for (int i = 0; i < cntRoute; i++)
                {
                    var docRoute = t9000.GetRow(i);
                    string edrpou = docRoute.GetValue("DOCROUTE_EDRPOU") as string;
                    string code = docRoute.GetValue("DOCROUTE_DEPT") as string ?? string.Empty;
                    string name = docRoute.GetValue("DOCROUTE_NAME") as string ?? string.Empty;
                    string inn = docRoute.GetValue("DOCROUTE_INN") as string;
                    int position = (docRoute.GetValue("DOCROUTE_POSITION") as int?) ?? -1;
                    if (i == 1)
                    {
                        firmEDRPOU = edrpou;
                        rout1Name = name;
                        firmCode = code;
                    }
                }

                // The recipient row is shown only for at most two routes. With 0, 1 or 2 rows it
                // is visible, with 3 or more it is hidden. The department code also needs a
                // non-blank code to be shown.
                ultraLabel2.Visible = cntRoute <= 2;
                edFirmRout1.Visible = cntRoute <= 2;
                edFirmRout1Name.Visible = cntRoute <= 2;
                edFirmRoutCode.Visible = cntRoute <= 2 && string.IsNullOrWhiteSpace(firmCode) == false;
                btEditSide1.Visible = cntRoute <= 2;
                edFirmCode.Visible = string.IsNullOrWhiteSpace(_DocData.FirmCode) == false;

                // The two "..." buttons start disabled and are enabled only for a document in
                // Draft state.
                btEditSide1.Enabled = false;
                btnEditSender1.Enabled = false;
                if (_ZDoc?.FDocSendStt == DocSendStt.Draft)
                {
                    btEditSide1.Enabled = true;
                    btnEditSender1.Enabled = true;
                }

                // A null stamp hides the picture box instead of leaving an empty frame.
                var img = GetStatusStamp();
                imgStatusDoc.Visible = img != null;
                imgStatusDoc.Image = img;
            }
            finally
            {
                // The lock drops before the three assignments that follow, so each one that
                // changes a value is written back. They go to SIDE_EDRPOU_K, SIDE_SHORTNAME_K and
                // SIDE_DEPT_K, with the SIDE_DEPT_K value loaded earlier replaced by the second
                // route row's department.
                _LockDataChanged--;
                _DocData.Route1Edrpou = firmEDRPOU;
                _DocData.Route1Name = rout1Name;
                _DocData.FirmRoutCode = firmCode;
            }
        }

        /// <summary>
        /// Pushes each editor's current value into DocData through its binding, so text still being
        /// typed reaches the document before the caller saves.
        /// </summary>
        public void EndEdit()
        {
            foreach (var binding in GetAllBindings())
            {
                binding.WriteValue();
            }
        }

        /// <summary>
        /// The signer name and both department codes are always read-only, whatever rdOnly is. The
        /// other editors follow the flag through both ReadOnly and Enabled.
        /// </summary>
        public void SetReadonly(bool rdOnly)
        {
            edSenderName.ReadOnly = true;
            edDocDate.ReadOnly = rdOnly;
            edNum.ReadOnly = rdOnly;
            edDocSum.ReadOnly = rdOnly;

            edFirmCode.ReadOnly = true;
            edFirmRoutCode.ReadOnly = true;
            // The code box is hidden when blank, matching the visibility rule used in Reload.
            edFirmCode.Visible = !string.IsNullOrWhiteSpace(edFirmCode.Text);

            edDocDate.Enabled = !rdOnly;
            edNum.Enabled = !rdOnly;
            edDocSum.Enabled = !rdOnly;

            edFirmRout1.Enabled = !rdOnly;
            edFirmRout1Name.Enabled = !rdOnly;
            btEditSide1.Enabled = !rdOnly;
            btnEditSender1.Enabled = !rdOnly;

            edDocName.Enabled = !rdOnly;

            edSenderName.Enabled = !rdOnly;

            edFirmRoutCode.Enabled = !rdOnly;
            edFirmCode.Enabled = !rdOnly;
        }

        /// <summary>
        /// Every binding uses OnPropertyChanged, so each change to a control's value updates
        /// DocData immediately and thus the document too.
        /// </summary>
        private void SetupBinding()
        {
            edFirmEdrpou.DataBindings.Add(new Binding("Text", _DocData, nameof(DocData.FirmEdrpou), true, DataSourceUpdateMode.OnPropertyChanged));
            edFirmName.DataBindings.Add(new Binding("Text", _DocData, nameof(DocData.FirmName), true, DataSourceUpdateMode.OnPropertyChanged));

            // A null date is shown with "-" as its null value.
            edDocDate.DataBindings.Add(new Binding("Value", _DocData, nameof(DocData.DocDate), true, DataSourceUpdateMode.OnPropertyChanged) { FormattingEnabled = true, NullValue = "-"});
            edNum.DataBindings.Add(new Binding("Text", _DocData, nameof(DocData.Num), true, DataSourceUpdateMode.OnPropertyChanged));
            // The displayed sum format, with a thousands separator, differs from the designer's
            // FormatString "#0.00".
            edDocSum.DataBindings.Add(new Binding("Value", _DocData, nameof(DocData.DocSum), true, DataSourceUpdateMode.OnPropertyChanged) { FormattingEnabled = true, FormatString = "#,0.00" });

            edFirmRout1.DataBindings.Add(new Binding("Text", _DocData, nameof(DocData.Route1Edrpou), true, DataSourceUpdateMode.OnPropertyChanged));
            edFirmRout1Name.DataBindings.Add(new Binding("Text", _DocData, nameof(DocData.Route1Name), true, DataSourceUpdateMode.OnPropertyChanged));

            edDocName.DataBindings.Add(new Binding("Text", _DocData, nameof(DocData.DocName), true, DataSourceUpdateMode.OnPropertyChanged));

            edFirmCode.DataBindings.Add(new Binding("Text", _DocData, nameof(DocData.FirmCode), true, DataSourceUpdateMode.OnPropertyChanged));

            edFirmRoutCode.DataBindings.Add(new Binding("Text", _DocData, nameof(DocData.FirmRoutCode), true, DataSourceUpdateMode.OnPropertyChanged));

            edSenderName.DataBindings.Add(new Binding("Text", _DocData, nameof(DocData.SenderName), true, DataSourceUpdateMode.OnPropertyChanged));

            edOrderNum.DataBindings.Add(new Binding("Text", _DocData, nameof(DocData.OrderNum), true, DataSourceUpdateMode.OnPropertyChanged));

            edEmail.DataBindings.Add(new Binding("Text", _DocData, nameof(DocData.Email), true, DataSourceUpdateMode.OnPropertyChanged));

            edComment.DataBindings.Add(new Binding("Text", _DocData, nameof(DocData.Comment), true, DataSourceUpdateMode.OnPropertyChanged));
        }

        /// <summary>
        /// Lists the same editors that SetupBinding binds. A new binding must be added to both, or
        /// EndEdit will not flush it.
        /// </summary>
        private IEnumerable<Binding> GetAllBindings()
        {
            foreach (var ctrl in new Control[]
            {
                edFirmEdrpou, edFirmName,
                edDocDate, edNum, edDocSum,
                edFirmRout1, edFirmRout1Name,
                edDocName, edFirmCode, edFirmRoutCode, edSenderName,
                edOrderNum,
                edEmail,
                edComment
            })
            {
                foreach (var bind in ctrl.DataBindings)
                {
                    yield return (Binding)bind;
                }
            }
        }

        /// <summary>
        /// Maps each DocData property to one document field. The order number, email and comment
        /// are written only when the document defines that property, so templates without those
        /// fields are not touched.
        /// </summary>
        private void DocData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_LockDataChanged != 0) return;

            switch (e.PropertyName)
            {
                case nameof(DocData.FirmEdrpou):
                    _VDoc?.SetValue("FIRM_EDRPOU", _DocData.FirmEdrpou);
                    break;

                case nameof(DocData.FirmName):
                    _VDoc?.SetValue("FIRM_NAME", _DocData.FirmName);
                    break;

                case nameof(DocData.DocDate):
                    _VDoc?.SetValue("DOCDATE", _DocData.DocDate);
                    break;

                case nameof(DocData.Num):
                    _VDoc?.SetValue("NUM", _DocData.Num);
                    break;

                case nameof(DocData.DocSum):
                    _VDoc?.SetValue("DOCSUM", _DocData.DocSum);
                    break;

                case nameof(DocData.Route1Edrpou):
                    _VDoc?.SetValue("SIDE_EDRPOU_K", _DocData.Route1Edrpou);
                    break;

                case nameof(DocData.Route1Name):
                    _VDoc?.SetValue("SIDE_SHORTNAME_K", _DocData.Route1Name);
                    break;

                case nameof(DocData.DocName):
                    _VDoc?.SetValue("DOC_NAME", _DocData.DocName);
                    break;

                case nameof(DocData.FirmCode):
                    _VDoc?.SetValue("FIRM_DEPT", _DocData.FirmCode);
                    break;

                case nameof(DocData.FirmRoutCode):
                    _VDoc?.SetValue("SIDE_DEPT_K", _DocData.FirmRoutCode);
                    break;

                case nameof(DocData.SenderName):
                    _VDoc?.SetValue("VO_NAME", _DocData.SenderName);
                    break;

                case nameof(DocData.OrderNum):
                    if (_VDoc?.GetPropertyInfoByName("ORDER_NUM") != null)
                    {
                        _VDoc.SetValue("ORDER_NUM", _DocData.OrderNum);
                    }
                    break;

                // The email field changes either by typing or when the signer lookup fills it.
                case nameof(DocData.Email):
                    if(_VDoc?.GetPropertyInfoByName("EMAIL") != null)
                    {
                        _VDoc.SetValue("EMAIL", _DocData.Email);
                    }
                    break;

                // The comment is copied to both COMMENT and TEXT, each when present.
                case nameof(DocData.Comment):
                    if (_VDoc?.GetPropertyInfoByName("COMMENT") != null)
                    {
                        _VDoc.SetValue("COMMENT", _DocData.Comment);
                    }
                    if (_VDoc?.GetPropertyInfoByName("TEXT") != null)
                    {
                        _VDoc.SetValue("TEXT", _DocData.Comment);
                    }
                    break;
            }
        }

        /// <summary>
        /// Sorts dropped paths into three lists: files to add, files with a wrong extension, and
        /// files whose name matches an existing appendix or an earlier file in the same drop. It
        /// reports the last two groups and then adds the first.
        /// </summary>
        private void gbSelectFile_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            var availableFiles = new List<string>();
            var notAvFiles = new List<string>();
            var existingFiles = new List<string>();
            var appendixExistinFilePaths = new List<string>();
            // Names of the appendixes already attached to the document, used for the name check.
            var exAppendixes = MELVILIAEnvironment.GetObject<IAppendixRD>().GetAppendixesForDoc(_ZDoc.FCardCode).ToList();
            foreach (RtfAppendixe appendix in exAppendixes)
            {
                existingFiles.Add(appendix.FileName);
            }
            
            foreach (string file in files)
            {
                // Folders are expanded through all of their subfolders. Each file found goes
                // through the same checks as a dropped file.
                if(Directory.Exists(file) == true)
                {
                    List<string> AllFiles = new List<string>();
                    AllFiles.AddRange(Directory.GetFiles(file, "*.*", System.IO.SearchOption.AllDirectories));
                    // This is the same list object as existingFiles, not a copy. Names added here
                    // also block later files from other folders or single files in the same drop,
                    // so a second "a.pdf" from another folder is rejected.
                    var addFiles = existingFiles;
                    foreach (string f in AllFiles)
                    {
                        if (IsExtensionIncludedInListOfTypes(f))
                        {
                            if (IsFileIncludedInAppendixFiles(f, addFiles) == false)
                            {
                                availableFiles.Add(f);
                                addFiles.Add(new FileInfo(f).Name);
                            }
                            else
                            {
                                appendixExistinFilePaths.Add(f);
                            }
                        }
                        else
                        {
                            notAvFiles.Add(Path.GetFileName(f));
                        }
                    }
                }
                else
                {
                    if (IsExtensionIncludedInListOfTypes(file))
                    {
                        if (IsFileIncludedInAppendixFiles(file, existingFiles) == false)
                        {
                            availableFiles.Add(file);
                            // Recording the name right away catches a second file with the same
                            // name later in the same drop.
                            existingFiles.Add(new FileInfo(file).Name);
                        }
                        else
                        {
                            appendixExistinFilePaths.Add(file);
                        }
                    }
                    else
                    {
                        notAvFiles.Add(Path.GetFileName(file));
                    }
                }
            }
            files = availableFiles.ToArray();

            // Files with a wrong extension are listed by name only, and files with a taken name by
            // full path. Each group gets its own error box, and the valid files are still added
            // afterwards.
            if (notAvFiles.Count > 0)
            {
                MsgBox.Show(@"Наступні файли не буде додано:" + System.Environment.NewLine + string.Join(System.Environment.NewLine, notAvFiles)
                     + System.Environment.NewLine + System.Environment.NewLine + "До документа можливо додати тільки файли з розширенням:\r\nTXT, RTF, DOC, DOCX, XLS, XLSX, PDF, JPEG, JPG, PNG, ZIP"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (appendixExistinFilePaths.Count > 0)
            {
                string msaText = string.Empty;
                // The message is worded in the singular for one duplicate and in the plural for
                // several.
                if (appendixExistinFilePaths.Count > 1)
                    msaText = @"Вкладення з такими іменами вже завантажено";
                else
                    msaText = @"Вкладення з таким іменем вже завантажено";
                MsgBox.Show(@"Наступні файли не буде додано:" + System.Environment.NewLine + string.Join(System.Environment.NewLine, appendixExistinFilePaths)
                     + System.Environment.NewLine + System.Environment.NewLine + msaText
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The add step also requires SelectFileEnabled and a loaded document. The main window
            // is then refreshed so the new appendixes appear.
            if (SelectFileEnabled && _ZDoc != null && files != null && files.Length > 0)
            {
                string errStr;
                PDAppendixHelper.AddAppendixFiles(files, _ZDoc.FCardCode, Globals.CurrentFirm, out errStr, true);
                Globals.MainWindow.RefreshView(true);
            }
        }

        /// <summary>
        /// Compares only the file name with its extension, not the folder. List.IndexOf uses
        /// default string equality, which is case-sensitive, so "A.pdf" and "a.pdf" count as
        /// different.
        /// </summary>
        private bool IsFileIncludedInAppendixFiles(string filePath, List<string> existingFiles)
        {
            FileInfo fi = new FileInfo(filePath);
            var fileName = fi.Name;
            if (existingFiles.IndexOf(fileName) >= 0)
                return true;

            return false;
        }

        /// <summary>
        /// Case-insensitive through ToLower: "Scan.PDF" passes. A file without an extension gets an
        /// empty string and is rejected.
        /// </summary>
        private bool IsExtensionIncludedInListOfTypes(string filePath)
        {
            var fileExt = Path.GetExtension(filePath).ToLower();
            switch (fileExt)
            {
                case ".doc":
                case ".txt":
                case ".rtf":
                case ".xls":
                case ".pdf":
                case ".jpg":
                case ".png":
                case ".zip":
                case ".docx":
                case ".xlsx":
                case ".jpeg":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Offers a copy effect only while the drop area is enabled, a document is loaded and the
        /// data is a file drop. Otherwise the effect is left unchanged.
        /// </summary>
        private void gbSelectFile_DragEnter(object sender, DragEventArgs e)
        {
            if (SelectFileEnabled && _ZDoc != null && e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void edDocSum_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When the sum is empty or zero, all of its text is selected so the first keystroke
        /// replaces it.
        /// </summary>
        private void edDocSum_Enter(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(edDocSum.Value?.ToString()) || Convert.ToDouble(edDocSum.Value) == 0)
                edDocSum.SelectAll();
        }

        private void gbSelectFile_Click(object sender, EventArgs e)
        {
            SelectFile?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// With no subscriber, nothing happens and no reload runs.
        /// </summary>
        private void btEditSide1_Click(object sender, EventArgs e)
        {
            if(EditSide1Action != null)
            {
                EditSide1Action();
                Reload(_ZDoc);
            }
        }

        /// <summary>
        /// Returns the stamp image for the document's send state, or null when no document is
        /// loaded or the state has no stamp.
        /// </summary>
        public Bitmap GetStatusStamp()
        {
            if (_ZDoc == null)
                return null;

            
            // Archived documents use their stored state. Others ask the repository for the current
            // state by card code.
            var sttDoc = _ZDoc.IsArchivedDoc ?  _ZDoc.FDocSendStt
                : ObjHelper.GetReps.GetDocSTT(_ZDoc.FCardCode);

            switch (sttDoc)
            {
                case DocSendStt.Imported:
                    return Images.imgDocImported;
                case DocSendStt.Returned:
                    return Images.imgDocReturned;
                case DocSendStt.Delivered:
                    return Images.imgDocDelivered;
                case DocSendStt.Blocked:
                    return MELVILIA.DocEngine.Resources.Images.blocked;
                case DocSendStt.Canceled:
                    return Images.imgDocCanceled;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Fills the signer name and the email from the record chosen in lookup 303. The bindings
        /// then carry both values into DocData and on to VO_NAME and EMAIL. An empty or null record
        /// changes nothing.
        /// </summary>
        private void btnEditSender1_Click(object sender, EventArgs e)
        {
            var rec = FormZvitSpr.GetRecord(303);
            if (rec != null && rec.Count > 0)
            {
                string address = rec["NAME"]?.ToString();
                edSenderName.Text = address;
                string Email = rec["EMAIL"]?.ToString();
                edEmail.Text = Email;
            }
        }

        /// <summary>
        /// Reports a fixed zoom of 1.0, and assigning a value has no effect.
        /// </summary>
        public float Zoom
        {
            get { return 1.0F; }
            set
            {

            }
        }

        /// <summary>
        /// Change-notifying holder for the bound values. Each property raises PropertyChanged only
        /// when its value really changes.
        /// </summary>
        private class DocData : INotifyPropertyChanged
        {
            private string _FirmEdrpou;
            private string _FirmName;
            private DateTime? _DocDate;
            private string _Num;
            private decimal? _DocSum;
            private string _Route1Edrpou;
            private string _Route1Name;
            private string _DocName;
            private string _FirmCode;
            private string _FirmRoutCode;
            private string _SenderName;
            private string _OrderNum;
            private string _Email;
            private string _Comment;

            public string FirmEdrpou
            {
                get { return _FirmEdrpou; }
                set { SetValue(ref _FirmEdrpou, value, nameof(FirmEdrpou)); }
            }

            public string FirmName
            {
                get { return _FirmName; }
                set { SetValue(ref _FirmName, value, nameof(FirmName)); }
            }

            public string Route1Edrpou
            {
                get { return _Route1Edrpou; }
                set { SetValue(ref _Route1Edrpou, value, nameof(Route1Edrpou)); }
            }

            public string Route1Name
            {
                get { return _Route1Name; }
                set { SetValue(ref _Route1Name, value, nameof(Route1Name)); }
            }

            public DateTime? DocDate
            {
                get { return _DocDate; }
                set { SetValue(ref _DocDate, value, nameof(DocDate)); }
            }

            public string Num
            {
                get { return _Num; }
                set { SetValue(ref _Num, value, nameof(Num)); }
            }

            public decimal? DocSum
            {
                get { return _DocSum; }
                set { SetValue(ref _DocSum, value, nameof(DocSum)); }
            }

            public string DocName
            {
                get { return _DocName; }
                set { SetValue(ref _DocName, value, nameof(DocName)); }
            }

            public string FirmCode
            {
                get { return _FirmCode; }
                set { SetValue(ref _FirmCode, value, nameof(FirmCode)); }
            }

            public string FirmRoutCode
            {
                get { return _FirmRoutCode; }
                set { SetValue(ref _FirmRoutCode, value, nameof(FirmRoutCode)); }
            }

            public string SenderName
            {
                get { return _SenderName; }
                set { SetValue(ref _SenderName, value, nameof(SenderName)); }
            }

            public string OrderNum
            {
                get { return _OrderNum; }
                set { SetValue(ref _OrderNum, value, nameof(OrderNum)); }
            }

            public string Email
            {
                get { return _Email; }
                set { SetValue(ref _Email, value, nameof(Email)); }
            }

            public string Comment
            {
                get { return _Comment; }
                set { SetValue(ref _Comment, value, nameof(Comment)); }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// EqualityComparer handles null and nullable values, so assigning null over null, or
            /// the same date again, raises no event and causes no write to the document.
            /// </summary>
            private void SetValue<T>(ref T prop, T val, string name)
            {
                if (EqualityComparer<T>.Default.Equals(prop, val) == false)
                {
                    prop = val;
                    OnChanged(name);
                }
            }

            private void OnChanged(string name)
            {
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(name));
                }
            }
        }
    }
}
