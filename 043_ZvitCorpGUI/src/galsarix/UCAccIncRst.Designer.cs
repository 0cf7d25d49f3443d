using EvreTix.Adm.UserAcc.Library.Classes;

namespace ZvitCorpGUI.galsarix
{
    partial class UCAccIncRst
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.RestoreFromTrash = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.DelFromTrash = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.DelDocument = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.EditDocument = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Export = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Print = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ViewDocument = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.bsOrgs = new System.Windows.Forms.BindingSource(this.components);
            this.manageRolesDS1 = new ZvitData.ManageRolesDS();
            this.gridOrgs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.Send = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.RestoreFromTrash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelFromTrash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Export)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Print)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrgs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageRolesDS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrgs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Send)).BeginInit();
            this.SuspendLayout();
            // 
            // RestoreFromTrash
            // 
            this.RestoreFromTrash.AutoSize = true;
            this.RestoreFromTrash.Location = new System.Drawing.Point(10, 133);
            this.RestoreFromTrash.Name = "RestoreFromTrash";
            this.RestoreFromTrash.Size = new System.Drawing.Size(145, 17);
            this.RestoreFromTrash.TabIndex = 14;
            this.RestoreFromTrash.Text = "Відновлення з Корзини";
            // 
            // DelFromTrash
            // 
            this.DelFromTrash.AutoSize = true;
            this.DelFromTrash.Location = new System.Drawing.Point(10, 106);
            this.DelFromTrash.Name = "DelFromTrash";
            this.DelFromTrash.Size = new System.Drawing.Size(136, 17);
            this.DelFromTrash.TabIndex = 13;
            this.DelFromTrash.Text = "Видалення з Корзини";
            // 
            // DelDocument
            // 
            this.DelDocument.AutoSize = true;
            this.DelDocument.Location = new System.Drawing.Point(10, 80);
            this.DelDocument.Name = "DelDocument";
            this.DelDocument.Size = new System.Drawing.Size(79, 17);
            this.DelDocument.TabIndex = 12;
            this.DelDocument.Text = "Видалення";
            // 
            // EditDocument
            // 
            this.EditDocument.AutoSize = true;
            this.EditDocument.Location = new System.Drawing.Point(10, 54);
            this.EditDocument.Name = "EditDocument";
            this.EditDocument.Size = new System.Drawing.Size(412, 17);
            this.EditDocument.TabIndex = 11;
            this.EditDocument.Text = "Створення (створення, редагування, імпорт, копіювання, консолідування)";
            this.EditDocument.CheckedChanged += new System.EventHandler(this.EditDocument_CheckedChanged);
            // 
            // Export
            // 
            this.Export.AutoSize = true;
            this.Export.Location = new System.Drawing.Point(10, 214);
            this.Export.Name = "Export";
            this.Export.Size = new System.Drawing.Size(64, 17);
            this.Export.TabIndex = 16;
            this.Export.Text = "Експорт";
            // 
            // Print
            // 
            this.Print.AutoSize = true;
            this.Print.Location = new System.Drawing.Point(10, 162);
            this.Print.Name = "Print";
            this.Print.Size = new System.Drawing.Size(48, 17);
            this.Print.TabIndex = 17;
            this.Print.Text = "Друк";
            // 
            // ViewDocument
            // 
            this.ViewDocument.AutoSize = true;
            this.ViewDocument.Location = new System.Drawing.Point(10, 28);
            this.ViewDocument.Name = "ViewDocument";
            this.ViewDocument.Size = new System.Drawing.Size(72, 17);
            this.ViewDocument.TabIndex = 18;
            this.ViewDocument.Text = "Перегляд";
            this.ViewDocument.CheckedChanged += new System.EventHandler(this.ViewDocument_CheckedChanged);
            // 
            // bsOrgs
            // 
            this.bsOrgs.DataMember = "Org";
            this.bsOrgs.DataSource = this.manageRolesDS1;
            // 
            // manageRolesDS1
            // 
            this.manageRolesDS1.DataSetName = "ManageRolesDS";
            this.manageRolesDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridOrgs
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridOrgs.DisplayLayout.Appearance = appearance1;
            this.gridOrgs.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridOrgs.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridOrgs.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridOrgs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.gridOrgs.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridOrgs.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.gridOrgs.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridOrgs.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridOrgs.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.gridOrgs.DisplayLayout.MaxColScrollRegions = 1;
            this.gridOrgs.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridOrgs.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridOrgs.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.gridOrgs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridOrgs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridOrgs.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridOrgs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridOrgs.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridOrgs.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.gridOrgs.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridOrgs.DisplayLayout.Override.CellAppearance = appearance8;
            this.gridOrgs.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridOrgs.DisplayLayout.Override.CellPadding = 0;
            this.gridOrgs.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.gridOrgs.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.gridOrgs.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.gridOrgs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridOrgs.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.gridOrgs.DisplayLayout.Override.RowAppearance = appearance11;
            this.gridOrgs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridOrgs.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.gridOrgs.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridOrgs.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridOrgs.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridOrgs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridOrgs.Location = new System.Drawing.Point(0, 248);
            this.gridOrgs.Margin = new System.Windows.Forms.Padding(1);
            this.gridOrgs.Name = "gridOrgs";
            this.gridOrgs.Size = new System.Drawing.Size(444, 210);
            this.gridOrgs.TabIndex = 19;
            this.gridOrgs.Text = "ultraGrid2";
            // 
            // splitter1
            // 
            this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 245);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(444, 3);
            this.splitter1.TabIndex = 20;
            this.splitter1.TabStop = false;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.Send);
            this.ultraGroupBox1.Controls.Add(this.ViewDocument);
            this.ultraGroupBox1.Controls.Add(this.EditDocument);
            this.ultraGroupBox1.Controls.Add(this.DelDocument);
            this.ultraGroupBox1.Controls.Add(this.Print);
            this.ultraGroupBox1.Controls.Add(this.DelFromTrash);
            this.ultraGroupBox1.Controls.Add(this.Export);
            this.ultraGroupBox1.Controls.Add(this.RestoreFromTrash);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(444, 245);
            this.ultraGroupBox1.TabIndex = 21;
            this.ultraGroupBox1.Text = "Реєстр консолідованих звітів";
            // 
            // Send
            // 
            this.Send.AutoSize = true;
            this.Send.Location = new System.Drawing.Point(10, 188);
            this.Send.Name = "Send";
            this.Send.Size = new System.Drawing.Size(75, 17);
            this.Send.TabIndex = 19;
            this.Send.Text = "Відправка";
            // 
            // UCAccIncRst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.gridOrgs);
            this.Margin = new System.Windows.Forms.Padding(8);
            this.Name = "UCAccIncRst";
            this.Size = new System.Drawing.Size(444, 458);
            ((System.ComponentModel.ISupportInitialize)(this.RestoreFromTrash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelFromTrash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Export)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Print)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrgs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageRolesDS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrgs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Send)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        [CtrlUsing(ZvitInterface.Adm.SettingsType.EditDocument)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor EditDocument;
        [CtrlUsing(ZvitInterface.Adm.SettingsType.DelDocument)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor DelDocument;
        [CtrlUsing(ZvitInterface.Adm.SettingsType.DelFromTrash)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor DelFromTrash;
        [CtrlUsing(ZvitInterface.Adm.SettingsType.RestoreFromTrash)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor RestoreFromTrash;
        [CtrlUsing(ZvitInterface.Adm.SettingsType.Export)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor Export;
        [CtrlUsing(ZvitInterface.Adm.SettingsType.Print)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor Print;
        [CtrlUsing(ZvitInterface.Adm.SettingsType.ViewDocument)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor ViewDocument;
        [CtrlUsing(ZvitInterface.Adm.SettingsType.Send)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor Send;

        private System.Windows.Forms.BindingSource bsOrgs;
        [CtrlUsing(ZvitInterface.Adm.SettingsType.Orgs, "BanOrg", "Code")]
        private Infragistics.Win.UltraWinGrid.UltraGrid gridOrgs;
        private ZvitData.ManageRolesDS manageRolesDS1;
        private System.Windows.Forms.Splitter splitter1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
    }
}
