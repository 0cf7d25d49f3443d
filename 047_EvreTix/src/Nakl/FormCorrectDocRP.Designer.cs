namespace EvreTix.Nakl
{
    partial class FormCorrectDocRP
    {
        /// <summary>
        /// Vаriable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true s'il faut supprimer les ressources managées ; sinon false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BindingList`1", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.None, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RPNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PNAME");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTTYPE", -1, 696035215);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DRFO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISNAME", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.None, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SERIAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGNCMPL");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(696035215);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCorrectDocRP));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ugDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugCertif = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGridBagLayoutManager1 = new Infragistics.Win.Misc.UltraGridBagLayoutManager(this.components);
            this.ubOk = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btMove = new Infragistics.Win.Misc.UltraButton();
            this.ubMoveRev = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btMoveAll = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugCertif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridBagLayoutManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ugDocs
            // 
            this.ugDocs.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn2.Header.Caption = "Найменування";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 246;
            ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn3.Header.Caption = "Особа, що склала податкову накладну";
            ultraGridColumn3.Header.VisiblePosition = 6;
            ultraGridColumn3.Width = 257;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn4.Format = "dd.MM.yyyy";
            ultraGridColumn4.Header.Caption = "Дата";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 108;
            ultraGridColumn5.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn5.Header.Caption = "Номер";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 98;
            ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn6.Header.Caption = ".";
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn6.Width = 29;
            ultraGridColumn7.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn7.Header.Caption = "Найменування контрагента";
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.Width = 196;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.ugDocs.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance2.BackColor = System.Drawing.Color.LightGray;
            appearance2.ForeColor = System.Drawing.Color.Black;
            this.ugDocs.DisplayLayout.GroupByBox.Appearance = appearance2;
            this.ugDocs.DisplayLayout.GroupByBox.Hidden = true;
            this.ugDocs.DisplayLayout.GroupByBox.Prompt = "Перенесть сюди строки таблиці...";
            this.ugDocs.DisplayLayout.MaxColScrollRegions = 1;
            this.ugDocs.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugDocs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ugDocs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ugDocs.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
            this.ugDocs.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ugDocs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugDocs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugDocs.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugDocs.Location = new System.Drawing.Point(14, 54);
            this.ugDocs.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ugDocs.Name = "ugDocs";
            this.ugDocs.Size = new System.Drawing.Size(972, 180);
            this.ugDocs.TabIndex = 0;
            this.ugDocs.Text = "Документи";
            this.ugDocs.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugDocs_AfterSelectChange);
            // 
            // ugCertif
            // 
            this.ugCertif.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn8.Header.Caption = "Тип";
            ultraGridColumn8.Header.VisiblePosition = 0;
            ultraGridColumn8.Width = 230;
            ultraGridColumn9.Header.Caption = "ДРФО";
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridColumn9.Width = 227;
            ultraGridColumn10.Header.Caption = "Власник";
            ultraGridColumn10.Header.VisiblePosition = 2;
            ultraGridColumn10.Width = 477;
            ultraGridColumn11.Header.VisiblePosition = 3;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 4;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 5;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.Width = 78;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13});
            this.ugCertif.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugCertif.DisplayLayout.GroupByBox.Hidden = true;
            this.ugCertif.DisplayLayout.MaxColScrollRegions = 1;
            this.ugCertif.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugCertif.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugCertif.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugCertif.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ugCertif.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ugCertif.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugCertif.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugCertif.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "Підпис директора";
            valueListItem2.DataValue = "1";
            valueListItem2.DisplayText = "Підпис бухгалтера";
            valueListItem3.DataValue = "2";
            valueListItem3.DisplayText = "Підпис печатки";
            valueListItem4.DataValue = "3";
            valueListItem4.DisplayText = "Підпис співробітника";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.ugCertif.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            this.ugCertif.Location = new System.Drawing.Point(14, 297);
            this.ugCertif.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ugCertif.Name = "ugCertif";
            this.ugCertif.Size = new System.Drawing.Size(972, 221);
            this.ugCertif.TabIndex = 1;
            this.ugCertif.Text = "Сертифікати";
            // 
            // ubOk
            // 
            this.ubOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubOk.Appearance.Options.UseFont = true;
            this.ubOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubOk.Location = new System.Drawing.Point(738, 533);
            this.ubOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ubOk.Name = "ubOk";
            this.ubOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOk.Size = new System.Drawing.Size(88, 23);
            this.ubOk.TabIndex = 4;
            this.ubOk.Text = "OK";
            this.ubOk.Click += new System.EventHandler(this.ubOk_Click);
            // 
            // ubCancel
            // 
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(856, 533);
            this.ubCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCancel.Size = new System.Drawing.Size(88, 23);
            this.ubCancel.TabIndex = 5;
            this.ubCancel.Text = "Скасувати";
            // 
            // btMove
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance2.Image")));
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btMove.Appearance = appearance1;
            this.btMove.Location = new System.Drawing.Point(422, 245);
            this.btMove.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btMove.Name = "btMove";
            this.btMove.Size = new System.Drawing.Size(34, 26);
            this.btMove.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btMove, "Перенести ім\'я з сертифікату у документ");
            this.btMove.Click += new System.EventHandler(this.btMove_Click);
            // 
            // ubMoveRev
            // 
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.ubMoveRev.Appearance = appearance4;
            this.ubMoveRev.Location = new System.Drawing.Point(551, 245);
            this.ubMoveRev.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ubMoveRev.Name = "ubMoveRev";
            this.ubMoveRev.Size = new System.Drawing.Size(36, 26);
            this.ubMoveRev.TabIndex = 7;
            this.ubMoveRev.Text = "X";
            this.toolTip1.SetToolTip(this.ubMoveRev, "Скасувати перенос");
            this.ubMoveRev.Click += new System.EventHandler(this.ubMoveRev_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel1.Location = new System.Drawing.Point(14, 12);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(812, 36);
            this.ultraLabel1.TabIndex = 8;
            this.ultraLabel1.Text = "В наступних документах вказано відповідальну особу, для якої не було визначено ж" +
    "одного відповідного сертифікату. Можна виправити вказане ім\'я, замінивши його іме" +
    "нем власника сертифікату.  ";
            // 
            // btMoveAll
            // 
            appearance3.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btMoveAll.Appearance = appearance3;
            this.btMoveAll.Location = new System.Drawing.Point(485, 245);
            this.btMoveAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btMoveAll.Name = "btMoveAll";
            this.btMoveAll.Size = new System.Drawing.Size(34, 26);
            this.btMoveAll.TabIndex = 9;
            this.toolTip1.SetToolTip(this.btMoveAll, "Перенести ім\'я з сертифікату у всі документи");
            this.btMoveAll.Click += new System.EventHandler(this.btMoveAll_Click);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel2.Location = new System.Drawing.Point(13, 277);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(846, 20);
            this.ultraLabel2.TabIndex = 10;
            this.ultraLabel2.Text = "Перелік наявних сертифікатів та їх власників, що доступні для заміни імені у документах:";
            // 
            // FormCorrectDocRP
            // 
            this.AcceptButton = this.ubOk;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1001, 567);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.btMoveAll);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ubMoveRev);
            this.Controls.Add(this.btMove);
            this.Controls.Add(this.ubCancel);
            this.Controls.Add(this.ubOk);
            this.Controls.Add(this.ugCertif);
            this.Controls.Add(this.ugDocs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormCorrectDocRP.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCorrectDocRP";
            this.Text = "Корекція відповідальних осіб документа";
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugCertif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridBagLayoutManager1)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinGrid.UltraGrid ugDocs;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugCertif;
        private Infragistics.Win.Misc.UltraGridBagLayoutManager ultraGridBagLayoutManager1;
        private DevExpress.XtraEditors.SimpleButton ubOk;
        private DevExpress.XtraEditors.SimpleButton ubCancel;
        private Infragistics.Win.Misc.UltraButton btMove;
        private Infragistics.Win.Misc.UltraButton ubMoveRev;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private Infragistics.Win.Misc.UltraButton btMoveAll;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        #endregion
    }
}
