/*
 * Builds the control's layout: a toolbar with a period label, period and year combos and a
 * two-option filter, a grid that disallows editing, adding and deleting, and a hidden splitter
 * above a bottom panel, then wires grid and editor events to handlers.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface;
using ColumnStyle = System.Windows.Forms.ColumnStyle;

namespace EvreTix.Esv1Df
{
  public partial class UCEsv1DfRst : UserControl, ITabUserControl2, ITabUserControl, Doc.DocProps.ITabPropsDocEditAdapter
  {
    private void InitializeComponent()
    {
      this.components = new Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      UltraGridBand ultraGridBand1 = new UltraGridBand("Band 0", -1);
      UltraGridColumn ultraGridColumn1 = new UltraGridColumn("SortNum");
      UltraGridColumn ultraGridColumn2 = new UltraGridColumn("FormCode");
      UltraGridColumn ultraGridColumn3 = new UltraGridColumn("CharCode");
      UltraGridColumn ultraGridColumn4 = new UltraGridColumn("CardCode");
      UltraGridColumn ultraGridColumn5 = new UltraGridColumn("PerDate");
      UltraGridColumn ultraGridColumn6 = new UltraGridColumn("ModDate");
      UltraGridColumn ultraGridColumn7 = new UltraGridColumn("SheetsCount");
      UltraGridColumn ultraGridColumn8 = new UltraGridColumn("RowsCount");
      UltraGridColumn ultraGridColumn9 = new UltraGridColumn("SendStt");
      UltraGridColumn ultraGridColumn10 = new UltraGridColumn("SendSttName");
      UltraGridColumn ultraGridColumn11 = new UltraGridColumn("RepType");
      UltraGridColumn ultraGridColumn12 = new UltraGridColumn("RepTypeName");
      UltraGridColumn ultraGridColumn13 = new UltraGridColumn("DodNum");
      UltraGridColumn ultraGridColumn14 = new UltraGridColumn("Name");
      UltraGridColumn ultraGridColumn15 = new UltraGridColumn("IsVirtual");
      UltraGridColumn ultraGridColumn16 = new UltraGridColumn("Status");
      UltraGridColumn ultraGridColumn17 = new UltraGridColumn("Notes");
      UltraGridColumn ultraGridColumn18 = new UltraGridColumn("Checked");
      UltraGridColumn ultraGridColumn19 = new UltraGridColumn("PerType");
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
      Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
      ValueListItem valueListItem1 = new ValueListItem();
      ValueListItem valueListItem2 = new ValueListItem();
      this.ugRst = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.panelOper = new Panel();
      this.propsSplitter = new Splitter();
      this.bsRst = new BindingSource(this.components);
      this.ucComboPeriod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ucComboYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.pnlTool = new TableLayoutPanel();
      this.opsFilter = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
      ((ISupportInitialize) this.ugRst).BeginInit();
      ((ISupportInitialize) this.bsRst).BeginInit();
      ((ISupportInitialize) this.ucComboPeriod).BeginInit();
      ((ISupportInitialize) this.ucComboYear).BeginInit();
      this.pnlTool.SuspendLayout();
      ((ISupportInitialize) this.opsFilter).BeginInit();
      this.SuspendLayout();
      appearance1.BackColor = SystemColors.Window;
      appearance1.BorderColor = SystemColors.InactiveCaption;
      this.ugRst.DisplayLayout.Appearance = appearance1;
      this.ugRst.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
      ((HeaderBase) ultraGridColumn1.Header).VisiblePosition = 0;
      ultraGridColumn1.Hidden = true;
      ((HeaderBase) ultraGridColumn2.Header).VisiblePosition = 1;
      ultraGridColumn2.Hidden = true;
      ((HeaderBase) ultraGridColumn3.Header).Caption = "Код";
      ((HeaderBase) ultraGridColumn3.Header).VisiblePosition = 2;
      ultraGridColumn3.Width = 96;
      ((HeaderBase) ultraGridColumn4.Header).VisiblePosition = 3;
      ultraGridColumn4.Hidden = true;
      ((HeaderBase) ultraGridColumn5.Header).VisiblePosition = 4;
      ultraGridColumn5.Hidden = true;
      ultraGridColumn6.Format = "dd.MM.yyyy HH:mm:ss";
      ((HeaderBase) ultraGridColumn6.Header).Caption = "Дата модифікації";
      ((HeaderBase) ultraGridColumn6.Header).VisiblePosition = 5;
      ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
      ultraGridColumn6.Width = 122;
      ((HeaderBase) ultraGridColumn7.Header).Caption = "Листів";
      ((HeaderBase) ultraGridColumn7.Header).VisiblePosition = 6;
      ultraGridColumn7.Hidden = true;
      ((HeaderBase) ultraGridColumn8.Header).Caption = "Рядків";
      ((HeaderBase) ultraGridColumn8.Header).VisiblePosition = 7;
      ultraGridColumn8.Hidden = true;
      ((HeaderBase) ultraGridColumn9.Header).VisiblePosition = 8;
      ultraGridColumn9.Hidden = true;
      ((HeaderBase) ultraGridColumn10.Header).Caption = "Стан";
      ((HeaderBase) ultraGridColumn10.Header).VisiblePosition = 9;
      ultraGridColumn10.Width = 98;
      ((HeaderBase) ultraGridColumn11.Header).VisiblePosition = 10;
      ultraGridColumn11.Hidden = true;
      ((HeaderBase) ultraGridColumn12.Header).Caption = "Тип";
      ((HeaderBase) ultraGridColumn12.Header).VisiblePosition = 11;
      ultraGridColumn12.Width = 98;
      ((HeaderBase) ultraGridColumn13.Header).Caption = "Номер додатку";
      ((HeaderBase) ultraGridColumn13.Header).VisiblePosition = 12;
      ultraGridColumn13.Width = 98;
      ((HeaderBase) ultraGridColumn14.Header).Caption = "Найменування";
      ((HeaderBase) ultraGridColumn14.Header).VisiblePosition = 13;
      ultraGridColumn14.Width = 227;
      ((HeaderBase) ultraGridColumn15.Header).VisiblePosition = 14;
      ultraGridColumn15.Hidden = true;
      ((HeaderBase) ultraGridColumn16.Header).VisiblePosition = 15;
      ultraGridColumn16.Hidden = true;
      ((HeaderBase) ultraGridColumn17.Header).Caption = "Примітка";
      ((HeaderBase) ultraGridColumn17.Header).VisiblePosition = 16;
      ultraGridColumn17.Width = 98;
      ((HeaderBase) ultraGridColumn18.Header).VisiblePosition = 17;
      ultraGridColumn18.Hidden = true;
      ultraGridColumn18.Width = 174;
      ((HeaderBase) ultraGridColumn19.Header).VisiblePosition = 18;
      ultraGridColumn19.Hidden = true;
      ultraGridBand1.Columns.AddRange(new object[19]
      {
        ultraGridColumn1,
        ultraGridColumn2,
        ultraGridColumn3,
        ultraGridColumn4,
        ultraGridColumn5,
        ultraGridColumn6,
        ultraGridColumn7,
        ultraGridColumn8,
        ultraGridColumn9,
        ultraGridColumn10,
        ultraGridColumn11,
        ultraGridColumn12,
        ultraGridColumn13,
        ultraGridColumn14,
        ultraGridColumn15,
        ultraGridColumn16,
        ultraGridColumn17,
        ultraGridColumn18,
        ultraGridColumn19
      });
      this.ugRst.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
      this.ugRst.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
      this.ugRst.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
      appearance2.BackColor = SystemColors.ActiveBorder;
      appearance2.BackColor2 = SystemColors.ControlDark;
      appearance2.BackGradientStyle = GradientStyle.Vertical;
      appearance2.BorderColor = SystemColors.Window;
      this.ugRst.DisplayLayout.GroupByBox.Appearance = appearance2;
      appearance3.ForeColor = SystemColors.GrayText;
      this.ugRst.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
      this.ugRst.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
      appearance4.BackColor = SystemColors.ControlLightLight;
      appearance4.BackColor2 = SystemColors.Control;
      appearance4.BackGradientStyle = GradientStyle.Horizontal;
      appearance4.ForeColor = SystemColors.GrayText;
      this.ugRst.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
      this.ugRst.DisplayLayout.MaxColScrollRegions = 1;
      this.ugRst.DisplayLayout.MaxRowScrollRegions = 1;
      appearance5.BackColor = SystemColors.Window;
      appearance5.ForeColor = SystemColors.ControlText;
      this.ugRst.DisplayLayout.Override.ActiveCellAppearance = appearance5;
      appearance6.BackColor = SystemColors.Highlight;
      appearance6.ForeColor = SystemColors.HighlightText;
      this.ugRst.DisplayLayout.Override.ActiveRowAppearance = appearance6;
      this.ugRst.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
      this.ugRst.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
      this.ugRst.DisplayLayout.Override.AllowColSizing = AllowColSizing.Free;
      this.ugRst.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
      this.ugRst.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
      this.ugRst.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
      this.ugRst.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
      appearance7.BackColor = SystemColors.Window;
      this.ugRst.DisplayLayout.Override.CardAreaAppearance = appearance7;
      appearance8.BorderColor = Color.Silver;
      appearance8.TextTrimming = TextTrimming.EllipsisCharacter;
      this.ugRst.DisplayLayout.Override.CellAppearance = appearance8;
      this.ugRst.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
      this.ugRst.DisplayLayout.Override.CellPadding = 0;
      appearance9.BackColor = SystemColors.Control;
      appearance9.BackColor2 = SystemColors.ControlDark;
      appearance9.BackGradientAlignment = GradientAlignment.Element;
      appearance9.BackGradientStyle = GradientStyle.Horizontal;
      appearance9.BorderColor = SystemColors.Window;
      this.ugRst.DisplayLayout.Override.GroupByRowAppearance = appearance9;
      appearance10.TextHAlignAsString = "Left";
      this.ugRst.DisplayLayout.Override.HeaderAppearance = appearance10;
      this.ugRst.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
      this.ugRst.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
      appearance11.BackColor = SystemColors.Window;
      appearance11.BorderColor = Color.Silver;
      this.ugRst.DisplayLayout.Override.RowAppearance = appearance11;
      this.ugRst.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
      appearance12.BackColor = SystemColors.ControlLight;
      this.ugRst.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
      this.ugRst.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
      this.ugRst.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
      this.ugRst.Dock = DockStyle.Fill;
      this.ugRst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 204);
      this.ugRst.Location = new System.Drawing.Point(0, 32);
      this.ugRst.Name = "ugRst";
      this.ugRst.Size = new System.Drawing.Size(856, 484);
      this.ugRst.TabIndex = 1;
      this.ugRst.Text = "ultraGrid1";
      this.ugRst.AfterCellActivate += new System.EventHandler(this.ugRst_AfterCellActivate);
      this.ugRst.InitializeLayout += new InitializeLayoutEventHandler(this.ugRst_InitializeLayout);
      this.ugRst.InitializeRow += new InitializeRowEventHandler(this.ugRst_InitializeRow);
      this.ugRst.AfterSelectChange += new AfterSelectChangeEventHandler(this.ugRst_AfterSelectChange);
      this.ugRst.DoubleClickCell += new DoubleClickCellEventHandler(this.ugRst_DoubleClickCell);
      this.panelOper.Dock = DockStyle.Bottom;
      this.panelOper.Location = new System.Drawing.Point(0, 519);
      this.panelOper.Name = "panelOper";
      this.panelOper.Size = new System.Drawing.Size(856, 26);
      this.panelOper.TabIndex = 40;
      this.propsSplitter.Dock = DockStyle.Bottom;
      this.propsSplitter.Location = new System.Drawing.Point(0, 516);
      this.propsSplitter.Name = "propsSplitter";
      this.propsSplitter.Size = new System.Drawing.Size(856, 3);
      this.propsSplitter.TabIndex = 41;
      this.propsSplitter.TabStop = false;
      this.propsSplitter.Visible = false;
      this.ucComboPeriod.Anchor = AnchorStyles.Left;
      this.ucComboPeriod.DropDownStyle = DropDownStyle.DropDownList;
      this.ucComboPeriod.Location = new System.Drawing.Point(71, 5);
      this.ucComboPeriod.Margin = new Padding(8, 3, 3, 3);
      this.ucComboPeriod.Name = "ucComboPeriod";
      this.ucComboPeriod.Size = new System.Drawing.Size(121, 21);
      this.ucComboPeriod.TabIndex = 0;
      this.ucComboPeriod.ValueChanged += new System.EventHandler(this.ucComboPeriod_ValueChanged);
      this.ucComboYear.Anchor = AnchorStyles.Left;
      this.ucComboYear.DropDownStyle = DropDownStyle.DropDownList;
      this.ucComboYear.Location = new System.Drawing.Point(203, 5);
      this.ucComboYear.Margin = new Padding(8, 3, 3, 3);
      this.ucComboYear.Name = "ucComboYear";
      this.ucComboYear.Size = new System.Drawing.Size(90, 21);
      this.ucComboYear.TabIndex = 1;
      this.ucComboYear.ValueChanged += new System.EventHandler(this.ucComboYear_ValueChanged);
      this.ultraLabel1.Anchor = AnchorStyles.Left;
      appearance13.BackColor = Color.Transparent;
      appearance13.FontData.Name = "Verdana";
      appearance13.FontData.SizeInPoints = 9f;
      this.ultraLabel1.Appearance = appearance13;
      this.ultraLabel1.AutoSize = true;
      this.ultraLabel1.Location = new System.Drawing.Point(8, 7);
      this.ultraLabel1.Margin = new Padding(8, 3, 8, 3);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(47, 17);
      this.ultraLabel1.TabIndex = 2;
      this.ultraLabel1.Text = "Період";
      this.ultraLabel1.UseAppStyling = false;
      this.pnlTool.ColumnCount = 5;
      this.pnlTool.ColumnStyles.Add(new ColumnStyle());
      this.pnlTool.ColumnStyles.Add(new ColumnStyle());
      this.pnlTool.ColumnStyles.Add(new ColumnStyle());
      this.pnlTool.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
      this.pnlTool.ColumnStyles.Add(new ColumnStyle());
      this.pnlTool.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
      this.pnlTool.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
      this.pnlTool.Controls.Add((Control) this.ucComboYear, 2, 0);
      this.pnlTool.Controls.Add((Control) this.ucComboPeriod, 1, 0);
      this.pnlTool.Controls.Add((Control) this.ultraLabel1, 0, 0);
      this.pnlTool.Controls.Add((Control) this.opsFilter, 4, 0);
      this.pnlTool.Dock = DockStyle.Top;
      this.pnlTool.Location = new System.Drawing.Point(0, 0);
      this.pnlTool.Name = "pnlTool";
      this.pnlTool.RowCount = 1;
      this.pnlTool.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
      this.pnlTool.Size = new System.Drawing.Size(856, 32);
      this.pnlTool.TabIndex = 43;
      appearance14.FontData.Name = "Verdana";
      appearance14.FontData.SizeInPoints = 9f;
      this.opsFilter.Appearance = appearance14;
      this.opsFilter.BorderStyle = UIElementBorderStyle.None;
      this.opsFilter.CheckedIndex = 0;
      this.opsFilter.Dock = DockStyle.Fill;
      valueListItem1.DataValue = (object) 1;
      valueListItem1.DisplayText = "Актуальні звіти";
      valueListItem2.DataValue = (object) 2;
      valueListItem2.DisplayText = "Корзина";
      this.opsFilter.Items.AddRange(new ValueListItem[2]
      {
        valueListItem1,
        valueListItem2
      });
      this.opsFilter.ItemSpacingHorizontal = 8;
      this.opsFilter.Location = new System.Drawing.Point(319, 3);
      this.opsFilter.Name = "opsFilter";
      this.opsFilter.Size = new System.Drawing.Size(534, 26);
      this.opsFilter.TabIndex = 6;
      this.opsFilter.Text = "Актуальні звіти";
      this.opsFilter.UseAppStyling = false;
      this.opsFilter.ValueChanged += new System.EventHandler(this.opsFilter_ValueChanged);
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this.ugRst);
      this.Controls.Add((Control) this.pnlTool);
      this.Controls.Add((Control) this.propsSplitter);
      this.Controls.Add((Control) this.panelOper);
      this.Name = nameof (UCEsv1DfRst);
      this.Size = new System.Drawing.Size(856, 545);
      ((ISupportInitialize) this.ugRst).EndInit();
      ((ISupportInitialize) this.bsRst).EndInit();
      ((ISupportInitialize) this.ucComboPeriod).EndInit();
      ((ISupportInitialize) this.ucComboYear).EndInit();
      this.pnlTool.ResumeLayout(false);
      this.pnlTool.PerformLayout();
      ((ISupportInitialize) this.opsFilter).EndInit();
      this.ResumeLayout(false);
    }

    public class MyUltraOptionSetCreationFilter : Infragistics.Win.IUIElementCreationFilter
    {
      void Infragistics.Win.IUIElementCreationFilter.AfterCreateChildElements(Infragistics.Win.UIElement parent)
      {
      }

      bool Infragistics.Win.IUIElementCreationFilter.BeforeCreateChildElements(Infragistics.Win.UIElement parent)
      {
        if (parent is OptionSetOptionButtonUIElement optionSetOptionButtonUiElement)
        {
          optionSetOptionButtonUiElement.CheckAlign = ContentAlignment.MiddleLeft;
          // Left-aligns the check mark and stretches each option button to its parent's full
          // height.
          optionSetOptionButtonUiElement.Rect = new Rectangle(optionSetOptionButtonUiElement.Rect.Location, new System.Drawing.Size(optionSetOptionButtonUiElement.Rect.Width, optionSetOptionButtonUiElement.Parent.Rect.Height));
        }
        // Returning false lets the grid's default child elements still be created.
        return false;
      }
    }
  }
}
