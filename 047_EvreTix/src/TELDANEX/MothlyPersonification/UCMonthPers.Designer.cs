namespace EvreTix.TELDANEX.MothlyPersonification
{
    partial class UCMonthPers
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (_PropsTabViewer != null)
                {
                    _PropsTabViewer.Action -= new System.EventHandler<EvreTix.Doc.DocProps.DocPropsActionEventArgs>(_PropsTabViewer_Action);
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLblPer = new System.Windows.Forms.ToolStripLabel();
            this.tsComboPeriod = new System.Windows.Forms.ToolStripComboBox();
            this.tsComboYear = new System.Windows.Forms.ToolStripComboBox();
            this.ugDocTree = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.docTreeBS = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.panelOper = new System.Windows.Forms.Panel();
            this.propsSplitter = new System.Windows.Forms.Splitter();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.docTreeBS)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator5,
            this.tsLblPer,
            this.tsComboPeriod,
            this.tsComboYear});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(570, 25);
            this.toolStrip1.TabIndex = 15;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsLblPer
            // 
            this.tsLblPer.Name = "tsLblPer";
            this.tsLblPer.Size = new System.Drawing.Size(41, 22);
            this.tsLblPer.Text = "Період";
            // 
            // tsComboPeriod
            // 
            this.tsComboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboPeriod.Name = "tsComboPeriod";
            this.tsComboPeriod.Size = new System.Drawing.Size(121, 25);
            this.tsComboPeriod.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
            // 
            // tsComboYear
            // 
            this.tsComboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboYear.Name = "tsComboYear";
            this.tsComboYear.Size = new System.Drawing.Size(75, 25);
            this.tsComboYear.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
            // 
            // ugDocTree
            // 
            this.ugDocTree.DataSource = this.docTreeBS;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugDocTree.DisplayLayout.Appearance = appearance1;
            this.ugDocTree.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugDocTree.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDocTree.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugDocTree.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugDocTree.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugDocTree.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDocTree.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugDocTree.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugDocTree.DisplayLayout.MaxColScrollRegions = 1;
            this.ugDocTree.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugDocTree.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugDocTree.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugDocTree.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugDocTree.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugDocTree.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocTree.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocTree.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugDocTree.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugDocTree.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugDocTree.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugDocTree.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugDocTree.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugDocTree.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugDocTree.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugDocTree.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ugDocTree.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.ugDocTree.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugDocTree.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugDocTree.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugDocTree.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugDocTree.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDocTree.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDocTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDocTree.Location = new System.Drawing.Point(0, 25);
            this.ugDocTree.Name = "ugDocTree";
            this.ugDocTree.Size = new System.Drawing.Size(570, 295);
            this.ugDocTree.TabIndex = 16;
            this.ugDocTree.Text = "ultraGrid1";
            this.ugDocTree.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugDocTree_DoubleClickRow);
            this.ugDocTree.AfterCellActivate += new System.EventHandler(this.ugDocTree_AfterCellActivate);
            this.ugDocTree.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugDocTree_InitializeRow);
            this.ugDocTree.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ugDocTree_KeyPress);
            this.ugDocTree.AfterRowActivate += new System.EventHandler(this.ugDocTree_AfterRowActivate);
            this.ugDocTree.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugDocTree_DoubleClickCell);
            // 
            // ultraLabel2
            // 
            appearance13.FontData.SizeInPoints = 13F;
            appearance13.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance13;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(570, 25);
            this.ultraLabel2.TabIndex = 31;
            this.ultraLabel2.Visible = false;
            // 
            // panelOper
            // 
            this.panelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOper.Location = new System.Drawing.Point(0, 323);
            this.panelOper.Name = "panelOper";
            this.panelOper.Size = new System.Drawing.Size(570, 26);
            this.panelOper.TabIndex = 32;
            // 
            // propsSplitter
            // 
            this.propsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.propsSplitter.Location = new System.Drawing.Point(0, 320);
            this.propsSplitter.Name = "propsSplitter";
            this.propsSplitter.Size = new System.Drawing.Size(570, 3);
            this.propsSplitter.TabIndex = 33;
            this.propsSplitter.TabStop = false;
            // 
            // UCMonthPers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDocTree);
            this.Controls.Add(this.propsSplitter);
            this.Controls.Add(this.panelOper);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.toolStrip1);
            this.Name = "UCMonthPers";
            this.Size = new System.Drawing.Size(570, 349);
            this.Load += new System.EventHandler(this.UCMonthPers_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.docTreeBS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel tsLblPer;
        private System.Windows.Forms.ToolStripComboBox tsComboPeriod;
        private System.Windows.Forms.ToolStripComboBox tsComboYear;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDocTree;
        private System.Windows.Forms.BindingSource docTreeBS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.Panel panelOper;
        private System.Windows.Forms.Splitter propsSplitter;
    }
}
