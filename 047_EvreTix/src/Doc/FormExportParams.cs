/*
 * Shows a modal export dialog that collects an export format, an optional DBF/XML sub-choice, a
 * DBF version, a target directory and a file name, and exposes them through read-only properties
 * once the user confirms. The parameterless constructor builds the controls, a default file name
 * and the stored directory; the long constructor then removes format items for the requested mode,
 * and the static factories adjust visibility and size afterwards. Later changes to the format
 * choice go through opsFormat_ValueChanged, which recomputes the sub-choice, the name editor's
 * state and text, and the form height. The directory and DBF version are written back to the user
 * config only when the dialog closes with OK.
 */
namespace EvreTix.Doc {
    using Common.UI;
    using EvreTix.Properties;
    using ZvitClientInterface;
    using ZvitClientInterface.Client;
    using ZvitInterface;
    using MELVILIA.Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.Misc;

    public class FormExportParams : FormZBase {
        /// <summary>
        /// Keys into the per-form user config dictionary read by LoadSettings and written by
        /// SaveSettings.
        /// </summary>
        private const string SETK_EXPORTDIR = "exportdir";
        private const string SETK_USENEWDBF = "use-new-dbf-format";
        private bool _MultiFile;
        private string _CorpFileName;
        private bool _IsRtf;
        private bool _DisableFileName;
        private bool _DisableSelectDBF;
        private string _CommonDocFlowName;
        private IContainer components;
        private UltraOptionSet opsFormat;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel3;
        private UltraTextEditor edDir;
        private UltraTextEditor edFName;
        private UltraCheckEditor uceKVT1;
        private UltraCheckEditor uceKVT2;
        private UltraLabel lblRNNInfo;
        private UltraPanel upFormat;
        private UltraPanel upDirPath;
        private UltraPanel upFileName;
        private UltraOptionSet uosFormatDBFXML;
        private UltraPanel upDBFVersion;
        private UltraComboEditor uceDBFVersion;
        private UltraLabel ultraLabel4;
        private UltraPanel panelInfo;
        private SimpleButton btOK;
        private SimpleButton btCancel;
        /// <summary>
        /// Evaluated once per form instance, so every default name built later by the constructor
        /// or CharCodeFileName carries the same timestamp prefix.
        /// </summary>
        private string DateTimeFileName = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss_");
        private string DotXMLFileName = ".XML";
        private string _CharCodeFileName = string.Empty;
        private string m_XBRLFileName = "";
        /// <summary>
        /// Index of the last accepted format item; opsFormat_ValueChanged returns to it when a
        /// greyed item is picked. It stays -1 if the long constructor returns early.
        /// </summary>
        private int oldIndex = -1;
        /// <summary>
        /// Stays true unless the long constructor keeps the iXBRL item; OnShown then removes that
        /// item by key, which also covers the parameterless constructor, where all four designer
        /// items are still present.
        /// </summary>
        private bool mHideExpWithXBRL = true;
        /// <summary>
        /// Starts true so OnClientSizeChanged ignores resizes until OnShown clears it; it also
        /// serves as a reentrancy guard while SetSize changes ClientSize.
        /// </summary>
        private bool lockChangeSize = true;
        
        public FormExportParams() {
            // Default name is the timestamp prefix, the upper-cased firm EDRPOU and ".XML", for
            // example "<timestamp>_" + "AB12" + ".XML".
            _CorpFileName = this.DateTimeFileName + Globals.CurrentFirmEDRPOU.ToUpper() + this.DotXMLFileName;
            InitializeComponent();
            if (Globals.InteropMode != PrgInteropMode.InteropNone) {
                CustomControls.SetButtonsStyle(btCancel);
            }

            // Keys are attached by position while all four designer items still exist, so later
            // code can find an item by key after removals have shifted the indices.
            this.opsFormat.Items[0].Appearance.Key = "ForContr";
            this.opsFormat.Items[1].Appearance.Key = "ForExchange";
            this.opsFormat.Items[2].Appearance.Key = "ExpWithKvt";
            this.opsFormat.Items[3].Appearance.Key = "ExpWithXBRL";
            

            uosFormatDBFXML.Visible = false;
            uceDBFVersion.SelectedIndex = 0;
            // With interop off, the format and file-name panels are hidden as soon as any item's
            // value equals ExportfromVariant.WithKvt.
            if (Globals.InteropMode == PrgInteropMode.InteropNone) {
                foreach(Infragistics.Win.ValueListItem li in opsFormat.Items) {
                    if (Convert.ToInt32(li.DataValue) == (int)ExportfromVariant.WithKvt) {
                        upFormat.Visible = false;
                        upFileName.Visible = false;
                        break;
                    }
                }
            }

            edFName.Appearance.BackColor = Color.Cornsilk;
            edDir.Appearance.BackColor = Color.Cornsilk;
            // check=false forces the DBF version panel hidden without a border redraw, because the
            // window handle is not needed yet.
            SetDBFFormatPanelVisiblity(false, false);
            // Setting Dir here also moves focus to the name editor when the stored path is
            // non-empty.
            LoadSettings();
        }
        public FormExportParams(bool isCertReq) : this(isCertReq, false, false) { }
        public FormExportParams(bool isCertReq, bool hideSelectFormatType) : this(isCertReq, hideSelectFormatType, false) { }

