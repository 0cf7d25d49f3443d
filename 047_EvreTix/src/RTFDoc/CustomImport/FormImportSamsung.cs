/*
 * Collects five import folders in a modal dialog, then imports Samsung XML files from them and
 * shows a text log of the run. The `parameters` list links each folder editor, by control name, to
 * a document search key. The OK handler checks that every folder is set and that the required
 * counterparty groups exist before the dialog may close. `Run` then passes the list to `Import`.
 * `Import` does the work on a worker thread in a fixed order: clients, materials, invoices, then
 * price protocols. Meanwhile the UI thread polls a shared progress object and refreshes the main
 * window's progress bar.
 */
using Common.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.CustomImport;
using ZvitShared.Helpers;
using ZvitShared.Helpers.SamsungImport;

namespace EvreTix.RTFDoc.CustomImport
{
   public class FormImportSamsung : FormZBase
   {
      private System.ComponentModel.IContainer components;
      private SimpleButton ubOK;
      private SimpleButton ubCancel;
      private UltraTextEditor uteBill;
      private UltraTextEditor uteInvoice;
      private UltraTextEditor uteMaterials;
      private UltraTextEditor uteClients;
      private UltraLabel ultraLabel5;
      private UltraLabel ultraLabel3;
      private UltraLabel ultraLabel2;
      private UltraLabel ultraLabel1;
      private SimpleButton ubtnMATMAS;
      private SimpleButton ubtnZTERM;
      private UltraLabel ultraLabel4;
      private UltraTextEditor uteProtocol;

      /// <summary>
      /// One entry per folder editor. The folder-picking and scanning helpers receive this list,
      /// and `Import` later reads each entry's `FolderPath` and `FileNames`.
      /// </summary>
      public List<ImportFilesParameters> parameters;

