namespace PayGUI.PayLicSchet
{

    public partial class LicSchet
    {
        //тут начинается секция 6 с CoeffLeaveGrid
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicSchet));
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab19 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab20 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab21 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab22 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab23 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab24 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab25 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("first");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("prev");
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton48 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton49 = new Infragistics.Win.UltraWinEditors.EditorButton("next");
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("last");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12345 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            // 
            // ugLeavesCoeff
            // 
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.SystemColors.ButtonFace;
            ugLeavesCoeff.DisplayLayout.Appearance = appearance47;
            ugLeavesCoeff.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ugLeavesCoeff.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance44.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance44.BorderColor = System.Drawing.SystemColors.Window;
            ugLeavesCoeff.DisplayLayout.GroupByBox.Appearance = appearance44;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            ugLeavesCoeff.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            ugLeavesCoeff.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ugLeavesCoeff.DisplayLayout.GroupByBox.Hidden = true;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            ugLeavesCoeff.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            ugLeavesCoeff.DisplayLayout.MaxColScrollRegions = 1;
            ugLeavesCoeff.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            ugLeavesCoeff.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance20.BackColor = System.Drawing.SystemColors.Highlight;
            appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
            ugLeavesCoeff.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            ugLeavesCoeff.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ugLeavesCoeff.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            ugLeavesCoeff.DisplayLayout.Override.CardAreaAppearance = appearance23;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ugLeavesCoeff.DisplayLayout.Override.CellAppearance = appearance12;
            ugLeavesCoeff.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ugLeavesCoeff.DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            ugLeavesCoeff.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance21.TextHAlignAsString = "Left";
            ugLeavesCoeff.DisplayLayout.Override.HeaderAppearance = appearance21;
            ugLeavesCoeff.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ugLeavesCoeff.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            ugLeavesCoeff.DisplayLayout.Override.RowAppearance = appearance13;
            ugLeavesCoeff.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            ugLeavesCoeff.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            ugLeavesCoeff.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ugLeavesCoeff.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ugLeavesCoeff.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ugLeavesCoeff.Location = new System.Drawing.Point(0, 30);
            ugLeavesCoeff.Name = "ugLeavesCoeff";
            ugLeavesCoeff.Size = new System.Drawing.Size(965, 200);
            ugLeavesCoeff.TabIndex = 0;
            ugLeavesCoeff.Text = "ultraGridCoeff";
            // 
            // ultraLabelCoeff2
            // 
            ultraLabelCoeff2.AutoSize = true;
            ultraLabelCoeff2.Location = new System.Drawing.Point(0, 235);
            ultraLabelCoeff2.Name = "ultraLabelCoeff2";
            ultraLabelCoeff2.Size = new System.Drawing.Size(59, 14);
            ultraLabelCoeff2.TabIndex = 5;
            ultraLabelCoeff2.Text = "Відпустки:";
            // 
            // ugLeaves
            // 
            ugLeaves.DisplayLayout.Appearance = appearance47;
            ugLeaves.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ugLeaves.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ugLeaves.DisplayLayout.GroupByBox.Appearance = appearance44;
            ugLeaves.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            ugLeaves.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ugLeaves.DisplayLayout.GroupByBox.Hidden = true;
            ugLeaves.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            ugLeaves.DisplayLayout.MaxColScrollRegions = 1;
            ugLeaves.DisplayLayout.MaxRowScrollRegions = 1;
            ugLeaves.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            ugLeaves.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            ugLeaves.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ugLeaves.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            ugLeaves.DisplayLayout.Override.CardAreaAppearance = appearance23;
            ugLeaves.DisplayLayout.Override.CellAppearance = appearance12;
            ugLeaves.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ugLeaves.DisplayLayout.Override.CellPadding = 0;
            ugLeaves.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            ugLeaves.DisplayLayout.Override.HeaderAppearance = appearance21;
            ugLeaves.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ugLeaves.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            ugLeaves.DisplayLayout.Override.RowAppearance = appearance13;
            ugLeaves.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ugLeaves.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            ugLeaves.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ugLeaves.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ugLeaves.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ugLeaves.Location = new System.Drawing.Point(0, 250);
            ugLeaves.Name = "ugLeaves";
            ugLeaves.Size = new System.Drawing.Size(965, 350);
            ugLeaves.TabIndex = 1;
            ugLeaves.Text = "ultraGrid1";
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            ultraPanel2.ClientArea.Controls.Add(cbLeave4);
            ultraPanel2.ClientArea.Controls.Add(cbLeave3);
            ultraPanel2.ClientArea.Controls.Add(cbLeave2);
            ultraPanel2.ClientArea.Controls.Add(cbLeave1);
            ultraPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            ultraPanel2.Location = new System.Drawing.Point(0, 600);
            ultraPanel2.Name = "ultraPanel2";
            ultraPanel2.Size = new System.Drawing.Size(965, 175);
            ultraPanel2.TabIndex = 3;
            // 
            // cbLeave4
            // 
            cbLeave4.AutoSize = true;
            cbLeave4.Checked = true;
            cbLeave4.CheckState = System.Windows.Forms.CheckState.Checked;
            cbLeave4.Location = new System.Drawing.Point(8, 83);
            cbLeave4.Name = "cbLeave4";
            cbLeave4.Size = new System.Drawing.Size(157, 17);
            cbLeave4.TabIndex = 5;
            cbLeave4.Text = "Чорнобильська відпустка";
            cbLeave4.UseVisualStyleBackColor = true;
            // 
            // cbLeave3
            // 
            cbLeave3.AutoSize = true;
            cbLeave3.Checked = true;
            cbLeave3.CheckState = System.Windows.Forms.CheckState.Checked;
            cbLeave3.Location = new System.Drawing.Point(8, 60);
            cbLeave3.Name = "cbLeave3";
            cbLeave3.Size = new System.Drawing.Size(248, 17);
            cbLeave3.TabIndex = 4;
            cbLeave3.Text = "Відпустка без збереження заробітної плати";
            cbLeave3.UseVisualStyleBackColor = true;
            // 
            // cbLeave2
            // 
            cbLeave2.AutoSize = true;
            cbLeave2.Checked = true;
            cbLeave2.CheckState = System.Windows.Forms.CheckState.Checked;
            cbLeave2.Location = new System.Drawing.Point(8, 37);
            cbLeave2.Name = "cbLeave2";
            cbLeave2.Size = new System.Drawing.Size(114, 17);
            cbLeave2.TabIndex = 3;
            cbLeave2.Text = "Учбова відпустка";
            cbLeave2.UseVisualStyleBackColor = true;
            // 
            // cbLeave1
            // 
            cbLeave1.AutoSize = true;
            cbLeave1.Checked = true;
            cbLeave1.CheckState = System.Windows.Forms.CheckState.Checked;
            cbLeave1.Location = new System.Drawing.Point(8, 14);
            cbLeave1.Name = "cbLeave1";
            cbLeave1.Size = new System.Drawing.Size(75, 17);
            cbLeave1.TabIndex = 2;
            cbLeave1.Text = "Відпустка";
            cbLeave1.UseVisualStyleBackColor = true;
            // 
            // toolStripLeavesCoeff
            // 
            toolStripLeavesCoeff.BackColor = System.Drawing.Color.White;
            toolStripLeavesCoeff.Dock = System.Windows.Forms.DockStyle.None;
            toolStripLeavesCoeff.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStripLeavesCoeff.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbLeavesCoeffAdd, this.tsbLeavesCoeffEdit, this.tsbLeavesCoeffDel, this.tsbLeavesCoeffRefresh, this.tsbLeavesCoeffRefreshAll });
            toolStripLeavesCoeff.Location = new System.Drawing.Point(0, 0);
            toolStripLeavesCoeff.Name = "toolStripLeavesCoeff";
            toolStripLeavesCoeff.Size = new System.Drawing.Size(127, 25);
            toolStripLeavesCoeff.TabIndex = 1;
            toolStripLeavesCoeff.Text = "toolStripLeavesCoeff";
            // 
            // tsbLeavesCoeffAdd
            // 
            this.tsbLeavesCoeffAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLeavesCoeffAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLeavesCoeffAdd.Name = "tsbLeavesCoeffAdd";
            this.tsbLeavesCoeffAdd.Size = new System.Drawing.Size(23, 22);
            this.tsbLeavesCoeffAdd.Text = "Додати коефіцієнт підвищення";
            // 
            // tsbLeavesCoeffEdit
            // 
            this.tsbLeavesCoeffEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLeavesCoeffEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLeavesCoeffEdit.Name = "tsbLeavesCoeffEdit";
            this.tsbLeavesCoeffEdit.Size = new System.Drawing.Size(23, 22);
            this.tsbLeavesCoeffEdit.Text = "Редагувати коефіцієнт підвищення";
            // 
            // tsbLeavesCoeffDel
            // 
            this.tsbLeavesCoeffDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLeavesCoeffDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLeavesCoeffDel.Name = "tsbLeavesCoeffDel";
            this.tsbLeavesCoeffDel.Size = new System.Drawing.Size(23, 22);
            this.tsbLeavesCoeffDel.Text = "Видалити коефіцієнт підвищення";
            // 
            // tsbLeavesCoeffRefresh
            // 
            this.tsbLeavesCoeffRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLeavesCoeffRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLeavesCoeffRefresh.Name = "tsbLeavesCoeffRefresh";
            this.tsbLeavesCoeffRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsbLeavesCoeffRefresh.Text = "Розрахувати коефіцієнти підвищення, крім внесених вручну";
            // 
            // tsbLeavesCoeffRefreshAll
            // 
            this.tsbLeavesCoeffRefreshAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLeavesCoeffRefreshAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLeavesCoeffRefreshAll.Name = "tsbLeavesCoeffRefreshAll";
            this.tsbLeavesCoeffRefreshAll.Size = new System.Drawing.Size(23, 22);
            this.tsbLeavesCoeffRefreshAll.Text = "Перерахувати всі коефіцієнти підвищення";

            // 
            // ultraLabel6
            // 
            ultraLabel6.AutoSize = true;
            ultraLabel6.Location = new System.Drawing.Point(103, 3);
            ultraLabel6.Name = "ultraLabel6";
            ultraLabel6.Size = new System.Drawing.Size(98, 23);
            ultraLabel6.TabIndex = 67;
            ultraLabel6.Text = "Телефон:";
            // 
            // panel1
            // 
            panel1.Controls.Add(_panel1_Toolbars_Dock_Area_Left);
            panel1.Controls.Add(_panel1_Toolbars_Dock_Area_Right);
            panel1.Controls.Add(_panel1_Toolbars_Dock_Area_Bottom);
            panel1.Controls.Add(_panel1_Toolbars_Dock_Area_Top);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 16);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(544, 137);
            panel1.TabIndex = 0;
            // 
            // _panel1_Toolbars_Dock_Area_Left
            // 
            this._panel1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._panel1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panel1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._panel1_Toolbars_Dock_Area_Left.Name = "_panel1_Toolbars_Dock_Area_Left";
            this._panel1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 137);
            // 
            // _panel1_Toolbars_Dock_Area_Right
            // 
            this._panel1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._panel1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panel1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(544, 0);
            this._panel1_Toolbars_Dock_Area_Right.Name = "_panel1_Toolbars_Dock_Area_Right";
            this._panel1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 137);
            // 
            // _panel1_Toolbars_Dock_Area_Bottom
            // 
            this._panel1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._panel1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panel1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 137);
            this._panel1_Toolbars_Dock_Area_Bottom.Name = "_panel1_Toolbars_Dock_Area_Bottom";
            this._panel1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(544, 0);
            // 
            // _panel1_Toolbars_Dock_Area_Top
            // 
            this._panel1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._panel1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panel1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panel1_Toolbars_Dock_Area_Top.Name = "_panel1_Toolbars_Dock_Area_Top";
            this._panel1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(544, 0);
            // 
            // pHelp
            // 
            pHelp.Dock = System.Windows.Forms.DockStyle.Right;
            pHelp.Location = new System.Drawing.Point(937, 0);
            pHelp.Name = "pHelp";
            pHelp.Size = new System.Drawing.Size(13, 789);
            pHelp.TabIndex = 1;
            pHelp.Visible = false;
            // 
            // splitter1
            // 
            splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            splitter1.Location = new System.Drawing.Point(934, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(3, 789);
            splitter1.TabIndex = 2;
            splitter1.TabStop = false;
            splitter1.Visible = false;
            // 
            // pMsg
            // 
            pMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            pMsg.Location = new System.Drawing.Point(0, 770);
            pMsg.Name = "pMsg";
            pMsg.Size = new System.Drawing.Size(934, 19);
            pMsg.TabIndex = 3;
            pMsg.Visible = false;
            // 
            // splitter2
            // 
            splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            splitter2.Location = new System.Drawing.Point(0, 767);
            splitter2.Name = "splitter2";
            splitter2.Size = new System.Drawing.Size(934, 3);
            splitter2.TabIndex = 4;
            splitter2.TabStop = false;
            splitter2.Visible = false;
            // 
            // pForm
            // 
            pForm.Controls.Add(pDoc);
            pForm.Controls.Add(pPart);
            pForm.Dock = System.Windows.Forms.DockStyle.Fill;
            pForm.Location = new System.Drawing.Point(0, 0);
            pForm.Name = "pForm";
            pForm.Size = new System.Drawing.Size(934, 767);
            pForm.TabIndex = 5;
            // 
            // pDoc
            // 
            pDoc.Controls.Add(pBackGround);
            pDoc.Controls.Add(pWrkNav);
            pDoc.Controls.Add(ulDoc);
            pDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            pDoc.Location = new System.Drawing.Point(148, 0);
            pDoc.Name = "pDoc";
            pDoc.Size = new System.Drawing.Size(786, 767);
            pDoc.TabIndex = 2;
            // 
            // pBackGround
            // 
            pBackGround.AutoScroll = true;
            pBackGround.BackColor = System.Drawing.SystemColors.AppWorkspace;
            pBackGround.Controls.Add(pPaper);
            pBackGround.Controls.Add(pT2);
            pBackGround.Controls.Add(pR2);
            pBackGround.Controls.Add(pT1);
            pBackGround.Controls.Add(pR1);
            pBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            pBackGround.Location = new System.Drawing.Point(0, 22);
            pBackGround.Name = "pBackGround";
            pBackGround.Padding = new System.Windows.Forms.Padding(35, 10, 35, 0);
            pBackGround.Size = new System.Drawing.Size(786, 718);
            pBackGround.TabIndex = 5;
            // 
            // pPaper
            // 
            pPaper.AutoScroll = true;
            pPaper.BackColor = System.Drawing.Color.White;
            pPaper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pPaper.Controls.Add(utcData);
            pPaper.Dock = System.Windows.Forms.DockStyle.Fill;
            pPaper.Location = new System.Drawing.Point(35, 38);
            pPaper.Name = "pPaper";
            pPaper.Padding = new System.Windows.Forms.Padding(16, 14, 16, 0);
            pPaper.Size = new System.Drawing.Size(686, 680);
            pPaper.TabIndex = 10;
            // 
            // utcData
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            utcData.Appearance = appearance14;
            utcData.Controls.Add(ultraTabSharedControlsPage1);
            utcData.Controls.Add(ultraTabPageControl1);
            utcData.Controls.Add(ultraTabPageControl2);
            utcData.Controls.Add(ultraTabPageControl3);
            utcData.Controls.Add(ultraTabPageControl4);
            utcData.Controls.Add(ultraTabPageControl5);
            utcData.Controls.Add(ultraTabPageControl6);
            utcData.Controls.Add(ultraTabPageControl7);
            utcData.Controls.Add(ultraTabPageControl8);
            utcData.Controls.Add(ultraTabPageControl9);
            utcData.Controls.Add(ultraTabPageControl10);
            utcData.Controls.Add(ultraTabPageControl11);
            utcData.Controls.Add(ultraTabPageControl12);
            utcData.Controls.Add(ultraTabPageControl13);
            utcData.Dock = System.Windows.Forms.DockStyle.Fill;
            utcData.Location = new System.Drawing.Point(16, 14);
            utcData.Name = "utcData";
            utcData.SharedControlsPage = ultraTabSharedControlsPage1;
            utcData.Size = new System.Drawing.Size(652, 664);
            utcData.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2010;
            utcData.TabIndex = 14;
            ultraTab1.TabPage = ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = ultraTabPageControl2;
            ultraTab2.Text = "tab2";
            ultraTab3.TabPage = ultraTabPageControl3;
            ultraTab3.Text = "tab3";
            ultraTab12.TabPage = ultraTabPageControl4;
            ultraTab12.Text = "tab4";
            ultraTab13.TabPage = ultraTabPageControl5;
            ultraTab13.Text = "tab5";
            ultraTab14.TabPage = ultraTabPageControl6;
            ultraTab14.Text = "tab6";
            ultraTab19.TabPage = ultraTabPageControl7;
            ultraTab19.Text = "tab7";
            ultraTab20.TabPage = ultraTabPageControl8;
            ultraTab20.Text = "tab8";
            ultraTab21.TabPage = ultraTabPageControl9;
            ultraTab21.Text = "tab9";
            ultraTab22.TabPage = ultraTabPageControl10;
            ultraTab22.Text = "tab10";
            ultraTab23.TabPage = ultraTabPageControl11;
            ultraTab23.Text = "tab11";
            ultraTab24.TabPage = ultraTabPageControl12;
            ultraTab24.Text = "tab12";
            ultraTab25.TabPage = ultraTabPageControl13;
            ultraTab25.Text = "tab13";
            utcData.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { ultraTab1, ultraTab2, ultraTab3, ultraTab12, ultraTab13, ultraTab14, ultraTab19, ultraTab20, ultraTab21, ultraTab22, ultraTab23, ultraTab24, ultraTab25 });
            // 
            // ultraTabSharedControlsPage1
            // 
            ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            ultraTabSharedControlsPage1.Size = new System.Drawing.Size(652, 664);
            // 
            // pT2
            // 
            pT2.BackColor = System.Drawing.Color.White;
            pT2.Controls.Add(pT2_1);
            pT2.Dock = System.Windows.Forms.DockStyle.Top;
            pT2.Location = new System.Drawing.Point(35, 23);
            pT2.Name = "pT2";
            pT2.Size = new System.Drawing.Size(686, 15);
            pT2.TabIndex = 9;
            // 
            // pT2_1
            // 
            pT2_1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            pT2_1.Dock = System.Windows.Forms.DockStyle.Left;
            pT2_1.Location = new System.Drawing.Point(0, 0);
            pT2_1.Name = "pT2_1";
            pT2_1.Size = new System.Drawing.Size(16, 15);
            pT2_1.TabIndex = 0;
            // 
            // pR2
            // 
            pR2.BackColor = System.Drawing.Color.White;
            pR2.Dock = System.Windows.Forms.DockStyle.Right;
            pR2.Location = new System.Drawing.Point(721, 23);
            pR2.Name = "pR2";
            pR2.Size = new System.Drawing.Size(15, 695);
            pR2.TabIndex = 8;
            // 
            // pT1
            // 
            pT1.BackColor = System.Drawing.Color.White;
            pT1.Controls.Add(pT1_1);
            pT1.Dock = System.Windows.Forms.DockStyle.Top;
            pT1.Location = new System.Drawing.Point(35, 10);
            pT1.Name = "pT1";
            pT1.Size = new System.Drawing.Size(701, 13);
            pT1.TabIndex = 7;
            // 
            // pT1_1
            // 
            pT1_1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            pT1_1.Dock = System.Windows.Forms.DockStyle.Left;
            pT1_1.Location = new System.Drawing.Point(0, 0);
            pT1_1.Name = "pT1_1";
            pT1_1.Size = new System.Drawing.Size(32, 13);
            pT1_1.TabIndex = 0;
            // 
            // pR1
            // 
            pR1.BackColor = System.Drawing.Color.White;
            pR1.Dock = System.Windows.Forms.DockStyle.Right;
            pR1.Location = new System.Drawing.Point(736, 10);
            pR1.Name = "pR1";
            pR1.Size = new System.Drawing.Size(15, 708);
            pR1.TabIndex = 6;
            // 
            // pWrkNav
            // 
            pWrkNav.BackColor = System.Drawing.SystemColors.ButtonFace;
            pWrkNav.Controls.Add(uteWrkNav);
            pWrkNav.Dock = System.Windows.Forms.DockStyle.Bottom;
            pWrkNav.Location = new System.Drawing.Point(0, 740);
            pWrkNav.Name = "pWrkNav";
            pWrkNav.Size = new System.Drawing.Size(786, 27);
            pWrkNav.TabIndex = 1;
            // 
            // uteWrkNav
            // 
            appearance19.Image = global::PayGUI.Properties.Resources.resultset_first;
            editorButton1.Appearance = appearance19;
            editorButton1.Key = "first";
            appearance83.Image = global::PayGUI.Properties.Resources.resultset_previous;
            editorButton2.Appearance = appearance83;
            editorButton2.Key = "prev";
            uteWrkNav.ButtonsLeft.Add(editorButton1);
            uteWrkNav.ButtonsLeft.Add(editorButton2);
            editorButton48.Key = "show";
            editorButton48.Text = "...";
            appearance85.Image = global::PayGUI.Properties.Resources.resultset_next;
            editorButton49.Appearance = appearance85;
            editorButton49.Key = "next";
            appearance24.Image = global::PayGUI.Properties.Resources.resultset_last;
            editorButton6.Appearance = appearance24;
            editorButton6.Key = "last";
            uteWrkNav.ButtonsRight.Add(editorButton48);
            uteWrkNav.ButtonsRight.Add(editorButton49);
            uteWrkNav.ButtonsRight.Add(editorButton6);
            uteWrkNav.Dock = System.Windows.Forms.DockStyle.Fill;
            uteWrkNav.Location = new System.Drawing.Point(0, 0);
            uteWrkNav.MaxLength = 100;
            uteWrkNav.Name = "uteWrkNav";
            uteWrkNav.ReadOnly = true;
            uteWrkNav.Size = new System.Drawing.Size(786, 21);
            uteWrkNav.TabIndex = 2;
            // 
            // ulDoc
            // 
            appearance12345.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            appearance12345.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance12345.FontData.SizeInPoints = 10F;
            ulDoc.Appearance = appearance12345;
            ulDoc.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            ulDoc.Dock = System.Windows.Forms.DockStyle.Top;
            ulDoc.Location = new System.Drawing.Point(0, 0);
            ulDoc.Name = "ulDoc";
            ulDoc.Size = new System.Drawing.Size(786, 22);
            ulDoc.TabIndex = 0;
            ulDoc.Text = "Документ";
            ulDoc.UseAppStyling = false;
            // 
            // pPart
            // 
            pPart.Controls.Add(ulvMenu);
            pPart.Controls.Add(ulParts);
            pPart.Dock = System.Windows.Forms.DockStyle.Left;
            pPart.Location = new System.Drawing.Point(0, 0);
            pPart.Name = "pPart";
            pPart.Size = new System.Drawing.Size(148, 767);
            pPart.TabIndex = 0;
            // 
            // ulvMenu
            // 
            ulvMenu.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ulvMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            ulvMenu.ImageTransparentColor = System.Drawing.Color.White;
            ulvMenu.ItemSettings.DefaultImage = ((System.Drawing.Image)(resources.GetObject("ulvMenu.ItemSettings.DefaultImage")));
            ulvMenu.ItemSettings.HideSelection = false;
            ulvMenu.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            ulvMenu.Location = new System.Drawing.Point(0, 22);
            ulvMenu.Name = "ulvMenu";
            ulvMenu.Size = new System.Drawing.Size(148, 745);
            ulvMenu.TabIndex = 0;
            ulvMenu.Text = "ultraListView1";
            ulvMenu.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            ulvMenu.ViewSettingsList.MultiColumn = false;
            // 
            // ulParts
            // 
            appearance86.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            appearance86.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance86.FontData.SizeInPoints = 10F;
            ulParts.Appearance = appearance86;
            ulParts.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            ulParts.Dock = System.Windows.Forms.DockStyle.Top;
            ulParts.Location = new System.Drawing.Point(0, 0);
            ulParts.Name = "ulParts";
            ulParts.Size = new System.Drawing.Size(148, 22);
            ulParts.TabIndex = 1;
            ulParts.Text = "Розділи";
            ulParts.UseAppStyling = false;
            // 
            // tsNavPage
            // 
            tsNavPage.BackColor = System.Drawing.SystemColors.ButtonFace;
            tsNavPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            tsNavPage.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsNavPage.ImageScalingSize = new System.Drawing.Size(20, 20);
            tsNavPage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbPageFirst, this.tsbPagePrev, this.tstbPage, this.tsbPageNext, this.tsbPageLast });
            tsNavPage.Location = new System.Drawing.Point(0, 661);
            tsNavPage.Name = "tsNavPage";
            tsNavPage.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            tsNavPage.Size = new System.Drawing.Size(148, 27);
            tsNavPage.TabIndex = 1;
            tsNavPage.Text = "toolStrip1";
            // 
            // tsbPageFirst
            // 
            this.tsbPageFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPageFirst.Image = (System.Drawing.Image)resources.GetObject("tsbPageFirst.Image");
            this.tsbPageFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPageFirst.Name = "tsbPageFirst";
            this.tsbPageFirst.Size = new System.Drawing.Size(24, 24);
            this.tsbPageFirst.Text = "toolStripButton1";
            this.tsbPageFirst.ToolTipText = "Перша сторінка";
            // 
            // tsbPagePrev
            // 
            this.tsbPagePrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPagePrev.Image = (System.Drawing.Image)resources.GetObject("tsbPagePrev.Image");
            this.tsbPagePrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPagePrev.Name = "tsbPagePrev";
            this.tsbPagePrev.Size = new System.Drawing.Size(24, 24);
            this.tsbPagePrev.Text = "toolStripButton2";
            this.tsbPagePrev.ToolTipText = "Попередня сторінка";
            // 
            // tstbPage
            // 
            this.tstbPage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tstbPage.Name = "tstbPage";
            this.tstbPage.Size = new System.Drawing.Size(45, 27);
            this.tstbPage.Text = "12 із 12";
            // 
            // tsbPageNext
            // 
            this.tsbPageNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPageNext.Image = (System.Drawing.Image)resources.GetObject("tsbPageNext.Image");
            this.tsbPageNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPageNext.Name = "tsbPageNext";
            this.tsbPageNext.Size = new System.Drawing.Size(24, 24);
            this.tsbPageNext.Text = "toolStripButton3";
            this.tsbPageNext.ToolTipText = "Наступна сторінка";
            // 
            // tsbPageLast
            // 
            this.tsbPageLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPageLast.Image = (System.Drawing.Image)resources.GetObject("tsbPageLast.Image");
            this.tsbPageLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPageLast.Name = "tsbPageLast";
            this.tsbPageLast.Size = new System.Drawing.Size(24, 24);
            this.tsbPageLast.Text = "toolStripButton4";
            this.tsbPageLast.ToolTipText = "Остання сторінка";
            // 
            // LicSchet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(pForm);
            Controls.Add(splitter2);
            Controls.Add(pMsg);
            Controls.Add(splitter1);
            Controls.Add(pHelp);
            Name = "LicSchet";
            Size = new System.Drawing.Size(950, 789);
            Load += new System.EventHandler(LicSchet_Load);
            ClientSizeChanged += new System.EventHandler(LicSchet_ClientSizeChanged);
            ultraTabPageControl1.ResumeLayout(false);
            upLS1.ClientArea.ResumeLayout(false);
            upLS1.ClientArea.PerformLayout();
            upLS1.ResumeLayout(false);

            ((System.ComponentModel.ISupportInitialize)uceNEWRM).EndInit();
            ((System.ComponentModel.ISupportInitialize)uteREASONSZV).EndInit();
            ((System.ComponentModel.ISupportInitialize)uteNAKAZZV).EndInit();
            ((System.ComponentModel.ISupportInitialize)uteNAKAZPR).EndInit();
        }
    }
}
