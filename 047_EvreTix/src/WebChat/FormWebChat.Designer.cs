namespace EvreTix.WebChat
{
    partial class FormWebChat
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraPanelChat = new System.Windows.Forms.Panel();
            this.utxtInput = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.zvitGroupBoxPanel1 = new ZvitClientInterface.Controls.ZvitGroupBoxPanel();
            this.sbSend = new DevExpress.XtraEditors.SimpleButton();
            this.sbClose = new DevExpress.XtraEditors.SimpleButton();
            this.sbSendAttachment = new DevExpress.XtraEditors.SimpleButton();
            this.ucFeedBackPhone = new EvreTix.WebChat.Controls.UCFeedBackPhone();
            this.webChatListView = new EvreTix.WebChat.Controls.WebChatListView();
            this.ucQuestionsWizard = new EvreTix.WebChat.UCQuestionsWizard();
            this.ultraPanelChat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInput)).BeginInit();
            this.zvitGroupBoxPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanelChat
            // 
            this.ultraPanelChat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPanelChat.AutoScroll = true;
            this.ultraPanelChat.Controls.Add(this.webChatListView);
            this.ultraPanelChat.Location = new System.Drawing.Point(0, 0);
            this.ultraPanelChat.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanelChat.Name = "ultraPanelChat";
            this.ultraPanelChat.Padding = new System.Windows.Forms.Padding(10);
            this.ultraPanelChat.Size = new System.Drawing.Size(410, 447);
            this.ultraPanelChat.TabIndex = 3;
            this.ultraPanelChat.TabStop = true;
            // 
            // utxtInput
            // 
            this.utxtInput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtInput.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.utxtInput.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.utxtInput.Location = new System.Drawing.Point(26, 30);
            this.utxtInput.MaxLength = 4096;
            this.utxtInput.Multiline = true;
            this.utxtInput.Name = "utxtInput";
            this.utxtInput.NullText = "або поставте запитання безпосередньо фахівцю...";
            appearance1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.utxtInput.NullTextAppearance = appearance1;
            this.utxtInput.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.utxtInput.Size = new System.Drawing.Size(350, 42);
            this.utxtInput.TabIndex = 0;
            this.utxtInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.utxtInput_KeyDown);
            // 
            // zvitGroupBoxPanel1
            // 
            this.zvitGroupBoxPanel1.Controls.Add(this.sbSendAttachment);
            this.zvitGroupBoxPanel1.Controls.Add(this.sbSend);
            this.zvitGroupBoxPanel1.Controls.Add(this.sbClose);
            this.zvitGroupBoxPanel1.Controls.Add(this.utxtInput);
            this.zvitGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.zvitGroupBoxPanel1.Location = new System.Drawing.Point(0, 447);
            this.zvitGroupBoxPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.zvitGroupBoxPanel1.Name = "zvitGroupBoxPanel1";
            this.zvitGroupBoxPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.zvitGroupBoxPanel1.Size = new System.Drawing.Size(410, 130);
            this.zvitGroupBoxPanel1.TabIndex = 4;
            this.zvitGroupBoxPanel1.TabStop = true;
            // 
            // sbSend
            // 
            this.sbSend.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.sbSend.Appearance.Options.UseFont = true;
            this.sbSend.Location = new System.Drawing.Point(276, 78);
            this.sbSend.Name = "sbSend";
            this.sbSend.Size = new System.Drawing.Size(100, 30);
            this.sbSend.TabIndex = 9;
            this.sbSend.Text = "Відправити";
            this.sbSend.Click += new System.EventHandler(this.uButton_Send_Click);
            // 
            // sbClose
            // 
            this.sbClose.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.sbClose.Appearance.Options.UseFont = true;
            this.sbClose.Location = new System.Drawing.Point(26, 78);
            this.sbClose.Name = "sbClose";
            this.sbClose.Size = new System.Drawing.Size(152, 30);
            this.sbClose.TabIndex = 8;
            this.sbClose.Text = "Завершити діалог";
            this.sbClose.Click += new System.EventHandler(this.sbClose_Click);
            // 
            // sbSendAttachment
            // 
            this.sbSendAttachment.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.sbSendAttachment.Appearance.Options.UseFont = true;
            this.sbSendAttachment.Location = new System.Drawing.Point(240, 78);
            this.sbSendAttachment.Name = "sbSendAttachment";
            this.sbSendAttachment.Size = new System.Drawing.Size(30, 30);
            this.sbSendAttachment.TabIndex = 10;
            this.sbSendAttachment.Click += new System.EventHandler(this.ubSendAttachment_Click);
            // 
            // ucFeedBackPhone
            // 
            this.ucFeedBackPhone.BackColor = System.Drawing.Color.White;
            this.ucFeedBackPhone.Location = new System.Drawing.Point(1, 416);
            this.ucFeedBackPhone.Name = "ucFeedBackPhone";
            this.ucFeedBackPhone.Size = new System.Drawing.Size(211, 31);
            this.ucFeedBackPhone.TabIndex = 1;
            this.ucFeedBackPhone.Visible = false;
            // 
            // webChatListView
            // 
            this.webChatListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webChatListView.Location = new System.Drawing.Point(25, 23);
            this.webChatListView.Name = "webChatListView";
            this.webChatListView.NameFont = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.webChatListView.Size = new System.Drawing.Size(361, 12);
            this.webChatListView.TabIndex = 0;
            this.webChatListView.Text = "webChatListView";
            this.webChatListView.TextFont = new System.Drawing.Font("Verdana", 10F);
            // 
            // ucQuestionsWizard
            // 
            this.ucQuestionsWizard.BackColor = System.Drawing.Color.White;
            this.ucQuestionsWizard.Location = new System.Drawing.Point(0, 0);
            this.ucQuestionsWizard.Margin = new System.Windows.Forms.Padding(0);
            this.ucQuestionsWizard.Name = "ucQuestionsWizard";
            this.ucQuestionsWizard.Size = new System.Drawing.Size(416, 447);
            this.ucQuestionsWizard.TabIndex = 1;
            // 
            // FormWebChat
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(410, 577);
            this.Controls.Add(this.ucFeedBackPhone);
            this.Controls.Add(this.ultraPanelChat);
            this.Controls.Add(this.ucQuestionsWizard);
            this.Controls.Add(this.zvitGroupBoxPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormWebChat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Чат";
            this.Activated += new System.EventHandler(this.FormWebChat_Activated);
            this.Deactivate += new System.EventHandler(this.FormWebChat_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormWebChat_FormClosed);
            this.ultraPanelChat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utxtInput)).EndInit();
            this.zvitGroupBoxPanel1.ResumeLayout(false);
            this.zvitGroupBoxPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Panel ultraPanelChat;
        private Controls.WebChatListView webChatListView;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtInput;
        private ZvitClientInterface.Controls.ZvitGroupBoxPanel zvitGroupBoxPanel1;
        private UCQuestionsWizard ucQuestionsWizard;
        private Controls.UCFeedBackPhone ucFeedBackPhone;
        private DevExpress.XtraEditors.SimpleButton sbClose;
        private DevExpress.XtraEditors.SimpleButton sbSend;
        private DevExpress.XtraEditors.SimpleButton sbSendAttachment;
    }
}
