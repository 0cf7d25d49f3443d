namespace ZvitDocFlowGUI.V2.HelperForms
{
    partial class UCAllControlsWayBill
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.zclDoc = new ZvitClientInterface.ZvitColorLabel();
            this.scrollPanel = new Infragistics.Win.Misc.UltraPanel();
            this.routes = new ZvitDocFlowGUI.V2.HelperForms.UCRoutes();
            this.pgroup = new ZvitDocFlowGUI.V2.HelperForms.UCSprComboVert();
            this.partnerName = new UCSprEditorHor();
            this.pedrpou = new UCSprEditorHor();
            this.zclPartner = new ZvitClientInterface.ZvitColorLabel();
            this.uname = new ZvitDocFlowGUI.V2.HelperForms.UCSprComboVert();
            this.lastoperdate = new ZvitDocFlowGUI.V2.HelperForms.UCDTE2();
            this.sendstt = new ZvitDocFlowGUI.V2.HelperForms.UCSprComboVert();
            this.docnum = new ZvitDocFlowGUI.V2.HelperForms.UCME1();
            this.dpadate = new ZvitDocFlowGUI.V2.HelperForms.UCDTE2();
            this.dtSelect = new ZvitDocFlowGUI.V2.HelperForms.UCDTESwitch();
            this.dtSelectIntrash = new ZvitDocFlowGUI.V2.HelperForms.UCDTECrtDatePer();
            this.scrollPanel.ClientArea.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // zclDoc
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.zclDoc.Appearance = appearance1;
            this.zclDoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.zclDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zclDoc.Location = new System.Drawing.Point(0, 0);
            this.zclDoc.Name = "zclDoc";
            this.zclDoc.Size = new System.Drawing.Size(261, 23);
            this.zclDoc.TabIndex = 21;
            this.zclDoc.Text = "Документ";
            // 
            // scrollPanel
            // 
            this.scrollPanel.AutoScroll = true;
            // 
            // scrollPanel.ClientArea
            // 
            this.scrollPanel.ClientArea.Controls.Add(this.routes);
            this.scrollPanel.ClientArea.Controls.Add(this.pgroup);
            this.scrollPanel.ClientArea.Controls.Add(this.partnerName);
            this.scrollPanel.ClientArea.Controls.Add(this.pedrpou);
            this.scrollPanel.ClientArea.Controls.Add(this.zclPartner);
            this.scrollPanel.ClientArea.Controls.Add(this.uname);
            this.scrollPanel.ClientArea.Controls.Add(this.lastoperdate);
            this.scrollPanel.ClientArea.Controls.Add(this.sendstt);
            this.scrollPanel.ClientArea.Controls.Add(this.docnum);
            this.scrollPanel.ClientArea.Controls.Add(this.dpadate);
            this.scrollPanel.ClientArea.Controls.Add(this.dtSelect);
            this.scrollPanel.ClientArea.Controls.Add(this.dtSelectIntrash);
            this.scrollPanel.ClientArea.Controls.Add(this.zclDoc);
            this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPanel.Location = new System.Drawing.Point(0, 0);
            this.scrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.Size = new System.Drawing.Size(278, 550);
            this.scrollPanel.TabIndex = 25;
            // 
            // routes
            // 
            this.routes.AllowedRoute = ZvitInterface.RTFDoc.RTFDocRoute.Both;
            this.routes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.routes.BackColor = System.Drawing.Color.White;
            this.routes.Caption = "Напрямок:";
            this.routes.ConditionName = "ROUTE";
            this.routes.ConditionsProvider = null;
            this.routes.Dock = System.Windows.Forms.DockStyle.Top;
            this.routes.Location = new System.Drawing.Point(0, 633);
            this.routes.Name = "routes";
            this.routes.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.routes.Size = new System.Drawing.Size(261, 115);
            this.routes.TabIndex = 36;
            // 
            // pgroup
            // 
            this.pgroup.BackColor = System.Drawing.Color.Transparent;
            this.pgroup.Caption = "Група:";
            this.pgroup.ConditionName = "PGROUP";
            this.pgroup.ConditionsProvider = null;
            this.pgroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.pgroup.Location = new System.Drawing.Point(0, 583);
            this.pgroup.Name = "pgroup";
            this.pgroup.Size = new System.Drawing.Size(261, 50);
            this.pgroup.SprName = "PGROUP";
            this.pgroup.TabIndex = 35;
            // 
            // partnerName
            // 
            this.partnerName.BackColor = System.Drawing.Color.Transparent;
            this.partnerName.Caption = "Назва:";
            this.partnerName.ConditionName = "PNAME";
            this.partnerName.ConditionsProvider = null;
            this.partnerName.Dock = System.Windows.Forms.DockStyle.Top;
            this.partnerName.Location = new System.Drawing.Point(0, 555);
            this.partnerName.Name = "partnerName";
            this.partnerName.SelectedSprRow = null;
            this.partnerName.Size = new System.Drawing.Size(261, 28);
            this.partnerName.SprField = "PNAME";
            this.partnerName.SprName = "HBPARTNER";
            this.partnerName.TabIndex = 32;
            // 
            // pedrpou
            // 
            this.pedrpou.BackColor = System.Drawing.Color.Transparent;
            this.pedrpou.Caption = "ЄДРПОУ:";
            this.pedrpou.ConditionName = "PEDRPOU";
            this.pedrpou.ConditionsProvider = null;
            this.pedrpou.Dock = System.Windows.Forms.DockStyle.Top;
            this.pedrpou.Location = new System.Drawing.Point(0, 527);
            this.pedrpou.Name = "pedrpou";
            this.pedrpou.SelectedSprRow = null;
            this.pedrpou.Size = new System.Drawing.Size(261, 28);
            this.pedrpou.SprField = "PEDRPOU";
            this.pedrpou.SprName = "HBPARTNER";
            this.pedrpou.TabIndex = 34;
            // 
            // zclPartner
            // 
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.zclPartner.Appearance = appearance2;
            this.zclPartner.Dock = System.Windows.Forms.DockStyle.Top;
            this.zclPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zclPartner.Location = new System.Drawing.Point(0, 504);
            this.zclPartner.Name = "zclPartner";
            this.zclPartner.Size = new System.Drawing.Size(261, 23);
            this.zclPartner.TabIndex = 33;
            this.zclPartner.Text = "Контрагент";
            // 
            // uname
            // 
            this.uname.BackColor = System.Drawing.Color.Transparent;
            this.uname.Caption = "Автор:";
            this.uname.ConditionName = "IUSER";
            this.uname.ConditionsProvider = null;
            this.uname.Dock = System.Windows.Forms.DockStyle.Top;
            this.uname.Location = new System.Drawing.Point(0, 454);
            this.uname.Name = "uname";
            this.uname.Size = new System.Drawing.Size(261, 50);
            this.uname.SprName = "IUSER";
            this.uname.TabIndex = 30;
            // 
            // lastoperdate
            // 
            this.lastoperdate.BackColor = System.Drawing.Color.Transparent;
            this.lastoperdate.Caption = "Остання операція:";
            this.lastoperdate.ConditionName = "LASTOPERDATE";
            this.lastoperdate.ConditionsProvider = null;
            this.lastoperdate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lastoperdate.Location = new System.Drawing.Point(0, 404);
            this.lastoperdate.Name = "lastoperdate";
            this.lastoperdate.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.lastoperdate.Size = new System.Drawing.Size(261, 50);
            this.lastoperdate.TabIndex = 29;
            // 
            // sendstt
            // 
            this.sendstt.BackColor = System.Drawing.Color.Transparent;
            this.sendstt.Caption = "Статус:";
            this.sendstt.ConditionName = "SENDSTT";
            this.sendstt.ConditionsProvider = null;
            this.sendstt.Dock = System.Windows.Forms.DockStyle.Top;
            this.sendstt.Location = new System.Drawing.Point(0, 354);
            this.sendstt.Name = "sendstt";
            this.sendstt.Size = new System.Drawing.Size(261, 50);
            this.sendstt.SprName = "SENDSTT";
            this.sendstt.TabIndex = 28;
            // 
            // docnum
            // 
            this.docnum.BackColor = System.Drawing.Color.Transparent;
            this.docnum.Caption = "Номер:";
            this.docnum.ConditionName = "DOCNUM";
            this.docnum.ConditionsProvider = null;
            this.docnum.Dock = System.Windows.Forms.DockStyle.Top;
            this.docnum.Location = new System.Drawing.Point(0, 326);
            this.docnum.Name = "docnum";
            this.docnum.Size = new System.Drawing.Size(261, 28);
            this.docnum.TabIndex = 26;
            // 
            // dpadate
            // 
            this.dpadate.BackColor = System.Drawing.Color.Transparent;
            this.dpadate.Caption = "Дата та час реєстрації:";
            this.dpadate.ConditionName = "REGTIME";
            this.dpadate.ConditionsProvider = null;
            this.dpadate.Dock = System.Windows.Forms.DockStyle.Top;
            this.dpadate.Location = new System.Drawing.Point(0, 276);
            this.dpadate.Name = "dpadate";
            this.dpadate.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.dpadate.Size = new System.Drawing.Size(261, 50);
            this.dpadate.TabIndex = 25;
            // 
            // dtSelect
            // 
            this.dtSelect.BackColor = System.Drawing.Color.Transparent;
            this.dtSelect.Caption = "Дата документа:";
            this.dtSelect.ConditionName = "DOCDATE";
            this.dtSelect.ConditionsProvider = null;
            this.dtSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtSelect.Location = new System.Drawing.Point(0, 74);
            this.dtSelect.Name = "dtSelect";
            this.dtSelect.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.dtSelect.Period = new System.DateTime(2019, 10, 1, 0, 0, 0, 0);
            this.dtSelect.RstPerMode = RstPerType.Period;
            this.dtSelect.Size = new System.Drawing.Size(261, 202);
            this.dtSelect.TabIndex = 22;
            // 
            // dtSelectIntrash
            // 
            this.dtSelectIntrash.BackColor = System.Drawing.Color.Transparent;
            this.dtSelectIntrash.Caption = "Період створення:";
            this.dtSelectIntrash.ConditionName = "CRTDATE";
            this.dtSelectIntrash.ConditionsProvider = null;
            this.dtSelectIntrash.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtSelectIntrash.Location = new System.Drawing.Point(0, 23);
            this.dtSelectIntrash.Name = "dtSelectIntrash";
            this.dtSelectIntrash.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.dtSelectIntrash.Period = new System.DateTime(2019, 10, 1, 0, 0, 0, 0);
            this.dtSelectIntrash.Size = new System.Drawing.Size(261, 51);
            this.dtSelectIntrash.TabIndex = 23;
            // 
            // UCAllControlsWayBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.scrollPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCAllControlsWayBill";
            this.Size = new System.Drawing.Size(278, 550);
            this.scrollPanel.ClientArea.ResumeLayout(false);
            this.scrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZvitClientInterface.ZvitColorLabel zclDoc;
        private Infragistics.Win.Misc.UltraPanel scrollPanel;
        private UCDTESwitch dtSelect;
        private UCDTECrtDatePer dtSelectIntrash;
        private UCME1 docnum;
        private UCDTE2 dpadate;
        private UCSprComboVert uname;
        private UCDTE2 lastoperdate;
        private UCSprComboVert sendstt;
        private UCSprComboVert pgroup;
        private UCSprEditorHor partnerName;
        private UCSprEditorHor pedrpou;
        private ZvitClientInterface.ZvitColorLabel zclPartner;
        private UCRoutes routes;
    }
}