      //--------------------------------------------------------------
      public FormImportSamsung()
      {
         this.InitializeComponent();
         // In console interop mode the buttons keep their designer styling.
         if(Client.Globals.InteropMode != PrgInteropMode.Console)
         {
            CustomControls.SetButtonsStyle(new SimpleButton[] { this.ubCancel, this.ubtnMATMAS, this.ubtnZTERM});
         }
         this.InitDirectoryParameters();
      }
      //--------------------------------------------------------------
      public static void Run()
      {
         using(FormImportSamsung frm = new())
         {
            // Cancel, or closing the window, skips the import. `Import` runs inside the `using`
            // block, so the form is disposed only after the import has finished.
            if(frm.ShowDialog() != DialogResult.OK)
            {
               return;
            }
            Import(frm.parameters);
         }
      }
      //--------------------------------------------------------------
      private void InitDirectoryParameters()
      {
         // Each `TextBoxName` equals the `Name` given to an editor in `InitializeComponent`.
         // `Import` finds entries by `SearchKey` with `First()`, which throws if a key is absent,
         // so all five entries must stay.
         this.parameters = new List<ImportFilesParameters>();

         //InvoiceParameters
         this.parameters.Add(new ImportFilesParameters() { TextBoxName = "uteInvoice", SearchKey = "DESADV" });
         //BillParameters
         this.parameters.Add(new ImportFilesParameters() { TextBoxName = "uteBill", SearchKey = "ORDRSP" });
         
         //MaterialsParameters
         this.parameters.Add(new ImportFilesParameters() { TextBoxName = "uteMaterials", SearchKey = "MATMAS" });
         //ClientsParameters
         this.parameters.Add(new ImportFilesParameters() { TextBoxName = "uteClients", SearchKey = "DEBMAS" });
         //ProtocolParameters
         this.parameters.Add(new ImportFilesParameters() { TextBoxName = "uteProtocol", SearchKey = "INVOIC" });
      }
      //--------------------------------------------------------------
      private static void Import(List<ImportFilesParameters> parameters)
      {
         StringBuilder importProto = new StringBuilder();
         IProgress prgsSession = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProgress>();
         // The key stays null until `ShowProgress` returns, so the `finally` block hides the
         // progress bar only if it was shown.
         object key = null;
         IProgressParam prgsParam = prgsSession.GetProgressParam();
         prgsParam.TextCur = "Виконується пошук файлів";
         try
         {
            key = Client.Globals.MainWindow.ShowProgress("", 100);

            importProto.AppendLine("Протокол імпорту:");


            // Runs on a worker thread. It writes `prgsParam` while the UI thread reads it.
            // `importProto` is read only after `Join` reports that the thread has finished.
            ThreadStart start = delegate ()
            {
               int x = 0;
               int protocolFilesCount = 0;

               ImportFilesParameters parOrders = parameters.Where(p => p.SearchKey == "ORDRSP").First();
               ImportFilesParameters parMaterials = parameters.Where(p => p.SearchKey == "MATMAS").First();
               ImportFilesParameters parClients = parameters.Where(p => p.SearchKey == "DEBMAS").First();
               ImportFilesParameters parProtocols = parameters.Where(p => p.SearchKey == "INVOIC").First();
               ImportFilesParameters invoice = parameters.Where(p => p.SearchKey == "DESADV").First();
               List<ZSamsungComplexImportedItem> invoiceList = new();
               List<ZSamsungComplexImportedItem> protocolList = new();

               SamsungRepository ordersRepo = new(
                  parOrders.FolderPath,
                  "*ORDRSP*.xml",
                  CustomImportType.SamsungOrder);
               SamsungRepository protocolRepo = new(
                  parProtocols.FolderPath,
                  "*INVOIC*.xml",
                  CustomImportType.SamsungPriceProtocol);

               // Invoices are loaded only when DESADV files were selected and the ORDRSP
               // repository has files. `x` adds up `FilesCount` over the loaded items, so one item
               // can account for several files.
               if(invoice.FileNames.Count > 0 && !ordersRepo.RepositoryIsEmpty)
               {
                  invoiceList = SamsungImportHelper.LoadInvoicesPortion(ordersRepo, invoice.FileNames, out List<string> logInsert);
                  foreach(string log in logInsert)
                  {
                     importProto.Append(log);
                  }
                  foreach(var item in invoiceList)
                  {
                     x += item.FilesCount;
                  }
               }
               // Price protocols need both the orders repository and the INVOIC repository to be
               // non-empty, as well as selected INVOIC files.
               if(parProtocols.FileNames.Count > 0 && !ordersRepo.RepositoryIsEmpty && !protocolRepo.RepositoryIsEmpty)
               {
                  protocolList = SamsungImportHelper.LoadProtocolPortion(ordersRepo, protocolRepo, parProtocols.FileNames, out List<string> logInsert);
                  foreach(string log in logInsert)
                  {
                     importProto.Append(log);
                  }
                  foreach(var item in protocolList)
                  {
                     protocolFilesCount += item.FilesCount;
                  }
               }

               // For example, 2 client files, 3 material files, x = 4 and protocolFilesCount = 1
               // give a total of 10.
               int totalFilesCount = parClients.FileNames.Count + parMaterials.FileNames.Count + x + protocolFilesCount;
               // Passed by `ref` through every phase, so it holds the running count of imported
               // files across all four phases. `prgsParam.ProgressCur` is reset to 0 at the start
               // of the later phases.
               int progressCur = 0;
               if(parClients.FileNames.Count > 0)
               {
                  prgsParam.TextCur = "Зачекайте, триває оновлення даних по контрагентам";
                  prgsParam.ProgressMax = parClients.FileNames.Count;
                  importProto.AppendLine("Оновлено дані по контрагентам:");
                  foreach(string fileName in parClients.FileNames)
                  {
                     ImportResultExt M = HelperImport.ImportCommonItem(fileName, Client.Globals.Ctx, importProto, parClients.FolderPath, CustomImportType.Clients);
                     // Client and material imports count each file with weight 1. Document imports
                     // below count each item with its `FilesCount`.
                     CustomImportHelper.ProcessProgressResult(M, 1, prgsParam, ref progressCur);
                  }
                  importProto.AppendLine();
               }
               if(parMaterials.FileNames.Count > 0)
               {
                  prgsParam.TextCur = "Зачекайте, триває оновлення даних по матеріалам";
                  prgsParam.ProgressCur = 0;
                  prgsParam.ProgressMax = parMaterials.FileNames.Count;
                  importProto.AppendLine("Оновлено дані по товарам:");
                  foreach(string fileName in parMaterials.FileNames)
                  {
                     ImportResultExt M = HelperImport.ImportCommonItem(fileName, Client.Globals.Ctx, importProto, parMaterials.FolderPath, CustomImportType.Materials);
                     CustomImportHelper.ProcessProgressResult(M, 1, prgsParam, ref progressCur);
                  }
                  importProto.AppendLine();
               }

               List<SamsungRepository> repos = new() { ordersRepo };
               if(invoiceList.Count > 0 || protocolList.Count > 0)
               {
                  importProto.AppendLine("Успішно імпортовано документи:");
               }
               if(invoiceList.Count > 0)
               {
                  prgsParam.ProgressCur = 0;
                  prgsParam.TextCur = "Зачекайте, триває імпорт видаткових накладних";
                  prgsParam.ProgressMax = x;
                  foreach(ZSamsungComplexImportedItem item in invoiceList)
                  {
                     ImportResultExt M = SamsungImportHelper.ImportDoc(item, Client.Globals.Ctx, importProto, invoice.FolderPath, repos);
                     CustomImportHelper.ProcessProgressResult(M, item.FilesCount, prgsParam, ref progressCur);
                  }
               }

               repos.Add(protocolRepo);
               if(protocolList.Count > 0)
               {
                  prgsParam.ProgressCur = 0;
                  prgsParam.TextCur = "Зачекайте, триває імпорт протоколу зміни ціни";
                  prgsParam.ProgressMax = protocolFilesCount;
                  foreach(ZSamsungComplexImportedItem item in protocolList)
                  {
                     ImportResultExt M = SamsungImportHelper.ImportDoc(item, Client.Globals.Ctx, importProto, parProtocols.FolderPath, repos);
                     CustomImportHelper.ProcessProgressResult(M, item.FilesCount, prgsParam, ref progressCur);
                  }
               }

               // Both repositories are archived after all phases have run, including when nothing
               // was imported.
               ordersRepo.MoveToArchive();
               protocolRepo.MoveToArchive();

               // Prepended once both counts are known. With the example above and 8 successful
               // files, the first log line reports 10 processed and 8 imported.
               importProto.Insert(0, $"Оброблено файлів: {totalFilesCount}, імпортовано файлів: {progressCur}" + Environment.NewLine);
            };
            Thread threadPrim = new(start);
            threadPrim.Start();

            // Polls every 300 ms. Each pass copies the shared progress values to the main window
            // and pumps messages with `DoEvents` so the UI stays responsive until the worker
            // finishes.
            while(!threadPrim.Join(300))
            {
               Client.Globals.MainWindow.UpdateProgress(key, prgsParam.ProgressMax, prgsParam.ProgressCur, prgsParam.TextCur);
               Application.DoEvents();
            }

            FormTextPrm.CallFormTextPrm(DateTime.Today.Year, importProto.ToString(), "Імпорт первинних документів з xml для Samsung");
         }
         finally
         {
            // Runs on success and on exceptions alike, so the progress bar and the progress
            // parameter are always released.
            if(key != null)
            {
               Client.Globals.MainWindow.HideProgress(key);
            }
            prgsSession.DelProgressParam(prgsParam.Id);
         }
      }
      //--------------------------------------------------------------
      private void ubOK_Click(object sender, EventArgs e)
      {
         // All five folders are required, even for document types that have no files.
         if(!parameters.Any(p => string.IsNullOrEmpty(p.FolderPath)))
         {
            if(ObjHelper.GetIPartner.CheckIfGlobalGroupsExists())
            {
               if(!CustomImportHelper.ScanDirectories(this, parameters))
               { 
                  // Setting `DialogResult` to `None` overrides the button's designer `OK` result,
                  // so the dialog stays open and `Run` does not import.
                  DialogResult = DialogResult.None;
               }
            }
            else
            {
               MsgBox.Show("Відсутні необхідні групи контрагентів", MessageBoxIcon.Exclamation);
               DialogResult = DialogResult.None;
            }
         }
         else
         {
            MsgBox.Show("Вкажіть, будь ласка, усі каталоги з файлами для імпорту", MessageBoxIcon.Exclamation);
            DialogResult = DialogResult.None;
         }
      }
      //--------------------------------------------------------------
      private void uteClients_EditorButtonClick(object sender, EditorButtonEventArgs e)
      {
         // All five editors share this handler. The `sender` and the `parameters` list are passed
         // so the helper can act on the editor that was clicked.
         CustomImportHelper.ChooseFolderPath(sender, this, parameters);
      }

