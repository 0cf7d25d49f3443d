namespace EvreTix.Org.UserControls
{
    using System;

    partial class UCGoverningBody
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eNumber;
        private System.Windows.Forms.BindingSource orgBs;
        private ZvitData.OrgDS orgOneDS;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("clear");
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.eName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.orgBs = new System.Windows.Forms.BindingSource(this.components);
            this.orgOneDS = new ZvitData.OrgDS();
            this.eNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgBs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgOneDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel1.Controls.Add(this.eName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.eNumber, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(368, 23);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // eName
            // 
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton2.Key = "clear";
            editorButton2.Text = " X ";
            this.eName.ButtonsRight.Add(editorButton1);
            this.eName.ButtonsRight.Add(editorButton2);
            this.eName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.orgBs, "ADMINNAME", true));
            this.eName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eName.Location = new System.Drawing.Point(73, 0);
            this.eName.Margin = new System.Windows.Forms.Padding(0);
            this.eName.Name = "eName";
            this.eName.ReadOnly = true;
            this.eName.Size = new System.Drawing.Size(295, 21);
            this.eName.TabIndex = 2;
            this.eName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ENameEditorButtonClick);
            // 
            // orgBs
            // 
            this.orgBs.DataMember = "ORG";
            this.orgBs.DataSource = this.orgOneDS;
            this.orgBs.DataSourceChanged += new System.EventHandler(this.OrgBsDataSourceChanged);
            // 
            // orgOneDS
            // 
            this.orgOneDS.CaseSensitive = true;
            this.orgOneDS.DataSetName = "OrgDS";
            this.orgOneDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // eNumber
            // 
            this.eNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.orgBs, "ADMIN", true));
            this.eNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eNumber.Location = new System.Drawing.Point(0, 0);
            this.eNumber.Margin = new System.Windows.Forms.Padding(0);
            this.eNumber.Name = "eNumber";
            this.eNumber.Size = new System.Drawing.Size(73, 21);
            this.eNumber.TabIndex = 1;
            this.eNumber.Enter += new System.EventHandler(this.ENumberEnter);
            this.eNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ENumberKeyPress);
            this.eNumber.Leave += new System.EventHandler(this.ENumberLeave);
            // 
            // UCGoverningBody
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCGoverningBody";
            this.Size = new System.Drawing.Size(368, 23);
            this.Load += new System.EventHandler(this.UCGoverningBody_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UcGoverningBodyKeyPress);
            this.Leave += new System.EventHandler(this.UcGoverningBodyLeave);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgBs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgOneDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNumber)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
