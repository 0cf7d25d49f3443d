/*
 * A settings panel for automatic export of received documents to PDF and/or XML. It covers the
 * target folder, the schedule (a fixed interval, or during mail reception), a per-section grid
 * bound to the company's PDFEXPORTPARAMS table, and flags that shape exported file names and
 * folders. The host calls Init to load state, reads the public properties, calls ValidateParams,
 * then SaveData. Every user edit calls ChangesHandler, so the host can track unsaved changes.
 * Export options can only be switched on when an application-server executable sits beside this
 * assembly.
 */
using System;
using System.IO;
using System.Windows.Forms;

using EvreTix.Org.Wizard;

using ZvitClientInterface;
using ZvitInterface;

using Common.UI;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ZvitData;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
using LinkClickedEventArgs = Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs;

namespace EvreTix.Org
{
    public partial class UCPDFParams : UserControl
    {
        /// <summary>
        /// Set once in the constructor and never changed afterwards; it gates enabling of the
        /// export controls and the folder check in ValidateParams.
        /// </summary>
        private bool _IsEzvitDirContainsAppServer; // для определения присутствия сервера приложений в папке клиента
        private OrgDS.PDFEXPORTPARAMSDataTable _ParamsTable;

        /// <summary>
        /// The interval combo is filled before anything else runs, so a later AutoExportInterval
        /// assignment has items to match.
        /// </summary>
        public UCPDFParams()
        {
            InitializeComponent();
            InitIntervalCombo();

            if (Client.Globals.InteropMode != PrgInteropMode.OnlyClient) 
            {
                CustomControls.SetButtonsStyle(ultraButton1);
            }

            //Проверяем, содержит ли папка клиента серверное ПО
            _IsEzvitDirContainsAppServer = File.Exists(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "MELVILIA.AppServer.exe"));
        }

        public bool AutoExportPdf
        {
            get { return uceAutoExportPDF.Checked; }
        }

        public bool AutoExportXml
        {
            get { return uceAutoExportXML.Checked; }
        }

        /// <summary>
        /// autoExpValue is read only when autoExportPdf is true: 1 means PDF only, 2 means XML
        /// only, 3 means both. Any other value leaves both check boxes as they were. Setting
        /// Checked fires the CheckedChanged handlers, and so ChangesHandler, if a handler is
        /// already assigned.
        /// </summary>
        public void Init(bool autoExportPdf, int autoExpValue)
        {
            if (autoExportPdf == false)
            {
                uceAutoExportPDF.Checked = uceAutoExportXML.Checked = false;
            }
            else
            {
                switch (autoExpValue)
                {
                    //только PDF
                    case 1:
                        uceAutoExportPDF.Checked = true;
                        uceAutoExportXML.Checked = false;
                        break;
                    //только XML
                    case 2:
                        uceAutoExportPDF.Checked = false;
                        uceAutoExportXML.Checked = true;
                        break;
                    //и Pdf, и XML
                    case 3:
                        uceAutoExportPDF.Checked = true;
                        uceAutoExportXML.Checked = true;
                        break;
                }
            }

            //выбор PDF/XML Поставит Сервер приложений (при отсутствии сервера - недоступно)
            uceAutoExportPDF.Enabled &= uceAutoExportXML.Enabled = _IsEzvitDirContainsAppServer;

            // Recomputed after the Checked assignments because the CheckedChanged handlers those
            // assignments fire set these group boxes without the server condition.
            ultraGroupBox7.Enabled = (uceAutoExportPDF.Checked || uceAutoExportXML.Checked) && 
                                     _IsEzvitDirContainsAppServer;
            ugbParts.Enabled = (uceAutoExportPDF.Checked || uceAutoExportXML.Checked) && 
                               _IsEzvitDirContainsAppServer;

            //инициализируем таблицу с параметрами только один раз - при первом открытии вкладки
            if (_ParamsTable == null)
            {
                // Later Init calls keep this table, so section edits made in the grid survive
                // reopening the tab.
                _ParamsTable = ObjHelper.GetReps.GetPdfExportParams(Client.Globals.CurrentFirm);
                bsSettings.DataSource = _ParamsTable;

                // Requires a row with SUBSYS 2 (captioned in the grid's value list as primary
                // documents); an empty Select result makes the [0] index throw. Each flag is
                // stored as a short, and any nonzero value shows as checked.
                OrgDS.PDFEXPORTPARAMSRow pacrow = 
                    _ParamsTable.Select(string.Format("SUBSYS = {0}", 2))[0] as OrgDS.PDFEXPORTPARAMSRow;
                uceSplitDocsIntoFolders.Checked = pacrow.SPLITPARTNFOLDERS != 0;
                uceAddPartnerId.Checked = pacrow.ADDPARTNID != 0;
                uceAddSellerINN.Checked = pacrow.ADDSELLERINN != 0;
            }
        }

        public string PdfExpPath
        {
            get { return uteSavePDFPath.Text; }
            set { uteSavePDFPath.Text = value; }
        }

