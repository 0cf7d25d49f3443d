/*
 * A wizard sheet that loads one image, either from a WIA scan or from a file, into a UCImageEditor
 * hosted in upContainer, lets the toolbar change zoom, rotation, contrast and colour mode, and
 * then extracts the regions selected in the editor. The wizard calls CreateSheetSink to hand over
 * the org instance and the previous sheet, Activate to place the control on the form, and
 * NextSheet to extract. In three-region mode the regions and binarized BMP copies of them go into
 * the org row. In single-region mode only the first region's bytes are kept for
 * ImageBytesInSignleChoise. If loading fails, _Exit is set and Activate does nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolTip;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using Infragistics.Win;
using System.Drawing;

namespace EvreTix.Org.Wizard {
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCImgChoose : UserControl, ISheetSinkProvider, ISheetSink {
        /// <summary>
        /// Sheet returned to by PreviousSheet; set only through CreateSheetSink.
        /// </summary>
        private ISheetSink previousSheet;
        /// <summary>
        /// Target whose OrgRow receives the image columns; NextSheet does nothing while this is
        /// null.
        /// </summary>
        private ManageOrgInstance orgInstance;
        private bool _SingleChoiseMode;
        /// <summary>
        /// Set when the scan is cancelled or loading fails, so Activate never shows a control that
        /// has no image.
        /// </summary>
        private bool _Exit;
        /// <summary>
        /// Filled only in single-region mode by choose_Click, and reset to null at the start of
        /// every call.
        /// </summary>
        private byte[] _ImageBytesInSingleChoise;
        private UCImageEditor _Editor;

        public byte[] ImageBytesInSignleChoise {
            get { return _ImageBytesInSingleChoise; }
        }



        public UCImgChoose() {
            InitializeComponent();

            //тултипи
            Dictionary<Control, string> tTips = new Dictionary<Control, string>() {
                 {  ZoomInBtn ,"Збільшити масштаб" },
                 {  ZoomOutBtn , "Зменшити масштаб" },
                 {  RotateClkBtn , "Повернути за годинниковою стрілкою" },
                 {  RotateCntrClkBtn , "Повернути проти годинникової стрілки" },
                 {  Rotate90Btn , "Повернути за годинниковою стрілкою на 90°" },
                 {  RotateCntr90Btn , "Повернути проти годинникової стрілки на 90°" },
                 {  ContrastUp , "Збільшити контрастність" },
                 {  ContrastDown , "Зменшити контрастність" }
            };

            // One tooltip manager serves all eight buttons, each with an info icon and an empty
            // title.
            UltraToolTipManager tm = new UltraToolTipManager();
            foreach (var kv in tTips) {
                UltraToolTipInfo tinfo = new UltraToolTipInfo(kv.Value, ToolTipImage.Info, string.Empty, DefaultableBoolean.True);
                tm.SetUltraToolTip(kv.Key, tinfo);
            }

            // The editor is created here but gets a parent only once this control itself has a
            // parent.
            _Editor = new UCImageEditor();
            ParentChanged += UCImgChoose_ParentChanged;
            Disposed += UCImgChoose_Disposed;
        }

        private void UCImgChoose_Disposed(object sender, System.EventArgs e) {
        }

        private void UCImgChoose_ParentChanged(object sender, EventArgs e) {

            // ParentChanged also fires when the control is removed, so the editor is attached only
            // when a parent exists.
            if (Parent != null) {
                _Editor.Parent = upContainer.ClientArea;
            }
        }

        public UCImgChoose(Form mainForm)
            : this() {
            uSelectColor.SelectedIndex = 0;
            // The wait window is shown before scanning and hidden in finally, whether the scan
            // succeeds, returns null or throws.
            object wizond = Globals.MainWindow.ShowWindowWait(mainForm, "Відбувається сканування");
            try {
                byte[] scannedbuf = ZvitClientInterface.WIAScanner.Scan();
                // A null buffer from Scan ends construction quietly, with no message; only _Exit
                // records it.
                if (scannedbuf == null) {
                    _Exit = true;
                    return;
                }
                _Editor.FileData = scannedbuf;
            } catch (Exception x) {
                _Exit = true;
                MsgBox.Show(x.Message);
            } finally {

                Globals.MainWindow.HideWindowWait(wizond);
            }
        }


        public UCImgChoose(string FileName, bool singleImageMode)
            : this() {
            _SingleChoiseMode = singleImageMode;
            uSelectColor.ValueList.SelectedIndex = 0;
            uSelectColor.SelectedIndex = 0;
            // One selectable region in single mode, otherwise three, matching the three image
            // columns that choose_Click fills.
            _Editor.NumSelectableRegions = singleImageMode ? 1 : 3;
            try {
                _Editor.FileName = FileName;
            } catch {
                MsgBox.Show("Зображення пошкоджене!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _Exit = true;
            }
        }

        /// <summary>
        /// Defaults to three-region mode.
        /// </summary>
        public UCImgChoose(string filename)
            : this(filename, false) {

        }

        #region ISheetSinkProvider Members

        ISheetSink ISheetSinkProvider.CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet) {
            previousSheet = prev_sheet;
            orgInstance = org_instance;
            return this;
        }
        #endregion
        #region ISheetSink Members

        void ISheetSink.NextSheet() {
            if (orgInstance == null) return;
            // The event arguments are placeholders; choose_Click does not read them.
            choose_Click(null, new EventArgs());
            orgInstance.WizardFinished = true;
        }

        void ISheetSink.PreviousSheet() {
            if (previousSheet == null) return;
            // The parent is taken as the FormSheetMain that hosts the sheet, used both to activate
            // the previous sheet and to refresh the form.
            FormSheetMain cp = this.Parent as FormSheetMain;
            previousSheet.Activate(cp);
            cp.UpdateCurrentSheet();
        }

        void ISheetSink.Activate(FormSheetMain parent_form) {
            if (_Exit) return;

            // Removes only the first non-panel control that is itself a sheet, so the old sheet is
            // replaced rather than stacked.
            foreach (Control c in parent_form.Controls) {
                if (!(c is UltraPanel) && c is ISheetSink) {
                    parent_form.Controls.Remove(c);
                    break;
                }
            }
            this.Parent = parent_form;
            this.Dock = DockStyle.Fill;
            this.BringToFront();
            parent_form.SetEnableOperation(true, true);
            parent_form.NextButtonText = "Готово";
            this.Show();
        }

        ISheetSink ISheetSinkProvider.PreviousSheet {
            get { return previousSheet; }
        }

        #endregion
        //ISheetSink Members
        public void ReleaseResource() {
            // References are cleared before Dispose so this sheet no longer holds the wizard
            // context.
            orgInstance = null;
            previousSheet = null;
            Dispose();
        }

        private void ZoomInBtn_Click(object sender, EventArgs e) {
            // Each click changes zoom by 0.1; for example, three clicks from 1.0 request 1.3.
            _Editor.Zoom += 0.1f;
        }

        private void ZoomOutBtn_Click(object sender, EventArgs e) {
            _Editor.Zoom -= 0.1f;
        }

        private void RotateClkBtn_Click(object sender, EventArgs e) {
            // This button calls RotateLeft(15) and RotateCntrClkBtn calls RotateRight(15); the two
            // 90° buttons use the same pairing.
            _Editor.RotateLeft(15);
        }

        private void RotateCntrClkBtn_Click(object sender, EventArgs e) {
            _Editor.RotateRight(15);
        }

        private void ContrastDown_Click(object sender, EventArgs e) {
            // Contrast moves in steps of 0.1 per click, like zoom.
            _Editor.Contrast -= 0.1f;
        }

        private void ContrastUp_Click(object sender, EventArgs e) {
            _Editor.Contrast += 0.1f;
        }

        private void Rotate90Btn_Click(object sender, EventArgs e) {
            _Editor.RotateLeft(90);
        }

        private void RotateCntr90Btn_Click(object sender, EventArgs e) {
            _Editor.RotateRight(90);
        }

        //зберігаємо зображення з трьома регіонами в потоки
        //та зберігаємо їх чорно-білі копії
        private void choose_Click(object sender, EventArgs e) {
            MemoryStream imageMem1 = null, imageMem2 = null, imageMem3 = null;
            // Cleared first, so ExtractSignImage reports success only when this call stored a
            // region.
            _ImageBytesInSingleChoise = null;

            // Region order is fixed: index 0 is the accountant's signature, 1 the director's, 2
            // the stamp.
            List<byte[]> regionsBlks = _Editor.SaveRegionsToByteBlks();
            for (int i = 0; i < 3; i++) {
                // Checked on the first pass (i = 0), so single mode stores region 0 and returns
                // before any org row access.
                if (_SingleChoiseMode) {
                    _ImageBytesInSingleChoise = regionsBlks[0];
                    return;
                }
                // Each pass stores the raw region bytes in its column and keeps a stream over them
                // for decoding below.
                switch (i) {
                    case 0://буддхалтр
                        orgInstance.OrgRow["IMGBUHSIGN"] = regionsBlks[0];
                        imageMem1 = new MemoryStream(regionsBlks[0]);
                        break;
                    case 1://директор
                        orgInstance.OrgRow["IMGDIRSIGN"] = regionsBlks[1];
                        imageMem2 = new MemoryStream(regionsBlks[1]);
                        break;
                    case 2://печать
                        orgInstance.OrgRow["IMGPREDSTAMP"] = regionsBlks[2];
                        imageMem3 = new MemoryStream(regionsBlks[2]);
                        break;

                    default:
                        break;
                }
            }
            // Each stored region is decoded into a Bitmap so that a binarized copy can be made.
            Bitmap px = null, dx = null, bx = null;
            //зберегти печать
            px = new Bitmap(imageMem3);

            bx = new Bitmap(imageMem1);
            dx = new Bitmap(imageMem2);

            // One stream is reused; SetLength(0) empties it before each save, so ToArray returns
            // only the current BMP.
            using (MemoryStream ms = new MemoryStream()) {
                using (var b = new MELVILIA.Report.Control.ImageBinarizeUtil(px)) {
                    // The binarized image is saved as BMP into the matching BZ column.
                    b.GetBinarized(true).Save(ms, ImageFormat.Bmp);
                    orgInstance.OrgRow["IMGPREDSTAMPBZ"] = ms.ToArray();
                    ms.SetLength(0);
                }
                ms.SetLength(0);
                using (var b = new MELVILIA.Report.Control.ImageBinarizeUtil(bx)) {
                    b.GetBinarized(true).Save(ms, ImageFormat.Bmp);
                    orgInstance.OrgRow["IMGBUHSIGNBZ"] = ms.ToArray();
                }
                ms.SetLength(0);
                using (var b = new MELVILIA.Report.Control.ImageBinarizeUtil(dx)) {
                    b.GetBinarized(true).Save(ms, ImageFormat.Bmp);
                    orgInstance.OrgRow["IMGDIRSIGNBZ"] = ms.ToArray();
                }
            }

        }

        /// <summary>
        /// The result is true only in single-region mode after a region has been extracted;
        /// three-region mode leaves the field null.
        /// </summary>
        public bool ExtractSignImage() {
            choose_Click(null, new EventArgs());
            return _ImageBytesInSingleChoise != null;
        }

        private void uSelectColor_ValueChanged(object sender, EventArgs e) {
            // Combo values: 0 shows the original colour, 1 grayscale, 2 replacement with the
            // picker colour.
            int selVal = Convert.ToInt32(uSelectColor.Value);
            bool changeColor = selVal == 2;
            // The colour picker is visible only in replacement mode.
            ucpSelectColor.Visible = changeColor;
            if (changeColor) {
                _Editor.ChangeColor(ucpSelectColor.Color);
            } else if (selVal == 1)//чорно-білий
            {
                _Editor.SetGrayscale();
            } else {
                _Editor.ReturnOriginal();
            }
        }

        private void ucpSelectColor_ColorChanged(object sender, EventArgs e) {
            // Applies the new colour at once; the picker is hidden outside replacement mode.
            _Editor.ChangeColor(ucpSelectColor.Color);
        }

 
    }

    /// <summary>
    /// Exception subclass that only passes its message to the base constructor.
    /// </summary>
    class EScanerError : Exception {
        public EScanerError(string message)
            : base(message) {
        }
    }

}
