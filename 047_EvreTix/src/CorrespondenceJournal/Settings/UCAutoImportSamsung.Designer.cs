namespace EvreTix.CorrespondenceJournal.Settings
{
    partial class UCAutoImportSamsung
    {
        private System.ComponentModel.IContainer components = null;

        private UCActivationPlacement ucActivationPlacement;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utMaterials;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utPartners;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utBills;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utInvoices;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utProtocols;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("add");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("add");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("add");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("add");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("add");

            this.ucActivationPlacement = new EvreTix.CorrespondenceJournal.Settings.UCActivationPlacement();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.utMaterials = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utPartners = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.utBills = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.utInvoices = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.utProtocols = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();

            ((System.ComponentModel.ISupportInitialize)(this.utMaterials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utPartners)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utBills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utInvoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utProtocols)).BeginInit();
            this.SuspendLayout();

            // ucActivationPlacement
            this.ucActivationPlacement.AutoSizeButton = false;
            this.ucActivationPlacement.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucActivationPlacement.Location = new System.Drawing.Point(0, 0);
            this.ucActivationPlacement.Name = "ucActivationPlacement";
            this.ucActivationPlacement.Size = new System.Drawing.Size(609, 30);
            this.ucActivationPlacement.TabIndex = 61;

            // ultraLabel12
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel12.Location = new System.Drawing.Point(13, 41);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(120, 14);
            this.ultraLabel12.TabIndex = 63;
            this.ultraLabel12.Text = "Каталог з матерілами";

            // utMaterials
            this.utMaterials.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Key = "add";
            editorButton1.Text = "...";
            this.utMaterials.ButtonsRight.Add(editorButton1);
            this.utMaterials.Location = new System.Drawing.Point(304, 36);
            this.utMaterials.Name = "utMaterials";
            this.utMaterials.ReadOnly = true;
            this.utMaterials.Size = new System.Drawing.Size(291, 21);
            this.utMaterials.TabIndex = 64;
            this.utMaterials.Tag = "import";
            this.utMaterials.ValueChanged += new System.EventHandler(this.ut_ValueChanged);
            this.utMaterials.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ut_EditorButtonClick);

            // utPartners
            this.utPartners.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            editorButton2.Key = "add";
            editorButton2.Text = "...";
            this.utPartners.ButtonsRight.Add(editorButton2);
            this.utPartners.Location = new System.Drawing.Point(304, 63);
            this.utPartners.Name = "utPartners";
            this.utPartners.ReadOnly = true;
            this.utPartners.Size = new System.Drawing.Size(291, 21);
            this.utPartners.TabIndex = 64;
            this.utPartners.Tag = "import";
            this.utPartners.ValueChanged += new System.EventHandler(this.ut_ValueChanged);
            this.utPartners.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ut_EditorButtonClick);

            // ultraLabel1
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(13, 68);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(137, 14);
            this.ultraLabel1.TabIndex = 63;
            this.ultraLabel1.Text = "Каталог з контрагентами";

            // utBills
            this.utBills.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            editorButton3.Key = "add";
            editorButton3.Text = "...";
            this.utBills.ButtonsRight.Add(editorButton3);
            this.utBills.Location = new System.Drawing.Point(304, 90);
            this.utBills.Name = "utBills";
            this.utBills.ReadOnly = true;
            this.utBills.Size = new System.Drawing.Size(291, 21);
            this.utBills.TabIndex = 64;
            this.utBills.Tag = "import";
            this.utBills.ValueChanged += new System.EventHandler(this.ut_ValueChanged);
            this.utBills.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ut_EditorButtonClick);

            // ultraLabel2
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(13, 95);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(115, 14);
            this.ultraLabel2.TabIndex = 63;
            this.ultraLabel2.Text = "Каталог з рахунками";

            // utInvoices
            this.utInvoices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            editorButton4.Key = "add";
            editorButton4.Text = "...";
            this.utInvoices.ButtonsRight.Add(editorButton4);
            this.utInvoices.Location = new System.Drawing.Point(304, 117);
            this.utInvoices.Name = "utInvoices";
            this.utInvoices.ReadOnly = true;
            this.utInvoices.Size = new System.Drawing.Size(291, 21);
            this.utInvoices.TabIndex = 64;
            this.utInvoices.Tag = "import";
            this.utInvoices.ValueChanged += new System.EventHandler(this.ut_ValueChanged);
            this.utInvoices.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ut_EditorButtonClick);

            // ultraLabel3
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel3.Location = new System.Drawing.Point(13, 122);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(195, 14);
            this.ultraLabel3.TabIndex = 63;
            this.ultraLabel3.Text = "Каталог з видатковими накладними";

            // utProtocols
            this.utProtocols.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            editorButton5.Key = "add";
            editorButton5.Text = "...";
            this.utProtocols.ButtonsRight.Add(editorButton5);
            this.utProtocols.Location = new System.Drawing.Point(304, 144);
            this.utProtocols.Name = "utProtocols";
            this.utProtocols.ReadOnly = true;
            this.utProtocols.Size = new System.Drawing.Size(291, 21);
            this.utProtocols.TabIndex = 64;
            this.utProtocols.Tag = "import";
            this.utProtocols.ValueChanged += new System.EventHandler(this.ut_ValueChanged);
            this.utProtocols.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ut_EditorButtonClick);

            // ultraLabel4
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(13, 149);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(112, 14);
            this.ultraLabel4.TabIndex = 63;
            this.ultraLabel4.Text = "Каталог з інвойсами";

            // UCAutoImportSamsung
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraLabel12);
            this.Controls.Add(this.utProtocols);
            this.Controls.Add(this.utInvoices);
            this.Controls.Add(this.utBills);
            this.Controls.Add(this.utPartners);
            this.Controls.Add(this.utMaterials);
            this.Controls.Add(this.ucActivationPlacement);
            this.Name = "UCAutoImportSamsung";
            this.Size = new System.Drawing.Size(609, 183);

            ((System.ComponentModel.ISupportInitialize)(this.utMaterials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utPartners)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utBills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utInvoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utProtocols)).EndInit();

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
