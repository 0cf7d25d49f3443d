/*
 * Fills a user control with a single-band UltraGrid holding CODE and NAME columns, set up for
 * multi-column header sorting and edit-on-click cells. InitializeComponent sets only layout and
 * appearance, not a data source.
 */
namespace EvreTix
{
    namespace Mail
    {
        using System.Collections.Generic;
        using System.Drawing;
        using System.Windows.Forms;
        using Infragistics.Win;
        using Infragistics.Win.UltraWinGrid;
        using ZvitClientInterface;
        using ZvitInterface;
        using ZvitInterface.Mail;

        public class UCMailMsgBox : UserControl
        {
            private System.ComponentModel.IContainer components;
            private UltraGrid ugMailMsgBox;

            public UCMailMsgBox()
            {
                InitializeComponent();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// VisiblePosition puts CODE first and NAME second in the band.
            /// </summary>
            private void InitializeComponent()
            {
                Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
                UltraGridBand ultraGridBand1 = new UltraGridBand("Band 0", -1);
                UltraGridColumn ultraGridColumn1 = new UltraGridColumn("CODE");
                UltraGridColumn ultraGridColumn2 = new UltraGridColumn("NAME");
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
                this.ugMailMsgBox = new UltraGrid();
                ((System.ComponentModel.ISupportInitialize)(this.ugMailMsgBox)).BeginInit();
                this.SuspendLayout();
                // 
                // ugMailMsgBox
                // 
                appearance1.BackColor = System.Drawing.SystemColors.Window;
                appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
                this.ugMailMsgBox.DisplayLayout.Appearance = appearance1;
                ultraGridColumn1.Header.VisiblePosition = 0;
                ultraGridColumn2.Header.VisiblePosition = 1;
                ultraGridBand1.Columns.AddRange(new object[] {
                    ultraGridColumn1,
                    ultraGridColumn2});
                this.ugMailMsgBox.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
                this.ugMailMsgBox.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
                this.ugMailMsgBox.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
                appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
                appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
                appearance2.BackGradientStyle = GradientStyle.Horizontal;
                appearance2.BorderColor = System.Drawing.SystemColors.Window;
                this.ugMailMsgBox.DisplayLayout.GroupByBox.Appearance = appearance2;
                appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
                this.ugMailMsgBox.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
                this.ugMailMsgBox.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
                appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
                appearance4.BackColor2 = System.Drawing.SystemColors.Control;
                appearance4.BackGradientStyle = GradientStyle.Elliptical;
                appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
                this.ugMailMsgBox.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
                this.ugMailMsgBox.DisplayLayout.MaxColScrollRegions = 1;
                this.ugMailMsgBox.DisplayLayout.MaxRowScrollRegions = 1;
                appearance5.BackColor = System.Drawing.SystemColors.Window;
                appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
                this.ugMailMsgBox.DisplayLayout.Override.ActiveCellAppearance = appearance5;
                appearance6.BackColor = System.Drawing.SystemColors.Highlight;
                appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
                this.ugMailMsgBox.DisplayLayout.Override.ActiveRowAppearance = appearance6;
                this.ugMailMsgBox.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
                this.ugMailMsgBox.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
                appearance7.BackColor = System.Drawing.SystemColors.Window;
                this.ugMailMsgBox.DisplayLayout.Override.CardAreaAppearance = appearance7;
                appearance8.BorderColor = System.Drawing.Color.Silver;
                appearance8.TextTrimming = TextTrimming.EllipsisCharacter;
                this.ugMailMsgBox.DisplayLayout.Override.CellAppearance = appearance8;
                this.ugMailMsgBox.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
                this.ugMailMsgBox.DisplayLayout.Override.CellPadding = 0;
                appearance9.BackColor = System.Drawing.SystemColors.Control;
                appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
                appearance9.BackGradientAlignment = GradientAlignment.Element;
                appearance9.BackGradientStyle = GradientStyle.Elliptical;
                appearance9.BorderColor = System.Drawing.SystemColors.Window;
                this.ugMailMsgBox.DisplayLayout.Override.GroupByRowAppearance = appearance9;
                appearance10.TextHAlignAsString = "Left";
                this.ugMailMsgBox.DisplayLayout.Override.HeaderAppearance = appearance10;
                this.ugMailMsgBox.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                this.ugMailMsgBox.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
                appearance11.BackColor = System.Drawing.SystemColors.Window;
                appearance11.BorderColor = System.Drawing.Color.Silver;
                this.ugMailMsgBox.DisplayLayout.Override.RowAppearance = appearance11;
                this.ugMailMsgBox.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
                appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
                this.ugMailMsgBox.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
                this.ugMailMsgBox.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
                this.ugMailMsgBox.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
                this.ugMailMsgBox.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
                this.ugMailMsgBox.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                this.ugMailMsgBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.ugMailMsgBox.Location = new System.Drawing.Point(0, 0);
                this.ugMailMsgBox.Name = "ugMailMsgBox";
                this.ugMailMsgBox.Size = new System.Drawing.Size(568, 406);
                this.ugMailMsgBox.TabIndex = 0;
                this.ugMailMsgBox.Text = "ultraGrid1";
                // 
                // UCMailMsgBox
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.ugMailMsgBox);
                this.Name = "UCMailMsgBox";
                this.Size = new System.Drawing.Size(568, 406);
                ((System.ComponentModel.ISupportInitialize)(this.ugMailMsgBox)).EndInit();
                this.ResumeLayout(false);
            }
        }
    }
}