        public string CorpFileName {
            get { return _CorpFileName; }
        }

        public string RtfFileName { get; set; }

        public string CharCodeFileName {
            get { return _CharCodeFileName; }
            set {
                _CharCodeFileName = value;

                // These two codes get the fixed name "Report.xml". Any other code gives timestamp
                // + EDRPOU + "_" + code + ".XML", for example code "J01" gives
                // "<timestamp>AB12_J01.XML". A null code drops the suffix, while an empty string
                // still appends "_".
                if (_CharCodeFileName == "Q2010001" || _CharCodeFileName == "Q2020001")
                    _CorpFileName = "Report.xml";
                else
                    _CorpFileName = DateTimeFileName + Globals.CurrentFirmEDRPOU.ToUpper() + (_CharCodeFileName == null ? string.Empty : "_" + _CharCodeFileName) + this.DotXMLFileName;

                // The new name reaches the editor only when the current kind is XML; for DBF or
                // RTF it waits in _CorpFileName.
                RefreshEdfName();
            }
        }

        public FormExportParams(bool isCertReq, bool hideSelectFormatType, bool hideExpWithKvt) : this(isCertReq, hideSelectFormatType, hideExpWithKvt, false) { }

        public FormExportParams(bool isCertReq, bool hideSelectFormatType, bool hideExpWithKvt, bool disableFileName) : this(isCertReq, hideSelectFormatType, hideExpWithKvt, disableFileName, false, true) { }

        /// <summary>
        /// Runs the parameterless constructor first so the controls exist, then removes format
        /// items in a fixed order. Each RemoveAt shifts later indices, so reordering these steps
        /// changes which item is removed.
        /// </summary>
        public FormExportParams(bool isCertReq, bool hideSelectFormatType, bool hideExpWithKvt, bool disableFileName, bool onlyGov, bool hideDBFXMLChoose, bool hideExpWithXBRL = true, string XBRLFileName = "")
            : this() {
            _DisableFileName = disableFileName;

            // Index 3 is the iXBRL item only because nothing has been removed yet at this point.
            if (hideExpWithXBRL)
                opsFormat.Items.RemoveAt(3);
            else {
                mHideExpWithXBRL = false;
                m_XBRLFileName = XBRLFileName.Trim();
                hideExpWithKvt = true; // немає квитанція для iXBRL
                // Without an iXBRL file name the item stays listed but grey, and
                // opsFormat_ValueChanged refuses to keep it selected.
                if (m_XBRLFileName == "")
                    opsFormat.Items[3].Appearance.ForeColor = Color.Gray;
            }

            // A certificate request keeps only the first item, renames it, checks it and shrinks
            // the option set to one row.
            if (isCertReq) {
                opsFormat.Items[0].DisplayText = Resources.ExportVariantName;
                while (opsFormat.Items.Count > 1) {
                    opsFormat.Items.RemoveAt(opsFormat.Items.Count - 1);
                }
                opsFormat.CheckedIndex = 0;
                opsFormat.Height = DPIUtil.RD(29);
            }

            // Government-only mode selects the value-0 item and hides the format panel. It returns
            // early, so the later steps, including the DBF/XML setup and the oldIndex update,
            // never run.
            if (Globals.TELDANEXArm || onlyGov) {
                foreach(Infragistics.Win.ValueListItem li in opsFormat.Items) {
                    if (Convert.ToInt32(li.DataValue) == 0) {
                        opsFormat.Value = li.DataValue;
                        break;
                    }
                }
                upFormat.Visible = false;
                edFName.Enabled = false;

                return;
            }

            // The value-1 item is selected before item 0 is removed, so the checked item survives
            // the removal; the DBF/XML sub-choice then moves up to the new first row.
            if (hideSelectFormatType) {
                foreach(Infragistics.Win.ValueListItem li in opsFormat.Items) {
                    if (Convert.ToInt32(li.DataValue) == 1) {
                        opsFormat.Value = li.DataValue;
                        break;
                    }
                }
                
                opsFormat.Items.RemoveAt(0);
                opsFormat.Height = DPIUtil.RD(45);
                uosFormatDBFXML.Location = new Point(uosFormatDBFXML.Location.X, DPIUtil.RD(20));
            }

            // The receipts item is last when iXBRL was removed and second to last otherwise. With
            // all four items and iXBRL kept, Count 4 - 2 removes index 2.
            if (hideExpWithKvt)
                opsFormat.Items.RemoveAt(opsFormat.Items.Count - (hideExpWithXBRL ? 1 : 2));

            // With _DisableSelectDBF set, XMLFormat always reports true and the sub-choice stays
            // disabled.
            if (hideDBFXMLChoose) {
                _DisableSelectDBF = true;
                if (hideExpWithKvt && !hideSelectFormatType)
                    opsFormat.Height = DPIUtil.RD(49);
            }
            else {
                // Shows the sub-choice preset to XML. It is enabled only when the first remaining
                // item carries value 1, which is the case after hideSelectFormatType has removed
                // item 0.
                uosFormatDBFXML.Visible = true;
                this.XMLFormat = true;
                uosFormatDBFXML.Enabled = (int)opsFormat.Items[0].DataValue == 1;
            }

            if (_DisableFileName) {
                edFName.Enabled = false;
            }

            // Records the starting selection as the revert target for greyed items.
            this.oldIndex = this.opsFormat.CheckedIndex;
        }

