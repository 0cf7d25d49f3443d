#pragma warning disable 1591

namespace PayGUI.PayLicSchet
{
    using System.Windows.Forms;
    using System.Drawing;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinMaskedEdit;
    using System.ComponentModel;
    using Infragistics.Win;
    using System.Collections.Generic;
    using Appearance = Infragistics.Win.Appearance;


    public partial class LicSchet : System.Windows.Forms.UserControl, EvreTix.ITabUserControl2, EvreTix.ITabUserControl
    {
        /// <summary>
        /// Fill-docked grids are added before their toolbars and bottom panels so WinForms docks
        /// them last, into the remaining space.
        /// </summary>
        private void InitializeComponentPart3()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LicSchet));
            EditorButton editorButtonEditAppearance0 = new EditorButton("show");
            EditorButton editorButtonRemoveAppearance1 = new EditorButton("del");
            EditorButton editorButtonEditAppearance4 = new EditorButton("show");
            EditorButton editorButtonRemoveAppearance5 = new EditorButton("del");
            EditorButton editorButtonEditAppearance6 = new EditorButton("show");
            EditorButton editorButtonRemoveAppearance7 = new EditorButton("del");
            EditorButton editorButtonEditAppearance8 = new EditorButton("show");
            EditorButton editorButtonRemoveAppearance9 = new EditorButton("del");
            Appearance appearance = new Appearance();
            Appearance appearance2 = new Appearance();
            Appearance appearance3 = new Appearance();
            Appearance appearance4 = new Appearance();
            Appearance appearance5 = new Appearance();
            Appearance appearance6 = new Appearance();
            Appearance appearance7 = new Appearance();
            Appearance appearance8 = new Appearance();
            Appearance appearance9 = new Appearance();
            Appearance appearance10 = new Appearance();
            Appearance appearance11 = new Appearance();
            Appearance appearance12 = new Appearance();
            Appearance appearance13 = new Appearance();
            Appearance appearance14 = new Appearance();
            Appearance appearance15 = new Appearance();
            Appearance appearance16 = new Appearance();
            Appearance appearance17 = new Appearance();
            Appearance appearance18 = new Appearance();
            Appearance appearance19 = new Appearance();
            Appearance appearance20 = new Appearance();
            Appearance appearance21 = new Appearance();
            Appearance appearance22 = new Appearance();
            Appearance appearance23 = new Appearance();
            Appearance appearance24 = new Appearance();
            Appearance appearance25 = new Appearance();
            Appearance appearance26 = new Appearance();
            Appearance appearance27 = new Appearance();
            Appearance appearance28 = new Appearance();
            Appearance appearance29 = new Appearance();
            Appearance appearance30 = new Appearance();
            Appearance appearance31 = new Appearance();
            Appearance appearance32 = new Appearance();
            Appearance appearance33 = new Appearance();
            Appearance appearance34 = new Appearance();
            Appearance appearance35 = new Appearance();
            Appearance appearance36 = new Appearance();
            Appearance appearance37 = new Appearance();
            Appearance appearance38 = new Appearance();
            Appearance appearance39 = new Appearance();
            Appearance appearance40 = new Appearance();
            Appearance appearance41 = new Appearance();
            Appearance appearance42 = new Appearance();
            Appearance appearance43 = new Appearance();
            Appearance appearance44 = new Appearance();
            Appearance appearance45 = new Appearance();
            Appearance appearance46 = new Appearance();

            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(673, 16);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(24, 81);
            this.toolStrip1.TabIndex = 18;
            this.toolStrip1.Text = "45";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(21, 15);
            this.toolStripLabel2.Text = "   ";
            // 
            // tsbAddCatZO
            // 
            this.tsbAddCatZO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddCatZO.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddCatZO.Image")));
            this.tsbAddCatZO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddCatZO.Name = "tsbAddCatZO";
            this.tsbAddCatZO.Size = new System.Drawing.Size(21, 20);
            this.tsbAddCatZO.Text = "Додати категорію ЗО";
            // 
            // tsbEditCatZO
            // 
            this.tsbEditCatZO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbEditCatZO.Image = ((System.Drawing.Image)(resources.GetObject("tsbEditCatZO.Image")));
            this.tsbEditCatZO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEditCatZO.Name = "tsbEditCatZO";
            this.tsbEditCatZO.Size = new System.Drawing.Size(21, 20);
            this.tsbEditCatZO.Text = "Редагувати категорію ЗО";
            // 
            // tsbDelCatZO
            // 
            this.tsbDelCatZO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelCatZO.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelCatZO.Image")));
            this.tsbDelCatZO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelCatZO.Name = "tsbDelCatZO";
            this.tsbDelCatZO.Size = new System.Drawing.Size(23, 20);
            this.tsbDelCatZO.Text = "Видалити рахунок";
            this.tsbDelCatZO.ToolTipText = "Видалити категорію ЗО";
            // 
            // ultraGroupBox6
            // 
            this.ultraGroupBox6.AlphaBlendMode = AlphaBlendMode.Standard;
            this.ultraGroupBox6.Controls.Add(this.ulCatZOHint);
            this.ultraGroupBox6.Controls.Add(this.edCert);
            this.ultraGroupBox6.Controls.Add(this.ulCert);
            this.ultraGroupBox6.Controls.Add(this.umePension);
            this.ultraGroupBox6.Controls.Add(this.uteInvalid);
            this.ultraGroupBox6.Controls.Add(this.ulInvalid);
            this.ultraGroupBox6.Controls.Add(this.ulPension);
            this.ultraGroupBox6.Controls.Add(this.utePayNPP);
            this.ultraGroupBox6.Controls.Add(this.ulNumbInPlat);
            this.ultraGroupBox6.Controls.Add(this.uteSchetCD);
            this.ultraGroupBox6.Controls.Add(this.uteSchet);
            this.ultraGroupBox6.Controls.Add(this.utlCatZOCD);
            this.ultraGroupBox6.Controls.Add(this.uteCatZO);
            this.ultraGroupBox6.Controls.Add(this.uteTaxInspCD);
            this.ultraGroupBox6.Controls.Add(this.uteTaxInsp);
            this.ultraGroupBox6.Controls.Add(this.ulSchet);
            this.ultraGroupBox6.Controls.Add(this.ulCatZO);
            this.ultraGroupBox6.Controls.Add(this.ulTaxInsp);
            this.ultraGroupBox6.Controls.Add(this.uteRNStrax);
            this.ultraGroupBox6.Controls.Add(this.ulRNStrax);
            this.ultraGroupBox6.Dock = DockStyle.Top;
            this.ultraGroupBox6.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox6.MinimumSize = new System.Drawing.Size(640, 0);
            this.ultraGroupBox6.Name = "ultraGroupBox6";
            this.ultraGroupBox6.Size = new System.Drawing.Size(700, 230);
            this.ultraGroupBox6.TabIndex = 1;
            // 
            // ulCatZOHint
            // 
            this.ulCatZOHint.Location = new System.Drawing.Point(8, 180);
            this.ulCatZOHint.Name = "ulCatZOHint";
            this.ulCatZOHint.Size = new System.Drawing.Size(617, 23);
            this.ulCatZOHint.TabIndex = 120;
            this.ulCatZOHint.Text = "(для зміни категорії ЗО використовуйте таблицю \"Зміна категорії застрахованої особи\")";
            // 
            // editorButtonEditAppearance0
            // 
            editorButtonEditAppearance0.Key = "show";
            editorButtonEditAppearance0.Text = "...";
            // 
            // editorButtonRemoveAppearance1
            // 
            editorButtonRemoveAppearance1.Key = "del";
            editorButtonRemoveAppearance1.Text = " X ";
            // 
            // edCert
            // 
            this.edCert.ButtonsRight.Add(editorButtonEditAppearance0);
            this.edCert.ButtonsRight.Add(editorButtonRemoveAppearance1);
            this.edCert.Location = new System.Drawing.Point(250, 97);
            this.edCert.Name = "edCert";
            this.edCert.ReadOnly = true;
            this.edCert.Size = new System.Drawing.Size(375, 21);
            this.edCert.TabIndex = 118;
            // 
            // ulCert
            // 
            this.ulCert.Location = new System.Drawing.Point(8, 102);
            this.ulCert.Name = "ulCert";
            this.ulCert.Size = new System.Drawing.Size(231, 21);
            this.ulCert.TabIndex = 119;
            this.ulCert.Text = "Сертифікат співробітника:";
            // 
            // umePension
            // 
            this.umePension.EditAs = EditAsType.UseSpecifiedMask;
            this.umePension.InputMask = "{date}";
            this.umePension.Location = new System.Drawing.Point(250, 123);
            this.umePension.Name = "umePension";
            this.umePension.NonAutoSizeHeight = 20;
            this.umePension.Size = new System.Drawing.Size(80, 20);
            this.umePension.TabIndex = 42;
            this.umePension.Text = "..";
            // 
            // uteInvalid
            // 
            this.uteInvalid.DropDownStyle = DropDownStyle.DropDown;
            this.uteInvalid.Location = new System.Drawing.Point(164, 203);
            this.uteInvalid.Name = "uteInvalid";
            this.uteInvalid.Size = new System.Drawing.Size(80, 21);
            this.uteInvalid.TabIndex = 43;
            // 
            // ulInvalid
            // 
            this.ulInvalid.Location = new System.Drawing.Point(8, 207);
            this.ulInvalid.Name = "ulInvalid";
            this.ulInvalid.Size = new System.Drawing.Size(231, 23);
            this.ulInvalid.TabIndex = 72;
            this.ulInvalid.Text = "Група інвалідності:";
            // 
            // ulPension
            // 
            this.ulPension.Location = new System.Drawing.Point(8, 126);
            this.ulPension.Name = "ulPension";
            this.ulPension.Size = new System.Drawing.Size(231, 21);
            this.ulPension.TabIndex = 70;
            this.ulPension.Text = "Дата виходу на пенсію:";
            // 
            // utePayNPP
            // 
            this.utePayNPP.Location = new System.Drawing.Point(563, 123);
            this.utePayNPP.MaxLength = 5;
            this.utePayNPP.Name = "utePayNPP";
            this.utePayNPP.Size = new System.Drawing.Size(62, 21);
            this.utePayNPP.TabIndex = 44;
            // 
            // ulNumbInPlat
            // 
            this.ulNumbInPlat.Location = new System.Drawing.Point(336, 118);
            this.ulNumbInPlat.Name = "ulNumbInPlat";
            this.ulNumbInPlat.Size = new System.Drawing.Size(233, 30);
            this.ulNumbInPlat.TabIndex = 68;
            this.ulNumbInPlat.Text = "Номер за порядком в платіжній відомості:";
            // 
            // uteSchetCD
            // 
            this.uteSchetCD.Location = new System.Drawing.Point(250, 71);
            this.uteSchetCD.MaxLength = 100;
            this.uteSchetCD.Name = "uteSchetCD";
            this.uteSchetCD.ReadOnly = true;
            this.uteSchetCD.Size = new System.Drawing.Size(80, 21);
            this.uteSchetCD.TabIndex = 40;
            // 
            // editorButtonEditAppearance4
            // 
            editorButtonEditAppearance4.Key = "show";
            editorButtonEditAppearance4.Text = "...";
            // 
            // editorButtonRemoveAppearance5
            // 
            editorButtonRemoveAppearance5.Key = "del";
            editorButtonRemoveAppearance5.Text = " X ";
            // 
            // uteSchet
            // 
            this.uteSchet.ButtonsRight.Add(editorButtonEditAppearance4);
            this.uteSchet.ButtonsRight.Add(editorButtonRemoveAppearance5);
            this.uteSchet.Location = new System.Drawing.Point(336, 71);
            this.uteSchet.Name = "uteSchet";
            this.uteSchet.ReadOnly = true;
            this.uteSchet.Size = new System.Drawing.Size(289, 21);
            this.uteSchet.TabIndex = 41;
            // 
            // utlCatZOCD
            // 
            this.utlCatZOCD.Location = new System.Drawing.Point(250, 148);
            this.utlCatZOCD.MaxLength = 100;
            this.utlCatZOCD.Name = "utlCatZOCD";
            this.utlCatZOCD.ReadOnly = true;
            this.utlCatZOCD.Size = new System.Drawing.Size(80, 21);
            this.utlCatZOCD.TabIndex = 38;
            // 
            // editorButtonEditAppearance6
            // 
            editorButtonEditAppearance6.Key = "show";
            editorButtonEditAppearance6.Text = "...";
            // 
            // editorButtonRemoveAppearance7
            // 
            editorButtonRemoveAppearance7.Key = "del";
            editorButtonRemoveAppearance7.Text = " X ";
            // 
            // uteCatZO
            // 
            this.uteCatZO.ButtonsRight.Add(editorButtonEditAppearance6);
            this.uteCatZO.ButtonsRight.Add(editorButtonRemoveAppearance7);
            this.uteCatZO.Location = new System.Drawing.Point(336, 148);
            this.uteCatZO.Name = "uteCatZO";
            this.uteCatZO.ReadOnly = true;
            this.uteCatZO.Size = new System.Drawing.Size(289, 21);
            this.uteCatZO.TabIndex = 39;
            // 
            // uteTaxInspCD
            // 
            this.uteTaxInspCD.Location = new System.Drawing.Point(250, 45);
            this.uteTaxInspCD.MaxLength = 100;
            this.uteTaxInspCD.Name = "uteTaxInspCD";
            this.uteTaxInspCD.ReadOnly = true;
            this.uteTaxInspCD.Size = new System.Drawing.Size(80, 21);
            this.uteTaxInspCD.TabIndex = 36;
            // 
            // editorButtonEditAppearance8
            // 
            editorButtonEditAppearance8.Key = "show";
            editorButtonEditAppearance8.Text = "...";
            // 
            // editorButtonRemoveAppearance9
            // 
            editorButtonRemoveAppearance9.Key = "del";
            editorButtonRemoveAppearance9.Text = " X ";
            // 
            // uteTaxInsp
            // 
            this.uteTaxInsp.ButtonsRight.Add(editorButtonEditAppearance8);
            this.uteTaxInsp.ButtonsRight.Add(editorButtonRemoveAppearance9);
            this.uteTaxInsp.Location = new System.Drawing.Point(336, 45);
            this.uteTaxInsp.Name = "uteTaxInsp";
            this.uteTaxInsp.ReadOnly = true;
            this.uteTaxInsp.Size = new System.Drawing.Size(289, 21);
            this.uteTaxInsp.TabIndex = 37;
            // 
            // ulSchet
            // 
            this.ulSchet.Location = new System.Drawing.Point(8, 70);
            this.ulSchet.Name = "ulSchet";
            this.ulSchet.Size = new System.Drawing.Size(231, 30);
            this.ulSchet.TabIndex = 61;
            this.ulSchet.Text = "Рахунок обліку витрат на заробітну плату:";
            // 
            // ulCatZO
            // 
            this.ulCatZO.Location = new System.Drawing.Point(8, 153);
            this.ulCatZO.Name = "ulCatZO";
            this.ulCatZO.Size = new System.Drawing.Size(231, 21);
            this.ulCatZO.TabIndex = 60;
            this.ulCatZO.Text = "Категорія застрахованої особи:";
            // 
            // ulTaxInsp
            // 
            this.ulTaxInsp.Location = new System.Drawing.Point(8, 50);
            this.ulTaxInsp.Name = "ulTaxInsp";
            this.ulTaxInsp.Size = new System.Drawing.Size(231, 23);
            this.ulTaxInsp.TabIndex = 59;
            this.ulTaxInsp.Text = "Податкова інспекція:";
            // 
            // uteRNStrax
            // 
            this.uteRNStrax.Location = new System.Drawing.Point(250, 19);
            this.uteRNStrax.MaxLength = 100;
            this.uteRNStrax.Name = "uteRNStrax";
            this.uteRNStrax.Size = new System.Drawing.Size(200, 21);
            this.uteRNStrax.TabIndex = 35;
            // 
            // ulRNStrax
            // 
            this.ulRNStrax.Location = new System.Drawing.Point(8, 23);
            this.ulRNStrax.Name = "ulRNStrax";
            this.ulRNStrax.Size = new System.Drawing.Size(231, 23);
            this.ulRNStrax.TabIndex = 55;
            this.ulRNStrax.Text = "Номер страхового свідоцтва:";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ugSeniority);
            this.ultraTabPageControl3.Controls.Add(this.toolStripSen);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(652, 664);
            // 
            // ugSeniority
            // 
            appearance.BackColor = System.Drawing.SystemColors.Window;
            appearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugSeniority.DisplayLayout.Appearance = appearance;
            this.ugSeniority.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.ugSeniority.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugSeniority.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugSeniority.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugSeniority.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.ugSeniority.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = GradientStyle.VerticalBump;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugSeniority.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugSeniority.DisplayLayout.MaxColScrollRegions = 1;
            this.ugSeniority.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugSeniority.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugSeniority.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugSeniority.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.ugSeniority.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugSeniority.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = TextTrimming.EllipsisCharacter;
            this.ugSeniority.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugSeniority.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.ugSeniority.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = GradientAlignment.Element;
            appearance9.BackGradientStyle = GradientStyle.VerticalBump;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugSeniority.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugSeniority.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugSeniority.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ugSeniority.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugSeniority.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugSeniority.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugSeniority.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugSeniority.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ugSeniority.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugSeniority.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.ugSeniority.Dock = DockStyle.Fill;
            this.ugSeniority.Location = new System.Drawing.Point(0, 27);
            this.ugSeniority.Name = "ugSeniority";
            this.ugSeniority.Size = new System.Drawing.Size(652, 637);
            this.ugSeniority.TabIndex = 0;
            this.ugSeniority.Text = "ultraGrid1";
            // 
            // toolStripSen
            // 
            this.toolStripSen.BackColor = System.Drawing.Color.White;
            this.toolStripSen.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripSen.Items.AddRange(new ToolStripItem[] {
            this.tsbAddSen,
            this.tsbDelSen});
            this.toolStripSen.Location = new System.Drawing.Point(0, 0);
            this.toolStripSen.Name = "toolStripSen";
            this.toolStripSen.Size = new System.Drawing.Size(652, 27);
            this.toolStripSen.TabIndex = 1;
            this.toolStripSen.Text = "toolStrip2";
            // 
            // tsbAddSen
            // 
            this.tsbAddSen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddSen.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddSen.Image")));
            this.tsbAddSen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddSen.Name = "tsbAddSen";
            this.tsbAddSen.Size = new System.Drawing.Size(24, 24);
            this.tsbAddSen.Text = "toolStripButton1";
            this.tsbAddSen.ToolTipText = "Додати стаж";
            // 
            // tsbDelSen
            // 
            this.tsbDelSen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelSen.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelSen.Image")));
            this.tsbDelSen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelSen.Name = "tsbDelSen";
            this.tsbDelSen.Size = new System.Drawing.Size(24, 24);
            this.tsbDelSen.Text = "toolStripButton2";
            this.tsbDelSen.ToolTipText = "Вилучити стаж";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ugCalcPaper);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(652, 664);
            // 
            // ugCalcPaper
            // 
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugCalcPaper.DisplayLayout.Appearance = appearance13;
            this.ugCalcPaper.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.ugCalcPaper.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCalcPaper.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCalcPaper.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.ugCalcPaper.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.ugCalcPaper.DisplayLayout.GroupByBox.Hidden = true;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = GradientStyle.VerticalBump;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCalcPaper.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.ugCalcPaper.DisplayLayout.MaxColScrollRegions = 1;
            this.ugCalcPaper.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugCalcPaper.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugCalcPaper.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.ugCalcPaper.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.ugCalcPaper.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.ugCalcPaper.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = TextTrimming.EllipsisCharacter;
            this.ugCalcPaper.DisplayLayout.Override.CellAppearance = appearance20;
            this.ugCalcPaper.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.ugCalcPaper.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = GradientAlignment.Element;
            appearance21.BackGradientStyle = GradientStyle.VerticalBump;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCalcPaper.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.ugCalcPaper.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.ugCalcPaper.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ugCalcPaper.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.ugCalcPaper.DisplayLayout.Override.RowAppearance = appearance23;
            this.ugCalcPaper.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugCalcPaper.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.ugCalcPaper.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ugCalcPaper.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugCalcPaper.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.ugCalcPaper.Dock = DockStyle.Fill;
            this.ugCalcPaper.Location = new System.Drawing.Point(0, 0);
            this.ugCalcPaper.Name = "ugCalcPaper";
            this.ugCalcPaper.Size = new System.Drawing.Size(652, 664);
            this.ugCalcPaper.TabIndex = 0;
            this.ugCalcPaper.Text = "ultraGrid1";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.upCharge);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(652, 664);
            // 
            // upCharge
            // 
            this.upCharge.AutoScroll = true;
            // 
            // upCharge.ClientArea
            // 
            this.upCharge.ClientArea.Controls.Add(this.ugCharge);
            this.upCharge.ClientArea.Controls.Add(this.ugbChargeDetail);
            this.upCharge.ClientArea.Controls.Add(this.toolStripCharge);
            this.upCharge.Dock = DockStyle.Fill;
            this.upCharge.Location = new System.Drawing.Point(0, 0);
            this.upCharge.Name = "upCharge";
            this.upCharge.Size = new System.Drawing.Size(652, 664);
            this.upCharge.TabIndex = 0;
            // 
            // ugCharge
            // 
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugCharge.DisplayLayout.Appearance = appearance25;
            this.ugCharge.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.ugCharge.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = GradientStyle.Vertical;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCharge.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCharge.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.ugCharge.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.ugCharge.DisplayLayout.GroupByBox.Hidden = true;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = GradientStyle.VerticalBump;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCharge.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.ugCharge.DisplayLayout.MaxColScrollRegions = 1;
            this.ugCharge.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugCharge.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugCharge.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.ugCharge.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.ugCharge.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            this.ugCharge.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = TextTrimming.EllipsisCharacter;
            this.ugCharge.DisplayLayout.Override.CellAppearance = appearance32;
            this.ugCharge.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.ugCharge.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = GradientAlignment.Element;
            appearance33.BackGradientStyle = GradientStyle.VerticalBump;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCharge.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            appearance34.TextHAlignAsString = "Left";
            this.ugCharge.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.ugCharge.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ugCharge.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.ugCharge.DisplayLayout.Override.RowAppearance = appearance35;
            this.ugCharge.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugCharge.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.ugCharge.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ugCharge.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugCharge.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.ugCharge.Dock = DockStyle.Fill;
            this.ugCharge.Location = new System.Drawing.Point(0, 27);
            this.ugCharge.Name = "ugCharge";
            this.ugCharge.Size = new System.Drawing.Size(652, 532);
            this.ugCharge.TabIndex = 0;
            this.ugCharge.Text = "ultraGrid1";
            // 
            // ugbChargeDetail
            // 
            this.ugbChargeDetail.Controls.Add(this.ulChargeHours);
            this.ugbChargeDetail.Controls.Add(this.ulChargeDays);
            this.ugbChargeDetail.Controls.Add(this.ulCalcCharge);
            this.ugbChargeDetail.Controls.Add(this.ulChargeSum);
            this.ugbChargeDetail.Controls.Add(this.ulChargePerc);
            this.ugbChargeDetail.Dock = DockStyle.Bottom;
            this.ugbChargeDetail.Location = new System.Drawing.Point(0, 559);
            this.ugbChargeDetail.Name = "ugbChargeDetail";
            this.ugbChargeDetail.Size = new System.Drawing.Size(652, 105);
            this.ugbChargeDetail.TabIndex = 1;
            this.ugbChargeDetail.Text = "Інформація";
            // 
            // ulChargeHours
            // 
            this.ulChargeHours.Location = new System.Drawing.Point(405, 62);
            this.ulChargeHours.Name = "ulChargeHours";
            this.ulChargeHours.Size = new System.Drawing.Size(220, 30);
            this.ulChargeHours.TabIndex = 7;
            this.ulChargeHours.Text = "Годин...................:";
            // 
            // ulChargeDays
            // 
            this.ulChargeDays.Location = new System.Drawing.Point(405, 33);
            this.ulChargeDays.Name = "ulChargeDays";
            this.ulChargeDays.Size = new System.Drawing.Size(220, 30);
            this.ulChargeDays.TabIndex = 6;
            this.ulChargeDays.Text = "Днів.....................:";
            // 
            // ulCalcCharge
            // 
            this.ulCalcCharge.Location = new System.Drawing.Point(21, 33);
            this.ulCalcCharge.Name = "ulCalcCharge";
            this.ulCalcCharge.Size = new System.Drawing.Size(180, 30);
            this.ulCalcCharge.TabIndex = 2;
            this.ulCalcCharge.Text = "Розраховується";
            // 
            // ulChargeSum
            // 
            this.ulChargeSum.Location = new System.Drawing.Point(209, 62);
            this.ulChargeSum.Name = "ulChargeSum";
            this.ulChargeSum.Size = new System.Drawing.Size(220, 30);
            this.ulChargeSum.TabIndex = 1;
            this.ulChargeSum.Text = "Сума....................:";
            // 
            // ulChargePerc
            // 
            this.ulChargePerc.Location = new System.Drawing.Point(209, 33);
            this.ulChargePerc.Name = "ulChargePerc";
            this.ulChargePerc.Size = new System.Drawing.Size(220, 30);
            this.ulChargePerc.TabIndex = 0;
            this.ulChargePerc.Text = "Відсоток..............:";
            // 
            // toolStripCharge
            // 
            this.toolStripCharge.BackColor = System.Drawing.Color.White;
            this.toolStripCharge.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripCharge.Items.AddRange(new ToolStripItem[] {
            this.tsbChargeAdd,
            this.tsbChargeDel,
            this.tsbChargeEdit});
            this.toolStripCharge.Location = new System.Drawing.Point(0, 0);
            this.toolStripCharge.Name = "toolStripCharge";
            this.toolStripCharge.Size = new System.Drawing.Size(652, 27);
            this.toolStripCharge.TabIndex = 1;
            this.toolStripCharge.Text = "toolStrip2";
            // 
            // tsbChargeAdd
            // 
            this.tsbChargeAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbChargeAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbChargeAdd.Image")));
            this.tsbChargeAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChargeAdd.Name = "tsbChargeAdd";
            this.tsbChargeAdd.Size = new System.Drawing.Size(24, 24);
            this.tsbChargeAdd.Text = "Додати нарахування";
            this.tsbChargeAdd.ToolTipText = "Додати нарахування";
            // 
            // tsbChargeDel
            // 
            this.tsbChargeDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbChargeDel.Image = ((System.Drawing.Image)(resources.GetObject("tsbChargeDel.Image")));
            this.tsbChargeDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChargeDel.Name = "tsbChargeDel";
            this.tsbChargeDel.Size = new System.Drawing.Size(24, 24);
            this.tsbChargeDel.Text = "toolStripButton2";
            // 
            // tsbChargeEdit
            // 
            this.tsbChargeEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbChargeEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsbChargeEdit.Image")));
            this.tsbChargeEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChargeEdit.Name = "tsbChargeEdit";
            this.tsbChargeEdit.Size = new System.Drawing.Size(24, 24);
            this.tsbChargeEdit.Text = "toolStripButton3";
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.upDeducate);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(652, 664);
            // 
            // upDeducate
            // 
            this.upDeducate.AutoScroll = true;
            // 
            // upDeducate.ClientArea
            // 
            this.upDeducate.ClientArea.Controls.Add(this.ugDeducate);
            this.upDeducate.ClientArea.Controls.Add(this.ugbDeducate);
            this.upDeducate.ClientArea.Controls.Add(this.toolStripDeducate);
            this.upDeducate.Dock = DockStyle.Fill;
            this.upDeducate.Location = new System.Drawing.Point(0, 0);
            this.upDeducate.Name = "upDeducate";
            this.upDeducate.Size = new System.Drawing.Size(652, 664);
            this.upDeducate.TabIndex = 0;
            // 
            // ugDeducate
            // 
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugDeducate.DisplayLayout.Appearance = appearance37;
            this.ugDeducate.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.ugDeducate.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = GradientStyle.Vertical;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.ugDeducate.DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugDeducate.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            this.ugDeducate.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.ugDeducate.DisplayLayout.GroupByBox.Hidden = true;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = GradientStyle.VerticalBump;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugDeducate.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
            this.ugDeducate.DisplayLayout.MaxColScrollRegions = 1;
            this.ugDeducate.DisplayLayout.MaxRowScrollRegions = 1;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugDeducate.DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Highlight;
            appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugDeducate.DisplayLayout.Override.ActiveRowAppearance = appearance42;
            this.ugDeducate.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.ugDeducate.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            this.ugDeducate.DisplayLayout.Override.CardAreaAppearance = appearance43;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            appearance44.TextTrimming = TextTrimming.EllipsisCharacter;
            this.ugDeducate.DisplayLayout.Override.CellAppearance = appearance44;
            this.ugDeducate.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.ugDeducate.DisplayLayout.Override.CellPadding = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientAlignment = GradientAlignment.Element;
            appearance45.BackGradientStyle = GradientStyle.VerticalBump;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            this.ugDeducate.DisplayLayout.Override.GroupByRowAppearance = appearance45;
            appearance46.TextHAlignAsString = "Left";
            this.ugDeducate.DisplayLayout.Override.HeaderAppearance = appearance46;
            this.ugDeducate.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ugDeducate.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
        }
    }
}

#pragma warning restore 1591
