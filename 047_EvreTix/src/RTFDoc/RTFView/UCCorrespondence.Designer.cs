namespace EvreTix.RTFDoc.RTFView
{
    partial class UCCorrespondence
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet columnSet = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn columnDate = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn columnSubject = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn columnSender = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn columnRecipient = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            this.ultraExpandableGroupBox2 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.uTxEdBody = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.uTxEdRcvDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTxEdAuthor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.uTxEdCrtDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uTreeCorrespList = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).BeginInit();
            this.ultraExpandableGroupBox2.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTxEdBody)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTxEdRcvDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTxEdAuthor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTxEdCrtDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTreeCorrespList)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraExpandableGroupBox2
            // 
            this.ultraExpandableGroupBox2.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.ultraExpandableGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox2.ExpandedSize = new System.Drawing.Size(834, 297);
            this.ultraExpandableGroupBox2.Location = new System.Drawing.Point(0, 267);
            this.ultraExpandableGroupBox2.Name = "ultraExpandableGroupBox2";
            this.ultraExpandableGroupBox2.Size = new System.Drawing.Size(834, 297);
            this.ultraExpandableGroupBox2.TabIndex = 5;
            this.ultraExpandableGroupBox2.Text = "Зміст";
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.uTxEdBody);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraPanel1);
            this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(828, 275);
            this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
            // 
            // uTxEdBody
            // 
            this.uTxEdBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTxEdBody.Location = new System.Drawing.Point(0, 75);
            this.uTxEdBody.Margin = new System.Windows.Forms.Padding(2);
            this.uTxEdBody.Multiline = true;
            this.uTxEdBody.Name = "uTxEdBody";
            this.uTxEdBody.Size = new System.Drawing.Size(828, 200);
            this.uTxEdBody.TabIndex = 9;
            this.uTxEdBody.Text = "Шановний контрагенте!...";
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel21);
            this.ultraPanel1.ClientArea.Controls.Add(this.uTxEdRcvDate);
            this.ultraPanel1.ClientArea.Controls.Add(this.uTxEdAuthor);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel19);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel20);
            this.ultraPanel1.ClientArea.Controls.Add(this.uTxEdCrtDate);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(828, 75);
            this.ultraPanel1.TabIndex = 14;
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.AutoSize = true;
            this.ultraLabel21.Location = new System.Drawing.Point(17, 17);
            this.ultraLabel21.Margin = new System.Windows.Forms.Padding(2);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(39, 14);
            this.ultraLabel21.TabIndex = 7;
            this.ultraLabel21.Text = "Автор:";
            // 
            // uTxEdRcvDate
            // 
            this.uTxEdRcvDate.Location = new System.Drawing.Point(250, 42);
            this.uTxEdRcvDate.Margin = new System.Windows.Forms.Padding(2);
            this.uTxEdRcvDate.Name = "uTxEdRcvDate";
            this.uTxEdRcvDate.Size = new System.Drawing.Size(87, 21);
            this.uTxEdRcvDate.TabIndex = 13;
            this.uTxEdRcvDate.Text = "05.03.2011 18:06";
            // 
            // uTxEdAuthor
            // 
            this.uTxEdAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uTxEdAuthor.Location = new System.Drawing.Point(85, 13);
            this.uTxEdAuthor.Margin = new System.Windows.Forms.Padding(2);
            this.uTxEdAuthor.Name = "uTxEdAuthor";
            this.uTxEdAuthor.Size = new System.Drawing.Size(731, 21);
            this.uTxEdAuthor.TabIndex = 8;
            this.uTxEdAuthor.Text = "Петренко Іван Олексійович";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.AutoSize = true;
            this.ultraLabel19.Location = new System.Drawing.Point(184, 46);
            this.ultraLabel19.Margin = new System.Windows.Forms.Padding(2);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel19.TabIndex = 12;
            this.ultraLabel19.Text = "Одержано:";
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.AutoSize = true;
            this.ultraLabel20.Location = new System.Drawing.Point(17, 47);
            this.ultraLabel20.Margin = new System.Windows.Forms.Padding(2);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel20.TabIndex = 10;
            this.ultraLabel20.Text = "Створено:";
            // 
            // uTxEdCrtDate
            // 
            this.uTxEdCrtDate.Location = new System.Drawing.Point(85, 43);
            this.uTxEdCrtDate.Margin = new System.Windows.Forms.Padding(2);
            this.uTxEdCrtDate.Name = "uTxEdCrtDate";
            this.uTxEdCrtDate.Size = new System.Drawing.Size(87, 21);
            this.uTxEdCrtDate.TabIndex = 11;
            this.uTxEdCrtDate.Text = "05.03.2011 18:05";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.uTreeCorrespList);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(834, 261);
            this.ultraGroupBox1.TabIndex = 7;
            this.ultraGroupBox1.Text = "Пошта";
            // 
            // uTreeCorrespList
            // 
            this.uTreeCorrespList.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            columnDate.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            columnDate.CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            columnDate.Key = "Column 1";
            columnDate.LayoutInfo.OriginX = 0;
            columnDate.LayoutInfo.OriginY = 0;
            columnDate.LayoutInfo.SpanX = 2;
            columnDate.LayoutInfo.SpanY = 2;
            columnDate.SortType = Infragistics.Win.UltraWinTree.SortType.Ascending;
            columnDate.Text = "Дата";
            columnSubject.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            columnSubject.Key = "Column 2";
            columnSubject.LayoutInfo.OriginX = 2;
            columnSubject.LayoutInfo.OriginY = 0;
            columnSubject.LayoutInfo.PreferredCellSize = new System.Drawing.Size(371, 26);
            columnSubject.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(371, 30);
            columnSubject.LayoutInfo.SpanX = 2;
            columnSubject.LayoutInfo.SpanY = 2;
            columnSubject.Text = "Тема";
            columnSender.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            columnSender.Key = "Column 3";
            columnSender.LayoutInfo.OriginX = 4;
            columnSender.LayoutInfo.OriginY = 0;
            columnSender.LayoutInfo.PreferredCellSize = new System.Drawing.Size(146, 26);
            columnSender.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(146, 0);
            columnSender.LayoutInfo.SpanX = 2;
            columnSender.LayoutInfo.SpanY = 2;
            columnSender.Text = "Відправник";
            columnRecipient.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            columnRecipient.Key = "Column 4";
            columnRecipient.LayoutInfo.OriginX = 6;
            columnRecipient.LayoutInfo.OriginY = 0;
            columnRecipient.LayoutInfo.PreferredCellSize = new System.Drawing.Size(160, 26);
            columnRecipient.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(160, 0);
            columnRecipient.LayoutInfo.SpanX = 2;
            columnRecipient.LayoutInfo.SpanY = 2;
            columnRecipient.Text = "Одержувач";
            columnSet.Columns.Add(columnDate);
            columnSet.Columns.Add(columnSubject);
            columnSet.Columns.Add(columnSender);
            columnSet.Columns.Add(columnRecipient);
            this.uTreeCorrespList.ColumnSettings.RootColumnSet = columnSet;
            this.uTreeCorrespList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTreeCorrespList.Location = new System.Drawing.Point(3, 16);
            this.uTreeCorrespList.Margin = new System.Windows.Forms.Padding(2);
            this.uTreeCorrespList.Name = "uTreeCorrespList";
            this.uTreeCorrespList.Size = new System.Drawing.Size(828, 242);
            this.uTreeCorrespList.TabIndex = 3;
            this.uTreeCorrespList.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
            this.ultraSplitter1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3DOldStyle;
            this.ultraSplitter1.CollapseUIType = Infragistics.Win.Misc.CollapseUIType.None;
            this.ultraSplitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraSplitter1.Location = new System.Drawing.Point(0, 261);
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 181;
            this.ultraSplitter1.Size = new System.Drawing.Size(834, 6);
            this.ultraSplitter1.TabIndex = 8;
            // 
            // UCCorrespondence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ultraExpandableGroupBox2);
            this.Controls.Add(this.ultraSplitter1);
            this.Controls.Add(this.ultraGroupBox1);
            this.DoubleBuffered = true;
            this.Name = "UCCorrespondence";
            this.Size = new System.Drawing.Size(834, 564);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).EndInit();
            this.ultraExpandableGroupBox2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTxEdBody)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTxEdRcvDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTxEdAuthor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTxEdCrtDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTreeCorrespList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox2;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private Infragistics.Win.UltraWinTree.UltraTree uTreeCorrespList;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTxEdBody;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTxEdRcvDate;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTxEdAuthor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTxEdCrtDate;
    }
}