      private void ubtnMATMAS_Click(object sender, EventArgs e)
      {

         ShowTableViewForm("SM_MATMAS");
      }
      private void ubtnZTERM_Click(object sender, EventArgs e)
      {
         ShowTableViewForm("SM_ZTERM");
      }
      /// <summary>
      /// Both table buttons have `DialogResult` `OK` in the designer. Resetting it to `None` after
      /// the viewer closes stops the main dialog from closing and starting an import.
      /// </summary>
      private void ShowTableViewForm(string tableName)
      {
         using(FormTableViewer frm = new(tableName))
         {
            frm.ShowDialog();
         }
         DialogResult = DialogResult.None;
      }
      //--------------------------------------------------------------
      protected override void Dispose(bool disposing)
      {
         // Releases designer-created components only on explicit disposal, not from a finalizer.
         if(disposing && components != null)
            components.Dispose();
         base.Dispose(disposing);
      }
      //--------------------------------------------------------------
      private void InitializeComponent()
      {
         Infragistics.Win.UltraWinEditors.EditorButton editorButton = new EditorButton();
         Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new EditorButton();
         Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new EditorButton();
         Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new EditorButton();
         Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new EditorButton();

         this.ubOK = new DevExpress.XtraEditors.SimpleButton();
         this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
         this.uteBill = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.uteInvoice = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.uteMaterials = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.uteClients = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
         this.ubtnMATMAS = new DevExpress.XtraEditors.SimpleButton();
         this.ubtnZTERM = new DevExpress.XtraEditors.SimpleButton();
         this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
         this.uteProtocol = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         ((System.ComponentModel.ISupportInitialize)(this.uteBill)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.uteInvoice)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.uteMaterials)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.uteClients)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.uteProtocol)).BeginInit();
         this.SuspendLayout();
         // 
         // ubOK
         // 
         this.ubOK.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
         this.ubOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
         this.ubOK.Appearance.Options.UseFont = true;
         this.ubOK.ShowFocusRectangle = DefaultBoolean.False;
         this.ubOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.ubOK.Location = new System.Drawing.Point(390, 190);
         this.ubOK.Name = "ubOK";
         this.ubOK.Size = new System.Drawing.Size(75, 23);
         this.ubOK.TabIndex = 19;
         this.ubOK.Text = "OK";
         this.ubOK.Click += new System.EventHandler(this.ubOK_Click);
         // 
         // ubCancel
         // 
         this.ubCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
         this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
         this.ubCancel.Appearance.Options.UseFont = true;
         this.ubCancel.ShowFocusRectangle = DefaultBoolean.False;
         this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.ubCancel.Location = new System.Drawing.Point(471, 190);
         this.ubCancel.Name = "ubCancel";
         this.ubCancel.Size = new System.Drawing.Size(75, 23);
         this.ubCancel.TabIndex = 18;
         this.ubCancel.Text = "Скасувати";
         // 
         // uteBill
         // 
         this.uteBill.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
         editorButton.Text = "...";
         this.uteBill.ButtonsRight.Add(editorButton);
         this.uteBill.Location = new System.Drawing.Point(220, 118);
         this.uteBill.Name = "uteBill";
         this.uteBill.ReadOnly = true;
         this.uteBill.Size = new System.Drawing.Size(326, 21);
         this.uteBill.TabIndex = 17;
         this.uteBill.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteClients_EditorButtonClick);
         // 
         // uteInvoice
         // 
         this.uteInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
         editorButton2.Text = "...";
         this.uteInvoice.ButtonsRight.Add(editorButton2);
         this.uteInvoice.Location = new System.Drawing.Point(220, 83);
         this.uteInvoice.Name = "uteInvoice";
         this.uteInvoice.ReadOnly = true;
         this.uteInvoice.Size = new System.Drawing.Size(326, 21);
         this.uteInvoice.TabIndex = 16;
         this.uteInvoice.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteClients_EditorButtonClick);
         // 
         // uteMaterials
         // 
         this.uteMaterials.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
         editorButton3.Text = "...";
         this.uteMaterials.ButtonsRight.Add(editorButton3);
         this.uteMaterials.Location = new System.Drawing.Point(220, 47);
         this.uteMaterials.Name = "uteMaterials";
         this.uteMaterials.ReadOnly = true;
         this.uteMaterials.Size = new System.Drawing.Size(326, 21);
         this.uteMaterials.TabIndex = 15;
         this.uteMaterials.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteClients_EditorButtonClick);
         // 
         // uteClients
         //       
         this.uteClients.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
         editorButton4.Text = "...";
         this.uteClients.ButtonsRight.Add(editorButton4);
         this.uteClients.Location = new System.Drawing.Point(220, 12);
         this.uteClients.Name = "uteClients";
         this.uteClients.ReadOnly = true;
         this.uteClients.Size = new System.Drawing.Size(326, 21);
         this.uteClients.TabIndex = 14;
         this.uteClients.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteClients_EditorButtonClick);
         // 
         // ultraLabel5
         // 
         this.ultraLabel5.AutoSize = true;
         this.ultraLabel5.Location = new System.Drawing.Point(12, 123);
         this.ultraLabel5.Name = "ultraLabel5";
         this.ultraLabel5.Size = new System.Drawing.Size(110, 14);
         this.ultraLabel5.TabIndex = 13;
         this.ultraLabel5.Text = "Рахунки (ORDRSP):";
         // 
         // ultraLabel3
         // 
         this.ultraLabel3.AutoSize = true;
         this.ultraLabel3.Location = new System.Drawing.Point(12, 88);
         this.ultraLabel3.Name = "ultraLabel3";
         this.ultraLabel3.Size = new System.Drawing.Size(163, 14);
         this.ultraLabel3.TabIndex = 12;
         this.ultraLabel3.Text = "Видаткові накладні (DESADV):";
         // 
         // ultraLabel2
         // 
         this.ultraLabel2.AutoSize = true;
         this.ultraLabel2.Location = new System.Drawing.Point(12, 52);
         this.ultraLabel2.Name = "ultraLabel2";
         this.ultraLabel2.Size = new System.Drawing.Size(122, 14);
         this.ultraLabel2.TabIndex = 11;
         this.ultraLabel2.Text = "Матеріали (MATMAS):";
         // 
         // ultraLabel1
         // 
         this.ultraLabel1.AutoSize = true;
         this.ultraLabel1.Location = new System.Drawing.Point(12, 17);
         this.ultraLabel1.Name = "ultraLabel1";
         this.ultraLabel1.Size = new System.Drawing.Size(106, 14);
         this.ultraLabel1.TabIndex = 10;
         this.ultraLabel1.Text = "Клієнти (DEBMAS):";
         // 
         // ubtnMATMAS
         // 
         this.ubtnMATMAS.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
         this.ubtnMATMAS.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
         this.ubtnMATMAS.Appearance.Options.UseFont = true;
         this.ubtnMATMAS.ShowFocusRectangle = DefaultBoolean.False;
         this.ubtnMATMAS.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.ubtnMATMAS.Location = new System.Drawing.Point(12, 190);
         this.ubtnMATMAS.Name = "ubtnMATMAS";
         this.ubtnMATMAS.Size = new System.Drawing.Size(75, 23);
         this.ubtnMATMAS.TabIndex = 19;
         this.ubtnMATMAS.Text = "MATMAS";
         this.ubtnMATMAS.Click += new System.EventHandler(this.ubtnMATMAS_Click);
         // 
         // ubtnZTERM
         // 
         this.ubtnZTERM.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
         this.ubtnZTERM.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
         this.ubtnZTERM.Appearance.Options.UseFont = true;
         this.ubtnZTERM.ShowFocusRectangle = DefaultBoolean.False;
         this.ubtnZTERM.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.ubtnZTERM.Location = new System.Drawing.Point(93, 190);
         this.ubtnZTERM.Name = "ubtnZTERM";
         this.ubtnZTERM.Size = new System.Drawing.Size(75, 23);
         this.ubtnZTERM.TabIndex = 19;
         this.ubtnZTERM.Text = "ZTERM";
         this.ubtnZTERM.Click += new System.EventHandler(this.ubtnZTERM_Click);
         // 
         // ultraLabel4
         // 
         this.ultraLabel4.AutoSize = true;
         this.ultraLabel4.Location = new System.Drawing.Point(12, 160);
         this.ultraLabel4.Name = "ultraLabel4";
         this.ultraLabel4.Size = new System.Drawing.Size(100, 14);
         this.ultraLabel4.TabIndex = 13;
         this.ultraLabel4.Text = "Інвойси (INVOIC):";
         // 
         // uteProtocol
         // 
         this.uteProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
         editorButton5.Text = "...";
         this.uteProtocol.ButtonsRight.Add(editorButton5);
         this.uteProtocol.Location = new System.Drawing.Point(220, 155);
         this.uteProtocol.Name = "uteProtocol";
         this.uteProtocol.ReadOnly = true;
         this.uteProtocol.Size = new System.Drawing.Size(326, 21);
         this.uteProtocol.TabIndex = 17;
         this.uteProtocol.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteClients_EditorButtonClick);
         // 
         // FormImportSamsung
         // 
         this.AcceptButton = this.ubOK;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(558, 225);
         this.Controls.Add(this.ubtnZTERM);
         this.Controls.Add(this.ubtnMATMAS);
         this.Controls.Add(this.ubOK);
         this.Controls.Add(this.ubCancel);
         this.Controls.Add(this.uteProtocol);
         this.Controls.Add(this.uteBill);
         this.Controls.Add(this.uteInvoice);
         this.Controls.Add(this.uteMaterials);
         this.Controls.Add(this.uteClients);
         this.Controls.Add(this.ultraLabel4);
         this.Controls.Add(this.ultraLabel5);
         this.Controls.Add(this.ultraLabel3);
         this.Controls.Add(this.ultraLabel2);
         this.Controls.Add(this.ultraLabel1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormImportSamsung";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Імпорт первинних документів з xml для Samsung";
         ((System.ComponentModel.ISupportInitialize)(this.uteBill)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.uteInvoice)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.uteMaterials)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.uteClients)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.uteProtocol)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      //--------------------------------------------------------------
   }
}