        public static FormExportParams CreateExportRtfForm() {
            // _IsRtf is set by the object initializer after every constructor has run, so the
            // constructor logic saw a non-RTF form. From here on, ExportKind always returns RTF.
            FormExportParams frm = new FormExportParams(false, true, false) { _IsRtf = true };
            frm.opsFormat.Items[0].DisplayText = "для обміну первинними документами";
            return frm;
        }

        public static FormExportParams CreateExportArchiveForm() {
            // Setting _MultiFile directly skips the MultiFile setter; with _DisableFileName set,
            // the name-editor helpers return without doing anything anyway.
            FormExportParams frm = new FormExportParams(false, true, true, false) { _DisableFileName = true, _MultiFile = true };
            frm.opsFormat.Visible = false;
            frm.ultraLabel1.Visible = false;
            frm.edFName.Visible = false;
            frm.ultraLabel3.Visible = false;
            frm.Height = frm.Height - DPIUtil.RD(35);
            frm.Text = "Експорт з архівної бази";
            return frm;
        }

        /// <summary>
        /// Arguments hide the receipts item, disable the file name and hide the DBF/XML choice,
        /// leaving only the format selection visible.
        /// </summary>
        public static FormExportParams CreateTypeExportOnlyForm() {
            FormExportParams frm = new FormExportParams(false, false, true, true, false, true);
            frm.upDirPath.Visible = false;
            frm.upFileName.Visible = false;
            frm.Height = DPIUtil.RD(150);
            frm.Text = "Зашифрувати та зберегти";
            frm.opsFormat.Location = new Point(DPIUtil.RD(21), DPIUtil.RD(23));            
            frm.btOK.Location = new Point(DPIUtil.RD(249), frm.btOK.Location.Y);
            frm.btCancel.Location = new Point(DPIUtil.RD(331), frm.btCancel.Location.Y);
            // Integer division runs before the multiplication, so a width of 520 becomes 173 * 2 =
            // 346.
            frm.Width = (frm.Width / 3) * 2;

            return frm;
        }

        public static FormExportParams CreateExportOnlyWithKvt() {
            FormExportParams form = new FormExportParams(false, true, false, false, true, true);
            form.opsFormat.Hide();
            // The onlyGov path selected value 0; this overrides it with the receipts value while
            // the selector stays hidden.
            form.opsFormat.Value = ((int)ExportfromVariant.WithKvt);
            return form;
        }

        public bool isRnn { get; set; }

        public bool CanSelectDbf {
            get { return !this._DisableSelectDBF; }
        }

        public bool MultiFile {
            get { return _MultiFile; }
            set {
                _MultiFile = value;
                SetEdFNameEnabled();
            }
        }
        
        public bool XMLFormat {
            // False only when the kind is XML, the sub-choice is allowed and its value is 0 (DBF);
            // every DBF, RTF or locked case reads as true.
            get { return ExportKind != ZDocExportKind.XML || this._DisableSelectDBF || Convert.ToInt32(this.uosFormatDBFXML.CheckedItem.DataValue) != 0; }
            set { this.uosFormatDBFXML.Value = value ? 1 : 0; }
        }        

        /// <summary>
        /// The combo items carry false and true, so index 1 maps to true.
        /// </summary>
        public bool UseNewDBFFormat {
            get { return Convert.ToBoolean(uceDBFVersion.Value); }
            private set { uceDBFVersion.SelectedIndex = value ? 1 : 0; }
        }

        public string FileName {
            get {
                string file_name = edFName.Text.Trim();
                if (!String.IsNullOrEmpty(file_name)) {
                    // Any name whose extension is not ".XML" in any case gets ".XML" appended:
                    // "a.xml" stays, "a" becomes "a.XML" and "a.txt" becomes "a.txt.XML". An empty
                    // name stays empty.
                    string pre_ext = System.IO.Path.GetExtension(file_name).ToUpper();
                    if (string.IsNullOrEmpty(pre_ext) || pre_ext != ".XML")
                        file_name += ".XML";
                }

                return file_name;
            }
            // Writes are dropped while the current mode does not allow editing the name.
            set {
                if (this.CanEditFileName)
                    edFName.Text = value;
            }
        }

        public bool ExpKVT1 {
            get { return uceKVT1.Checked; }
        }

        public bool ExpKVT2 {
            get { return uceKVT2.Checked; }
        }

