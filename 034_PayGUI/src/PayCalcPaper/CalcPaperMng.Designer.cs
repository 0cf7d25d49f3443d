namespace PayGUI.PayCalcPaper
{
    partial class CalcPaperMng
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.upMain = new Infragistics.Win.Misc.UltraPanel();
            this.pBackGround = new System.Windows.Forms.Panel();
            this.utcCalcPaper = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.utcCalcPaper.DrawFilter = new ZvitClientInterface.TabDrawFilter();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.upSys = new Infragistics.Win.Misc.UltraPanel();
            this.ugbMsg = new Infragistics.Win.Misc.UltraGroupBox();
            this.rtbMessage = new System.Windows.Forms.RichTextBox();
            this.upMain.ClientArea.SuspendLayout();
            this.upMain.SuspendLayout();
            this.pBackGround.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcCalcPaper)).BeginInit();
            this.utcCalcPaper.SuspendLayout();
            this.upSys.ClientArea.SuspendLayout();
            this.upSys.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbMsg)).BeginInit();
            this.ugbMsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // upMain
            // 
            this.upMain.ClientArea.Controls.Add(this.pBackGround);
            this.upMain.ClientArea.Controls.Add(this.splitter1);
            this.upMain.ClientArea.Controls.Add(this.upSys);
            this.upMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upMain.Location = new System.Drawing.Point(0, 0);
            this.upMain.Name = "upMain";
            this.upMain.Size = new System.Drawing.Size(770, 393);
            this.upMain.TabIndex = 10;
            // 
            // pBackGround
            // 
            this.pBackGround.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pBackGround.Controls.Add(this.utcCalcPaper);
            this.pBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBackGround.Location = new System.Drawing.Point(0, 0);
            this.pBackGround.Name = "pBackGround";
            this.pBackGround.Padding = new System.Windows.Forms.Padding(10);
            this.pBackGround.Size = new System.Drawing.Size(770, 346);
            this.pBackGround.TabIndex = 12;
            // 
            // utcCalcPaper
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.utcCalcPaper.Appearance = appearance1;
            this.utcCalcPaper.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcCalcPaper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcCalcPaper.Location = new System.Drawing.Point(10, 10);
            this.utcCalcPaper.Name = "utcCalcPaper";
            this.utcCalcPaper.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcCalcPaper.Size = new System.Drawing.Size(750, 326);
            appearance2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.utcCalcPaper.TabHeaderAreaAppearance = appearance2;
            this.utcCalcPaper.TabIndex = 0;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 20);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(746, 303);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 346);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(770, 3);
            this.splitter1.TabIndex = 11;
            this.splitter1.TabStop = false;
            // 
            // upSys
            // 
            this.upSys.ClientArea.Controls.Add(this.ugbMsg);
            this.upSys.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.upSys.Location = new System.Drawing.Point(0, 349);
            this.upSys.Name = "upSys";
            this.upSys.Size = new System.Drawing.Size(770, 44);
            this.upSys.TabIndex = 10;
            // 
            // ugbMsg
            // 
            this.ugbMsg.Controls.Add(this.rtbMessage);
            this.ugbMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbMsg.Location = new System.Drawing.Point(0, 0);
            this.ugbMsg.Name = "ugbMsg";
            this.ugbMsg.Size = new System.Drawing.Size(770, 44);
            this.ugbMsg.TabIndex = 11;
            this.ugbMsg.Text = "Повідомлення";
            // 
            // rtbMessage
            // 
            this.rtbMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbMessage.Location = new System.Drawing.Point(3, 16);
            this.rtbMessage.Name = "rtbMessage";
            this.rtbMessage.Size = new System.Drawing.Size(764, 25);
            this.rtbMessage.TabIndex = 1;
            this.rtbMessage.Text = "";
            // 
            // CalcPaperMng
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.upMain);
            this.Name = "CalcPaperMng";
            this.Size = new System.Drawing.Size(770, 393);
            this.Load += new System.EventHandler(this.CalcPaper_Load);
            this.upMain.ClientArea.ResumeLayout(false);
            this.upMain.ResumeLayout(false);
            this.pBackGround.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcCalcPaper)).EndInit();
            this.utcCalcPaper.ResumeLayout(false);
            this.upSys.ClientArea.ResumeLayout(false);
            this.upSys.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbMsg)).EndInit();
            this.ugbMsg.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel upMain;
        private System.Windows.Forms.Panel pBackGround;
        private System.Windows.Forms.Splitter splitter1;
        private Infragistics.Win.Misc.UltraPanel upSys;
        private Infragistics.Win.Misc.UltraGroupBox ugbMsg;
        private System.Windows.Forms.RichTextBox rtbMessage;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcCalcPaper;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    }
}
