namespace PayGUI.PayLicSchet
{
    partial class LicSchet
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicSchet));
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            ugDeducate.DisplayLayout.Override.RowAppearance = appearance15;
            ugDeducate.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
            ugDeducate.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            ugDeducate.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ugDeducate.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ugDeducate.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ugDeducate.Dock = System.Windows.Forms.DockStyle.Fill;
            ugDeducate.Location = new System.Drawing.Point(0, 27);
            ugDeducate.Name = "ugDeducate";
            ugDeducate.Size = new System.Drawing.Size(652, 532);
            ugDeducate.TabIndex = 0;
            ugDeducate.Text = "ultraGrid2";
            // 
            // ugbDeducate
            // 
            this.ugbDeducate.Controls.Add(this.ulDeducateHours);
            this.ugbDeducate.Controls.Add(this.ulDeducateDays);
            this.ugbDeducate.Controls.Add(this.ulCalcDeducate);
            this.ugbDeducate.Controls.Add(this.ulDeducateSum);
            this.ugbDeducate.Controls.Add(this.ulDeducatePerc);
            this.ugbDeducate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ugbDeducate.Location = new System.Drawing.Point(0, 559);
            this.ugbDeducate.Name = "ugbDeducate";
            this.ugbDeducate.Size = new System.Drawing.Size(652, 105);
            this.ugbDeducate.TabIndex = 2;
            this.ugbDeducate.Text = "Інформація";
            // 
            // ulDeducateHours
            // 
            this.ulDeducateHours.Location = new System.Drawing.Point(405, 62);
            this.ulDeducateHours.Name = "ulDeducateHours";
            this.ulDeducateHours.Size = new System.Drawing.Size(220, 30);
            this.ulDeducateHours.TabIndex = 5;
            this.ulDeducateHours.Text = "Годин...................:";
            // 
            // ulDeducateDays
            // 
            this.ulDeducateDays.Location = new System.Drawing.Point(405, 33);
            this.ulDeducateDays.Name = "ulDeducateDays";
            this.ulDeducateDays.Size = new System.Drawing.Size(220, 30);
            this.ulDeducateDays.TabIndex = 4;
            this.ulDeducateDays.Text = "Днів.....................:";
            // 
            // ulCalcDeducate
            // 
            this.ulCalcDeducate.Location = new System.Drawing.Point(21, 33);
            this.ulCalcDeducate.Name = "ulCalcDeducate";
            this.ulCalcDeducate.Size = new System.Drawing.Size(180, 30);
            this.ulCalcDeducate.TabIndex = 3;
            this.ulCalcDeducate.Text = "Розраховується";
            // 
            // ulDeducateSum
            // 
            this.ulDeducateSum.Location = new System.Drawing.Point(209, 62);
            this.ulDeducateSum.Name = "ulDeducateSum";
            this.ulDeducateSum.Size = new System.Drawing.Size(220, 30);
            this.ulDeducateSum.TabIndex = 1;
            this.ulDeducateSum.Text = "Сума....................:";
            // 
            // ulDeducatePerc
            // 
            this.ulDeducatePerc.Location = new System.Drawing.Point(209, 33);
            this.ulDeducatePerc.Name = "ulDeducatePerc";
            this.ulDeducatePerc.Size = new System.Drawing.Size(171, 23);
            this.ulDeducatePerc.TabIndex = 0;
            this.ulDeducatePerc.Text = "Відсоток..............:";
            // 
            // toolStripDeducate
            // 
            this.toolStripDeducate.BackColor = System.Drawing.Color.White;
            this.toolStripDeducate.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripDeducate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDeducateAdd,
            this.tsbDeducateDel,
            this.tsbDeducateEdit});
            this.toolStripDeducate.Location = new System.Drawing.Point(0, 0);
            this.toolStripDeducate.Name = "toolStripDeducate";
            this.toolStripDeducate.Size = new System.Drawing.Size(652, 27);
            this.toolStripDeducate.TabIndex = 1;
            this.toolStripDeducate.Text = "toolStrip2";
            // 
            // tsbDeducateAdd
            // 
            this.tsbDeducateAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeducateAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeducateAdd.Image")));
            this.tsbDeducateAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeducateAdd.Name = "tsbDeducateAdd";
            this.tsbDeducateAdd.Size = new System.Drawing.Size(24, 24);
            this.tsbDeducateAdd.Text = "toolStripButton1";
            this.tsbDeducateAdd.ToolTipText = "Додати утримання";
            // 
            // tsbDeducateDel
            // 
            this.tsbDeducateDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeducateDel.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeducateDel.Image")));
            this.tsbDeducateDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeducateDel.Name = "tsbDeducateDel";
            this.tsbDeducateDel.Size = new System.Drawing.Size(24, 24);
            this.tsbDeducateDel.Text = "toolStripButton2";
            this.tsbDeducateDel.ToolTipText = "Видалити утримання";
            // 
            // tsbDeducateEdit
            // 
            this.tsbDeducateEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeducateEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeducateEdit.Image")));
            this.tsbDeducateEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeducateEdit.Name = "tsbDeducateEdit";
            this.tsbDeducateEdit.Size = new System.Drawing.Size(24, 24);
            this.tsbDeducateEdit.Text = "toolStripButton3";
            this.tsbDeducateEdit.ToolTipText = "Редагувати утримання";
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.upFund);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(652, 664);
            // 
            // upFund
            // 
            this.upFund.AutoScroll = true;
            // 
            // upFund.ClientArea
            // 
            this.upFund.ClientArea.Controls.Add(this.ugFund);
            this.upFund.ClientArea.Controls.Add(this.ugbFund);
            this.upFund.ClientArea.Controls.Add(this.toolStripFund);
            this.upFund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upFund.Location = new System.Drawing.Point(0, 0);
            this.upFund.Name = "upFund";
            this.upFund.Size = new System.Drawing.Size(652, 664);
            this.upFund.TabIndex = 1;
            // 
            // ugFund
            // 
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugFund.DisplayLayout.Appearance = appearance18;
            this.ugFund.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugFund.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.ugFund.DisplayLayout.GroupByBox.Appearance = appearance13;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugFund.DisplayLayout.GroupByBox.BandLabelAppearance = appearance14;
            this.ugFund.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugFund.DisplayLayout.GroupByBox.Hidden = true;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance20.BackColor2 = System.Drawing.SystemColors.Control;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugFund.DisplayLayout.GroupByBox.PromptAppearance = appearance20;
            this.ugFund.DisplayLayout.MaxColScrollRegions = 1;
            this.ugFund.DisplayLayout.MaxRowScrollRegions = 1;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugFund.DisplayLayout.Override.ActiveCellAppearance = appearance19;
            appearance23.BackColor = System.Drawing.SystemColors.Highlight;
            appearance23.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugFund.DisplayLayout.Override.ActiveRowAppearance = appearance23;
            this.ugFund.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugFund.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            this.ugFund.DisplayLayout.Override.CardAreaAppearance = appearance25;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            appearance24.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugFund.DisplayLayout.Override.CellAppearance = appearance24;
            this.ugFund.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugFund.DisplayLayout.Override.CellPadding = 0;
            appearance26.BackColor = System.Drawing.SystemColors.Control;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.ugFund.DisplayLayout.Override.GroupByRowAppearance = appearance26;
            appearance16.TextHAlignAsString = "Left";
            this.ugFund.DisplayLayout.Override.HeaderAppearance = appearance16;
            this.ugFund.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugFund.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.Color.Silver;
            this.ugFund.DisplayLayout.Override.RowAppearance = appearance27;
            this.ugFund.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugFund.DisplayLayout.Override.TemplateAddRowAppearance = appearance33;
            this.ugFund.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugFund.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugFund.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugFund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugFund.Location = new System.Drawing.Point(0, 27);
            this.ugFund.Name = "ugFund";
            this.ugFund.Size = new System.Drawing.Size(652, 532);
            this.ugFund.TabIndex = 0;
            this.ugFund.Text = "ultraGrid3";
            // 
            // ugbFund
            // 
            this.ugbFund.Controls.Add(this.ulFundCalc);
            this.ugbFund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ugbFund.Location = new System.Drawing.Point(0, 559);
            this.ugbFund.Name = "ugbFund";
            this.ugbFund.Size = new System.Drawing.Size(652, 105);
            this.ugbFund.TabIndex = 3;
            this.ugbFund.Text = "Інформація";
            // 
            // ulFundCalc
            // 
            this.ulFundCalc.Location = new System.Drawing.Point(5, 33);
            this.ulFundCalc.Name = "ulFundCalc";
            this.ulFundCalc.Size = new System.Drawing.Size(250, 30);
            this.ulFundCalc.TabIndex = 0;
            this.ulFundCalc.Text = "Розраховується..............:";
            // 
            // toolStripFund
            // 
            this.toolStripFund.BackColor = System.Drawing.Color.White;
            this.toolStripFund.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripFund.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFundAdd,
            this.tsbFundDel});
            this.toolStripFund.Location = new System.Drawing.Point(0, 0);
            this.toolStripFund.Name = "toolStripFund";
            this.toolStripFund.Size = new System.Drawing.Size(652, 27);
            this.toolStripFund.TabIndex = 1;
            this.toolStripFund.Text = "toolStrip2";
            // 
            // tsbFundAdd
            // 
            this.tsbFundAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFundAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbFundAdd.Image")));
            this.tsbFundAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFundAdd.Name = "tsbFundAdd";
            this.tsbFundAdd.Size = new System.Drawing.Size(24, 24);
            this.tsbFundAdd.Text = "toolStripButton2";
            this.tsbFundAdd.ToolTipText = "Додати нарахування у фонди";
            // 
            // tsbFundDel
            // 
            this.tsbFundDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFundDel.Image = ((System.Drawing.Image)(resources.GetObject("tsbFundDel.Image")));
            this.tsbFundDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFundDel.Name = "tsbFundDel";
            this.tsbFundDel.Size = new System.Drawing.Size(24, 24);
            this.tsbFundDel.Text = "toolStripButton1";
            this.tsbFundDel.ToolTipText = "Видалити нарахування у фонди";
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.upPilgis);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(652, 664);
            // 
            // upPilgis
            // 
            this.upPilgis.AutoScroll = true;
            // 
            // upPilgis.ClientArea
            // 
            this.upPilgis.ClientArea.Controls.Add(this.ugPilgi);
            this.upPilgis.ClientArea.Controls.Add(this.toolStripPilgi);
            this.upPilgis.ClientArea.Controls.Add(this.upPilgi);
            this.upPilgis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upPilgis.Location = new System.Drawing.Point(0, 0);
            this.upPilgis.Name = "upPilgis";
            this.upPilgis.Size = new System.Drawing.Size(652, 664);
            this.upPilgis.TabIndex = 0;
            // 
            // ugPilgi
            // 
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugPilgi.DisplayLayout.Appearance = appearance28;
            this.ugPilgi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPilgi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPilgi.DisplayLayout.GroupByBox.Appearance = appearance30;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPilgi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance29;
            this.ugPilgi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPilgi.DisplayLayout.GroupByBox.Hidden = true;
            appearance31.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance31.BackColor2 = System.Drawing.SystemColors.Control;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPilgi.DisplayLayout.GroupByBox.PromptAppearance = appearance31;
            this.ugPilgi.DisplayLayout.MaxColScrollRegions = 1;
            this.ugPilgi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugPilgi.DisplayLayout.Override.ActiveCellAppearance = appearance21;
            appearance22.BackColor = System.Drawing.SystemColors.Highlight;
            appearance22.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugPilgi.DisplayLayout.Override.ActiveRowAppearance = appearance22;
            this.ugPilgi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugPilgi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.ugPilgi.DisplayLayout.Override.CardAreaAppearance = appearance5;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugPilgi.DisplayLayout.Override.CellAppearance = appearance7;
            this.ugPilgi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugPilgi.DisplayLayout.Override.CellPadding = 0;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPilgi.DisplayLayout.Override.GroupByRowAppearance = appearance8;
            appearance3.TextHAlignAsString = "Left";
            this.ugPilgi.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.ugPilgi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugPilgi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.Color.Silver;
            this.ugPilgi.DisplayLayout.Override.RowAppearance = appearance4;
            this.ugPilgi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugPilgi.DisplayLayout.Override.TemplateAddRowAppearance = appearance10;
            this.ugPilgi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugPilgi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugPilgi.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugPilgi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugPilgi.Location = new System.Drawing.Point(0, 27);
            this.ugPilgi.Name = "ugPilgi";
            this.ugPilgi.Size = new System.Drawing.Size(652, 255);
            this.ugPilgi.TabIndex = 0;
            this.ugPilgi.Text = "ultraGrid1";
            this.ugPilgi.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.ugPilgi_BeforeExitEditMode);
            // 
            // toolStripPilgi
            // 
            this.toolStripPilgi.BackColor = System.Drawing.Color.White;
            this.toolStripPilgi.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripPilgi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddPilgi,
            this.tsbDelPilgi});
            this.toolStripPilgi.Location = new System.Drawing.Point(0, 0);
            this.toolStripPilgi.Name = "toolStripPilgi";
            this.toolStripPilgi.Size = new System.Drawing.Size(652, 27);
            this.toolStripPilgi.TabIndex = 1;
            this.toolStripPilgi.Text = "toolStrip2";
            // 
            // tsbAddPilgi
            // 
            this.tsbAddPilgi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddPilgi.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddPilgi.Image")));
            this.tsbAddPilgi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddPilgi.Name = "tsbAddPilgi";
            this.tsbAddPilgi.Size = new System.Drawing.Size(24, 24);
            this.tsbAddPilgi.ToolTipText = "Додати пільгу";
            // 
            // tsbDelPilgi
            // 
            this.tsbDelPilgi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelPilgi.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelPilgi.Image")));
            this.tsbDelPilgi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelPilgi.Name = "tsbDelPilgi";
            this.tsbDelPilgi.Size = new System.Drawing.Size(24, 24);
            this.tsbDelPilgi.ToolTipText = "Видалити пільгу";
            // 
            // upPilgi
            // 
            appearance32.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.upPilgi.Appearance = appearance32;
            // 
            // upPilgi.ClientArea
            // 
            this.upPilgi.ClientArea.Controls.Add(this.ultraGroupBox4);
            this.upPilgi.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.upPilgi.ClientArea.Controls.Add(this.cbChernobyl);
            this.upPilgi.ClientArea.Controls.Add(this.cbDiffWork);
            this.upPilgi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.upPilgi.Location = new System.Drawing.Point(0, 282);
            this.upPilgi.Name = "upPilgi";
            this.upPilgi.Size = new System.Drawing.Size(652, 382);
            this.upPilgi.TabIndex = 4;
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.panel3);
            this.ultraGroupBox4.Location = new System.Drawing.Point(11, 6);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(550, 156);
            this.ultraGroupBox4.TabIndex = 7;
            this.ultraGroupBox4.Text = "Мінімальна заробітна плата працівника";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ugMin);
            this.panel3.Controls.Add(this.toolStripMin);
            this.panel3.Controls.Add(this.ultraToolbarsDockArea5);
            this.panel3.Controls.Add(this.ultraToolbarsDockArea6);
            this.panel3.Controls.Add(this.ultraToolbarsDockArea7);
            this.panel3.Controls.Add(this.ultraToolbarsDockArea8);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(544, 137);
            this.panel3.TabIndex = 0;
            // 
            // ugMin
            // 
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugMin.DisplayLayout.Appearance = appearance35;
            this.ugMin.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ugMin.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugMin.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugMin.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance36.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.ugMin.DisplayLayout.GroupByBox.Appearance = appearance36;
            appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugMin.DisplayLayout.GroupByBox.BandLabelAppearance = appearance34;
            this.ugMin.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugMin.DisplayLayout.GroupByBox.Hidden = true;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugMin.DisplayLayout.GroupByBox.PromptAppearance = appearance9;
            this.ugMin.DisplayLayout.MaxColScrollRegions = 1;
            this.ugMin.DisplayLayout.MaxRowScrollRegions = 1;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugMin.DisplayLayout.Override.ActiveCellAppearance = appearance55;
            appearance45.BackColor = System.Drawing.SystemColors.Highlight;
            appearance45.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugMin.DisplayLayout.Override.ActiveRowAppearance = appearance45;
            this.ugMin.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.ugMin.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugMin.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugMin.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugMin.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            this.ugMin.DisplayLayout.Override.CardAreaAppearance = appearance47;
            appearance46.BorderColor = System.Drawing.Color.Silver;
            appearance46.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugMin.DisplayLayout.Override.CellAppearance = appearance46;
            this.ugMin.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugMin.DisplayLayout.Override.CellPadding = 0;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.ugMin.DisplayLayout.Override.GroupByRowAppearance = appearance48;
            appearance50.TextHAlignAsString = "Left";
            this.ugMin.DisplayLayout.Override.HeaderAppearance = appearance50;
            this.ugMin.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugMin.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.Color.Silver;
            this.ugMin.DisplayLayout.Override.RowAppearance = appearance49;
            this.ugMin.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugMin.DisplayLayout.Override.TemplateAddRowAppearance = appearance51;
            this.ugMin.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugMin.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugMin.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugMin.Location = new System.Drawing.Point(0, 25);
            this.ugMin.Name = "ugMin";
            this.ugMin.Size = new System.Drawing.Size(544, 112);
            this.ugMin.TabIndex = 3;
            this.ugMin.Text = "inputGrid1";
            // 
            // toolStripMin
            // 
            this.toolStripMin.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.toolStripMin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddMin,
            this.tsbDelMin});
            this.toolStripMin.Location = new System.Drawing.Point(0, 0);
            this.toolStripMin.Name = "toolStripMin";
            this.toolStripMin.Size = new System.Drawing.Size(544, 25);
            this.toolStripMin.TabIndex = 4;
            this.toolStripMin.Text = "toolStripMin";
            // 
            // tsbAddMin
            // 
            this.tsbAddMin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddMin.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddMin.Image")));
            this.tsbAddMin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddMin.Name = "tsbAddMin";
            this.tsbAddMin.Size = new System.Drawing.Size(23, 22);
            this.tsbAddMin.Text = "toolStripButton3";
            // 
            // tsbDelMin
            // 
            this.tsbDelMin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelMin.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelMin.Image")));
            this.tsbDelMin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelMin.Name = "tsbDelMin";
            this.tsbDelMin.Size = new System.Drawing.Size(23, 22);
            this.tsbDelMin.Text = "toolStripButton4";
            // 
            // ultraToolbarsDockArea5
            // 
            this.ultraToolbarsDockArea5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea5.BackColor = System.Drawing.SystemColors.Control;
            this.ultraToolbarsDockArea5.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this.ultraToolbarsDockArea5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea5.Location = new System.Drawing.Point(0, 0);
            this.ultraToolbarsDockArea5.Name = "ultraToolbarsDockArea5";
            this.ultraToolbarsDockArea5.Size = new System.Drawing.Size(0, 137);
            // 
            // ultraToolbarsDockArea6
            // 
            this.ultraToolbarsDockArea6.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea6.BackColor = System.Drawing.SystemColors.Control;
            this.ultraToolbarsDockArea6.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this.ultraToolbarsDockArea6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea6.Location = new System.Drawing.Point(544, 0);
            this.ultraToolbarsDockArea6.Name = "ultraToolbarsDockArea6";
            this.ultraToolbarsDockArea6.Size = new System.Drawing.Size(0, 137);
            // 
            // ultraToolbarsDockArea7
            // 
            this.ultraToolbarsDockArea7.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea7.BackColor = System.Drawing.SystemColors.Control;
            this.ultraToolbarsDockArea7.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this.ultraToolbarsDockArea7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea7.Location = new System.Drawing.Point(0, 137);
            this.ultraToolbarsDockArea7.Name = "ultraToolbarsDockArea7";
            this.ultraToolbarsDockArea7.Size = new System.Drawing.Size(544, 0);
            // 
            // ultraToolbarsDockArea8
            // 
            this.ultraToolbarsDockArea8.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea8.BackColor = System.Drawing.SystemColors.Control;
            this.ultraToolbarsDockArea8.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this.ultraToolbarsDockArea8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea8.Location = new System.Drawing.Point(0, 0);
            this.ultraToolbarsDockArea8.Name = "ultraToolbarsDockArea8";
            this.ultraToolbarsDockArea8.Size = new System.Drawing.Size(544, 0);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.panel2);
            this.ultraGroupBox1.Location = new System.Drawing.Point(8, 163);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(550, 156);
            this.ultraGroupBox1.TabIndex = 4;
            this.ultraGroupBox1.Text = "Спецстаж";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ugExp);
            this.panel2.Controls.Add(this.toolStripEXP);
            this.panel2.Controls.Add(this.ultraToolbarsDockArea1);
            this.panel2.Controls.Add(this.ultraToolbarsDockArea2);
            this.panel2.Controls.Add(this.ultraToolbarsDockArea3);
            this.panel2.Controls.Add(this.ultraToolbarsDockArea4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(544, 137);
            this.panel2.TabIndex = 0;
            // 
            // ugExp
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugExp.DisplayLayout.Appearance = appearance1;
            this.ugExp.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ugExp.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugExp.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugExp.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance37.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance37.BorderColor = System.Drawing.SystemColors.Window;
            this.ugExp.DisplayLayout.GroupByBox.Appearance = appearance37;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugExp.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            this.ugExp.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugExp.DisplayLayout.GroupByBox.Hidden = true;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugExp.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
            this.ugExp.DisplayLayout.MaxColScrollRegions = 1;
            this.ugExp.DisplayLayout.MaxRowScrollRegions = 1;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugExp.DisplayLayout.Override.ActiveCellAppearance = appearance42;
            appearance40.BackColor = System.Drawing.SystemColors.Highlight;
            appearance40.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugExp.DisplayLayout.Override.ActiveRowAppearance = appearance40;
            this.ugExp.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.ugExp.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugExp.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugExp.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugExp.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            this.ugExp.DisplayLayout.Override.CardAreaAppearance = appearance38;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugExp.DisplayLayout.Override.CellAppearance = appearance44;
            this.ugExp.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugExp.DisplayLayout.Override.CellPadding = 0;
            appearance53.BackColor = System.Drawing.SystemColors.Control;
            appearance53.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance53.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance53.BorderColor = System.Drawing.SystemColors.Window;
            this.ugExp.DisplayLayout.Override.GroupByRowAppearance = appearance53;
            appearance57.TextHAlignAsString = "Left";
            this.ugExp.DisplayLayout.Override.HeaderAppearance = appearance57;
            this.ugExp.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugExp.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance56.BackColor = System.Drawing.SystemColors.Window;
            appearance56.BorderColor = System.Drawing.Color.Silver;
            this.ugExp.DisplayLayout.Override.RowAppearance = appearance56;
            this.ugExp.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance54.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugExp.DisplayLayout.Override.TemplateAddRowAppearance = appearance54;
            this.ugExp.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugExp.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugExp.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugExp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugExp.Location = new System.Drawing.Point(0, 25);
            this.ugExp.Name = "ugExp";
            this.ugExp.Size = new System.Drawing.Size(544, 112);
            this.ugExp.TabIndex = 3;
            this.ugExp.Text = "inputGrid1";
            // 
            // toolStripEXP
            // 
            this.toolStripEXP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.toolStripEXP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddExp,
            this.tsbDelExp});
            this.toolStripEXP.Location = new System.Drawing.Point(0, 0);
            this.toolStripEXP.Name = "toolStripEXP";
            this.toolStripEXP.Size = new System.Drawing.Size(544, 25);
            this.toolStripEXP.TabIndex = 4;
            this.toolStripEXP.Text = "toolStrip3";
            // 
            // tsbAddExp
            // 
            this.tsbAddExp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddExp.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddExp.Image")));
            this.tsbAddExp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddExp.Name = "tsbAddExp";
            this.tsbAddExp.Size = new System.Drawing.Size(23, 22);
            this.tsbAddExp.Text = "toolStripButton3";
            // 
            // tsbDelExp
            // 
            this.tsbDelExp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelExp.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelExp.Image")));
            this.tsbDelExp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelExp.Name = "tsbDelExp";
            this.tsbDelExp.Size = new System.Drawing.Size(23, 22);
            this.tsbDelExp.Text = "toolStripButton4";
            // 
            // ultraToolbarsDockArea1
            // 
            this.ultraToolbarsDockArea1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea1.BackColor = System.Drawing.SystemColors.Control;
            this.ultraToolbarsDockArea1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this.ultraToolbarsDockArea1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea1.Location = new System.Drawing.Point(0, 0);
            this.ultraToolbarsDockArea1.Name = "ultraToolbarsDockArea1";
            this.ultraToolbarsDockArea1.Size = new System.Drawing.Size(0, 137);
            // 
            // ultraToolbarsDockArea2
            // 
            this.ultraToolbarsDockArea2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea2.BackColor = System.Drawing.SystemColors.Control;
            this.ultraToolbarsDockArea2.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this.ultraToolbarsDockArea2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea2.Location = new System.Drawing.Point(544, 0);
        }


    }
}
