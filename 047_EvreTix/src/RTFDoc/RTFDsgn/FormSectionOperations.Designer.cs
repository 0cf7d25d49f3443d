namespace EvreTix.RTFDoc.RTFDsgn
{
    partial class FormSectionOperations
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.ucbTable = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ucbType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uteName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ubAdd = new Infragistics.Win.Misc.UltraButton();
            this.ubRem = new Infragistics.Win.Misc.UltraButton();
            this.ubOk = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ulvProps = new Infragistics.Win.UltraWinListView.UltraListView();
            ((System.ComponentModel.ISupportInitialize)(this.ucbTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulvProps)).BeginInit();
            this.SuspendLayout();
            // 
            // ucbTable
            // 
            this.ucbTable.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucbTable.Location = new System.Drawing.Point(80, 15);
            this.ucbTable.Name = "ucbTable";
            this.ucbTable.Size = new System.Drawing.Size(167, 21);
            this.ucbTable.TabIndex = 0;
            this.ucbTable.ValueChanged += new System.EventHandler(this.lst_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(12, 19);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(62, 17);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Таблиця";
            // 
            // ucbType
            // 
            this.ucbType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Ціле";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Десятковій дріб";
            valueListItem3.DataValue = "2";
            valueListItem3.DisplayText = "Текст";
            this.ucbType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.ucbType.Location = new System.Drawing.Point(12, 216);
            this.ucbType.Name = "ucbType";
            this.ucbType.Size = new System.Drawing.Size(124, 21);
            this.ucbType.TabIndex = 11;
            this.ucbType.ValueChanged += new System.EventHandler(this.lst_ValueChanged);
            // 
            // uteName
            // 
            this.uteName.Location = new System.Drawing.Point(12, 264);
            this.uteName.Name = "uteName";
            this.uteName.Size = new System.Drawing.Size(124, 21);
            this.uteName.TabIndex = 12;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(12, 244);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(100, 14);
            this.ultraLabel6.TabIndex = 13;
            this.ultraLabel6.Text = "Ім\'я поля";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(12, 199);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(100, 14);
            this.ultraLabel7.TabIndex = 14;
            this.ultraLabel7.Text = "Тип поля ";
            // 
            // ubAdd
            // 
            this.ubAdd.Location = new System.Drawing.Point(151, 216);
            this.ubAdd.Name = "ubAdd";
            this.ubAdd.Size = new System.Drawing.Size(25, 23);
            this.ubAdd.TabIndex = 15;
            this.ubAdd.Text = "+";
            this.ubAdd.Click += new System.EventHandler(this.ubAdd_Click);
            // 
            // ubRem
            // 
            this.ubRem.Location = new System.Drawing.Point(151, 245);
            this.ubRem.Name = "ubRem";
            this.ubRem.Size = new System.Drawing.Size(25, 23);
            this.ubRem.TabIndex = 16;
            this.ubRem.Text = "-";
            this.ubRem.Click += new System.EventHandler(this.ubRem_Click);
            // 
            // ubOk
            // 
            this.ubOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubOk.Appearance.Options.UseFont = true;
            this.ubOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubOk.Location = new System.Drawing.Point(50, 314);
            this.ubOk.Name = "ubOk";
            this.ubOk.Size = new System.Drawing.Size(99, 23);
            this.ubOk.TabIndex = 19;
            this.ubOk.Text = "OK";
            // 
            // ubCancel
            // 
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(187, 314);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.Size = new System.Drawing.Size(94, 23);
            this.ubCancel.TabIndex = 20;
            this.ubCancel.Text = "Скасувати";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(12, 45);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(124, 14);
            this.ultraLabel8.TabIndex = 21;
            this.ultraLabel8.Text = "Віртуальна таблиця";
            // 
            // ulvProps
            // 
            this.ulvProps.Location = new System.Drawing.Point(12, 65);
            this.ulvProps.Name = "ulvProps";
            this.ulvProps.Size = new System.Drawing.Size(293, 120);
            this.ulvProps.TabIndex = 2;
            this.ulvProps.Text = "ultraListView1";
            this.ulvProps.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ulvProps.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.ulvProps.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ulvProps_ItemActivated);
            // 
            // FormSectionOperations
            // 
            this.AcceptButton = this.ubOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 349);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.ubCancel);
            this.Controls.Add(this.ubOk);
            this.Controls.Add(this.ubRem);
            this.Controls.Add(this.ubAdd);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.uteName);
            this.Controls.Add(this.ucbType);
            this.Controls.Add(this.ulvProps);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ucbTable);
            this.Name = "FormSectionOperations";
            this.Text = "Керування секціями";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FromSectionOperations_FormClosing);
            this.Shown += new System.EventHandler(this.FormSectionOperations_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ucbTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulvProps)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucbTable;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucbType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraButton ubAdd;
        private Infragistics.Win.Misc.UltraButton ubRem;
        private DevExpress.XtraEditors.SimpleButton ubOk;
        private DevExpress.XtraEditors.SimpleButton ubCancel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinListView.UltraListView ulvProps;
    }
}
