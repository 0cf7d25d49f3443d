using System;
using ZvitInterface;
using ZvitInterface.RstCommon;
using Common.UI;
using ZvitDocFlowGUI.V2.HelperForms;
using System.Windows.Forms;

namespace ZvitDocFlowGUI.V2
{
    partial class UCAllControlsIFRS
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.scrollPanel = new Infragistics.Win.Misc.UltraPanel();
            this.routes = new UCIfrsRoutes();
            this.partnerName = new UCSprEditorHor();
            this.pedrpou = new UCSprEditorHor();
            this.zclPartner = new ZvitClientInterface.ZvitColorLabel();
            this.ucOptions = new UCOptionsIFRS();
            this.dtSelect = new UCDTESwitch();
            this.zclDoc = new ZvitClientInterface.ZvitColorLabel();
            this.scrollPanel.ClientArea.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollPanel
            // 
            this.scrollPanel.AutoScroll = true;
            // 
            // scrollPanel.ClientArea
            // 
            this.scrollPanel.ClientArea.Controls.Add(routes);
            this.scrollPanel.ClientArea.Controls.Add(this.partnerName);
            this.scrollPanel.ClientArea.Controls.Add(this.pedrpou);
            this.scrollPanel.ClientArea.Controls.Add(this.zclPartner);
            this.scrollPanel.ClientArea.Controls.Add(this.ucOptions);
            this.scrollPanel.ClientArea.Controls.Add(this.dtSelect);
            this.scrollPanel.ClientArea.Controls.Add(this.zclDoc);
            this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPanel.Location = new System.Drawing.Point(0, 0);
            this.scrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.Size = new System.Drawing.Size(278, 602);
            this.scrollPanel.TabIndex = 25;
            // 
            // routes
            // 
            this.routes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.routes.BackColor = System.Drawing.Color.White;
            this.routes.Caption = "Напрямок:";
            this.routes.ConditionName = "ROUTE";
            this.routes.ConditionsProvider = null;
            this.routes.Dock = System.Windows.Forms.DockStyle.Top;
            this.routes.Location = new System.Drawing.Point(0, 304);
            this.routes.Name = "routes";
            this.routes.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.routes.Size = new System.Drawing.Size(278, 140);
            this.routes.TabIndex = 31;
            this.routes.SizeChanged += new System.EventHandler(this.routes_SizeChanged);
            // 
            // partnerName
            // 
            this.partnerName.BackColor = System.Drawing.Color.Transparent;
            this.partnerName.Caption = "Назва:";
            this.partnerName.ConditionName = "PNAME";
            this.partnerName.ConditionsProvider = null;
            this.partnerName.Dock = System.Windows.Forms.DockStyle.Top;
            this.partnerName.Location = new System.Drawing.Point(0, 276);
            this.partnerName.Name = "partnerName";
            this.partnerName.SelectedSprRow = null;
            this.partnerName.Size = new System.Drawing.Size(278, 28);
            this.partnerName.SprField = "PNAME";
            this.partnerName.SprName = "HBPARTNER";
            this.partnerName.TabIndex = 25;
            // 
            // pedrpou
            // 
            this.pedrpou.BackColor = System.Drawing.Color.Transparent;
            this.pedrpou.Caption = "ЄДРПОУ:";
            this.pedrpou.ConditionName = "PEDRPOU";
            this.pedrpou.ConditionsProvider = null;
            this.pedrpou.Dock = System.Windows.Forms.DockStyle.Top;
            this.pedrpou.Location = new System.Drawing.Point(0, 248);
            this.pedrpou.Name = "pedrpou";
            this.pedrpou.SelectedSprRow = null;
            this.pedrpou.Size = new System.Drawing.Size(278, 28);
            this.pedrpou.SprField = "PEDRPOU";
            this.pedrpou.SprName = "HBPARTNER";
            this.pedrpou.TabIndex = 27;
            // 
            // zclPartner
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.zclPartner.Appearance = appearance1;
            this.zclPartner.Dock = System.Windows.Forms.DockStyle.Top;
            this.zclPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zclPartner.Location = new System.Drawing.Point(0, 225);
            this.zclPartner.Name = "zclPartner";
            this.zclPartner.Size = new System.Drawing.Size(278, 23);
            this.zclPartner.TabIndex = 26;
            this.zclPartner.Text = "Контрагент";
            // 
            // ucOptions
            // 
            this.ucOptions.Caption = null;
            this.ucOptions.ConditionName = "SENDSTT";
            this.ucOptions.ConditionsProvider = null;
            this.ucOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucOptions.Location = new System.Drawing.Point(0, 225);
            this.ucOptions.Name = "ucOptionsBankInc";
            this.ucOptions.Size = new System.Drawing.Size(278, 133);
            this.ucOptions.TabIndex = 24;
            // 
            // dtSelect
            // 
            this.dtSelect.BackColor = System.Drawing.Color.Transparent;
            this.dtSelect.Caption = "Дата:";
            this.dtSelect.ConditionName = "DOCDATE";
            this.dtSelect.ConditionsProvider = null;
            this.dtSelect.CrtDateCaption = "Створення/Отримання";
            this.dtSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtSelect.Location = new System.Drawing.Point(0, 23);
            this.dtSelect.Name = "dtSelect";
            this.dtSelect.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.dtSelect.Period = new System.DateTime(2021, 2, 1, 0, 0, 0, 0);
            this.dtSelect.PeriodTypes.Add(ZvitInterface.EPeriodType.Share);
            this.dtSelect.PeriodTypes.Add(ZvitInterface.EPeriodType.Interval);
            this.dtSelect.PeriodTypes.Add(ZvitInterface.EPeriodType.Period);
            this.dtSelect.PeriodTypes.Add(ZvitInterface.EPeriodType.Month);
            this.dtSelect.RstPerMode = RstPerType.Period;
            this.dtSelect.Size = new System.Drawing.Size(278, 202);
            this.dtSelect.TabIndex = 0;
            // 
            // zclDoc
            // 
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.zclDoc.Appearance = appearance2;
            this.zclDoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.zclDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zclDoc.Location = new System.Drawing.Point(0, 0);
            this.zclDoc.Name = "zclDoc";
            this.zclDoc.Size = new System.Drawing.Size(278, 23);
            this.zclDoc.TabIndex = 21;
            this.zclDoc.Text = "Документ";
            // 
            // UCAllControlsIFRS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.scrollPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCAllControlsIFRS";
            this.Size = new System.Drawing.Size(278, 602);
            this.scrollPanel.ClientArea.ResumeLayout(false);
            this.scrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private UCDTESwitch dtSelect;
        private UCOptionsIFRS ucOptions;
        private Infragistics.Win.Misc.UltraPanel scrollPanel;
        private ZvitClientInterface.ZvitColorLabel zclDoc;
        private UCSprEditorHor partnerName;
        private UCSprEditorHor pedrpou;
        private ZvitClientInterface.ZvitColorLabel zclPartner;
        private UCIfrsRoutes routes;

    }
}