        /// <summary>
        /// Index 1 is the "rcvmail" option and index 0 is "interval", following the designer's item
        /// order.
        /// </summary>
        public bool AutoExportOnRcvMail
        {
            get
            {
                return uosAutoExportPrm.CheckedIndex == 1;
            }
            set
            {
                uosAutoExportPrm.CheckedIndex = (value ? 1 : 0);
            }
        }

        /// <summary>
        /// An empty combo reads as 0. Otherwise the stored value is passed through
        /// PdfExportIntervalPolicy.Normalize before narrowing to short.
        /// </summary>
        public short AutoExportInterval
        {
            get { return ucbAutoExportInterval.Value != null ? 
                (short)PdfExportIntervalPolicy.Normalize(Convert.ToInt32(ucbAutoExportInterval.Value)) : (short)0; }
            set
            {
                int v = value;
                v = PdfExportIntervalPolicy.Normalize(v);
                // A normalized result of 0 or less means no fixed interval. For example, setting 0
                // clears the combo and selects the mail-reception option, so AutoExportOnRcvMail
                // becomes true and this getter then returns 0.
                if (v <= 0)
                {
                    ucbAutoExportInterval.Value = null;
                    uosAutoExportPrm.CheckedIndex = 1; // Under rcvmail
                }
                else
                {
                    // Assigning the combo fires ucbAutoExportInterval_ValueChanged, which
                    // normalizes once more and raises ChangesHandler. Changing the option index
                    // fires uosAutoExportPrm_ValueChanged, which enables or disables the combo.
                    ucbAutoExportInterval.Value = v;
                    uosAutoExportPrm.CheckedIndex = 0; // Use interval
                }
            }
        }

        /// <summary>
        /// триггер для определения изменений на вкладке
        /// </summary>
        public PlainMethodHandler ChangesHandler { get; set; }
        /// <summary>
        /// The host's change callback takes no arguments and returns nothing; each handler below
        /// checks it for null before calling.
        /// </summary>
        public delegate void PlainMethodHandler();

        /// <summary>
        /// Same body as the PDF handler. The path editor needs a box that is both checked and
        /// enabled, plus the server. The group boxes here depend on checked state alone; Init adds
        /// the server condition.
        /// </summary>
        private void uceAutoExportXML_CheckedChanged(object sender, EventArgs e)
        {
            uteSavePDFPath.Enabled =
                ((uceAutoExportPDF.Checked && uceAutoExportPDF.Enabled) || 
                 (uceAutoExportXML.Checked && uceAutoExportXML.Enabled)) && 
                _IsEzvitDirContainsAppServer;
            
            ultraGroupBox7.Enabled = uceAutoExportPDF.Checked || uceAutoExportXML.Checked;
            
            ugbParts.Enabled = uceAutoExportPDF.Checked || uceAutoExportXML.Checked;

            if (ChangesHandler != null)
                ChangesHandler();
        }

        private void uceAutoExportPDF_CheckedChanged(object sender, EventArgs e)
        {
            uteSavePDFPath.Enabled = 
                ((uceAutoExportPDF.Checked && uceAutoExportPDF.Enabled) || 
                 (uceAutoExportXML.Checked && uceAutoExportXML.Enabled)) &&
                _IsEzvitDirContainsAppServer;

            ultraGroupBox7.Enabled = uceAutoExportPDF.Checked || uceAutoExportXML.Checked;

            ugbParts.Enabled = uceAutoExportPDF.Checked || uceAutoExportXML.Checked;

            if (ChangesHandler != null)
                ChangesHandler();
        }


