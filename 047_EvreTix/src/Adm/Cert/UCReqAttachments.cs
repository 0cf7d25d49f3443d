/*
 * Shows and manages the files attached to one document card in a grid, with toolbar actions to
 * add, open, delete and sign them. Refresh stores the card code and read-only flag, and every
 * action uses them through the IAppendixRD service. Each action that changes data ends with
 * ReloadGrid, which rebinds the grid and re-evaluates which buttons are enabled. Opening writes
 * the attachment to a shared temp folder and hands it to the shell. Signing loads each selected
 * attachment, signs it with a certificate chosen in a dialog and stores the signed bytes.
 */
using Common.UI;
using MELVILIA.Common;
using MELVILIA.Config;
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Doc;
using ZvitInterface;
using ZvitInterface.UniCrypt;
using ZvitShared.MessageParsing;

namespace EvreTix.Adm.Cert
{
    public class UCReqAttachments : UserControl
    {
        // Максимальный размер одного файла
        private const int MAX_FSIZE = 10 * 1024 * 1024;

        /// <summary>
        /// Key of the document whose attachments are listed. Every grid load, duplicate check and
        /// new attachment uses it; it stays 0 until Refresh is called.
        /// </summary>
        private long _CardCode;

        private bool _ReadOnly;

        private IContainer components;
        private Panel UCReqAttachments_Fill_Panel;
        private UltraGrid ugAttachments;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbAdd;
        private ToolStripButton tsbOpen;
        private ToolStripButton tsbDel;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbSign;

