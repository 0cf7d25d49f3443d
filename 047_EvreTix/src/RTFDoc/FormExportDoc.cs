/*
 * A modal dialog where the user picks an existing target folder, file types, signature formats,
 * extra outputs and how exported documents are grouped into folders; callers read the choices
 * through the read-only properties after it closes. The constructor restores every control from
 * the per-user config stored under the class name, and the FormClosing handler writes the same
 * keys back. It saves on both OK and Cancel. Every checkbox change and every path edit reruns
 * EnableOk, so the OK button is usable only for a valid combination.
 */
using Common.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.RTFDoc {
	public class FormExportDoc : FormZBase {
		/// <summary>
		/// These strings are the keys of the saved config dictionary; loading and saving must use
		/// the same key for each control.
		/// </summary>
		public const string CHK_DOCONLY = "DOCONLY";
		public const string CHK_CADES = "CADES";
		public const string CHK_P7S = "P7S";
		public const string CHK_ASiC = "ASiC";
		public const string CHK_PDF = "PDF";
		public const string CHK_XML = "XML";
		public const string CHK_ATTACH = "ATTACH";
		public const string CHK_EXCHANGEXML = "EXCHANGEXML";
		public const string CHK_PRINTPDF = "PRINTPDF";
		public const string CHK_DOCINFO = "DOCINFO";
		public const string CHK_GROUPDOCS = "GROUPDOCS";
		public const string CHK_SEPFOLD = "SEPFOLD";
		public const string PATH = "PATH";
		public const string TYPEGRPDOCS = "TYPEGRPDOCS";

		/// <summary>
		/// Cached result of the last folder-existence check, so EnableOk does not touch the file
		/// system on every checkbox click.
		/// </summary>
		private bool _PathIsValid;

		/// <summary>
		/// Returns the path trimmed of surrounding spaces.
		/// </summary>
		public string Path { get { return utePath.Text.Trim(); } }
		public bool TypePdf { get { return uceTypePdf.Checked; } }
		public bool TypeXml { get { return uceTypeXml.Checked; } }
		public bool TypeAttach { get { return uceTypeAttach.Checked; } }
		public bool UseDocOnly { get { return uceDocOnly.Checked; } }
		public bool UseCades { get { return uceCades.Checked; } }
		public bool UseP7S { get { return ucep7s.Checked; } }
		public bool UseASiC { get { return uceASiC.Checked; } }
		public bool ExchangeXML { get { return uceExchangeXML.Checked; } }
		public bool PrintPDF { get { return ucePrintPDF.Checked; } }
		public bool DocInfo { get { return uceDocInfo.Checked; } }
		public bool GroupDocs { get { return uceGroupDocs.Checked; } }
		public bool SepFold { get { return uceSepFold.Checked; } }
		/// <summary>
		/// Holds the option set's data value, 0, 1 or 2 as set up in InitializeComponent.
		/// </summary>
		public short TypeGrpDocs { get { return (short)uosTypeGrpDocs.Value; } }

		public FormExportDoc(bool docWithoutSign) {

			InitializeComponent();

			// The custom button style is applied only when the program is not running in EXE
			// interop mode.
			if (Client.Globals.InteropMode != PrgInteropMode.EXE) {
				CustomControls.SetButtonsStyle(ubCancel);
			}

			CenterToScreen();

			// The class name is the config key, matching the SaveConfig call in the closing
			// handler.
			var rawConfig = UserConfig.GetConfig(this.GetType().Name);
			string sconfigval;
			// Stored values are the "True"/"False" text written by bool.ToString on close; a
			// missing key leaves the designer default.
			if (rawConfig.TryGetValue(CHK_PDF, out sconfigval)) uceTypePdf.Checked = bool.Parse(sconfigval);
			if (rawConfig.TryGetValue(CHK_XML, out sconfigval)) uceTypeXml.Checked = bool.Parse(sconfigval);
			if (rawConfig.TryGetValue(CHK_ATTACH, out sconfigval)) uceTypeAttach.Checked = bool.Parse(sconfigval);
			if (rawConfig.TryGetValue(CHK_DOCONLY, out sconfigval)) uceDocOnly.Checked = bool.Parse(sconfigval);
			if (rawConfig.TryGetValue(CHK_CADES, out sconfigval)) uceCades.Checked = bool.Parse(sconfigval);
			if (rawConfig.TryGetValue(CHK_P7S, out sconfigval)) ucep7s.Checked = bool.Parse(sconfigval);
			if (rawConfig.TryGetValue(CHK_ASiC, out sconfigval)) uceASiC.Checked = bool.Parse(sconfigval);
			if (rawConfig.TryGetValue(CHK_EXCHANGEXML, out sconfigval)) uceExchangeXML.Checked = bool.Parse(sconfigval);
			if (rawConfig.TryGetValue(CHK_PRINTPDF, out sconfigval)) ucePrintPDF.Checked = bool.Parse(sconfigval);
			if (rawConfig.TryGetValue(CHK_DOCINFO, out sconfigval)) uceDocInfo.Checked = bool.Parse(sconfigval);
			if (rawConfig.TryGetValue(CHK_GROUPDOCS, out sconfigval)) uceGroupDocs.Checked = bool.Parse(sconfigval);
			if (rawConfig.TryGetValue(CHK_SEPFOLD, out sconfigval)) uceSepFold.Checked = bool.Parse(sconfigval);
			// A missing or empty value falls back to option 0.
			if (rawConfig.TryGetValue(TYPEGRPDOCS, out sconfigval) && !String.IsNullOrEmpty(sconfigval)) {
				uosTypeGrpDocs.Value = short.Parse(sconfigval);
			} else {
				uosTypeGrpDocs.Value = (short)0;
			}
			// Syncs the option set with the restored checkbox here, because later toggles go
			// through uceGroupDocs_CheckedChanged.
			uosTypeGrpDocs.Enabled = uceGroupDocs.Checked;
			if (rawConfig.TryGetValue(PATH, out sconfigval)) utePath.Text = sconfigval;

			// This runs after the config is loaded, so it overrides saved choices. Only "without
			// signatures" remains in the signature group, so a file-type export then needs
			// DocOnly.
			if (docWithoutSign) {
				uceASiC.Checked = uceCades.Checked = ucep7s.Checked = uceDocInfo.Checked =
				uceASiC.Enabled = uceCades.Enabled = ucep7s.Enabled = uceDocInfo.Enabled = false;
			}

			// Validates whatever path was restored and sets the initial OK state, even when no
			// PATH key existed and no TextChanged event fired.
			utePath_TextChanged(null, null);

		}

		private void utePath_TextChanged(object sender, EventArgs e) {
			// Any edit, typed or set by the folder browser, rechecks that the directory exists.
			_PathIsValid = System.IO.Directory.Exists(utePath.Text);
			EnableOk();
		}

		private void FormExportSigned_FormClosing(object sender, FormClosingEventArgs e) {
			Dictionary<string, string> rawConfig = new Dictionary<string, string>();
			rawConfig[CHK_PDF] = uceTypePdf.Checked.ToString();
			rawConfig[CHK_XML] = uceTypeXml.Checked.ToString();
			rawConfig[CHK_ATTACH] = uceTypeAttach.Checked.ToString();
			rawConfig[CHK_DOCONLY] = uceDocOnly.Checked.ToString();
			rawConfig[CHK_CADES] = uceCades.Checked.ToString();
			rawConfig[CHK_P7S] = ucep7s.Checked.ToString();
			rawConfig[CHK_ASiC] = uceASiC.Checked.ToString();
			rawConfig[CHK_EXCHANGEXML] = uceExchangeXML.Checked.ToString();
			rawConfig[CHK_PRINTPDF] = ucePrintPDF.Checked.ToString();
			rawConfig[CHK_DOCINFO] = uceDocInfo.Checked.ToString();
			rawConfig[CHK_GROUPDOCS] = uceGroupDocs.Checked.ToString();
			rawConfig[CHK_SEPFOLD] = uceSepFold.Checked.ToString();
			rawConfig[PATH] = utePath.Text;
			rawConfig[TYPEGRPDOCS] = uosTypeGrpDocs.Value.ToString();

			UserConfig.SaveConfig(this.GetType().Name, rawConfig);
		}

		private void CheckedChanged(object sender, EventArgs e) {
			EnableOk();
		}

		/// <summary>
		/// Because &amp;&amp; binds tighter than ||, this is path valid AND ((file type AND
		/// signature type) OR any extra option). Example: a valid path with only PDF checked leaves
		/// OK disabled; checking PrintPDF then enables it even with no signature type.
		/// </summary>
		private void EnableOk() {

			ubOk.Enabled = _PathIsValid &&
				((uceTypePdf.Checked || uceTypeXml.Checked || uceTypeAttach.Checked) &&
				(uceCades.Checked || ucep7s.Checked || uceDocOnly.Checked || uceASiC.Checked) ||
				(uceExchangeXML.Checked || ucePrintPDF.Checked || uceDocInfo.Checked));
		}

		/// <summary>
		/// On cancel the path is left as it was; on OK the new text raises TextChanged and
		/// revalidates.
		/// </summary>
		private void utePath_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e) {
			using (FolderBrowserDialog dialog = new FolderBrowserDialog()) {
				if (dialog.ShowDialog() == DialogResult.OK) {
					utePath.Text = dialog.SelectedPath;
				}
			}
		}

		/// <summary>
		/// The grouping choice is only editable while grouping is on; the stored value is kept
		/// either way.
		/// </summary>
		private void uceGroupDocs_CheckedChanged(object sender, EventArgs e) {

			uosTypeGrpDocs.Enabled = uceGroupDocs.Checked;

		}

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			this.utePath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.uceSepFold = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.uceTypeAttach = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceTypePdf = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceTypeXml = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.uceASiC = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceDocOnly = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ucep7s = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceCades = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
			this.uceDocInfo = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceExchangeXML = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ucePrintPDF = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
			this.uosTypeGrpDocs = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.uceGroupDocs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ubOk = new DevExpress.XtraEditors.SimpleButton();
			this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.utePath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceSepFold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceTypeAttach)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceTypePdf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceTypeXml)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceASiC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceDocOnly)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucep7s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceCades)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
			this.ultraGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceDocInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceExchangeXML)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucePrintPDF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
			this.ultraGroupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uosTypeGrpDocs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceGroupDocs)).BeginInit();
			this.SuspendLayout();
			// 
			// utePath
			// 
			this.utePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			editorButton1.Text = "...";
			this.utePath.ButtonsRight.Add(editorButton1);
			this.utePath.Location = new System.Drawing.Point(8, 40);
			this.utePath.Name = "utePath";
			this.utePath.Size = new System.Drawing.Size(711, 21);
			this.utePath.TabIndex = 2;
			this.utePath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utePath_EditorButtonClick);
			this.utePath.TextChanged += new System.EventHandler(this.utePath_TextChanged);
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(8, 16);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(102, 14);
			this.ultraLabel1.TabIndex = 3;
			this.ultraLabel1.Text = "Шлях збереження:";
			// 
			// uceSepFold
			// 
			this.uceSepFold.Location = new System.Drawing.Point(12, 152);
			this.uceSepFold.Name = "uceSepFold";
			this.uceSepFold.Size = new System.Drawing.Size(326, 20);
			this.uceSepFold.TabIndex = 17;
			this.uceSepFold.Text = "Експортувати документи в окремі папки";
			this.uceSepFold.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.uceTypeAttach);
			this.ultraGroupBox1.Controls.Add(this.uceTypePdf);
			this.ultraGroupBox1.Controls.Add(this.uceTypeXml);
			this.ultraGroupBox1.Location = new System.Drawing.Point(8, 72);
			this.ultraGroupBox1.Margin = new System.Windows.Forms.Padding(2);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(351, 103);
			this.ultraGroupBox1.TabIndex = 20;
			this.ultraGroupBox1.Text = "Тип файлу";
			// 
			// uceTypeAttach
			// 
			this.uceTypeAttach.Location = new System.Drawing.Point(16, 70);
			this.uceTypeAttach.Name = "uceTypeAttach";
			this.uceTypeAttach.Size = new System.Drawing.Size(199, 20);
			this.uceTypeAttach.TabIndex = 15;
			this.uceTypeAttach.Text = "Вкладення до документу";
			this.uceTypeAttach.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// uceTypePdf
			// 
			this.uceTypePdf.Location = new System.Drawing.Point(16, 20);
			this.uceTypePdf.Name = "uceTypePdf";
			this.uceTypePdf.Size = new System.Drawing.Size(175, 20);
			this.uceTypePdf.TabIndex = 14;
			this.uceTypePdf.Text = "PDF";
			this.uceTypePdf.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// uceTypeXml
			// 
			this.uceTypeXml.Location = new System.Drawing.Point(16, 45);
			this.uceTypeXml.Name = "uceTypeXml";
			this.uceTypeXml.Size = new System.Drawing.Size(154, 20);
			this.uceTypeXml.TabIndex = 13;
			this.uceTypeXml.Text = "XML";
			this.uceTypeXml.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGroupBox2.Controls.Add(this.uceASiC);
			this.ultraGroupBox2.Controls.Add(this.uceDocOnly);
			this.ultraGroupBox2.Controls.Add(this.ucep7s);
			this.ultraGroupBox2.Controls.Add(this.uceCades);
			this.ultraGroupBox2.Location = new System.Drawing.Point(8, 179);
			this.ultraGroupBox2.Margin = new System.Windows.Forms.Padding(2);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(351, 126);
			this.ultraGroupBox2.TabIndex = 21;
			this.ultraGroupBox2.Text = "Тип підпису";
			// 
			// uceASiC
			// 
			this.uceASiC.Location = new System.Drawing.Point(16, 95);
			this.uceASiC.Name = "uceASiC";
			this.uceASiC.Size = new System.Drawing.Size(300, 20);
			this.uceASiC.TabIndex = 15;
			this.uceASiC.Text = "підписи в архіві (формат ASiC-E)";
			this.uceASiC.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// uceDocOnly
			// 
			this.uceDocOnly.Location = new System.Drawing.Point(16, 20);
			this.uceDocOnly.Name = "uceDocOnly";
			this.uceDocOnly.Size = new System.Drawing.Size(283, 20);
			this.uceDocOnly.TabIndex = 14;
			this.uceDocOnly.Text = "без підписів";
			this.uceDocOnly.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// ucep7s
			// 
			this.ucep7s.Location = new System.Drawing.Point(16, 70);
			this.ucep7s.Name = "ucep7s";
			this.ucep7s.Size = new System.Drawing.Size(300, 20);
			this.ucep7s.TabIndex = 13;
			this.ucep7s.Text = "підписи окремими файлами (*.P7S)";
			this.ucep7s.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// uceCades
			// 
			this.uceCades.Location = new System.Drawing.Point(16, 45);
			this.uceCades.Name = "uceCades";
			this.uceCades.Size = new System.Drawing.Size(300, 20);
			this.uceCades.TabIndex = 12;
			this.uceCades.Text = "з підписами в одному файлі (*.CADES)";
			this.uceCades.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// ultraGroupBox3
			// 
			this.ultraGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGroupBox3.Controls.Add(this.uceDocInfo);
			this.ultraGroupBox3.Controls.Add(this.uceExchangeXML);
			this.ultraGroupBox3.Controls.Add(this.ucePrintPDF);
			this.ultraGroupBox3.Location = new System.Drawing.Point(8, 309);
			this.ultraGroupBox3.Margin = new System.Windows.Forms.Padding(2);
			this.ultraGroupBox3.Name = "ultraGroupBox3";
			this.ultraGroupBox3.Size = new System.Drawing.Size(712, 101);
			this.ultraGroupBox3.TabIndex = 22;
			this.ultraGroupBox3.Text = "Додаткові опції";
			// 
			// uceDocInfo
			// 
			this.uceDocInfo.Location = new System.Drawing.Point(16, 70);
			this.uceDocInfo.Name = "uceDocInfo";
			this.uceDocInfo.Size = new System.Drawing.Size(555, 20);
			this.uceDocInfo.TabIndex = 19;
			this.uceDocInfo.Text = "Протокол документа";
			this.uceDocInfo.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// uceExchangeXML
			// 
			this.uceExchangeXML.Location = new System.Drawing.Point(16, 20);
			this.uceExchangeXML.Name = "uceExchangeXML";
			this.uceExchangeXML.Size = new System.Drawing.Size(504, 20);
			this.uceExchangeXML.TabIndex = 18;
			this.uceExchangeXML.Text = "Експорт для обміну звітністю (XML та вкладення)";
			this.uceExchangeXML.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// ucePrintPDF
			// 
			this.ucePrintPDF.Location = new System.Drawing.Point(16, 45);
			this.ucePrintPDF.Name = "ucePrintPDF";
			this.ucePrintPDF.Size = new System.Drawing.Size(577, 20);
			this.ucePrintPDF.TabIndex = 17;
			this.ucePrintPDF.Text = "Друк в PDF (з графічним відображенням підписів)";
			this.ucePrintPDF.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// ultraGroupBox4
			// 
			this.ultraGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGroupBox4.Controls.Add(this.uosTypeGrpDocs);
			this.ultraGroupBox4.Controls.Add(this.uceGroupDocs);
			this.ultraGroupBox4.Controls.Add(this.uceSepFold);
			this.ultraGroupBox4.Location = new System.Drawing.Point(363, 72);
			this.ultraGroupBox4.Margin = new System.Windows.Forms.Padding(2);
			this.ultraGroupBox4.Name = "ultraGroupBox4";
			this.ultraGroupBox4.Size = new System.Drawing.Size(356, 233);
			this.ultraGroupBox4.TabIndex = 21;
			this.ultraGroupBox4.Text = "Налаштування каталогу експорту";
			// 
			// uosTypeGrpDocs
			// 
			this.uosTypeGrpDocs.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			valueListItem1.DataValue = ((short)(0));
			valueListItem1.DisplayText = "ЄДРПОУ та назва конрагента";
			valueListItem2.DataValue = ((short)(1));
			valueListItem2.DisplayText = "Тільки ЄДРПОУ контрагента";
			valueListItem3.DataValue = ((short)(2));
			valueListItem3.DisplayText = "Тільки назва контрагента";
			this.uosTypeGrpDocs.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem1,
			valueListItem2,
			valueListItem3});
			this.uosTypeGrpDocs.ItemSpacingVertical = 12;
			this.uosTypeGrpDocs.Location = new System.Drawing.Point(33, 46);
			this.uosTypeGrpDocs.Name = "uosTypeGrpDocs";
			this.uosTypeGrpDocs.Size = new System.Drawing.Size(294, 101);
			this.uosTypeGrpDocs.TabIndex = 20;
			// 
			// uceGroupDocs
			// 
			this.uceGroupDocs.Location = new System.Drawing.Point(12, 20);
			this.uceGroupDocs.Name = "uceGroupDocs";
			this.uceGroupDocs.Size = new System.Drawing.Size(338, 20);
			this.uceGroupDocs.TabIndex = 19;
			this.uceGroupDocs.Text = "Групувати документи по контрагентам";
			this.uceGroupDocs.CheckedChanged += new System.EventHandler(this.uceGroupDocs_CheckedChanged);
			// 
			// ubOk
			// 
			this.ubOk.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ubOk.Appearance.Options.UseFont = true;
			this.ubOk.AutoWidthInLayoutControl = true;
			this.ubOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ubOk.Location = new System.Drawing.Point(551, 420);
			this.ubOk.Name = "ubOk";
			this.ubOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ubOk.Size = new System.Drawing.Size(75, 23);
			this.ubOk.TabIndex = 0;
			this.ubOk.Text = "ОК";
			// 
			// ubCancel
			// 
			this.ubCancel.AllowFocus = false;
			this.ubCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ubCancel.Appearance.Options.UseFont = true;
			this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubCancel.Location = new System.Drawing.Point(641, 420);
			this.ubCancel.Name = "ubCancel";
			this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ubCancel.Size = new System.Drawing.Size(75, 23);
			this.ubCancel.TabIndex = 1;
			this.ubCancel.Text = "Скасувати";
			// 
			// FormExportDoc
			// 
			this.AcceptButton = this.ubOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.CancelButton = this.ubCancel;
			this.ClientSize = new System.Drawing.Size(728, 455);
			this.Controls.Add(this.ubOk);
			this.Controls.Add(this.ubCancel);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.utePath);
			this.Controls.Add(this.ultraGroupBox1);
			this.Controls.Add(this.ultraGroupBox2);
			this.Controls.Add(this.ultraGroupBox3);
			this.Controls.Add(this.ultraGroupBox4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormExportDoc";
			this.Text = "Експорт документа";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormExportSigned_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.utePath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceSepFold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uceTypeAttach)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceTypePdf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceTypeXml)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uceASiC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceDocOnly)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucep7s)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceCades)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
			this.ultraGroupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uceDocInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceExchangeXML)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucePrintPDF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
			this.ultraGroupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uosTypeGrpDocs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceGroupDocs)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private Infragistics.Win.UltraWinEditors.UltraTextEditor utePath;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSepFold;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceTypeAttach;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceTypePdf;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceTypeXml;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceASiC;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDocOnly;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucep7s;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCades;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDocInfo;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceExchangeXML;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucePrintPDF;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceGroupDocs;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uosTypeGrpDocs;
		/// <summary>
		/// Because its DialogResult is OK, clicking it closes the dialog. Its Enabled state is
		/// driven only by EnableOk.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton ubOk;
		private DevExpress.XtraEditors.SimpleButton ubCancel;

	}

}