        /// <summary>
        /// Trimmed on read; a non-empty value also moves focus to the name editor.
        /// </summary>
        public string Dir {
            get { return edDir.Text.Trim(); }
            set {
                edDir.Text = value;
                if (!string.IsNullOrEmpty(value))
                    edFName.Select();
            }
        }

        public bool ExportRTFCommonDocFlow {
            get { return _IsRtf && Convert.ToInt32(opsFormat.Value) == 1; }
        }

        public ZDocExportKind ExportKind {
            get {
                if (_IsRtf)
                    return ZDocExportKind.RTF;
                // Value 0 maps to DBF, and values 1, 2 and 3 all map to XML, so receipts and iXBRL
                // exports report the XML kind.
                return Convert.ToInt32(opsFormat.Value) == 0 ? ZDocExportKind.DBF : ZDocExportKind.XML;
            }
            // RTF shares value 0 with DBF, and every other kind selects value 1.
            set {
                if (value == ZDocExportKind.DBF || value == ZDocExportKind.RTF) {
                    opsFormat.Value = 0;
                } else
                    opsFormat.Value = 1;
            }
        }

        public bool ExportWithKvt {
            get { return Convert.ToInt32(opsFormat.Value) == 2; }
        }

        public bool ExportWithXBRL {
            get { return Convert.ToInt32(opsFormat.Value) == 3; }
        }

        /// <summary>
        /// Selects the receipts item by key, then removes the items before it. From [gov, exch,
        /// kvt, xbrl] it removes indices 1 and 0, leaving [kvt, xbrl]; from [exch, kvt] it removes
        /// index 0. A false argument changes nothing.
        /// </summary>
        public void ShowOnlyExpWithKvt(bool show) {
            if (show == true) {
                foreach(Infragistics.Win.ValueListItem li in opsFormat.Items) {
                    if (Convert.ToString(li.Appearance.Key) == "ExpWithKvt") {
                        opsFormat.Value = li.DataValue;
                        break;
                    }
                }

                if (opsFormat.Items.Count > 1) {
                    if (Convert.ToString(opsFormat.Items[1].Appearance.Key) == "ExpWithKvt")
                        opsFormat.Items.RemoveAt(0);
                    if (opsFormat.Items.Count > 2)
                        if (Convert.ToString(opsFormat.Items[2].Appearance.Key) == "ExpWithKvt") {
                            opsFormat.Items.RemoveAt(1);
                            opsFormat.Items.RemoveAt(0);
                        }
                }

                opsFormat.Height = DPIUtil.RD(29);
            }
        }

        /// <summary>
        /// RTF allows editing unless there are multiple files, XML allows it unless the DBF
        /// sub-choice is active, and DBF never does.
        /// </summary>
        private bool CanEditFileName {
            get {
                if (ExportKind == ZDocExportKind.RTF)
                    return !MultiFile;
                if (ExportKind == ZDocExportKind.XML && !XMLFormat)
                    return false;
                return ExportKind != ZDocExportKind.DBF;
            }
        }

        private void SetOKEnabled() {
            // Reduces to: a directory is required, and a file name is required only when the name
            // is editable and _DisableFileName is not set.
            btOK.Enabled = !string.IsNullOrEmpty(Dir) && (CanEditFileName ? !(CanEditFileName && string.IsNullOrEmpty(FileName)) || _DisableFileName : true);
        }

        /// <summary>
        /// Enabled and ReadOnly are kept opposite. Nothing here runs when _DisableFileName is set,
        /// so names locked by the caller keep their text.
        /// </summary>
        private void SetEdFNameEnabled() {
            if (_DisableFileName)
                return;

            edFName.Enabled = CanEditFileName;
            edFName.ReadOnly = !edFName.Enabled;

            if (!edFName.Enabled) {
                FileName = string.Empty;
                // Inside this branch CanEditFileName is already false, so the text is cleared for
                // RTF and for XML with the DBF sub-choice, while a DBF-kind name stays in the box.
                if ((this.ExportKind == ZDocExportKind.RTF && !this.CanEditFileName) || (this.ExportKind == ZDocExportKind.XML && !this.XMLFormat))
                    edFName.Text = string.Empty;
            }
        }

        /// <summary>
        /// Must run after SetEdFNameEnabled, because the XML branch depends on CanEditFileName for
        /// the newly chosen option.
        /// </summary>
        private void SetEdFNameText() {
            if (_DisableFileName) return;
            if (ExportKind == ZDocExportKind.DBF || ExportKind == ZDocExportKind.RTF) {
                // Whatever the box holds when switching to DBF or RTF is saved, so a typed XML
                // name comes back when XML is chosen again.
                _CorpFileName = edFName.Text;
                // Captured only once, from the first text seen in DBF or RTF mode; the RTF
                // exchange option later shows it again.
                if (_CommonDocFlowName == null)
                    _CommonDocFlowName = edFName.Text;
                if (_IsRtf && _CommonDocFlowName != null && Convert.ToInt32(opsFormat.Value) == 1)
                    edFName.Text = _CommonDocFlowName;
                else
                    edFName.Text = RtfFileName ?? string.Empty;
            } else if (CanEditFileName)
                edFName.Text = _CorpFileName;
            // Value 3 replaces any name set above with the iXBRL file name passed to the
            // constructor.
            if (Convert.ToInt32(opsFormat.Value) == 3) // iXBRL
                edFName.Text = m_XBRLFileName;
        }