        /// <summary>
        /// A chosen folder longer than 80 characters is rejected with a message. The path then
        /// stays unchanged and no change is reported. Cancelling the dialog also does nothing.
        /// </summary>
        private void uteSavePDFPath_EditorButtonClick(object sender,
                                                      EditorButtonEventArgs e)
        {
            var fbd = new FolderBrowserDialog {ShowNewFolderButton = true};
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                if (fbd.SelectedPath.Length > 80)
                {
                    MsgBox.Show("Обраний для збереження файлів шлях не може бути довше 80 символів!",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                uteSavePDFPath.Text = fbd.SelectedPath;

                if (ChangesHandler != null)
                    ChangesHandler();
            }
        }

        private void uosAutoExportPrm_ValueChanged(object sender, EventArgs e)
        {
            // A null option value, meaning nothing is selected, disables the combo just like the
            // "rcvmail" option does.
            ucbAutoExportInterval.Enabled = uosAutoExportPrm.Value != null && uosAutoExportPrm.Value.ToString() == "interval";
            if (ChangesHandler != null)
                ChangesHandler();
        }

        /// <summary>
        /// Returns false only when the server is present, at least one export box is checked, and
        /// the text is not an existing directory. An empty path fails Directory.Exists. Focus moves
        /// to the editor so the user can correct it.
        /// </summary>
        public bool ValidateParams()
        {
            string path = uteSavePDFPath.Text;
            if (_IsEzvitDirContainsAppServer)
            {
                if (uceAutoExportPDF.Checked ||
                    uceAutoExportXML.Checked)
                {
                    if (!Directory.Exists(path))
                    {
                        uteSavePDFPath.Select();
                        return false;
                    }
                }
            }
            return true;
        }

        private void ControlChanged(object sender, EventArgs args)
        {
            if (ChangesHandler != null)
                ChangesHandler();
        }

        /// <summary>
        /// Requires Init to have run first, because _ParamsTable is only loaded there. The three
        /// naming flags come from one set of check boxes but are written to two rows, SUBSYS 2 and
        /// SUBSYS 6.
        /// </summary>
        public void SaveData()
		{
            OrgDS.PDFEXPORTPARAMSRow pacrow = _ParamsTable.Select(string.Format("SUBSYS = {0}", 2))[0] as OrgDS.PDFEXPORTPARAMSRow;
            // Parsed as (flag != 0) != Checked. For example, SPLITPARTNFOLDERS = 1 with the box
            // unchecked gives true != false, so all three flags of the row are rewritten. A row
            // that already matches is not assigned at all.
            if (pacrow.SPLITPARTNFOLDERS != 0 != uceSplitDocsIntoFolders.Checked || pacrow.ADDPARTNID != 0 != uceAddPartnerId.Checked ||
                pacrow.ADDSELLERINN != 0 != uceAddSellerINN.Checked)
            {
                pacrow.SPLITPARTNFOLDERS = (short) (uceSplitDocsIntoFolders.Checked ? 1 : 0);
                pacrow.ADDPARTNID = (short) (uceAddPartnerId.Checked ? 1 : 0);
                pacrow.ADDSELLERINN = (short) (uceAddSellerINN.Checked ? 1 : 0);
            }

            OrgDS.PDFEXPORTPARAMSRow lwrow = _ParamsTable.Select(string.Format("SUBSYS = {0}", 6))[0] as OrgDS.PDFEXPORTPARAMSRow;
            if (lwrow.SPLITPARTNFOLDERS != 0 != uceSplitDocsIntoFolders.Checked || lwrow.ADDPARTNID != 0 != uceAddPartnerId.Checked ||
                lwrow.ADDSELLERINN != 0 != uceAddSellerINN.Checked)
            {
                lwrow.SPLITPARTNFOLDERS = (short)(uceSplitDocsIntoFolders.Checked ? 1 : 0);
                lwrow.ADDPARTNID = (short)(uceAddPartnerId.Checked ? 1 : 0);
                lwrow.ADDSELLERINN = (short)(uceAddSellerINN.Checked ? 1 : 0);
            }

			// GetChanges returns null when no row was modified, whether by the flag updates above
			// or by grid edits through bsSettings. The save call is then skipped.
			if (_ParamsTable.GetChanges() != null)
			{
                ObjHelper.GetReps.SavePdfExportParams(_ParamsTable);
			}
		}

		/// <summary>
		/// Raised for in-grid edits such as toggling a section's ENABLED check box.
		/// </summary>
		private void CellChange(object sender, CellEventArgs e)
		{
            if (ChangesHandler != null)
                ChangesHandler();
		}

        private void ufllDetails_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // The help file is looked up under the application base directory; if it is absent,
            // the link click does nothing.
            string helpFileName = AppDomain.CurrentDomain.BaseDirectory + "help\\FormCompanyParams.chm";
            if (!File.Exists(helpFileName)) return;
            Help.ShowHelp(this, helpFileName, HelpNavigator.Topic, "pdf_autoexport.htm");
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // The wait indicator is hidden even if the options dialog throws. RefreshView runs
            // only when the call returns normally.
            var wait = Client.Globals.MainWindow.ShowWait("Зачекайте ...");
            try
            {
                ManageOrgInstance.ManageLawBlanksExportOptions(Client.Globals.MainWindow);
            }
            finally
            {
                Client.Globals.MainWindow.HideWait(wait);
            }

            Client.Globals.MainWindow.RefreshView(true);
        }

        private void InitIntervalCombo()
        {
            // Clearing first keeps repeated calls from adding duplicate items; the entries come
            // entirely from PdfExportIntervalPolicy.GetAllowed.
            ucbAutoExportInterval.Items.Clear();
            foreach (var it in PdfExportIntervalPolicy.GetAllowed())
            {
                ucbAutoExportInterval.Items.Add(new ValueListItem(it.Value, it.Text));
            }
        }
        /// <summary>
        /// Guards against re-entry. Writing the normalized value back to the combo raises
        /// ValueChanged again, and this flag makes that nested call return at once.
        /// </summary>
        private bool _IntervalChanging;
        private void ucbAutoExportInterval_ValueChanged(object sender, EventArgs e)
        {
            if (_IntervalChanging) return;
            // A cleared combo returns without calling ChangesHandler.
            if(ucbAutoExportInterval.Value == null) return;
            try
            {
                _IntervalChanging = true;
                int val = Convert.ToInt32(ucbAutoExportInterval.Value);
                val = PdfExportIntervalPolicy.Normalize(val);
                if(Convert.ToInt32(ucbAutoExportInterval.Value) != val)
                    ucbAutoExportInterval.Value = val;
                if (ChangesHandler != null) ChangesHandler();
            }
            finally
            {
                _IntervalChanging = false;
            }
        }
    }
}