        /// <summary>
        /// The toolbar images are set after InitializeComponent because the buttons exist only
        /// then. tsbSign keeps the resource image assigned in InitializeComponent.
        /// </summary>
        public UCReqAttachments()
        {
            InitializeComponent();
            tsbDel.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "delete_item", 36);
            tsbAdd.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "add_item", 36);
            tsbOpen.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "edit_item", 36);
        }

        /// <summary>
        /// Entry point for the host: sets the card and mode and then reloads, so the buttons
        /// reflect the new rows and flag.
        /// </summary>
        public void Refresh(long cardCode, bool readOnly)
        {
            _CardCode = cardCode;
            _ReadOnly = readOnly;
            ReloadGrid();
        }

        /// <summary>
        /// Обновление содержимого грида
        /// </summary>
        private void ReloadGrid()
        {
            IAppendixRD appR = MELVILIAEnvironment.GetObject<IAppendixRD>();
            ugAttachments.DataSource = appR.GetAppendixesDataTableForDoc(_CardCode);
            EnableControls();
        }

        /// <summary>
        /// Управление видимостью элеменов
        /// </summary>
        private void EnableControls()
        {
            // Open stays available in read-only mode. Delete and Sign also need at least one row,
            // which is counted after the rebind in ReloadGrid.
            tsbAdd.Enabled = !_ReadOnly;
            tsbOpen.Enabled = ugAttachments.Rows.Count > 0;
            tsbDel.Enabled = !_ReadOnly && ugAttachments.Rows.Count > 0;
            tsbSign.Enabled = !_ReadOnly && ugAttachments.Rows.Count > 0;
        }

        /// <summary>
        /// Получение пути к временной папке
        /// </summary>
        private string GetTempDir()
        {
            // This is a fixed subfolder shared by every instance of this control, so a clear from
            // any instance removes files opened by the others.
            return Path.Combine(Path.GetTempPath(), "MivenoCReqA");
        }

        /// <summary>
        /// Очистка временной папки, которая наполняется при открытии вложений
        /// </summary>
        private void ClearTempDir()
        {
            try
            {
                string dir = GetTempDir();
                // The folder is created here so that Open, which always calls this first, can
                // write into it.
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                string[] files = Directory.GetFiles(dir);
                if (files == null)
                    return;
                foreach (string file in files)
                {
                    // Each delete is tried separately, so a file still held open by a viewer is
                    // skipped and the rest are still removed.
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Добавление файла
        /// </summary>
        private void Add()
        {
            string fileName;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Всі файли (*.*)|*.*";
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;
                dlg.DereferenceLinks = true;
                dlg.Multiselect = false;
                dlg.Title = "Оберіть файл";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                fileName = dlg.FileName;
            }
            byte[] data;
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    if (fs.Length > MAX_FSIZE)
                    {
                        MsgBox.Show("Розмір файлу повинен бути менше " + (MAX_FSIZE / 1024 / 1024).ToString() + " Мбайт");
                        return;
                    }
                    data = new byte[fs.Length];
                    // The buffer is sized from the stream length checked above, which keeps it at
                    // or below MAX_FSIZE.
                    fs.Read(data, 0, data.Length);
                }
            }
            catch (Exception)
            {
                MsgBox.Show("Неможливо відкрити файл " + fileName);
                return;
            }
            IAppendixRD appR = MELVILIAEnvironment.GetObject<IAppendixRD>();
            // The name is stripped of its folder and upper-cased before the duplicate check, so
            // "act.pdf" and "ACT.PDF" count as the same attachment, and the upper-case form is
            // what gets stored.
            fileName = Path.GetFileName(fileName).ToUpper();
            if (appR.ExistsAppendixesForDoc(_CardCode, fileName))
            {
                MsgBox.Show("Файл з ім'ям " + fileName + " вже додано до документа");
                return;
            }
            RtfAppendixe attach = new RtfAppendixe();
            attach.CardCode = _CardCode;
            attach.Data = data;
            attach.FileName = fileName;
            // After the file is stored, the grid is reloaded so the new row appears and Delete and
            // Sign become enabled.
            appR.AddFile(Client.Globals.CurrentFirm, attach, FileStatuses.None);
            ReloadGrid();
        }

        /// <summary>
        /// Открытие вложения
        /// </summary>
        private void Open()
        {
            object[] selectedRows = GridController.GetSelectedRows(ugAttachments, false);
            // The folder is cleared before the selection is checked, so pressing Open with nothing
            // selected still empties it.
            ClearTempDir();
            if (selectedRows == null || selectedRows.Length == 0)
                return;
            // Only the first selected row is opened, even when several are selected.
            UltraGridRow view = selectedRows[0] as UltraGridRow;
            object code = view.Cells["CODE"].Value;
            if (code == DBNull.Value)
                return;

            byte[] data = MELVILIAEnvironment.GetObject<IAppendixRD>().GetAppendixForCode((long)code).Data;
            // The file written to disk holds the bytes returned by ParseOpBlock, not the stored
            // bytes. The flag passed in is true only in Galmelor interop mode.
            data = DocOpParser.ParseOpBlock(data, Client.Globals.InteropMode == PrgInteropMode.Galmelor, out ZvitInterface.MessageParsingData.OpInfo opInfo, false, false);
            string dir = GetTempDir();
            string fileName = (view.Cells["FILENAME"].Value).ToString();
            string ext = Path.GetExtension(fileName);
            fileName = Path.GetFileNameWithoutExtension(fileName);
            string fullName;
            int i = 0;
            // This finds a free name. If "act.pdf" exists, it tries "act(1).pdf", then
            // "act(2).pdf", and so on, because files locked by a viewer can survive ClearTempDir.
            do
            {
                if (i == 0)
                    fullName = Path.Combine(dir, fileName) + ext;
                else
                    fullName = Path.Combine(dir, fileName + "(" + i.ToString() + ")") + ext;
                i++;
            } while (File.Exists(fullName));
            File.WriteAllBytes(fullName, data);
            WinApi.ShellExecute(IntPtr.Zero, null, fullName, IntPtr.Zero, IntPtr.Zero, 5);
        }

        private void Del() 
        {
            object[] selectedRows = GridController.GetSelectedRows(ugAttachments, false);
            if (selectedRows == null || selectedRows.Length == 0)
                return;
            // A single confirmation covers every selected row.
            if (MsgBox.Show("Видалити вкладення?", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            IAppendixRD appR = MELVILIAEnvironment.GetObject<IAppendixRD>();
            foreach (UltraGridRow r in selectedRows)
                appR.DeleteAppendix((long)r.Cells["CODE"].Value);
            ReloadGrid();
        }

        private void Sign()
        {
            object[] selectedRows = GridController.GetSelectedRows(ugAttachments, false);
            if (selectedRows == null || selectedRows.Length == 0)
                return;
            // Only the user signing certificates registered for the current firm's EDRPOU are
            // offered. An empty registry stops the action before any dialog opens.
            CertDS userCerts = MELVILIAEnvironment.GetObject<ICert>().GetSertReestr((int)CertFrom.USER, Client.Globals.CurrentFirmEDRPOU, CertAppointment.SIGN);
            if (userCerts == null || userCerts.CERTIF.Count == 0)
            {
                MsgBox.Show("ВІдсутні сертифікати установи!");
                return;
            }
            byte[] certBuffer;//Фактические данные сертификата
            byte[] skeyBuffer;//Фактические данные ключа сертификата
            string keyPwd;
            string drfo;
            string name;
            DocSignState docSignState;
            // The dialog returns the certificate, private key, password and signer details, and
            // the same ones are used for every selected row.
            using (FormSelectCert dlg = new FormSelectCert(DocSignState.dssWorking, userCerts.CERTIF, null))
            {
                if (dlg.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
                    return;
                certBuffer = dlg.SelCertBuffer;
                skeyBuffer = dlg.SelSKeyBuffer;
                keyPwd = dlg.SelSKeyPwd;
                drfo = dlg.CertDRFO;
                name = dlg.CertName;
                docSignState = dlg.CertSignLevel;
            }
            IAppendixRD appR = MELVILIAEnvironment.GetObject<IAppendixRD>();
            foreach (UltraGridRow r in selectedRows)
            {
                long code = (long)r.Cells["CODE"].Value;
                byte[] signedData;
                RtfAppendixe x = appR.GetAppendixForCode(code);
                // The attachment's stored bytes are signed. A non-zero result is the wrapper's
                // error code and is shown to the user.
                int uniCryptResult = UniCryptWrapper.MakeSign(x.Data, out signedData, skeyBuffer, certBuffer, keyPwd, Client.Globals.InteropMode);
                if (uniCryptResult != 0)
                {
                    MsgBox.Show("Помилка підписання " + uniCryptResult.ToString());
                    // The loop stops at the first failure. Rows processed earlier keep their new
                    // signatures and later rows are left unsigned.
                    break;
                }
                // The signed bytes and signer details are saved against the attachment code, and
                // the attachment's PDF flag is passed along.
                appR.UpdateSignFile(new RtfSign(code)
                {
                    DataWithSign = signedData,
                    SignerDrfo = drfo,
                    SignerName = name,
                    SignState = docSignState
                }, x.IsPDF);

            }
            // The grid is reloaded even after a failure, so the SIGNINFO column shows whichever
            // signatures were saved.
            ReloadGrid();
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            Add();
        }

        private void tsbOpen_Click(object sender, EventArgs e)
        {
            Open();
        }

        private void tsbDel_Click(object sender, EventArgs e)
        {
            Del();
        }

        private void tsbSign_Click(object sender, EventArgs e)
        {
            Sign();
        }

        /// <summary>
        /// A double-click opens the selected row through the same path as the Open button.
        /// </summary>
        private void ugAttachments_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
        {
            Open();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The band's column keys CODE and FILENAME are the cell keys read by Open, Del and Sign,
        /// so they must match the column names in the data table from IAppendixRD. CODE is hidden
        /// but still holds the attachment key. The band override of RowSelect replaces the
        /// layout-level CellSelect for this band.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance layoutAppearance = new Infragistics.Win.Appearance();
            UltraGridBand band0 = new UltraGridBand("Band 0", -1);
            UltraGridColumn colCode = new UltraGridColumn("CODE");
            UltraGridColumn colFileName = new UltraGridColumn("FILENAME");
            UltraGridColumn colImpDate = new UltraGridColumn("IMPDATE");
            UltraGridColumn colStatus = new UltraGridColumn("STATUS");
            UltraGridColumn colRoute = new UltraGridColumn("ROUTE");
            UltraGridColumn colSignInfo = new UltraGridColumn("SIGNINFO");
            Infragistics.Win.Appearance groupByBoxAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance bandLabelAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance promptAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance activeCellAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance activeRowAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance cardAreaAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance cellAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance groupByRowAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance headerAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance rowAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance templateAddRowAppearance = new Infragistics.Win.Appearance();
            this.UCReqAttachments_Fill_Panel = new Panel();
            this.ugAttachments = new UltraGrid();
            this.toolStrip1 = new ToolStrip();
            this.tsbAdd = new ToolStripButton();
            this.tsbOpen = new ToolStripButton();
            this.tsbDel = new ToolStripButton();
            this.tsbSign = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.UCReqAttachments_Fill_Panel.SuspendLayout();
            ((ISupportInitialize)this.ugAttachments).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // UCReqAttachments_Fill_Panel
            // 
            this.UCReqAttachments_Fill_Panel.Controls.Add(this.ugAttachments);
            this.UCReqAttachments_Fill_Panel.Controls.Add(this.toolStrip1);
            this.UCReqAttachments_Fill_Panel.Cursor = Cursors.Default;
            this.UCReqAttachments_Fill_Panel.Dock = DockStyle.Fill;
            this.UCReqAttachments_Fill_Panel.Location = new Point(0, 0);
            this.UCReqAttachments_Fill_Panel.Name = "UCReqAttachments_Fill_Panel";
            this.UCReqAttachments_Fill_Panel.Size = new Size(613, 226);
            this.UCReqAttachments_Fill_Panel.TabIndex = 0;
            // 
            // ugAttachments
            // 
            layoutAppearance.BackColor = SystemColors.Window;
            layoutAppearance.BorderColor = SystemColors.InactiveCaption;
            this.ugAttachments.DisplayLayout.Appearance = layoutAppearance;
            this.ugAttachments.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            colCode.Header.VisiblePosition = 0;
            colCode.Hidden = true;
            colFileName.Header.Caption = "Найменування";
            colFileName.Header.VisiblePosition = 1;
            colFileName.Width = 311;
            colImpDate.Header.VisiblePosition = 2;
            colImpDate.Hidden = true;
            colStatus.Header.VisiblePosition = 3;
            colStatus.Hidden = true;
            colRoute.Header.VisiblePosition = 4;
            colRoute.Hidden = true;
            colSignInfo.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            colSignInfo.Header.Caption = "Підписи";
            colSignInfo.Header.VisiblePosition = 5;
            colSignInfo.Width = 300;
            band0.Columns.AddRange(new object[] { colCode, colFileName, colImpDate, colStatus, colRoute, colSignInfo });
            band0.Override.CellClickAction = CellClickAction.RowSelect;
            this.ugAttachments.DisplayLayout.BandsSerializer.Add(band0);
            this.ugAttachments.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugAttachments.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            groupByBoxAppearance.BackColor = SystemColors.ActiveBorder;
            groupByBoxAppearance.BackColor2 = SystemColors.ControlDark;
            groupByBoxAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            groupByBoxAppearance.BorderColor = SystemColors.Window;
            this.ugAttachments.DisplayLayout.GroupByBox.Appearance = groupByBoxAppearance;
            bandLabelAppearance.ForeColor = SystemColors.GrayText;
            this.ugAttachments.DisplayLayout.GroupByBox.BandLabelAppearance = bandLabelAppearance;
            this.ugAttachments.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugAttachments.DisplayLayout.GroupByBox.Hidden = true;
            promptAppearance.BackColor = SystemColors.ControlLightLight;
            promptAppearance.BackColor2 = SystemColors.Control;
            promptAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            promptAppearance.ForeColor = SystemColors.GrayText;
            this.ugAttachments.DisplayLayout.GroupByBox.PromptAppearance = promptAppearance;
            this.ugAttachments.DisplayLayout.MaxColScrollRegions = 1;
            this.ugAttachments.DisplayLayout.MaxRowScrollRegions = 1;
            activeCellAppearance.BackColor = SystemColors.Window;
            activeCellAppearance.ForeColor = SystemColors.ControlText;
            this.ugAttachments.DisplayLayout.Override.ActiveCellAppearance = activeCellAppearance;
            activeRowAppearance.BackColor = SystemColors.Highlight;
            activeRowAppearance.ForeColor = SystemColors.HighlightText;
            this.ugAttachments.DisplayLayout.Override.ActiveRowAppearance = activeRowAppearance;
            this.ugAttachments.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            this.ugAttachments.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugAttachments.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugAttachments.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugAttachments.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            cardAreaAppearance.BackColor = SystemColors.Window;
            this.ugAttachments.DisplayLayout.Override.CardAreaAppearance = cardAreaAppearance;
            cellAppearance.BorderColor = Color.Silver;
            cellAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugAttachments.DisplayLayout.Override.CellAppearance = cellAppearance;
            this.ugAttachments.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
            this.ugAttachments.DisplayLayout.Override.CellPadding = 0;
            groupByRowAppearance.BackColor = SystemColors.Control;
            groupByRowAppearance.BackColor2 = SystemColors.ControlDark;
            groupByRowAppearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            groupByRowAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            groupByRowAppearance.BorderColor = SystemColors.Window;
            this.ugAttachments.DisplayLayout.Override.GroupByRowAppearance = groupByRowAppearance;
            headerAppearance.TextHAlignAsString = "Left";
            this.ugAttachments.DisplayLayout.Override.HeaderAppearance = headerAppearance;
            this.ugAttachments.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ugAttachments.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            rowAppearance.BackColor = SystemColors.Window;
            rowAppearance.BorderColor = Color.Silver;
            this.ugAttachments.DisplayLayout.Override.RowAppearance = rowAppearance;
            this.ugAttachments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugAttachments.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
            this.ugAttachments.DisplayLayout.Override.RowSizingArea = RowSizingArea.EntireRow;
            templateAddRowAppearance.BackColor = SystemColors.ControlLight;
            this.ugAttachments.DisplayLayout.Override.TemplateAddRowAppearance = templateAddRowAppearance;
            this.ugAttachments.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ugAttachments.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugAttachments.Dock = DockStyle.Fill;
            this.ugAttachments.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ugAttachments.Location = new Point(0, 31);
            this.ugAttachments.Name = "ugAttachments";
            this.ugAttachments.Size = new Size(613, 195);
            this.ugAttachments.TabIndex = 0;
            this.ugAttachments.Text = "ultraGrid1";
            this.ugAttachments.DoubleClickCell += new DoubleClickCellEventHandler(this.ugAttachments_DoubleClickCell);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new Size(24, 24);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbAdd, this.tsbOpen, this.tsbDel, this.toolStripSeparator1, this.tsbSign });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(613, 31);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbAdd
            // 
            this.tsbAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbAdd.ImageTransparentColor = Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new Size(28, 28);
            this.tsbAdd.Text = "Додати";
            this.tsbAdd.ToolTipText = "Додати";
            this.tsbAdd.Click += new EventHandler(this.tsbAdd_Click);
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbOpen.ImageTransparentColor = Color.Magenta;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new Size(28, 28);
            this.tsbOpen.Text = "Переглянути";
            this.tsbOpen.Click += new EventHandler(this.tsbOpen_Click);
            // 
            // tsbDel
            // 
            this.tsbDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbDel.ImageTransparentColor = Color.Magenta;
            this.tsbDel.Name = "tsbDel";
            this.tsbDel.Size = new Size(28, 28);
            this.tsbDel.Text = "Видалити";
            this.tsbDel.Click += new EventHandler(this.tsbDel_Click);
            // 
            // tsbSign
            // 
            this.tsbSign.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbSign.Image = EvreTix.Properties.Resources.Accept;
            this.tsbSign.ImageTransparentColor = Color.Magenta;
            this.tsbSign.Name = "tsbSign";
            this.tsbSign.Size = new Size(28, 28);
            this.tsbSign.Text = "Підписати";
            this.tsbSign.Click += new EventHandler(this.tsbSign_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 31);
            // 
            // UCReqAttachments
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.UCReqAttachments_Fill_Panel);
            this.Name = "UCReqAttachments";
            this.Size = new Size(613, 226);
            this.UCReqAttachments_Fill_Panel.ResumeLayout(false);
            this.UCReqAttachments_Fill_Panel.PerformLayout();
            ((ISupportInitialize)this.ugAttachments).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