        private void LoadSettings() {
            Dictionary<string, string> userConfig = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name);

            if (userConfig.ContainsKey(SETK_EXPORTDIR)) {
                Dir = userConfig[SETK_EXPORTDIR];
            } else {
                Dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            string strNewDBD;
            // Only the exact string "True", which is what bool.ToString writes in SaveSettings,
            // turns the new DBF format on; anything else keeps the default index 0.
            if (userConfig.TryGetValue(SETK_USENEWDBF, out strNewDBD) && strNewDBD == "True")
                this.UseNewDBFFormat = true;
        }

        /// <summary>
        /// Uses the same config section name as LoadSettings, the form's type name, so both read
        /// and write one dictionary.
        /// </summary>
        private void SaveSettings() {
            Dictionary<string, string> userConfig = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name);

            if (!userConfig.ContainsKey(SETK_EXPORTDIR))
                userConfig.Add(SETK_EXPORTDIR, Dir);
            else
                userConfig[SETK_EXPORTDIR]=Dir;
            userConfig[SETK_USENEWDBF]=this.UseNewDBFFormat.ToString();
            ZvitClientInterface.UserConfig.SaveConfig(this.GetType().Name, userConfig);
        }

        private void edDir_ValueChanged(object sender, EventArgs e) {
            SetOKEnabled();
        }

