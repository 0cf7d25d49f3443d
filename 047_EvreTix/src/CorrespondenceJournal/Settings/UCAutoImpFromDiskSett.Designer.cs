using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.CorrespondenceJournal.Settings
{
    partial class UCAutoImpFromDiskSett
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("add");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("add");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("add");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("add");
            this.utxtImpPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblImportFolder = new Infragistics.Win.Misc.UltraLabel();
            this.utxtImpErrorPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uChEdCalcNakl = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtImportedDocsPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uChdSaveImportedDocs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChEdCheckNakl = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pnlMain = new Infragistics.Win.Misc.UltraPanel();
            this.pnlShifted = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceImpAtt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugbImpAtt = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbImpMultidoc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbImpTemplate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceConvertSpecSymbols = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceSaveImportedAttDocs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtImpAttPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtTemplate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtImpAttErrorPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtImportedAttDocsPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ucActivationPlacement = new UCActivationPlacement();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImpPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImpErrorPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdCalcNakl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImportedDocsPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChdSaveImportedDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdCheckNakl)).BeginInit();
            this.pnlMain.ClientArea.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlShifted.ClientArea.SuspendLayout();
            this.pnlShifted.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceImpAtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbImpAtt)).BeginInit();
            this.ugbImpAtt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbImpMultidoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImpTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceConvertSpecSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSaveImportedAttDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImpAttPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImpAttErrorPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImportedAttDocsPath)).BeginInit();
            this.SuspendLayout();
            // 
            // utxtImpPath
            // 
            editorButton1.Text = "...";
            this.utxtImpPath.ButtonsRight.Add(editorButton1);
            this.utxtImpPath.Location = new System.Drawing.Point(3, 3);
            this.utxtImpPath.Name = "utxtImpPath";
            this.utxtImpPath.Size = new System.Drawing.Size(377, 21);
            this.utxtImpPath.TabIndex = 28;
            this.utxtImpPath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtImpPath_EditorButtonClick);
            // 
            // ulblImportFolder
            // 
            this.ulblImportFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulblImportFolder.Location = new System.Drawing.Point(16, 15);
            this.ulblImportFolder.Name = "ulblImportFolder";
            this.ulblImportFolder.Size = new System.Drawing.Size(410, 33);
            this.ulblImportFolder.TabIndex = 27;
            this.ulblImportFolder.Text = "Імпорт документів:";
            // 
            // utxtImpErrorPath
            // 
            editorButton2.Text = "...";
            this.utxtImpErrorPath.ButtonsRight.Add(editorButton2);
            this.utxtImpErrorPath.Location = new System.Drawing.Point(3, 47);
            this.utxtImpErrorPath.Name = "utxtImpErrorPath";
            this.utxtImpErrorPath.Size = new System.Drawing.Size(377, 21);
            this.utxtImpErrorPath.TabIndex = 30;
            this.utxtImpErrorPath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtImpErrorPath_EditorButtonClick);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(3, 30);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(305, 14);
            this.ultraLabel1.TabIndex = 29;
            this.ultraLabel1.Text = "Зберігати файли, в яких виявлено помилки, до каталогу:";
            // 
            // uChEdCalcNakl
            // 
            this.uChEdCalcNakl.AutoSize = true;
            this.uChEdCalcNakl.Location = new System.Drawing.Point(15, 216);
            this.uChEdCalcNakl.Name = "uChEdCalcNakl";
            this.uChEdCalcNakl.Size = new System.Drawing.Size(185, 17);
            this.uChEdCalcNakl.TabIndex = 31;
            this.uChEdCalcNakl.Text = "Розраховувати імпортовані ПН";
            this.uChEdCalcNakl.CheckedChanged += new System.EventHandler(this.uChEdCalcNakl_CheckedChanged);
            // 
            // utxtImportedDocsPath
            // 
            editorButton3.Text = "...";
            this.utxtImportedDocsPath.ButtonsRight.Add(editorButton3);
            this.utxtImportedDocsPath.Location = new System.Drawing.Point(3, 94);
            this.utxtImportedDocsPath.Name = "utxtImportedDocsPath";
            this.utxtImportedDocsPath.Size = new System.Drawing.Size(377, 21);
            this.utxtImportedDocsPath.TabIndex = 33;
            this.utxtImportedDocsPath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtImportedPath_EditorButtonClick);
            // 
            // uChdSaveImportedDocs
            // 
            this.uChdSaveImportedDocs.AutoSize = true;
            this.uChdSaveImportedDocs.Location = new System.Drawing.Point(3, 71);
            this.uChdSaveImportedDocs.Name = "uChdSaveImportedDocs";
            this.uChdSaveImportedDocs.Size = new System.Drawing.Size(312, 17);
            this.uChdSaveImportedDocs.TabIndex = 34;
            this.uChdSaveImportedDocs.Text = "Зберігати файли, які успішно імпортовані, до каталогу:";
            this.uChdSaveImportedDocs.CheckedChanged += new System.EventHandler(this.uChdSaveImported_CheckedChanged);
            // 
            // uChEdCheckNakl
            // 
            this.uChEdCheckNakl.AutoSize = true;
            this.uChEdCheckNakl.Location = new System.Drawing.Point(16, 181);
            this.uChEdCheckNakl.Name = "uChEdCheckNakl";
            this.uChEdCheckNakl.Size = new System.Drawing.Size(280, 17);
            this.uChEdCheckNakl.TabIndex = 35;
            this.uChEdCheckNakl.Text = "Відкидати ПН/РК, які мають дублі в підприємстві ";
            this.uChEdCheckNakl.CheckedChanged += new System.EventHandler(this.uChEdCheckNakl_CheckedChanged);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // pnlMain.ClientArea
            // 
            this.pnlMain.ClientArea.Controls.Add(this.pnlShifted);
            this.pnlMain.ClientArea.Controls.Add(this.ucActivationPlacement);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1028, 353);
            this.pnlMain.TabIndex = 37;
            // 
            // pnlShifted
            // 
            this.pnlShifted.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // pnlShifted.ClientArea
            // 
            this.pnlShifted.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.pnlShifted.ClientArea.Controls.Add(this.uceImpAtt);
            this.pnlShifted.ClientArea.Controls.Add(this.ugbImpAtt);
            this.pnlShifted.ClientArea.Controls.Add(this.ulblImportFolder);
            this.pnlShifted.ClientArea.Controls.Add(this.uChEdCalcNakl);
            this.pnlShifted.ClientArea.Controls.Add(this.uChEdCheckNakl);
            this.pnlShifted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShifted.Location = new System.Drawing.Point(0, 30);
            this.pnlShifted.Name = "pnlShifted";
            this.pnlShifted.Size = new System.Drawing.Size(1028, 323);
            this.pnlShifted.TabIndex = 36;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedLight;
            this.ultraGroupBox1.Controls.Add(this.uChdSaveImportedDocs);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.utxtImpErrorPath);
            this.ultraGroupBox1.Controls.Add(this.utxtImportedDocsPath);
            this.ultraGroupBox1.Controls.Add(this.utxtImpPath);
            this.ultraGroupBox1.Location = new System.Drawing.Point(15, 49);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(389, 120);
            this.ultraGroupBox1.TabIndex = 65;
            // 
            // uceImpAtt
            // 
            this.uceImpAtt.AutoSize = true;
            this.uceImpAtt.Location = new System.Drawing.Point(445, 8);
            this.uceImpAtt.Name = "uceImpAtt";
            this.uceImpAtt.Size = new System.Drawing.Size(249, 17);
            this.uceImpAtt.TabIndex = 64;
            this.uceImpAtt.Text = "Імпорт вкладень до первинних документів:";
            this.uceImpAtt.CheckedChanged += new System.EventHandler(this.uceImpAtt_CheckedChanged);
            // 
            // ugbImpAtt
            // 
            this.ugbImpAtt.Controls.Add(this.cbImpMultidoc);
            this.ugbImpAtt.Controls.Add(this.cbImpTemplate);
            this.ugbImpAtt.Controls.Add(this.uceConvertSpecSymbols);
            this.ugbImpAtt.Controls.Add(this.uceSaveImportedAttDocs);
            this.ugbImpAtt.Controls.Add(this.ultraLabel12);
            this.ugbImpAtt.Controls.Add(this.ultraLabel2);
            this.ugbImpAtt.Controls.Add(this.utxtImpAttPath);
            this.ugbImpAtt.Controls.Add(this.utxtTemplate);
            this.ugbImpAtt.Controls.Add(this.utxtImpAttErrorPath);
            this.ugbImpAtt.Controls.Add(this.ultraLabel13);
            this.ugbImpAtt.Controls.Add(this.utxtImportedAttDocsPath);
            this.ugbImpAtt.Location = new System.Drawing.Point(432, 15);
            this.ugbImpAtt.Name = "ugbImpAtt";
            this.ugbImpAtt.Size = new System.Drawing.Size(411, 257);
            this.ugbImpAtt.TabIndex = 63;
            // 
            // cbImpMultidoc
            // 
            this.cbImpMultidoc.Location = new System.Drawing.Point(16, 200);
            this.cbImpMultidoc.Name = "cbImpMultidoc";
            this.cbImpMultidoc.Size = new System.Drawing.Size(376, 20);
            this.cbImpMultidoc.TabIndex = 68;
            this.cbImpMultidoc.Text = "Універсальний документ";
            this.cbImpMultidoc.CheckedChanged += new System.EventHandler(this.cbImpMultidoc_CheckedChanged);
            // 
            // cbImpTemplate
            // 
            this.cbImpTemplate.Checked = true;
            this.cbImpTemplate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbImpTemplate.Location = new System.Drawing.Point(16, 152);
            this.cbImpTemplate.Name = "cbImpTemplate";
            this.cbImpTemplate.Size = new System.Drawing.Size(376, 20);
            this.cbImpTemplate.TabIndex = 67;
            this.cbImpTemplate.Text = "Шаблон первинного документа ";
            this.cbImpTemplate.CheckedChanged += new System.EventHandler(this.cbImpTemplate_CheckedChanged);
            // 
            // uceConvertSpecSymbols
            // 
            this.uceConvertSpecSymbols.AutoSize = true;
            this.uceConvertSpecSymbols.Location = new System.Drawing.Point(16, 232);
            this.uceConvertSpecSymbols.Name = "uceConvertSpecSymbols";
            this.uceConvertSpecSymbols.Size = new System.Drawing.Size(297, 17);
            this.uceConvertSpecSymbols.TabIndex = 66;
            this.uceConvertSpecSymbols.Text = "Замінювати спеціальні символи в номері документа";
            this.uceConvertSpecSymbols.CheckedChanged += new System.EventHandler(this.uceConvertSpecSymbols_CheckedChanged);
            // 
            // uceSaveImportedAttDocs
            // 
            this.uceSaveImportedAttDocs.AutoSize = true;
            this.uceSaveImportedAttDocs.Location = new System.Drawing.Point(16, 104);
            this.uceSaveImportedAttDocs.Name = "uceSaveImportedAttDocs";
            this.uceSaveImportedAttDocs.Size = new System.Drawing.Size(312, 17);
            this.uceSaveImportedAttDocs.TabIndex = 63;
            this.uceSaveImportedAttDocs.Text = "Зберігати файли, які успішно імпортовані, до каталогу:";
            this.uceSaveImportedAttDocs.CheckedChanged += new System.EventHandler(this.uceSaveImportedAttDocs_CheckedChanged);
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel12.Location = new System.Drawing.Point(16, 16);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(132, 14);
            this.ultraLabel12.TabIndex = 55;
            this.ultraLabel12.Text = "Каталог з вкладеннями:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(16, 112);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(0, 0);
            this.ultraLabel2.TabIndex = 61;
            // 
            // utxtImpAttPath
            // 
            editorButton4.Key = "add";
            editorButton4.Text = "...";
            this.utxtImpAttPath.ButtonsRight.Add(editorButton4);
            this.utxtImpAttPath.Location = new System.Drawing.Point(16, 40);
            this.utxtImpAttPath.Name = "utxtImpAttPath";
            this.utxtImpAttPath.Size = new System.Drawing.Size(377, 21);
            this.utxtImpAttPath.TabIndex = 56;
            this.utxtImpAttPath.Tag = "";
            this.utxtImpAttPath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtImpAttPath_EditorButtonClick);
            // 
            // utxtTemplate
            // 
            editorButton5.Key = "add";
            editorButton5.Text = "...";
            this.utxtTemplate.ButtonsRight.Add(editorButton5);
            this.utxtTemplate.Location = new System.Drawing.Point(32, 176);
            this.utxtTemplate.Name = "utxtTemplate";
            this.utxtTemplate.Size = new System.Drawing.Size(361, 21);
            this.utxtTemplate.TabIndex = 58;
            this.utxtTemplate.Tag = "";
            this.utxtTemplate.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTemplate_EditorButtonClick);
            // 
            // utxtImpAttErrorPath
            // 
            editorButton6.Key = "add";
            editorButton6.Text = "...";
            this.utxtImpAttErrorPath.ButtonsRight.Add(editorButton6);
            this.utxtImpAttErrorPath.Location = new System.Drawing.Point(16, 80);
            this.utxtImpAttErrorPath.Name = "utxtImpAttErrorPath";
            this.utxtImpAttErrorPath.Size = new System.Drawing.Size(377, 21);
            this.utxtImpAttErrorPath.TabIndex = 62;
            this.utxtImpAttErrorPath.Tag = "";
            this.utxtImpAttErrorPath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtImpAttErrorPath_EditorButtonClick);
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel13.Location = new System.Drawing.Point(16, 64);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(305, 14);
            this.ultraLabel13.TabIndex = 57;
            this.ultraLabel13.Text = "Зберігати файли, в яких виявлено помилки, до каталогу:";
            // 
            // utxtImportedAttDocsPath
            // 
            editorButton7.Key = "add";
            editorButton7.Text = "...";
            this.utxtImportedAttDocsPath.ButtonsRight.Add(editorButton7);
            this.utxtImportedAttDocsPath.Location = new System.Drawing.Point(16, 128);
            this.utxtImportedAttDocsPath.Name = "utxtImportedAttDocsPath";
            this.utxtImportedAttDocsPath.Size = new System.Drawing.Size(377, 21);
            this.utxtImportedAttDocsPath.TabIndex = 60;
            this.utxtImportedAttDocsPath.Tag = "";
            this.utxtImportedAttDocsPath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtImportedAttDocsPath_EditorButtonClick);
            // 
            // ucActivationPlacement
            // 
            this.ucActivationPlacement.AutoSizeButton = false;
            this.ucActivationPlacement.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucActivationPlacement.Location = new System.Drawing.Point(0, 0);
            this.ucActivationPlacement.Name = "ucActivationPlacement";
            this.ucActivationPlacement.Size = new System.Drawing.Size(1028, 30);
            this.ucActivationPlacement.TabIndex = 59;
            // 
            // UCAutoImpFromDiskSett
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "UCAutoImpFromDiskSett";
            this.Size = new System.Drawing.Size(1028, 353);
            this.AccessSettChanged += new System.EventHandler(this.UCAutoImpFromDiskSett_AccessSettChanged);
            ((System.ComponentModel.ISupportInitialize)(this.utxtImpPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImpErrorPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdCalcNakl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImportedDocsPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChdSaveImportedDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdCheckNakl)).EndInit();
            this.pnlMain.ClientArea.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlShifted.ClientArea.ResumeLayout(false);
            this.pnlShifted.ClientArea.PerformLayout();
            this.pnlShifted.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceImpAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbImpAtt)).EndInit();
            this.ugbImpAtt.ResumeLayout(false);
            this.ugbImpAtt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbImpMultidoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImpTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceConvertSpecSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSaveImportedAttDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImpAttPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImpAttErrorPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImportedAttDocsPath)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtImpPath;
        private Infragistics.Win.Misc.UltraLabel ulblImportFolder;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtImpErrorPath;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdCalcNakl;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtImportedDocsPath;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChdSaveImportedDocs;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdCheckNakl;
        private Infragistics.Win.Misc.UltraPanel pnlMain;
        private Infragistics.Win.Misc.UltraPanel pnlShifted;
        private UCActivationPlacement ucActivationPlacement;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtImpAttErrorPath;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtImportedAttDocsPath;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTemplate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtImpAttPath;
        private Infragistics.Win.Misc.UltraGroupBox ugbImpAtt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceImpAtt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSaveImportedAttDocs;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceConvertSpecSymbols;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbImpMultidoc;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbImpTemplate;
    }
}
