using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace PayGUI.PayLicSchet
{
    partial class LicSchet
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicSchet));
            Appearance appearance73 = new Appearance();
            Appearance appearance77 = new Appearance();
            Appearance appearance78 = new Appearance();
            Appearance appearance79 = new Appearance();
            Appearance appearance80 = new Appearance();
            Appearance appearance81 = new Appearance();
            Appearance appearance82 = new Appearance();
            Appearance appearance84 = new Appearance();
            Appearance appearance85 = new Appearance();
            Appearance appearance86 = new Appearance();
            Appearance appearance87 = new Appearance();
            Appearance appearance88 = new Appearance();
            EditorButton editorButton13 = new EditorButton("show");
            EditorButton editorButton14 = new EditorButton("del");
            EditorButton editorButton15 = new EditorButton("show");
            EditorButton editorButton16 = new EditorButton("del");
            Appearance appearance60 = new Appearance();
            Appearance appearance47 = new Appearance();
            Appearance appearance51 = new Appearance();
            ultraToolbarsDockArea2.Name = "ultraToolbarsDockArea2";
            ultraToolbarsDockArea2.Size = new System.Drawing.Size(0, 137);
            ultraToolbarsDockArea3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            ultraToolbarsDockArea3.BackColor = System.Drawing.SystemColors.Control;
            ultraToolbarsDockArea3.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            ultraToolbarsDockArea3.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraToolbarsDockArea3.Location = new System.Drawing.Point(0, 137);
            ultraToolbarsDockArea3.Name = "ultraToolbarsDockArea3";
            ultraToolbarsDockArea3.Size = new System.Drawing.Size(544, 0);
            ultraToolbarsDockArea4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            ultraToolbarsDockArea4.BackColor = System.Drawing.SystemColors.Control;
            ultraToolbarsDockArea4.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            ultraToolbarsDockArea4.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraToolbarsDockArea4.Location = new System.Drawing.Point(0, 0);
            ultraToolbarsDockArea4.Name = "ultraToolbarsDockArea4";
            ultraToolbarsDockArea4.Size = new System.Drawing.Size(544, 0);
            this.cbChernobyl.AutoSize = true;
            this.cbChernobyl.Location = new System.Drawing.Point(8, 348);
            this.cbChernobyl.Name = "cbChernobyl";
            this.cbChernobyl.Size = new System.Drawing.Size(516, 17);
            this.cbChernobyl.TabIndex = 6;
            this.cbChernobyl.Text = "Враховувати пільгу при виплаті допомоги постраждалим внаслідок Чорнобильської кат" +
    "астрофи";
            this.cbChernobyl.UseVisualStyleBackColor = true;
            this.cbDiffWork.AutoSize = true;
            this.cbDiffWork.Location = new System.Drawing.Point(8, 325);
            this.cbDiffWork.Name = "cbDiffWork";
            this.cbDiffWork.Size = new System.Drawing.Size(468, 17);
            this.cbDiffWork.TabIndex = 5;
            this.cbDiffWork.Text = "Враховувати пільгу з доходів працівників професій з особливо важкими умовами прац" +
    "і";
            this.cbDiffWork.UseVisualStyleBackColor = true;
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.upIndexing);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(652, 664);
            // 
            // upIndexing
            // 
            this.upIndexing.AutoScroll = true;
            this.upIndexing.ClientArea.Controls.Add(this.ugIndex);
            this.upIndexing.ClientArea.Controls.Add(this.upIndex1);
            this.upIndexing.ClientArea.Controls.Add(this.toolStripIndex);
            this.upIndexing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upIndexing.Location = new System.Drawing.Point(0, 0);
            this.upIndexing.Name = "upIndexing";
            this.upIndexing.Size = new System.Drawing.Size(652, 664);
            this.upIndexing.TabIndex = 0;
            // 
            // ugIndex
            // 
            appearance73.BackColor = System.Drawing.SystemColors.Window;
            appearance73.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugIndex.DisplayLayout.Appearance = appearance73;
            this.ugIndex.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugIndex.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance77.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance77.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance77.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance77.BorderColor = System.Drawing.SystemColors.Window;
            this.ugIndex.DisplayLayout.GroupByBox.Appearance = appearance77;
            appearance78.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugIndex.DisplayLayout.GroupByBox.BandLabelAppearance = appearance78;
            this.ugIndex.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugIndex.DisplayLayout.GroupByBox.Hidden = true;
            appearance79.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance79.BackColor2 = System.Drawing.SystemColors.Control;
            appearance79.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance79.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugIndex.DisplayLayout.GroupByBox.PromptAppearance = appearance79;
            this.ugIndex.DisplayLayout.MaxColScrollRegions = 1;
            this.ugIndex.DisplayLayout.MaxRowScrollRegions = 1;
            appearance80.BackColor = System.Drawing.SystemColors.Window;
            appearance80.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugIndex.DisplayLayout.Override.ActiveCellAppearance = appearance80;
            appearance81.BackColor = System.Drawing.SystemColors.Highlight;
            appearance81.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugIndex.DisplayLayout.Override.ActiveRowAppearance = appearance81;
            this.ugIndex.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugIndex.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance82.BackColor = System.Drawing.SystemColors.Window;
            this.ugIndex.DisplayLayout.Override.CardAreaAppearance = appearance82;
            appearance84.BorderColor = System.Drawing.Color.Silver;
            appearance84.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugIndex.DisplayLayout.Override.CellAppearance = appearance84;
            this.ugIndex.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugIndex.DisplayLayout.Override.CellPadding = 0;
            appearance85.BackColor = System.Drawing.SystemColors.Control;
            appearance85.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance85.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance85.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance85.BorderColor = System.Drawing.SystemColors.Window;
            this.ugIndex.DisplayLayout.Override.GroupByRowAppearance = appearance85;
            appearance86.TextHAlignAsString = "Left";
            this.ugIndex.DisplayLayout.Override.HeaderAppearance = appearance86;
            this.ugIndex.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugIndex.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance87.BackColor = System.Drawing.SystemColors.Window;
            appearance87.BorderColor = System.Drawing.Color.Silver;
            this.ugIndex.DisplayLayout.Override.RowAppearance = appearance87;
            this.ugIndex.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance88.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugIndex.DisplayLayout.Override.TemplateAddRowAppearance = appearance88;
            this.ugIndex.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugIndex.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugIndex.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugIndex.Location = new System.Drawing.Point(0, 27);
            this.ugIndex.Name = "ugIndex";
            this.ugIndex.Size = new System.Drawing.Size(652, 550);
            this.ugIndex.TabIndex = 0;
            this.ugIndex.Text = "ugIndex";
            // 
            // upIndex1.ClientArea
            // 
            this.upIndex1.ClientArea.Controls.Add(this.cbNotIndexing);
            this.upIndex1.ClientArea.Controls.Add(this.cbResizeMinZrp);
            this.upIndex1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.upIndex1.Location = new System.Drawing.Point(0, 577);
            this.upIndex1.Name = "upIndex1";
            this.upIndex1.Size = new System.Drawing.Size(652, 87);
            this.upIndex1.TabIndex = 3;
            // 
            // cbNotIndexing
            // 
            this.cbNotIndexing.AutoSize = true;
            this.cbNotIndexing.Location = new System.Drawing.Point(8, 37);
            this.cbNotIndexing.Name = "cbNotIndexing";
            this.cbNotIndexing.Size = new System.Drawing.Size(257, 17);
            this.cbNotIndexing.TabIndex = 3;
            this.cbNotIndexing.Text = "Не виконувати індексацію доходів працівника";
            this.cbNotIndexing.UseVisualStyleBackColor = true;
            // 
            // cbResizeMinZrp
            // 
            this.cbResizeMinZrp.AutoSize = true;
            this.cbResizeMinZrp.Location = new System.Drawing.Point(8, 14);
            this.cbResizeMinZrp.Name = "cbResizeMinZrp";
            this.cbResizeMinZrp.Size = new System.Drawing.Size(301, 17);
            this.cbResizeMinZrp.TabIndex = 2;
            this.cbResizeMinZrp.Text = "Враховувати підвищення мінімальної заробітної плати";
            this.cbResizeMinZrp.UseVisualStyleBackColor = true;
            // 
            // toolStripIndex
            // 
            this.toolStripIndex.BackColor = System.Drawing.Color.White;
            this.toolStripIndex.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripIndex.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbIndexAdd,
            this.tsbIndexDel});
            this.toolStripIndex.Location = new System.Drawing.Point(0, 0);
            this.toolStripIndex.Name = "toolStripIndex";
            this.toolStripIndex.Size = new System.Drawing.Size(652, 27);
            this.toolStripIndex.TabIndex = 1;
            this.toolStripIndex.Text = "toolStrip2";
            // 
            // tsbIndexAdd
            // 
            this.tsbIndexAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbIndexAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbIndexAdd.Image")));
            this.tsbIndexAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbIndexAdd.Name = "tsbIndexAdd";
            this.tsbIndexAdd.Size = new System.Drawing.Size(24, 24);
            this.tsbIndexAdd.Text = "toolStripButton2";
            // 
            // tsbIndexDel
            // 
            this.tsbIndexDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbIndexDel.Image = ((System.Drawing.Image)(resources.GetObject("tsbIndexDel.Image")));
            this.tsbIndexDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbIndexDel.Name = "tsbIndexDel";
            this.tsbIndexDel.Size = new System.Drawing.Size(24, 24);
            this.tsbIndexDel.Text = "toolStripButton1";
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.upPass);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(652, 664);
            // 
            // upPass
            // 
            this.upPass.AutoScroll = true;
            this.upPass.ClientArea.Controls.Add(this.ultraGroupBox3);
            this.upPass.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.upPass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upPass.Location = new System.Drawing.Point(0, 0);
            this.upPass.Name = "upPass";
            this.upPass.Size = new System.Drawing.Size(652, 664);
            this.upPass.TabIndex = 6;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.uteCatCh);
            this.ultraGroupBox3.Controls.Add(this.utxtCatCh);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox3.Controls.Add(this.umeWhenGiveCh);
            this.ultraGroupBox3.Controls.Add(this.utxtDocWhoGiveCh);
            this.ultraGroupBox3.Controls.Add(this.utxtDocNumCh);
            this.ultraGroupBox3.Controls.Add(this.utxtDocSeriesCh);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 209);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(652, 158);
            this.ultraGroupBox3.TabIndex = 4;
            this.ultraGroupBox3.Text = "Посвідчення постраждалих внаслідок Чорнобильської катастрофи";
            // 
            // uteCatCh
            // 
            this.uteCatCh.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uteCatCh.Location = new System.Drawing.Point(100, 19);
            this.uteCatCh.Name = "uteCatCh";
            this.uteCatCh.Size = new System.Drawing.Size(80, 21);
            this.uteCatCh.TabIndex = 44;
            // 
            // utxtCatCh
            // 
            editorButton13.Key = "show";
            editorButton13.Text = "...";
            editorButton14.Key = "del";
            editorButton14.Text = " X ";
            this.utxtCatCh.ButtonsRight.Add(editorButton13);
            this.utxtCatCh.ButtonsRight.Add(editorButton14);
            this.utxtCatCh.Location = new System.Drawing.Point(421, 24);
            this.utxtCatCh.Name = "utxtCatCh";
            this.utxtCatCh.ReadOnly = true;
            this.utxtCatCh.Size = new System.Drawing.Size(289, 21);
            this.utxtCatCh.TabIndex = 6;
            this.utxtCatCh.Visible = false;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(8, 24);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel5.TabIndex = 7;
            this.ultraLabel5.Text = "Категорія:";
            // 
            // umeWhenGiveCh
            // 
            this.umeWhenGiveCh.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
            this.umeWhenGiveCh.InputMask = "{date}";
            this.umeWhenGiveCh.Location = new System.Drawing.Point(100, 129);
            this.umeWhenGiveCh.Name = "umeWhenGiveCh";
            this.umeWhenGiveCh.NonAutoSizeHeight = 20;
            this.umeWhenGiveCh.Size = new System.Drawing.Size(80, 20);
            this.umeWhenGiveCh.TabIndex = 4;
            this.umeWhenGiveCh.Text = "..";
            // 
            // utxtDocWhoGiveCh
            // 
            this.utxtDocWhoGiveCh.Location = new System.Drawing.Point(100, 101);
            this.utxtDocWhoGiveCh.MaxLength = 50;
            this.utxtDocWhoGiveCh.Name = "utxtDocWhoGiveCh";
            this.utxtDocWhoGiveCh.Size = new System.Drawing.Size(422, 21);
            this.utxtDocWhoGiveCh.TabIndex = 3;
            // 
            // utxtDocNumCh
            // 
            this.utxtDocNumCh.Location = new System.Drawing.Point(100, 74);
            this.utxtDocNumCh.MaxLength = 10;
            this.utxtDocNumCh.Name = "utxtDocNumCh";
            this.utxtDocNumCh.Size = new System.Drawing.Size(200, 21);
            this.utxtDocNumCh.TabIndex = 2;
            // 
            // utxtDocSeriesCh
            // 
            this.utxtDocSeriesCh.Location = new System.Drawing.Point(100, 47);
            this.utxtDocSeriesCh.MaxLength = 3;
            this.utxtDocSeriesCh.Name = "utxtDocSeriesCh";
            this.utxtDocSeriesCh.Size = new System.Drawing.Size(200, 21);
            this.utxtDocSeriesCh.TabIndex = 1;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 132);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(75, 14);
            this.ultraLabel1.TabIndex = 5;
            this.ultraLabel1.Text = "Коли видане:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(8, 105);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel2.TabIndex = 4;
            this.ultraLabel2.Text = "Ким видане:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(8, 78);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "Номер:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(8, 51);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(37, 14);
            this.ultraLabel4.TabIndex = 2;
            this.ultraLabel4.Text = "Серія:";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.uteUNIQEDR);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel17);
            this.ultraGroupBox2.Controls.Add(this.umeWhenGive);
            this.ultraGroupBox2.Controls.Add(this.ucbUKR);
            this.ultraGroupBox2.Controls.Add(this.utxtDocWhoGive);
            this.ultraGroupBox2.Controls.Add(this.utxtDocNum);
            this.ultraGroupBox2.Controls.Add(this.utxtDocSeries);
            this.ultraGroupBox2.Controls.Add(this.utxtDoc);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(652, 209);
            this.ultraGroupBox2.TabIndex = 3;
            this.ultraGroupBox2.Text = "Посвідчення особи";
            // 
            // uteUNIQEDR
            // 
            this.uteUNIQEDR.Location = new System.Drawing.Point(100, 101);
            this.uteUNIQEDR.MaxLength = 14;
            this.uteUNIQEDR.Name = "uteUNIQEDR";
            this.uteUNIQEDR.Size = new System.Drawing.Size(200, 21);
            this.uteUNIQEDR.TabIndex = 6;
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.AutoSize = true;
            this.ultraLabel17.Location = new System.Drawing.Point(8, 105);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel17.TabIndex = 7;
            this.ultraLabel17.Text = "Запис №:";
            // 
            // umeWhenGive
            // 
            this.umeWhenGive.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
            this.umeWhenGive.InputMask = "{date}";
            this.umeWhenGive.Location = new System.Drawing.Point(100, 156);
            this.umeWhenGive.Name = "umeWhenGive";
            this.umeWhenGive.NonAutoSizeHeight = 20;
            this.umeWhenGive.Size = new System.Drawing.Size(83, 20);
            this.umeWhenGive.TabIndex = 4;
            this.umeWhenGive.Text = "..";
            // 
            // ucbUKR
            // 
            this.ucbUKR.Location = new System.Drawing.Point(8, 182);
            this.ucbUKR.Name = "ucbUKR";
            this.ucbUKR.Size = new System.Drawing.Size(180, 20);
            this.ucbUKR.TabIndex = 5;
            this.ucbUKR.Text = "Громадянин України";
            // 
            // utxtDocWhoGive
            // 
            this.utxtDocWhoGive.Location = new System.Drawing.Point(100, 128);
            this.utxtDocWhoGive.MaxLength = 50;
            this.utxtDocWhoGive.Name = "utxtDocWhoGive";
            this.utxtDocWhoGive.Size = new System.Drawing.Size(422, 21);
            this.utxtDocWhoGive.TabIndex = 3;
            // 
            // utxtDocNum
            // 
            this.utxtDocNum.Location = new System.Drawing.Point(100, 74);
            this.utxtDocNum.MaxLength = 10;
            this.utxtDocNum.Name = "utxtDocNum";
            this.utxtDocNum.Size = new System.Drawing.Size(200, 21);
            this.utxtDocNum.TabIndex = 2;
            // 
            // utxtDocSeries
            // 
            this.utxtDocSeries.Location = new System.Drawing.Point(100, 47);
            this.utxtDocSeries.MaxLength = 10;
            this.utxtDocSeries.Name = "utxtDocSeries";
            this.utxtDocSeries.Size = new System.Drawing.Size(200, 21);
            this.utxtDocSeries.TabIndex = 1;
            // 
            // utxtDoc
            // 
            editorButton15.Key = "show";
            editorButton15.Text = "...";
            editorButton16.Key = "del";
            editorButton16.Text = " X ";
            this.utxtDoc.ButtonsRight.Add(editorButton15);
            this.utxtDoc.ButtonsRight.Add(editorButton16);
            this.utxtDoc.Location = new System.Drawing.Point(100, 20);
            this.utxtDoc.Name = "utxtDoc";
            this.utxtDoc.ReadOnly = true;
            this.utxtDoc.Size = new System.Drawing.Size(289, 21);
            this.utxtDoc.TabIndex = 0;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(8, 159);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(75, 14);
            this.ultraLabel14.TabIndex = 5;
            this.ultraLabel14.Text = "Коли видане:";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Location = new System.Drawing.Point(8, 132);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel13.TabIndex = 4;
            this.ultraLabel13.Text = "Ким видане:";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Location = new System.Drawing.Point(8, 78);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel12.TabIndex = 3;
            this.ultraLabel12.Text = "Номер:";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(8, 51);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(37, 14);
            this.ultraLabel11.TabIndex = 2;
            this.ultraLabel11.Text = "Серія:";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(8, 24);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(60, 14);
            this.ultraLabel10.TabIndex = 1;
            this.ultraLabel10.Text = "Документ:";
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.AutoScroll = true;
            this.ultraTabPageControl11.Controls.Add(this.upAdress);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(652, 664);
            // 
            // upAdress
            // 
            this.upAdress.ClientArea.Controls.Add(this.ugbAddress3);
            this.upAdress.ClientArea.Controls.Add(this.ugbAddress2);
            this.upAdress.ClientArea.Controls.Add(this.ugbAddress1);
            this.upAdress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upAdress.Location = new System.Drawing.Point(0, 0);
            this.upAdress.Name = "upAdress";
            this.upAdress.Size = new System.Drawing.Size(652, 664);
            this.upAdress.TabIndex = 0;
            // 
            // ugbAddress3
            // 
            appearance60.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ugbAddress3.Appearance = appearance60;
            this.ugbAddress3.Controls.Add(this.btAddress3_1);
            this.ugbAddress3.Controls.Add(this.btAddress3);
            this.ugbAddress3.Controls.Add(this.ufteAddress3);
            this.ugbAddress3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbAddress3.Location = new System.Drawing.Point(0, 220);
            this.ugbAddress3.Name = "ugbAddress3";
            this.ugbAddress3.Size = new System.Drawing.Size(652, 110);
            this.ugbAddress3.TabIndex = 3;
            this.ugbAddress3.Text = "ultraGroupBox1";
            // 
            // btAddress3_1
            // 
            this.btAddress3_1.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.btAddress3_1.FlatAppearance.BorderSize = 0;
            this.btAddress3_1.Location = new System.Drawing.Point(602, 25);
            this.btAddress3_1.Name = "btAddress3_1";
            this.btAddress3_1.Size = new System.Drawing.Size(28, 28);
            this.btAddress3_1.TabIndex = 5;
            this.btAddress3_1.UseVisualStyleBackColor = true;
            // 
            // btAddress3
            // 
            this.btAddress3.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.btAddress3.FlatAppearance.BorderSize = 0;
            this.btAddress3.Location = new System.Drawing.Point(568, 25);
            this.btAddress3.Name = "btAddress3";
            this.btAddress3.Size = new System.Drawing.Size(28, 28);
            this.btAddress3.TabIndex = 4;
            this.btAddress3.UseVisualStyleBackColor = true;
            // 
            // ufteAddress3
            // 
            this.ufteAddress3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ufteAddress3.Location = new System.Drawing.Point(3, 16);
            this.ufteAddress3.Name = "ufteAddress3";
            this.ufteAddress3.Size = new System.Drawing.Size(547, 91);
            this.ufteAddress3.TabIndex = 3;
            this.ufteAddress3.Value = "ultraFormattedTextEditor1";
            // 
            // ugbAddress2
            // 
            appearance47.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ugbAddress2.Appearance = appearance47;
            this.ugbAddress2.Controls.Add(this.btAddress2_1);
            this.ugbAddress2.Controls.Add(this.btAddress2);
            this.ugbAddress2.Controls.Add(this.ufteAddress2);
            this.ugbAddress2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbAddress2.Location = new System.Drawing.Point(0, 110);
            this.ugbAddress2.Name = "ugbAddress2";
            this.ugbAddress2.Size = new System.Drawing.Size(652, 110);
            this.ugbAddress2.TabIndex = 2;
            this.ugbAddress2.Text = "ultraGroupBox1";
            // 
            // btAddress2_1
            // 
            this.btAddress2_1.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.btAddress2_1.FlatAppearance.BorderSize = 0;
            this.btAddress2_1.Location = new System.Drawing.Point(602, 25);
            this.btAddress2_1.Name = "btAddress2_1";
            this.btAddress2_1.Size = new System.Drawing.Size(28, 28);
            this.btAddress2_1.TabIndex = 3;
            this.btAddress2_1.UseVisualStyleBackColor = true;
            // 
            // btAddress2
            // 
            this.btAddress2.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.btAddress2.FlatAppearance.BorderSize = 0;
            this.btAddress2.Location = new System.Drawing.Point(568, 25);
            this.btAddress2.Name = "btAddress2";
            this.btAddress2.Size = new System.Drawing.Size(28, 28);
            this.btAddress2.TabIndex = 2;
            this.btAddress2.UseVisualStyleBackColor = true;
            // 
            // ufteAddress2
            // 
            this.ufteAddress2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ufteAddress2.Location = new System.Drawing.Point(3, 16);
            this.ufteAddress2.Name = "ufteAddress2";
            this.ufteAddress2.Size = new System.Drawing.Size(547, 91);
            this.ufteAddress2.TabIndex = 3;
            this.ufteAddress2.Value = "ultraFormattedTextEditor1";
            // 
            // ugbAddress1
            // 
            appearance51.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ugbAddress1.Appearance = appearance51;
            this.ugbAddress1.Controls.Add(this.btAddress1_1);
            this.ugbAddress1.Controls.Add(this.btAddress1);
            this.ugbAddress1.Controls.Add(this.ufteAddress1);
            this.ugbAddress1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbAddress1.Location = new System.Drawing.Point(0, 0);
            this.ugbAddress1.Name = "ugbAddress1";
            this.ugbAddress1.Size = new System.Drawing.Size(652, 110);
            this.ugbAddress1.TabIndex = 1;
            this.ugbAddress1.Text = "ultraGroupBox1";
            // 
            // btAddress1_1
            // 
            this.btAddress1_1.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.btAddress1_1.FlatAppearance.BorderSize = 0;
            this.btAddress1_1.Location = new System.Drawing.Point(602, 25);
            this.btAddress1_1.Name = "btAddress1_1";
            this.btAddress1_1.Size = new System.Drawing.Size(28, 28);
            this.btAddress1_1.TabIndex = 1;
            this.btAddress1_1.UseVisualStyleBackColor = true;
            // 
            // btAddress1
            // 
            this.btAddress1.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.btAddress1.FlatAppearance.BorderSize = 0;
            this.btAddress1.Location = new System.Drawing.Point(568, 25);
            this.btAddress1.Name = "btAddress1";
            this.btAddress1.Size = new System.Drawing.Size(28, 28);
            this.btAddress1.TabIndex = 0;
            this.btAddress1.UseVisualStyleBackColor = true;
            // 
            // ufteAddress1
            // 
            this.ufteAddress1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ufteAddress1.Location = new System.Drawing.Point(3, 16);
            this.ufteAddress1.Name = "ufteAddress1";
            this.ufteAddress1.Size = new System.Drawing.Size(547, 91);
            this.ufteAddress1.TabIndex = 0;
            this.ufteAddress1.Value = "ultraFormattedTextEditor1";
            // 
            // ultraTabPageControl12
            // 
            this.ultraTabPageControl12.Controls.Add(this.upPhoto);
            this.ultraTabPageControl12.Controls.Add(this.toolStripFoto);
            this.ultraTabPageControl12.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Size = new System.Drawing.Size(652, 664);
            // 
            // upPhoto
            // 
            this.upPhoto.AutoScroll = true;
            this.upPhoto.ClientArea.Controls.Add(this.pbPhoto);
            this.upPhoto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upPhoto.Location = new System.Drawing.Point(0, 25);
            this.upPhoto.Name = "upPhoto";
            this.upPhoto.Size = new System.Drawing.Size(652, 639);
            this.upPhoto.TabIndex = 0;
            // 
            // pbPhoto
            // 
            this.pbPhoto.Location = new System.Drawing.Point(0, 0);
            this.pbPhoto.Name = "pbPhoto";
            this.pbPhoto.Size = new System.Drawing.Size(100, 50);
            this.pbPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPhoto.TabIndex = 0;
            this.pbPhoto.TabStop = false;
            // 
            // toolStripFoto
            // 
            this.toolStripFoto.BackColor = System.Drawing.Color.White;
            this.toolStripFoto.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripFoto.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbLoad,
            this.tsbClear,
            this.tsbSaveOnDisk});
            this.toolStripFoto.Location = new System.Drawing.Point(0, 0);
            this.toolStripFoto.Name = "toolStripFoto";
            this.toolStripFoto.Size = new System.Drawing.Size(652, 25);
            this.toolStripFoto.TabIndex = 1;
            this.toolStripFoto.Text = "toolStrip2";
            // 
            // tsbLoad
            // 
            this.tsbLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLoad.Name = "tsbLoad";
            this.tsbLoad.Size = new System.Drawing.Size(23, 22);
            this.tsbLoad.Text = "Завантажити фотографію";
            // 
            // tsbClear
            // 
            this.tsbClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(23, 22);
            this.tsbClear.Text = "Видалити фотографію";
            // 
            // tsbSaveOnDisk
            // 
            this.tsbSaveOnDisk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveOnDisk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveOnDisk.Name = "tsbSaveOnDisk";
            this.tsbSaveOnDisk.Size = new System.Drawing.Size(23, 22);
            this.tsbSaveOnDisk.Text = "Зберегти на диск";
            // 
            // ultraTabPageControl13
            // 
            this.ultraTabPageControl13.Controls.Add(this.upLeaves);
            this.ultraTabPageControl13.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl13.Name = "ultraTabPageControl13";
            this.ultraTabPageControl13.Size = new System.Drawing.Size(652, 664);
            // 
            // upLeaves
            // 
            this.upLeaves.AutoScroll = true;
            this.upLeaves.ClientArea.Controls.Add(this.ultraLabelCoeff1);
            this.upLeaves.ClientArea.Controls.Add(this.ugLeavesCoeff);
            this.upLeaves.ClientArea.Controls.Add(this.ultraLabelCoeff2);
            this.upLeaves.ClientArea.Controls.Add(this.ugLeaves);
            this.upLeaves.ClientArea.Controls.Add(this.ultraPanel2);
            this.upLeaves.ClientArea.Controls.Add(this.toolStripLeavesCoeff);
            this.upLeaves.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upLeaves.Location = new System.Drawing.Point(0, 0);
            this.upLeaves.Name = "upLeaves";
            this.upLeaves.Size = new System.Drawing.Size(652, 664);
            this.upLeaves.TabIndex = 1;
            // 
            // ultraLabelCoeff1
            // 
            this.ultraLabelCoeff1.AutoSize = true;
            this.ultraLabelCoeff1.Location = new System.Drawing.Point(150, 10);
            this.ultraLabelCoeff1.Name = "ultraLabelCoeff1";
            this.ultraLabelCoeff1.Size = new System.Drawing.Size(211, 14);
            this.ultraLabelCoeff1.TabIndex = 5;
            this.ultraLabelCoeff1.Text = "Коефіцієнти підвищення середньої ЗП:";
        }
    }
}