        /// <summary>
        /// The browser opens at the current directory when one is set, and Dir is changed only on
        /// OK.
        /// </summary>
        private void edDir_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            using (FolderBrowserDialog diag = new FolderBrowserDialog()) {
            if (!string.IsNullOrEmpty(Dir))
                diag.SelectedPath = Dir;

            if (diag.ShowDialog() == DialogResult.OK)
                this.Dir = diag.SelectedPath;
            }
        }

        /// <summary>
        /// Setting CheckedIndex back raises this handler again; that nested call takes the else
        /// branch, and then both calls finish the refresh below.
        /// </summary>
        private void opsFormat_ValueChanged(object sender, EventArgs e) {
            if(this.opsFormat.CheckedItem != null && this.opsFormat.CheckedItem.Appearance.ForeColor == Color.Gray)
                this.opsFormat.CheckedIndex = oldIndex;
            else
                this.oldIndex = this.opsFormat.CheckedIndex;

            // The RPN notice panel appears only for RPN documents exported with receipts.
            panelInfo.Visible = isRnn && Convert.ToInt32(this.opsFormat.CheckedItem.DataValue) == (int)ExportfromVariant.WithKvt;
            uosFormatDBFXML.Enabled = ExportKind == ZDocExportKind.XML && !this._DisableSelectDBF;
            SetDBFFormatPanelVisiblity(this.uosFormatDBFXML.Enabled && !this.XMLFormat, true);
            // Enabled state is set before the text, and SetSize runs last because panel visibility
            // may have changed.
            SetEdFNameEnabled();
            SetEdFNameText();
            SetSize();
        }

        /// <summary>
        /// Settings are saved only for an OK result that no other handler has cancelled.
        /// </summary>
        private void FormExportParams_FormClosing(object sender, FormClosingEventArgs e) {
            if (this.DialogResult != DialogResult.OK)
                return;
            if (!e.Cancel)
                SaveSettings();
        }

        private void edFName_ValueChanged(object sender, EventArgs e) {
            SetOKEnabled();
        }

        /// <summary>
        /// Runs the editor and OK-button rules once after all constructors and factories have
        /// changed the form.
        /// </summary>
        private void FormExportParams_Load(object sender, EventArgs e) {
            SetEdFNameEnabled();
            SetOKEnabled();
        }

        private void RefreshEdfName() {
            if (this.ExportKind == ZDocExportKind.XML) {
                this.SetEdFNameEnabled();
                this.SetEdFNameText();
            }
        }

        /// <summary>
        /// Sets DialogResult, which closes the modal form and lets FormClosing save settings.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e) {
            // The existence check is skipped when the directory editor is hidden.
            if (edDir.Visible && Directory.Exists(edDir.Text) == false) {
                ZvitClientInterface.MsgBox.Show("Шлях збереження не існує!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // For exchange and receipts exports, an empty name is accepted only where the name
            // cannot be edited; otherwise an error is shown and focus moves to the editor. Either
            // way the method returns here.
            if (_DisableFileName == false) {
                int iE = Convert.ToInt32(this.opsFormat.CheckedItem.DataValue);
                if (iE == 1 || iE == (int)ExportfromVariant.WithKvt) {
                    if (String.IsNullOrEmpty(edFName.Text)) {
                        if ((this.ExportKind == ZDocExportKind.RTF || (this.ExportKind == ZDocExportKind.XML && !this.XMLFormat)) && !this.CanEditFileName)
                            this.DialogResult = DialogResult.OK;
                        else {
                            ZvitClientInterface.MsgBox.Show(Resources.NoFileName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            edFName.Focus();
                        }

                        return;
                    }
                }
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Choosing DBF clears and disables the name and shows the DBF version panel; choosing XML
        /// restores the name and hides that panel.
        /// </summary>
        private void uosFormatDBFXML_ValueChanged(object sender, EventArgs e) {
            if (!XMLFormat) {
                edFName.Text = string.Empty;
                edFName.Enabled = false;
                SetDBFFormatPanelVisiblity(true, true);
            }
            else {
                SetEdFNameEnabled();
                SetEdFNameText();
                SetDBFFormatPanelVisiblity(false, true);
            }
        }

        /// <summary>
        /// With interop off, the version panel is always hidden. Otherwise check=false always
        /// assigns visibility, check=true assigns it only when it changes, and the border is
        /// redrawn whenever check is true.
        /// </summary>
        private void SetDBFFormatPanelVisiblity(bool visible, bool check) {
            if (Globals.InteropMode == PrgInteropMode.InteropNone) {
                upDBFVersion.Visible = false;
                return;
            }
            else {
                if (visible) {
                    if (!upDBFVersion.Visible || !check)
                        upDBFVersion.Visible = true;
                }
                else if (upDBFVersion.Visible || !check) {
                    upDBFVersion.Visible = false;
                }
            }

            if (check) 
                WinApi.RedrawWindowBorder(this.Handle);
        }

        /// <summary>
        /// Removes the first item with the given key and reports whether one was found, so a
        /// missing key is harmless.
        /// </summary>
        private bool Remove_opsFormatItemAppearanceByKey(string itemIndNm) {
            foreach(Infragistics.Win.ValueListItem li in opsFormat.Items) {
                if (Convert.ToString(li.Appearance.Key) == itemIndNm) {
                    opsFormat.Items.Remove(li);
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Removal waits until the form is shown so that every constructor path has already used
        /// the positional indices.
        /// </summary>
        protected override void OnShown(EventArgs e) {
            if (this.mHideExpWithXBRL)
                Remove_opsFormatItemAppearanceByKey("ExpWithXBRL");
            base.OnShown(e);
            this.lockChangeSize = false;
        }

        protected override void OnLayout(LayoutEventArgs levent) {
            base.OnLayout(levent);
            this.SetSize();
        }

        /// <summary>
        /// The lock stops the ClientSize change made inside SetSize from running SetSize again.
        /// </summary>
        protected override void OnClientSizeChanged(EventArgs e) {
            base.OnClientSizeChanged(e);
            if (this.lockChangeSize) return;
            this.lockChangeSize = true;
            this.SetSize();
            this.lockChangeSize = false;
        }

        private void SetSize() {
            // Layout can arrive before btOK exists, and the size calculation needs its height.
            if (this.btOK == null) return;
            int w = 0;
            foreach(Control c in this.Controls)
                if (c.Visible && c is UltraPanel) w +=c.Height;            
            // Height is the sum of the visible top-docked panels plus one button row. With the
            // three default panels (99 + 32 + 32), a button 23 high and a margin of 3, this gives
            // 163 + 23 + 6 = 192.
            this.ClientSize = new Size(this.ClientSize.Width, w + this.btOK.Height + 2*this.btOK.Margin.Top);
            // Anchors are cleared so that the new ClientSize does not move the buttons again after
            // they are placed explicitly below.
            this.btOK.Anchor = AnchorStyles.None;
            this.btCancel.Anchor = AnchorStyles.None;
            this.btOK.Location = new Point(this.btOK.Location.X, this.ClientSize.Height - this.btOK.Height - this.btOK.Margin.Bottom);
            this.btCancel.Location = new Point(this.btCancel.Location.X, this.ClientSize.Height - this.btCancel.Height - this.btCancel.Margin.Bottom);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The format items carry values 0, 1, 2 and the string "3", which
        /// every reader converts with Convert.ToInt32. Panels docked to the top are added in
        /// reverse order, so upFormat, added last, ends up at the top.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("select");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            this.opsFormat = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.edDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edFName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceKVT1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceKVT2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblRNNInfo = new Infragistics.Win.Misc.UltraLabel();
            this.upFormat = new Infragistics.Win.Misc.UltraPanel();
            this.uosFormatDBFXML = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.upDirPath = new Infragistics.Win.Misc.UltraPanel();
            this.upFileName = new Infragistics.Win.Misc.UltraPanel();
            this.upDBFVersion = new Infragistics.Win.Misc.UltraPanel();
            this.uceDBFVersion = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.panelInfo = new Infragistics.Win.Misc.UltraPanel();
            this.btOK = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.opsFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edFName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceKVT1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceKVT2)).BeginInit();
            this.upFormat.ClientArea.SuspendLayout();
            this.upFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uosFormatDBFXML)).BeginInit();
            this.upDirPath.ClientArea.SuspendLayout();
            this.upDirPath.SuspendLayout();
            this.upFileName.ClientArea.SuspendLayout();
            this.upFileName.SuspendLayout();
            this.upDBFVersion.ClientArea.SuspendLayout();
            this.upDBFVersion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceDBFVersion)).BeginInit();
            this.panelInfo.ClientArea.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // opsFormat
            // 
            this.opsFormat.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.opsFormat.CheckedIndex = 0;
            appearance1.TextVAlignAsString = "Middle";
            this.opsFormat.ItemAppearance = appearance1;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "для подачі у контролюючий орган";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "для обміну звітністю";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "експорт документа з квитанціями";
            valueListItem4.DataValue = "3";
            valueListItem4.DisplayText = "Експорт даних в форматі iXBRL";
            this.opsFormat.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.opsFormat.ItemSpacingVertical = 7;
            this.opsFormat.Location = new System.Drawing.Point(175, 0);
            this.opsFormat.Name = "opsFormat";
            this.opsFormat.Size = new System.Drawing.Size(325, 70);
            this.opsFormat.TabIndex = 0;
            this.opsFormat.Text = "для подачі у контролюючий орган";
            this.opsFormat.ValueChanged += new System.EventHandler(this.opsFormat_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(8, 4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(161, 24);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "Формат:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(8, 5);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(121, 14);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "Каталог призначення:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(8, 3);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(65, 14);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Ім'я файла:";
            // 
            // edDir
            // 
            this.edDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Key = "select";
            editorButton1.Text = "…";
            this.edDir.ButtonsRight.Add(editorButton1);
            this.edDir.Location = new System.Drawing.Point(175, 7);
            this.edDir.Name = "edDir";
            this.edDir.Size = new System.Drawing.Size(325, 21);
            this.edDir.TabIndex = 1;
            this.edDir.ValueChanged += new System.EventHandler(this.edDir_ValueChanged);
            this.edDir.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDir_EditorButtonClick);
            // 
            // edFName
            // 
            this.edFName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.edFName.Location = new System.Drawing.Point(175, 3);
            this.edFName.Name = "edFName";
            this.edFName.ReadOnly = true;
            this.edFName.Size = new System.Drawing.Size(325, 21);
            this.edFName.TabIndex = 2;
            this.edFName.ValueChanged += new System.EventHandler(this.edFName_ValueChanged);
            // 
            // uceKVT1
            // 
            this.uceKVT1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uceKVT1.Location = new System.Drawing.Point(0, 243);
            this.uceKVT1.Name = "uceKVT1";
            this.uceKVT1.Size = new System.Drawing.Size(120, 20);
            this.uceKVT1.TabIndex = 3;
            this.uceKVT1.Text = "Квитанція № 1";
            this.uceKVT1.Visible = false;
            // 
            // uceKVT2
            // 
            this.uceKVT2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uceKVT2.Location = new System.Drawing.Point(128, 243);
            this.uceKVT2.Name = "uceKVT2";
            this.uceKVT2.Size = new System.Drawing.Size(120, 20);
            this.uceKVT2.TabIndex = 4;
            this.uceKVT2.Text = "Квитанція № 2";
            this.uceKVT2.Visible = false;
            // 
            // lblRNNInfo
            // 
            this.lblRNNInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRNNInfo.AutoSize = true;
            this.lblRNNInfo.Location = new System.Drawing.Point(8, 7);
            this.lblRNNInfo.Name = "lblRNNInfo";
            this.lblRNNInfo.Size = new System.Drawing.Size(384, 14);
            this.lblRNNInfo.TabIndex = 7;
            this.lblRNNInfo.Text = "Увага! Буде експортовано всі порції РПН, що присутні в даному періоді.";
            // 
            // upFormat
            // 
            this.upFormat.AutoSize = true;
            this.upFormat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // upFormat.ClientArea
            // 
            this.upFormat.ClientArea.Controls.Add(this.uosFormatDBFXML);
            this.upFormat.ClientArea.Controls.Add(this.ultraLabel1);
            this.upFormat.ClientArea.Controls.Add(this.opsFormat);
            this.upFormat.Dock = System.Windows.Forms.DockStyle.Top;
            this.upFormat.Location = new System.Drawing.Point(0, 0);
            this.upFormat.Name = "upFormat";
            this.upFormat.Size = new System.Drawing.Size(507, 99);
            this.upFormat.TabIndex = 8;
            // 
            // uosFormatDBFXML
            // 
            appearance2.BackColorDisabled = System.Drawing.Color.Transparent;
            this.uosFormatDBFXML.Appearance = appearance2;
            this.uosFormatDBFXML.BackColor = System.Drawing.Color.White;
            this.uosFormatDBFXML.BackColorInternal = System.Drawing.Color.White;
            this.uosFormatDBFXML.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosFormatDBFXML.CheckedIndex = 1;
            appearance3.TextVAlignAsString = "Middle";
            this.uosFormatDBFXML.ItemAppearance = appearance3;
            valueListItem5.DataValue = ((short)(0));
            valueListItem5.DisplayText = "DBF";
            valueListItem6.DataValue = ((short)(1));
            valueListItem6.DisplayText = "XML";
            this.uosFormatDBFXML.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.uosFormatDBFXML.ItemSpacingVertical = 7;
            this.uosFormatDBFXML.Location = new System.Drawing.Point(190, 44);
            this.uosFormatDBFXML.Name = "uosFormatDBFXML";
            this.uosFormatDBFXML.Size = new System.Drawing.Size(70, 52);
            this.uosFormatDBFXML.TabIndex = 3;
            this.uosFormatDBFXML.Text = "XML";
            this.uosFormatDBFXML.ValueChanged += new System.EventHandler(this.uosFormatDBFXML_ValueChanged);
            // 
            // upDirPath.ClientArea
            // 
            this.upDirPath.ClientArea.Controls.Add(this.edDir);
            this.upDirPath.ClientArea.Controls.Add(this.ultraLabel2);
            this.upDirPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.upDirPath.Location = new System.Drawing.Point(0, 99);
            this.upDirPath.Name = "upDirPath";
            this.upDirPath.Size = new System.Drawing.Size(507, 32);
            this.upDirPath.TabIndex = 9;
            // 
            // upFileName.ClientArea
            // 
            this.upFileName.ClientArea.Controls.Add(this.ultraLabel3);
            this.upFileName.ClientArea.Controls.Add(this.edFName);
            this.upFileName.Dock = System.Windows.Forms.DockStyle.Top;
            this.upFileName.Location = new System.Drawing.Point(0, 131);
            this.upFileName.Name = "upFileName";
            this.upFileName.Size = new System.Drawing.Size(507, 32);
            this.upFileName.TabIndex = 10;
            // 
            // upDBFVersion.ClientArea
            // 
            this.upDBFVersion.ClientArea.Controls.Add(this.uceDBFVersion);
            this.upDBFVersion.ClientArea.Controls.Add(this.ultraLabel4);
            this.upDBFVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.upDBFVersion.Location = new System.Drawing.Point(0, 163);
            this.upDBFVersion.Name = "upDBFVersion";
            this.upDBFVersion.Size = new System.Drawing.Size(507, 32);
            this.upDBFVersion.TabIndex = 10;
            // 
            // uceDBFVersion
            // 
            this.uceDBFVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uceDBFVersion.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem7.DataValue = false;
            valueListItem7.DisplayText = "DBF III ";
            valueListItem8.DataValue = true;
            valueListItem8.DisplayText = "DBF VII";
            this.uceDBFVersion.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8});
            this.uceDBFVersion.Location = new System.Drawing.Point(175, 3);
            this.uceDBFVersion.Name = "uceDBFVersion";
            this.uceDBFVersion.Size = new System.Drawing.Size(144, 21);
            this.uceDBFVersion.TabIndex = 4;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(8, 7);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(133, 14);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Сумісніть формату DBF:";
            // 
            // panelInfo.ClientArea
            // 
            this.panelInfo.ClientArea.Controls.Add(this.lblRNNInfo);
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInfo.Location = new System.Drawing.Point(0, 195);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(507, 32);
            this.panelInfo.TabIndex = 11;
            this.panelInfo.Visible = false;
            // 
            // btOK
            // 
            this.btOK.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOK.Appearance.Options.UseFont = true;
            this.btOK.AutoWidthInLayoutControl = true;
            this.btOK.Location = new System.Drawing.Point(345, 239);
            this.btOK.Name = "btOK";
            this.btOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 5;
            this.btOK.Text = "ОК";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.AllowFocus = false;
            this.btCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(425, 239);
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "Скасувати";
            // 
            // FormExportParams
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(507, 268);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.upDBFVersion);
            this.Controls.Add(this.upFileName);
            this.Controls.Add(this.upDirPath);
            this.Controls.Add(this.upFormat);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.uceKVT2);
            this.Controls.Add(this.uceKVT1);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExportParams";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Експорт";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormExportParams_FormClosing);
            this.Load += new System.EventHandler(this.FormExportParams_Load);
            ((System.ComponentModel.ISupportInitialize)(this.opsFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edFName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceKVT1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceKVT2)).EndInit();
            this.upFormat.ClientArea.ResumeLayout(false);
            this.upFormat.ResumeLayout(false);
            this.upFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uosFormatDBFXML)).EndInit();
            this.upDirPath.ClientArea.ResumeLayout(false);
            this.upDirPath.ClientArea.PerformLayout();
            this.upDirPath.ResumeLayout(false);
            this.upFileName.ClientArea.ResumeLayout(false);
            this.upFileName.ClientArea.PerformLayout();
            this.upFileName.ResumeLayout(false);
            this.upDBFVersion.ClientArea.ResumeLayout(false);
            this.upDBFVersion.ClientArea.PerformLayout();
            this.upDBFVersion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceDBFVersion)).EndInit();
            this.panelInfo.ClientArea.ResumeLayout(false);
            this.panelInfo.ClientArea.PerformLayout();
            this.panelInfo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
