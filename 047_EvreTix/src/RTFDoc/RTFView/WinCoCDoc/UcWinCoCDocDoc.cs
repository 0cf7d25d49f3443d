/*
 * Shows and edits the header fields of one document and lets the user attach files to it. Reload
 * copies document values into a DocData model while a lock counter is raised, and the Windows
 * Forms bindings push the model into the editors. User edits flow back the other way: the bindings
 * update the model, and its PropertyChanged handler writes each changed property to a named
 * document field. Files dropped on the attachment area are filtered by extension and by name
 * before they reach the attachment helper, while a click there only raises SelectFile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.RTFDoc.RTFView.EveryDoc;
using ZvitInterface;
using ZvitShared.Helpers;
using Common.UI;


namespace EvreTix.RTFDoc.RTFView.WinCoCDoc {
	public partial class UcWinCoCDocDoc : UserControl, IEveryDocZoom {

		#region  Поля

		/// <summary>
		/// Document currently shown; set by Reload and used for its card code, send status and
		/// archive flag.
		/// </summary>
		ZDocumentImplData _ZDoc = null;
		/// <summary>
		/// Editable instance taken from _ZDoc, or null when no document is loaded. Every read and
		/// write goes through ?., so edits made with no document loaded are dropped.
		/// </summary>
		VisualDocument _VDoc = null;

		#region Модель представлення

		/// <summary>
		/// Binding source for the editors. Each setter raises PropertyChanged only when the value
		/// really changes, and that event is how edits reach the document.
		/// </summary>
		class DocData :INotifyPropertyChanged {
			public string FirmEdrpou {
				get { return _FirmEdrpou; }
				set { SetValue(ref _FirmEdrpou, value, "FirmEdrpou"); }
			}
			string _FirmEdrpou;
			public string FirmName {
				get { return _FirmName; }
				set { SetValue(ref _FirmName, value, "FirmName"); }
			}
			string _FirmName;


			public string Route1Edrpou {
				get { return _Route1Edrpou; }
				set { SetValue(ref _Route1Edrpou, value, "Route1Edrpou"); }
			}
			string _Route1Edrpou;
			public string Route1Name {
				get { return _Route1Name; }
				set { SetValue(ref _Route1Name, value, "Route1Name"); }
			}
			string _Route1Name;


			public DateTime? DocDate {
				get { return _DocDate; }
				set { SetValue(ref _DocDate, value, "DocDate"); }
			}
			DateTime? _DocDate;
			public string Num {
				get { return _Num; }
				set { SetValue(ref _Num, value, "Num"); }
			}
			string _Num;
			/// <summary>
			/// Nullable, so an empty DOCSUM field shows the editor's null text instead of 0.00.
			/// </summary>
			public decimal? DocSum
			{
				get { return _DocSum; }
				set { SetValue<decimal?>(ref _DocSum, value, "DocSum"); }
			}
			decimal? _DocSum;

			public string DocName
			{
				get { return _DocName; }
				set { SetValue(ref _DocName, value, "DocName"); }
			}
			string _DocName;

			public string FirmCode
			{
				get { return _FirmCode; }
				set { SetValue(ref _FirmCode, value, "FirmCode"); }
			}
			string _FirmCode;

			public string FirmRoutCode
			{
				get { return _FirmRoutCode; }
				set { SetValue(ref _FirmRoutCode, value, "FirmRoutCode"); }
			}
			string _FirmRoutCode;

			public string SenderName
			{
				get { return _SenderName; }
				set { SetValue(ref _SenderName, value, "SenderName"); }
			}
			string _SenderName;

			public string OrderNum
			{
				get { return _OrderNum; }
				set { SetValue(ref _OrderNum, value, "OrderNum"); }
			}
			string _OrderNum;

			public string Email
			{
				get { return _Email; }
				set { SetValue(ref _Email, value, "Email"); }
			}
			string _Email;

			public string Comment
			{
				get { return _Comment; }
				set { SetValue(ref _Comment, value, "Comment"); }
			}
			string _Comment;



			#region INotifyPropertyChanged

			public event PropertyChangedEventHandler PropertyChanged;

			/// <summary>
			/// Uses object.Equals, so assigning an equal value raises no event. For example, if
			/// Reload reads NUM "15" and Num already holds "15", the bindings get no notification
			/// and the editor is not refreshed.
			/// </summary>
			void SetValue<T>(ref T prop, T val, string name) {
				if (!Equals(prop, val)) {
					prop = val;
					OnChanged(name);
				}
			}

			void OnChanged(string name) {
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs(name));
			}

			#endregion
		}

		/// <summary>
		/// Created once in the constructor and reused by every Reload, so the bindings never need
		/// to be rebuilt.
		/// </summary>
		DocData _DocData = null;
		/// <summary>
		/// While this is above zero, DocData_PropertyChanged writes nothing to the document. It is
		/// a counter rather than a flag so that nested loads unlock only when the outermost one
		/// finishes.
		/// </summary>
		int _LockDataChanged = 0;

		#endregion

		/// <summary>
		/// The setter resets both label texts and the image each time, which replaces the SVG image
		/// set in the constructor. Disabling it shows the gray image on a white background, and the
		/// drag handlers then refuse drops.
		/// </summary>
		public bool SelectFileEnabled {
			get { return _SelectFileEnabled; }
			set {
				_SelectFileEnabled = value;
				this.gbSelectFile.Enabled = _SelectFileEnabled;
				this.pictureBox1.Enabled = _SelectFileEnabled;
				lblHeaderAppend.Text = "Виберіть вкладення";
				lblFooterAppend.Text = "або перетягніть їх у виділену область";
				this.pictureBox1.Image = EveryDocRes.EvDocDownload;
				gbSelectFile.Appearance.BackColor = Color.WhiteSmoke;
				if (!_SelectFileEnabled) {
					this.pictureBox1.Image = EveryDocRes.EvDocDownloadGray;
					gbSelectFile.Appearance.BackColor = Color.White;
				}

			}
		}
		bool _SelectFileEnabled;

		/// <summary>
		/// Always reads 1, and assignments are ignored.
		/// </summary>
		public float Zoom {
			get { return 1f; }
			set { }
		}

		public event EventHandler SelectFile;
		#endregion

		#region Конструктор

		/// <summary>
		/// DocData must exist before SetupBinding binds to it. The handler is attached only after
		/// binding, so filling the editors during setup does not write to a document.
		/// </summary>
		public UcWinCoCDocDoc() {
			_DocData = new DocData();
			_LockDataChanged = 0;
		
			InitializeComponent();

			
			// Matches the "..." buttons to their editors' heights so each row lines up.
			btEditSide1.Height = edFirmRout1Name.Height;
			btnEditSender1.Height = edSenderName.Height;
			pictureBox1.Image = EveryDocRes.EvDocDownload;
			SetupBinding();

			_DocData.PropertyChanged += DocData_PropertyChanged;


			imgStatusDoc.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "add_item", 36);
			pictureBox1.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "add_item", 36);
		}
		#endregion

		#region Завантаження, вивантаження документу

		/// <summary>
		/// The template check only ever hides the sender, sum and related labels. Nothing in this
		/// class makes them visible again, so a control reused for another template keeps them
		/// hidden.
		/// </summary>
		public void Reload(ZDocumentImplData doc) {
			if (doc.FTmpl != null && ((ZvitInterface.RTFDoc.ZRTFTemplateImplData)doc.FTmpl).CharCode == "VFUkr_r1") {
				ultraLabel9.Text = "Особовий рахунок:";
				ultraLabel8.Visible = edSenderName.Visible = btnEditSender1.Visible = false;
				ultraLabel5.Visible = edDocSum.Visible = false;
			}
			_ZDoc = doc;
			_VDoc = this._ZDoc?.GetDocumentInstance();
			// Raised before any field is assigned, so loading values does not write them straight
			// back to the document.
			_LockDataChanged++;
			string routEdrpou1 = string.Empty;
			
			string route1Name = string.Empty;
			
			string firmRoutCode = string.Empty;
			try {
				_DocData.DocName = _VDoc?.GetStringValue("DOC_NAME");
				_DocData.FirmCode = _VDoc?.GetStringValue("FIRM_DEPT");
				_DocData.FirmRoutCode = _VDoc?.GetStringValue("SIDE_DEPT_K");
				_DocData.SenderName = _VDoc?.GetStringValue("VO_NAME");
				_DocData.FirmEdrpou = _VDoc?.GetStringValue("FIRM_EDRPOU");
				_DocData.FirmName = _VDoc?.GetStringValue("FIRM_NAME");
				_DocData.DocDate = _VDoc?.GetDateTimeValue("DOCDATE");
				_DocData.Num = _VDoc?.GetStringValue("NUM");
				// DocSum is read only when DOCSUM holds a value. Otherwise it is cleared.
				if (_VDoc?.GetValue("DOCSUM") != null)
				{
					_DocData.DocSum = _VDoc?.GetDecimalValue("DOCSUM");
				}
				else
				{
					_DocData.DocSum = null;
				}
				_DocData.OrderNum = _VDoc?.GetStringValue("ORDER_NUM");
				_DocData.Email = _VDoc?.GetStringValue("EMAIL");
                _DocData.Comment = _VDoc?.GetStringValue("COMMENT");
                IDocumentTable tblDoc9000 = _VDoc?.GetTable("TAB9000");
				// Only row 1, the second route row, supplies the displayed recipient. With 2 rows,
				// row 1's EDRPOU, name and department are shown. With 3 or more rows, the
				// recipient label, editors and button are hidden.
				int recCount = tblDoc9000.GetRowCount();
				for (int i = 0; i < recCount; i++) {
					IDocumentRow row = tblDoc9000.GetRow(i);
					string paramEdrpou = row.GetValue("DOCROUTE_EDRPOU") as string;
					string paramDept = row.GetValue("DOCROUTE_DEPT") as string ?? string.Empty;
					string paramName = row.GetValue("DOCROUTE_NAME") as string ?? string.Empty;
					if (i == 1) {
						routEdrpou1 = paramEdrpou;
						route1Name = paramName;
						firmRoutCode = paramDept;
					}
				}
				ultraLabel2.Visible = recCount <= 2;
				edFirmRout1.Visible = recCount <= 2;
				edFirmRout1Name.Visible = recCount <= 2;
                // The department code box appears only when the route row has a non-blank
                // department.
                edFirmRoutCode.Visible = recCount <= 2 && !string.IsNullOrWhiteSpace(firmRoutCode);
                btEditSide1.Visible = recCount <= 2;
                edFirmCode.Visible = !string.IsNullOrWhiteSpace(_DocData.FirmCode);
                // Both edit buttons start disabled and are enabled only while the send status is
                // New. SetReadonly can later override this.
                btEditSide1.Enabled = false;
                btnEditSender1.Enabled = false;
                if (_ZDoc?.FDocSendStt == DocSendStt.New)
				{
					btEditSide1.Enabled = true;
                    btnEditSender1.Enabled = true;
                }


                // A missing stamp hides the picture box, so statuses without an image show
                // nothing.
                Bitmap imgStatus = GetStatusStamp();
                imgStatusDoc.Visible = imgStatus != null;
                imgStatusDoc.Image = imgStatus;
            } finally {
				// These run before the counter is decremented, so route values are only shown
				// and are not written to SIDE_EDRPOU_K, SIDE_SHORTNAME_K and
				// SIDE_DEPT_K. FirmRoutCode is first loaded from SIDE_DEPT_K above and is then
				// replaced here by the route row's DOCROUTE_DEPT.
				_DocData.Route1Edrpou = routEdrpou1;
				_DocData.Route1Name = route1Name;
				_DocData.FirmRoutCode = firmRoutCode;
				_LockDataChanged--;
			}
		}

		/// <summary>
		/// Makes each binding write its control's current value to DocData. That in turn writes any
		/// changed value to the document, unless a load is in progress.
		/// </summary>
		public void EndEdit() {
			foreach (Binding b in GetAllBindings()) {
				b.WriteValue();
			}
		}

		#endregion

		/// <summary>
		/// The sender name, firm code and route code boxes are made read-only whatever the argument
		/// is. For these boxes, the argument only controls Enabled.
		/// </summary>
		public void SetReadonly(bool rdOnly) {
			this.edSenderName.ReadOnly = true;
			this.edDocDate.ReadOnly = rdOnly;
			this.edNum.ReadOnly = rdOnly;
			this.edDocSum.ReadOnly = rdOnly;
			this.edFirmCode.ReadOnly = true;
			this.edFirmRoutCode.ReadOnly = true;
            // Visibility here follows the editor's text rather than the model, so it relies on the
            // binding having already filled the text.
            this.edFirmCode.Visible = !String.IsNullOrWhiteSpace(this.edFirmCode.Text);
            this.edDocDate.Enabled = !rdOnly;
			this.edNum.Enabled = !rdOnly;
			this.edDocSum.Enabled = !rdOnly;
			this.edFirmRout1.Enabled = !rdOnly;
			this.edFirmRout1Name.Enabled = !rdOnly;
			this.btEditSide1.Enabled = !rdOnly;
			this.btnEditSender1.Enabled = !rdOnly;
			edDocName.Enabled = !rdOnly;
			edSenderName.Enabled = !rdOnly;
			edFirmRoutCode.Enabled = !rdOnly;
			edFirmCode.Enabled = !rdOnly;
		}



		#region Зв'язки і події

		/// <summary>
		/// Every binding uses OnPropertyChanged, so each keystroke updates DocData immediately
		/// instead of waiting for focus to leave.
		/// </summary>
		void SetupBinding() {
			edFirmEdrpou.DataBindings.Add(new Binding("Text", _DocData, "FirmEdrpou", true, DataSourceUpdateMode.OnPropertyChanged));
			edFirmName.DataBindings.Add(new Binding("Text", _DocData, "FirmName", true, DataSourceUpdateMode.OnPropertyChanged));
			// NullValue "-" lets an empty date display as a dash instead of failing to format.
			edDocDate.DataBindings.Add(new Binding("Value", _DocData, "DocDate", true, DataSourceUpdateMode.OnPropertyChanged) {
				FormattingEnabled = true, NullValue = "-"
			});
			edNum.DataBindings.Add(new Binding("Text", _DocData, "Num", true, DataSourceUpdateMode.OnPropertyChanged));
			edDocSum.DataBindings.Add(new Binding("Value", _DocData, "DocSum", true, DataSourceUpdateMode.OnPropertyChanged) {
				FormattingEnabled = true, FormatString = "#,0.00"
			});
			edFirmRout1.DataBindings.Add(new Binding("Text", _DocData, "Route1Edrpou", true, DataSourceUpdateMode.OnPropertyChanged));
			edFirmRout1Name.DataBindings.Add(new Binding("Text", _DocData, "Route1Name", true, DataSourceUpdateMode.OnPropertyChanged));
			edDocName.DataBindings.Add(new Binding("Text", _DocData, "DocName", true, DataSourceUpdateMode.OnPropertyChanged));
			edFirmCode.DataBindings.Add(new Binding("Text", _DocData, "FirmCode", true, DataSourceUpdateMode.OnPropertyChanged));
			edFirmRoutCode.DataBindings.Add(new Binding("Text", _DocData, "FirmRoutCode", true, DataSourceUpdateMode.OnPropertyChanged));
			edSenderName.DataBindings.Add(new Binding("Text", _DocData, "SenderName", true, DataSourceUpdateMode.OnPropertyChanged));
			edOrderNum.DataBindings.Add(new Binding("Text", _DocData, "OrderNum", true, DataSourceUpdateMode.OnPropertyChanged));
			edEmail.DataBindings.Add(new Binding("Text", _DocData, "Email", true, DataSourceUpdateMode.OnPropertyChanged));
            edComment.DataBindings.Add(new Binding("Text", _DocData, "Comment", true, DataSourceUpdateMode.OnPropertyChanged));
        }

		/// <summary>
		/// Lists the same controls that SetupBinding binds. A control bound there but missing here
		/// would be skipped by EndEdit.
		/// </summary>
		IEnumerable<Binding> GetAllBindings() {
			foreach (Control c in new Control[] { edFirmEdrpou, edFirmName, edDocDate, edNum,  edDocSum, edFirmRout1, edFirmRout1Name, edDocName, edFirmCode, edFirmRoutCode, this.edSenderName, edOrderNum, edEmail, edComment }) {
				foreach (Binding b in c.DataBindings) {
					yield return b;
				}
			}

		}

		/// <summary>
		/// Maps each model property to the document field it is stored in. Names that are not
		/// listed, and all changes made during Reload, are ignored.
		/// </summary>
		void DocData_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (_LockDataChanged != 0) return;
			switch (e.PropertyName) {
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
				case "DocSum":
					_VDoc?.SetValue("DOCSUM", _DocData.DocSum);
					break;
				// The route values go to the SIDE_* fields, although Reload reads them from the
				// route table. An edit here therefore changes what is saved, not the route rows.
				case "Route1Edrpou":
					_VDoc?.SetValue("SIDE_EDRPOU_K", _DocData.Route1Edrpou);
					break;
				case "Route1Name":
					_VDoc?.SetValue("SIDE_SHORTNAME_K", _DocData.Route1Name);
					break;
				case "DocName":
					_VDoc?.SetValue("DOC_NAME", _DocData.DocName);
					break;
				case "FirmCode":
					_VDoc?.SetValue("FIRM_DEPT", _DocData.FirmCode);
					break;
				case "FirmRoutCode":
					_VDoc?.SetValue("SIDE_DEPT_K", _DocData.FirmRoutCode);
					break;
				case "SenderName":
					_VDoc?.SetValue("VO_NAME", _DocData.SenderName);
					break;
				case "OrderNum":
					// These fields are written only when the document defines them, so templates
					// without ORDER_NUM or EMAIL silently keep the edit in the model alone.
					if (_VDoc?.GetPropertyInfoByName("ORDER_NUM") == null)
					{
						return;
					}
					_VDoc.SetValue("ORDER_NUM", _DocData.OrderNum);
					break;
				case "Email":
					if (_VDoc?.GetPropertyInfoByName("EMAIL") == null)
					{
						return;
					}
					_VDoc.SetValue("EMAIL", _DocData.Email);
					break;
				// A comment goes to both COMMENT and TEXT when the document has them. If neither
				// exists, it is not stored.
				case "Comment":
                    if (_VDoc?.GetPropertyInfoByName("COMMENT") != null)
					{
						_VDoc.SetValue("COMMENT", _DocData.Comment);
					}
                    if (_VDoc?.GetPropertyInfoByName("TEXT") != null) {
                        _VDoc.SetValue("TEXT", _DocData.Comment);
                    }
                    break;
			}
		}

		#endregion
		#region Додавання вкладень до документа

		/// <summary>
		/// Existing attachment names come from the document's card. Each accepted file's name is
		/// added to that same list, so two dropped files with one name are split: the first is
		/// added and the second is reported as already loaded.
		/// </summary>
		private void gbSelectFile_DragDrop(object sender, DragEventArgs e)
		{
			var dropFilesPaths = (string[])e.Data.GetData(DataFormats.FileDrop);
			List<string> paths = new List<string>();
			List<string> cantAddFilesNames = new List<string>();
			List<string> existingFileNames = new List<string>();
			List<string> existingAppendixFileNames = new List<string>();
            IList<RtfAppendixe> appendixes = MELVILIA.Config.MELVILIAEnvironment.GetObject<IAppendixRD>().GetAppendixesForDoc(_ZDoc.FCardCode).ToList();
            foreach (RtfAppendixe appendix in appendixes)
            {
				existingAppendixFileNames.Add(appendix.FileName);
			}
			foreach (string path in dropFilesPaths)
			{
				// Folders are searched recursively, and every file inside goes through the same
				// extension and name checks.
				if (System.IO.Directory.Exists(path))
				{
					List<string> files = new List<string>();
					files.AddRange(System.IO.Directory.GetFiles(path, "*.*", System.IO.SearchOption.AllDirectories));
					// This is the same list object as existingAppendixFileNames, not a copy, so
					// names accepted from one folder also block later folders and single files.
					List<string> alreadyAddedAppendixFiles = existingAppendixFileNames;
					foreach (string file in files)
					{
						if (IsExtensionIncludedInListOfTypes(file))
						{
							if (!IsFileIncludedInAppendixFiles(file, alreadyAddedAppendixFiles))
							{
								paths.Add(file);
								alreadyAddedAppendixFiles.Add(new System.IO.FileInfo(file).Name);
							}
							else
							{
								existingFileNames.Add(file);
							}
						}
						else
						{
							cantAddFilesNames.Add(System.IO.Path.GetFileName(file));
						}
					}
				}
				else if (IsExtensionIncludedInListOfTypes(path))
				{
					if (!IsFileIncludedInAppendixFiles(path, existingAppendixFileNames))
					{
						paths.Add(path);
						existingAppendixFileNames.Add(new System.IO.FileInfo(path).Name);
					}
					else
					{
						existingFileNames.Add(path);
					}
				}
				else
				{
					cantAddFilesNames.Add(System.IO.Path.GetFileName(path));
				}

			}

			dropFilesPaths = paths.ToArray();
			if (cantAddFilesNames.Count > 0)
			{
				// Unsupported files are listed by file name alone, but name clashes are listed by
				// full path.
				MsgBox.Show("Наступні файли не буде додано:"+ Environment.NewLine + String.Join(Environment.NewLine, cantAddFilesNames) + Environment.NewLine + Environment.NewLine + "До документа можливо додати тільки файли з розширенням:\r\nTXT, RTF, DOC, DOCX, XLS, XLSX, PDF, JPEG, JPG, PNG, ZIP", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			if (existingFileNames.Count > 0)
			{
				string addedFiles = String.Empty;
				if (existingFileNames.Count > 1)
				{
					addedFiles = "Вкладення з такими іменами вже завантажено";
				}
				else
				{
					addedFiles = "Вкладення з таким іменем вже завантажено";
				}
				MsgBox.Show("Наступні файли не буде додано:" + Environment.NewLine + String.Join(Environment.NewLine, existingFileNames) + Environment.NewLine + Environment.NewLine + addedFiles, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
				// The messages above are shown even when adding is then skipped because selection
				// is disabled or no document is loaded.
				if (this.SelectFileEnabled && _ZDoc != null && dropFilesPaths != null && dropFilesPaths.Length > 0) {
				string outMess;
				// After the files are added, the main window is refreshed so the new attachments
				// appear.
				PDAppendixHelper.AddAppendixFiles(dropFilesPaths, _ZDoc.FCardCode, Client.Globals.CurrentFirm, out outMess);
				Client.Globals.MainWindow.RefreshView(true);
			}
		}

		/// <summary>
		/// The comparison is by bare file name and is case-sensitive. For example,
		/// "C:\a\Report.pdf" clashes with an existing "Report.pdf" but not with "report.pdf".
		/// </summary>
		private bool IsFileIncludedInAppendixFiles(string filePath, List<string> existingFiles)
		{
			var fileInfoItem = new System.IO.FileInfo(filePath).Name;
			var fileExists = existingFiles.IndexOf(fileInfoItem);
			if (fileExists >= 0)
			{
				return true;
			}
			return false;
		}

		private bool IsExtensionIncludedInListOfTypes(string filePath)
		{
			// The extension is lowercased, so ".PDF" is accepted. A file with no extension gives
			// an empty string and is rejected.
			var extention = System.IO.Path.GetExtension(filePath).ToLower();
			switch (extention)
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
					{
						return true;
					}
				default:
					return false;
			}
		}

		/// <summary>
		/// The Copy effect is set only when files are dragged, selection is enabled and a document
		/// is loaded. Otherwise the effect is left unchanged.
		/// </summary>
		private void gbSelectFile_DragEnter(object sender, DragEventArgs e)
		{
			if (this.SelectFileEnabled && _ZDoc != null && e.Data.GetDataPresent(DataFormats.FileDrop)) {
				e.Effect = DragDropEffects.Copy;
			}
		}

		#endregion

		private void edDocSum_Leave(object sender, EventArgs e) {
		
		}

		/// <summary>
		/// If the sum is empty or zero, all of it is selected, so typing replaces the placeholder
		/// instead of being appended to it.
		/// </summary>
		private void edDocSum_Enter(object sender, EventArgs e) {
			if (String.IsNullOrWhiteSpace(this.edDocSum.Value?.ToString()) || Convert.ToDouble(this.edDocSum.Value) == 0) {
				this.edDocSum.SelectAll();
			}
		}

		private void gbSelectFile_Click(object sender, EventArgs e) {
			SelectFile?.Invoke(this, EventArgs.Empty);
		}

		public event Action EditSide1Action;

		/// <summary>
		/// Reload runs only when a handler is attached, and it runs after the handler so any route
		/// changes it made are shown.
		/// </summary>
		private void btEditSide1_Click(object sender, EventArgs e) {
			if (EditSide1Action != null) {
				EditSide1Action();
				Reload(_ZDoc);
			}
		}

		public Bitmap GetStatusStamp() {
			if (_ZDoc == null) {
				return null;
			}
            // Archived documents use the status stored on the document. Others ask the repository
            // for the current status by card code.
            DocSendStt stt = _ZDoc.IsArchivedDoc ? _ZDoc.FDocSendStt : ObjHelper.GetReps.GetDocSTT(_ZDoc.FCardCode);
            Bitmap imgStatus = null;
			switch (stt) {
				case DocSendStt.Imported:
					imgStatus = MELVILIA.DocEngine.Resources.Images.imgDocImported;
					break;
				case DocSendStt.Returned:
					imgStatus = MELVILIA.DocEngine.Resources.Images.imgDocReturned;
					break;
				case DocSendStt.Sended:
					imgStatus = MELVILIA.DocEngine.Resources.Images.imgDocDelivered;
					break;
				case DocSendStt.MarkBlk:
                    imgStatus = MELVILIA.DocEngine.Resources.Images.blocked;
					break;
				case DocSendStt.Rejected:
					imgStatus = MELVILIA.DocEngine.Resources.Images.imgDocCanceled;
					break;
				default:
					break;
			}
			return imgStatus;
		}

		private void btnEditSender1_Click(object sender, EventArgs e)
		{
			// Picks a record from a lookup form. An empty or cancelled choice leaves both fields
			// unchanged.
			Dictionary<string, object> RecSPR = FormZvitSpr.GetRecord(303);
			if (RecSPR != null && RecSPR.Count != 0)
			{
				string SenderName = RecSPR["NAME"]?.ToString();
				// Setting Text directly goes through the bindings, so the name and email reach
				// DocData and then the document's VO_NAME and EMAIL fields.
				this.edSenderName.Text = SenderName;
				string Email = RecSPR["EMAIL"]?.ToString();
				this.edEmail.Text = Email;
			}
		}
	}

}
