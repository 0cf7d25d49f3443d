/*
 * Imports XML files of the fifth-form invoice and adjustment documents from SAP, and also runs a
 * separate SAP invoice import in the background. Run shows a dialog where the user picks files, a
 * responsible person from the PHYSPERSONS dictionary and the imported-goods flag. On OK the dialog
 * saves the firm's invoice defaults. Run then imports each file on a worker thread while the UI
 * thread polls and pumps messages, and finally shows the collected protocol. ImportNaklBGW takes
 * options from another dialog, passes them as a positional list to a BackgroundWorker, and reports
 * either the error or success when the work completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.UI;
using ZvitInterface;
using ZvitData;
using DevExpress.XtraEditors;
using ZvitClientInterface;
using ZvitInterface.Doc;
using Infragistics.Win.UltraWinEditors;
using static ZvitInterface.ObjHelper;
using System.Threading;
using Infragistics.Win.Misc;
using System.IO;

namespace EvreTix.Nakl.ImportSAP
{
    using Utils = ZvitClientInterface.Utils;
    /// <summary>
    /// Форма для імпорта 5-ї форми Податкове накладна/розрахунок коригування до податкової накладної з ЦМДО SAP
    /// </summary>
    public class FormImport5thNaklFromSAP : FormZBase
    {
        private readonly string filter = "Документи XML|*.xml;";
        /// <summary>
        /// Replaced in the constructor by the firm's stored defaults; btnOK_Click edits and saves
        /// its first row.
        /// </summary>
        private NaklDS.NAKL_DEFAULTSDataTable naklDT = new NaklDS.NAKL_DEFAULTSDataTable();
        /// <summary>
        /// Tax number of the person last picked from the dictionary; it stays null until a pick and
        /// is written to both INN columns on OK.
        /// </summary>
        private string INN;
        /// <summary>
        /// Set by the file-picker button and read by Run after the dialog closes; btnOK_Click
        /// refuses OK while it is null or empty.
        /// </summary>
        public string[] fileNames;

        /// <summary>
        /// Shows the dialog, then imports the chosen files one by one and shows a protocol of the
        /// results; on Cancel nothing further happens.
        /// </summary>
        public static void Run()
        {
            string[] files;
            List<ZDocImpItem> impItems;
            StringBuilder resText;
            object wait;
            NaklConvertTo5thFormSettings convertSettings = new NaklConvertTo5thFormSettings();
            DialogResult res;

            // Values are copied out of the form inside the using block because the form is
            // disposed at its end, before the import starts.
            using (FormImport5thNaklFromSAP form = new FormImport5thNaklFromSAP())
            {
                res = form.ShowDialog();
                files = form.fileNames;
                if (res == DialogResult.OK)
                {
                    convertSettings.IsPropEnabled = form.PropIsEnabled;
                    convertSettings.IsCodeFilled = true;
                    convertSettings.ResponsiblePerson = form.ResponsiblePerson;
                }
            }
            // OK comes back only with at least one file and a non-empty name, since btnOK_Click
            // resets the result otherwise, so files is non-empty here.
            if (res == DialogResult.OK)
            {
                impItems = new List<ZDocImpItem>();
                resText = new StringBuilder();
                resText.AppendLine("Протокол імпорта:");
                wait = null;
                try
                {
                    // The progress maximum is the file count, and every file that finishes
                    // processing advances it by one.
                    wait = Client.Globals.MainWindow.ShowProgress("Зачекайте, будь ласка, триває імпорт файлів", files.Length);

                    Thread t;
                    // The worker thread appends to resText and impItems; the main thread touches
                    // them again only after Join reports that the thread has ended.
                    t = new Thread(new ThreadStart(delegate()
                        {
                            // Counts the files whose progress update has run; the catch block uses
                            // it as the index of the file that failed.
                            int countFiles = 0;
                            try
                            {
                                foreach (String s in files)
                                {
                                    // Files are read and imported one at a time in the order the
                                    // dialog returned them. Any exception, such as an unreadable
                                    // file, is caught below and ends the loop, so later files are
                                    // skipped; the protocol then names the failed file, the error
                                    // and the files left unprocessed.
                                    byte[] bArr = File.ReadAllBytes(s);

                                    // 1. Import
                                    ZDocImpItem item = GetReps.ImportXMLDocToConvert5thForm(s, bArr, Client.Globals.CurrentFirm, Client.Globals.UserID, convertSettings);
                                    impItems.Add(item);

                                    // A file is reported as imported only when it has no errors
                                    // and was not cancelled; an error takes precedence over a
                                    // cancel reason.
                                    if (!item.HasError && item.pImpFilesCancelled == DocImpCancelled.None)
                                    {
                                        resText.AppendLine(String.Format(GalsaRix.ImportMess1, s));
                                        // Line breaks are stripped from the form code so that the
                                        // protocol entry stays on one line.
                                        resText.AppendLine(String.Format(GalsaRix.ImportMess2, item.pImpFilesFormCharCode.Replace("\n", "").Replace("\r", "").Trim()));
                                        resText.AppendLine(String.Format(GalsaRix.ImportMess2_2, item.pImpFilesDocName));
                                        resText.AppendLine(String.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(item.pImpFilesPerDate, (EPeriodType)item.pImpFilesPerType, true)));
                                    }
                                    else if (item.HasError)
                                    {
                                        resText.AppendLine(String.Format(GalsaRix.ImportErrorMess, s));
                                        foreach (String errMess in item.ErrorList)
                                        {
                                            resText.Append(errMess);
                                        }

                                    }
                                    else if (item.pImpFilesCancelled != DocImpCancelled.None)
                                    {
                                        // Cancel reasons other than these three add nothing except
                                        // the blank separator line.
                                        switch (item.pImpFilesCancelled)
                                        {
                                            case DocImpCancelled.CancelledNotForm:
                                                resText.AppendLine(String.Format(GalsaRix.ImportMess5, s));
                                                break;
                                            case DocImpCancelled.CancelledUserTaskNotSet:
                                                resText.AppendLine(String.Format(GalsaRix.ImportMess8, s));
                                                break;
                                            case DocImpCancelled.CancelledDocImportNotSupported:
                                                resText.AppendLine(String.Format(GalsaRix.ImportMess9, s));
                                                break;
                                        }
                                    }
                                    resText.AppendLine("");
                                    // The progress control belongs to the UI thread, so the update
                                    // goes through RunInMainThread; the counter is incremented
                                    // inside that delegate.
                                    Utils.RunInMainThread(delegate() { Client.Globals.MainWindow.UpdateProgress(wait, files.Length, ++countFiles); });
                                }
                            }
                            catch (Exception ex)
                            {
                                // Example: with three files and a failure on the second,
                                // countFiles is 1, so files[1] is named as failed and files[2] is
                                // listed as unprocessed; a failure on the last file lists nothing
                                // more.
                                resText.AppendLine(String.Format(GalsaRix.ImportErrorMess, files[countFiles]));
                                resText.AppendLine(ex.Message);
                                if (countFiles + 1 < files.Length)
                                {
                                    resText.AppendLine("Не оброблено файли:");
                                    for (int i = countFiles + 1; i < files.Length; i++)
                                    {
                                        resText.AppendLine(files[i]);
                                    }
                                }
                            }
                        }));
                    t.Start();
                    // Join(300) returns false while the worker runs, so the UI thread wakes every
                    // 300 ms and calls DoEvents to keep processing messages, such as repaints and
                    // progress updates, instead of freezing until the import ends.
                    while (!t.Join(300))
                    {
                        Application.DoEvents();
                    }
                }
                finally
                {
                    // wait is still null if ShowProgress threw, and then the hide is skipped.
                    if (wait != null)
                    {
                        Client.Globals.MainWindow.HideProgress(wait);
                    }
                }

                // The header line is always appended, so this check always passes and the protocol
                // is shown after every import run.
                if (resText.Length > 0)
                {
                    // The title carries the current date and time as day.month.year hour-minute
                    // inside ImportProtocol[...].
                    FormTextPrm.CallFormTextPrm(DateTime.Now.Year, resText.ToString(), ZvitInterface.Doc.DocEdit.ImportProtoCaption,
                        String.Format("ImportProtocol[{0}]", DateTime.Now.ToString("dd.MM.yyyy HH-mm")));
                }
            }

        }

        /// <summary>
        /// InitNaklDefaults runs after InitializeComponent and ensures the defaults table has the
        /// first row that btnOK_Click writes to.
        /// </summary>
        public FormImport5thNaklFromSAP()
        {
            this.InitializeComponent();
            // The cancel button is restyled only outside a full installation.
            if (Client.Globals.InteropMode != PrgInteropMode.FullInstal)
            {
                CustomControls.SetButtonsStyle(new SimpleButton[] { btnCancel });
            }
            InitNaklDefaults();
        }

        public bool PropIsEnabled
        {
            get
            {
                // The box is checked by default in InitializeComponent.
                return chkIsImported.Checked;
            }
        }

        public string ResponsiblePerson
        {
            get
            {
                // RemoveEmptyEntries makes repeated spaces harmless; an empty name yields an empty
                // string through the early return.
                string[] parts = utxtFIO.Text.Split(new [] {' '}, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2)
                {
                    return utxtFIO.Text.Trim();
                }

                // Takes the text as "surname name [patronymic]" split on spaces, e.g. "Shevchenko
                // Taras Hryhorovych" gives "T.H. Shevchenko" and "Shevchenko Taras" gives "T.
                // Shevchenko". A single word is returned as it is.
                string signer = parts[1][0] + ".";

                // Only the first three words are used, and any further words are ignored.
                if (parts.Length > 2)
                {
                    signer += parts[2][0] + ". " + parts[0];
                }
                else
                {
                    signer += " " + parts[0];
                }
                return signer;
            }
        }

        /// <summary>
        /// The name field is read-only, so its text changes only through these two editor buttons.
        /// </summary>
        private void utxtFIO_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key.Equals("show")) //<...> - обрання значення зі словника
            {
                string t = string.Empty;
                if (!string.IsNullOrEmpty(utxtFIO.Text))
                {
                    t = utxtFIO.Text;
                }

                // The lookup opens on the PHYSPERSONS dictionary filtered by the current text,
                // which is passed as an empty string when the field is blank.
                var list = FormZvitSpr.GetRecord("PHYSPERSONS", "NAME", t);
                // NAME and NUM are read only when the returned record has more than one entry;
                // otherwise the text and INN keep their old values.
                if (list.Count > 1)
                {
                    utxtFIO.Text = list["NAME"].ToString();
                    INN = list["NUM"].ToString(); //ІНН обраної особи
                }
            }
            else if (e.Button.Key.Equals("del"))
            {
                // Clearing the name leaves INN as it was; OK then fails the empty-name check until
                // a person is picked again.
                utxtFIO.Text = string.Empty;
            }
        }

        /// <summary>
        /// Подія кнопки OK
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //Проверка: выбран ли ответственный (ПІБ відповідальної особи)
            StringBuilder errors = new StringBuilder();

            // Both checks run before anything is shown, so one message lists every missing input.
            if (fileNames == null || fileNames.Length < 1)
            {
                errors.AppendLine("Не обрано жодного файлу для імпорту.");
            }

            if (string.IsNullOrEmpty(utxtFIO.Text)) //Проверка. 
            {
                errors.AppendLine("Не обрано ПІБ відповідальної особи.");
            }

            // The OK button's own DialogResult is OK, so without the reset to None the dialog
            // would close even with errors.
            if (errors.Length > 0)
            {
                MsgBox.Show(errors.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.None; //Останется открытой форма для дальнейшей отправки
            }
            else
            {
                // Defaults are saved here, before the dialog closes and before any file is
                // imported, so they persist even if the import later fails; both INN columns get
                // the INN of the last dictionary pick.
                naklDT[0].ADD2_ENABLED = 1;
                naklDT[0].INV_ENABLED = 1;
                naklDT[0].INV_INN = INN;
                naklDT[0].ADD2_INN = INN;
                naklDT[0].ONIMPORT = 1;
                GetNakl.SaveNaklDefaults(naklDT);
            }

        }

        /// <summary>
        /// Cancelling the file dialog keeps the earlier selection; after a pick the field shows
        /// only the first path while fileNames holds all of them.
        /// </summary>
        private void utXMLFileName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = filter;
                // Multiselect lets several XML files go into a single import run.
                dialog.Multiselect = true;

                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                fileNames = dialog.FileNames;

                if (fileNames.Length > 0)
                {
                    (sender as UltraTextEditor).Text = fileNames[0];
                }
            }
        }

        /// <summary>
        /// Загальні налаштування накладних
        /// </summary>
        private void InitNaklDefaults()
        {
            naklDT = GetNakl.GetNaklDefaultsTables(Client.Globals.CurrentFirm);
            // When the firm has no row, one with every flag off and no INN is created and saved at
            // once, so naklDT[0] exists for btnOK_Click.
            if (naklDT.Count == 0) //Данных в таблице нет, создаем первичную запись с настройками по умолчанию
            {
                NaklDS.NAKL_DEFAULTSRow naklDef = (NaklDS.NAKL_DEFAULTSRow)naklDT.NewRow();
                naklDef.IDORG = Client.Globals.CurrentFirm;
                naklDef.INV_ENABLED = 0;
                naklDef.ONIMPORT = 0;
                naklDef.INV_INN = null; //Будет присвоено если был выбран ответственный (ПІБ відповідальної особи)
                naklDef.INV_USE_SIGNER_CHECK = 0;
                naklDef.ADD2_ENABLED = 0;
                naklDef.ADD2_INN = null; //Будет присвоено если был выбран ответственный (ПІБ відповідальної особи)
                naklDef.ADD2_USE_SIGNER_CHECK = 0;
                naklDT.Rows.Add(naklDef);
                GetNakl.SaveNaklDefaults(naklDT);
            }
        }

        private System.ComponentModel.IContainer components = null;
        private UltraTextEditor utXMLFileName;
        private UltraTextEditor utxtFIO;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraCheckEditor chkIsImported;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The editor button keys "show" and "del" set here are the ones utxtFIO_EditorButtonClick
        /// tests; the OK button's DialogResult set here is what btnOK_Click resets on errors.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            this.utXMLFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtFIO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.chkIsImported = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.utXMLFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsImported)).BeginInit();
            this.SuspendLayout();
            // 
            // utXMLFileName
            // 
            this.utXMLFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Text = "...";
            this.utXMLFileName.ButtonsRight.Add(editorButton1);
            this.utXMLFileName.Location = new System.Drawing.Point(230, 7);
            this.utXMLFileName.Name = "utXMLFileName";
            this.utXMLFileName.ReadOnly = true;
            this.utXMLFileName.Size = new System.Drawing.Size(288, 21);
            this.utXMLFileName.TabIndex = 1;
            this.utXMLFileName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utXMLFileName_EditorButtonClick);
            // 
            // utxtFIO
            // 
            this.utxtFIO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton2.Key = "show";
            editorButton2.Text = "...";
            editorButton3.Key = "del";
            editorButton3.Text = " X ";
            this.utxtFIO.ButtonsRight.Add(editorButton2);
            this.utxtFIO.ButtonsRight.Add(editorButton3);
            this.utxtFIO.Location = new System.Drawing.Point(12, 84);
            this.utxtFIO.Name = "utxtFIO";
            this.utxtFIO.ReadOnly = true;
            this.utxtFIO.Size = new System.Drawing.Size(506, 21);
            this.utxtFIO.TabIndex = 4;
            this.utxtFIO.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtFIO_EditorButtonClick);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(176, 14);
            this.ultraLabel1.TabIndex = 6;
            this.ultraLabel1.Text = "Оберіть файли ПН/РК 5-ї форми";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 64);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(137, 14);
            this.ultraLabel2.TabIndex = 6;
            this.ultraLabel2.Text = "ПІБ відповідальної особи";
            // 
            // chkIsImported
            // 
            this.chkIsImported.Checked = true;
            this.chkIsImported.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsImported.Location = new System.Drawing.Point(12, 34);
            this.chkIsImported.Name = "chkIsImported";
            this.chkIsImported.Size = new System.Drawing.Size(383, 24);
            this.chkIsImported.TabIndex = 38;
            this.chkIsImported.Text = "Встановити відмітку \"Ознака імпортованого товару\"";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(443, 128);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 39;
            this.btnCancel.Text = "Скасувати";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(362, 128);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 39;
            this.btnOK.Text = "ОК";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormImport5thNaklFromSAP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 163);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chkIsImported);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.utxtFIO);
            this.Controls.Add(this.utXMLFileName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImport5thNaklFromSAP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Імпорт ПН/РК 5-ї форми з SAP";
            ((System.ComponentModel.ISupportInitialize)(this.utXMLFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFIO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsImported)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

    /// <summary>
    /// Runs the SAP invoice import chosen in FormImportNaklFromSAP on a BackgroundWorker while a
    /// wait indicator is shown; the wait handle is kept in a field so that the completion handler
    /// can hide it.
    /// </summary>
    class ImportNaklBGW
    {
        private object wait;

        public static void Run(IMainWindow w)
        {
            // Each call uses a fresh instance, so the wait field belongs to a single run.
            ImportNaklBGW o = new ImportNaklBGW();
            o.ImpNaklFromSAP();
        }

        public void ImpNaklFromSAP()
        {
            //Выбор условий сохранения
            string fileName = string.Empty;
            // preName and sigGet are not passed to the dialog, so they reach the import as empty
            // strings.
            string preName = string.Empty;
            string havcRegOrg = string.Empty;
            string havcTaxOrg = string.Empty;
            string code = string.Empty;
            string path = string.Empty;
            string sigWho = string.Empty;
            string sigWhoEx = string.Empty;
            string isSignWho = string.Empty;
            string sigGet = string.Empty;
            string sigGetEx = string.Empty;
            string isSignGet = string.Empty;
            string nakNum = string.Empty;
            string sDate = string.Empty;

            // Nothing happens when the dialog returns false; otherwise the ref variables hold the
            // user's choices.
            if (FormImportNaklFromSAP.CallFormImportNaklFromSAP(ref fileName, 
                                                                ref havcRegOrg, 
                                                                ref havcTaxOrg, 
                                                                ref code, 
                                                                ref path, 
                                                                ref sigWho, 
                                                                ref sigWhoEx,
                                                                ref isSignWho,
                                                                ref isSignGet,
                                                                ref nakNum,
                                                                ref sDate,
                                                                ref sigGetEx))
            {
                //Start ProgressMesg
                wait = Client.Globals.MainWindow.ShowWait(Properties.MonthPers.Waiting);
                (wait as System.Windows.Forms.UserControl).Refresh();

                // DoWork runs on a pool thread, while RunWorkerCompleted is raised back on the UI
                // thread that called RunWorkerAsync, so it can use the main window.
                BackgroundWorker bgw = new BackgroundWorker();
                bgw.DoWork += new DoWorkEventHandler(bgw_DoWork);
                bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgw_RunWorkerCompleted);

                List<object> args;
                // Arguments are passed by position, and bgw_DoWork reads the same indexes 0 to 13,
                // so the Add order here and the reads there must change together; note that
                // sigWhoEx sits at 6 and sigWho at 12.
                args = new List<object>();
                args.Add(fileName);
                args.Add(preName);
                args.Add(havcRegOrg);
                args.Add(havcTaxOrg);
                args.Add(code);
                args.Add(path);
                args.Add(sigWhoEx);
                args.Add(isSignWho);
                args.Add(sigGet);
                args.Add(isSignGet);
                args.Add(sDate);
                args.Add(nakNum);
                args.Add(sigWho);
                args.Add(sigGetEx);
                // The wait handle goes in at index 14, but bgw_DoWork does not read it; the
                // completion handler uses the field instead.
                args.Add(wait);

                bgw.RunWorkerAsync(args);
            }
        }

        /// <summary>
        /// Hides the indicator first, then reports either the exception from DoWork or success.
        /// </summary>
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (wait != null)
            {
                Client.Globals.MainWindow.HideWait(wait);
            }

            // e.Error holds any exception thrown while unpacking the arguments or by ImportNPOI; a
            // run whose argument list was missing ends without error and so reports success.
            if (e.Error != null)
            {
                MsgBox.Show(e.Error.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MsgBox.Show(GalsaRix.ImportSuccess, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument != null)
            {
                List<object> args;
                args = e.Argument as List<object>;
                // A missing or empty list makes the worker do nothing.
                if (args != null && args.Count > 0)
                {
                    string fileName = args[0].ToString();
                    string preName = args[1].ToString();
                    string havcRegOrg = args[2].ToString();
                    string havcTaxOrg = args[3].ToString();
                    string code = args[4].ToString();
                    string path = args[5].ToString();
                    string sigWhoEx = args[6].ToString();
                    string isSignWho = args[7].ToString();
                    string sigGet = args[8].ToString();
                    string isSignGet = args[9].ToString();
                    string sDate = args[10].ToString();
                    string nakNum = args[11].ToString();
                    string sigWho = args[12].ToString();
                    string sigGetEx = args[13].ToString();

                    // The constructor takes the values in a different order than the list, for
                    // example sigWho before sigWhoEx and nakNum before sDate, so each argument is
                    // placed by name here.
                    ImportNaklFromSAP ins = new ImportNaklFromSAP(fileName,
                                                                  preName,
                                                                  havcRegOrg,
                                                                  havcTaxOrg,
                                                                  code,
                                                                  path, 
                                                                  sigWho,
                                                                  sigWhoEx,
                                                                  isSignWho,
                                                                  sigGet,
                                                                  sigGetEx,
                                                                  isSignGet,
                                                                  nakNum,
                                                                  sDate);

                    // ImportNPOI performs the whole import on this worker thread; any exception it
                    // throws surfaces as e.Error in bgw_RunWorkerCompleted.
                    ins.ImportNPOI();
                }
            }
        }
    }
}
