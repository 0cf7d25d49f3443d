namespace EvreTix.Org.Wizard
{
    partial class UCImgChoose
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCImgChoose));
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.ubChoose = new Infragistics.Win.Misc.UltraButton();
            this.upContainer = new Infragistics.Win.Misc.UltraPanel();
            this.upToolBar = new Infragistics.Win.Misc.UltraPanel();
            this.ucpSelectColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.uSelectColor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ContrastDown = new Infragistics.Win.Misc.UltraButton();
            this.RotateCntr90Btn = new Infragistics.Win.Misc.UltraButton();
            this.Rotate90Btn = new Infragistics.Win.Misc.UltraButton();
            this.RotateCntrClkBtn = new Infragistics.Win.Misc.UltraButton();
            this.RotateClkBtn = new Infragistics.Win.Misc.UltraButton();
            this.ZoomOutBtn = new Infragistics.Win.Misc.UltraButton();
            this.ZoomInBtn = new Infragistics.Win.Misc.UltraButton();
            this.ContrastUp = new Infragistics.Win.Misc.UltraButton();
            this.upContainer.SuspendLayout();
            this.upToolBar.ClientArea.SuspendLayout();
            this.upToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucpSelectColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uSelectColor)).BeginInit();
            this.SuspendLayout();
            // 
            // ubChoose
            // 
            this.ubChoose.Location = new System.Drawing.Point(663, 9);
            this.ubChoose.Name = "ubChoose";
            this.ubChoose.Size = new System.Drawing.Size(75, 23);
            this.ubChoose.TabIndex = 7;
            this.ubChoose.Text = "choose";
            this.ubChoose.Visible = false;
            this.ubChoose.Click += new System.EventHandler(this.choose_Click);
            // 
            // upContainer
            // 
            this.upContainer.AutoScroll = true;
            this.upContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upContainer.Location = new System.Drawing.Point(0, 42);
            this.upContainer.Name = "upContainer";
            this.upContainer.Size = new System.Drawing.Size(673, 458);
            this.upContainer.TabIndex = 16;
            // 
            // upToolBar
            // 
            // 
            // upToolBar.ClientArea
            // 
            this.upToolBar.ClientArea.Controls.Add(this.ucpSelectColor);
            this.upToolBar.ClientArea.Controls.Add(this.uSelectColor);
            this.upToolBar.ClientArea.Controls.Add(this.ultraLabel1);
            this.upToolBar.ClientArea.Controls.Add(this.ContrastDown);
            this.upToolBar.ClientArea.Controls.Add(this.RotateCntr90Btn);
            this.upToolBar.ClientArea.Controls.Add(this.Rotate90Btn);
            this.upToolBar.ClientArea.Controls.Add(this.RotateCntrClkBtn);
            this.upToolBar.ClientArea.Controls.Add(this.RotateClkBtn);
            this.upToolBar.ClientArea.Controls.Add(this.ZoomOutBtn);
            this.upToolBar.ClientArea.Controls.Add(this.ZoomInBtn);
            this.upToolBar.ClientArea.Controls.Add(this.ContrastUp);
            this.upToolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.upToolBar.Location = new System.Drawing.Point(0, 0);
            this.upToolBar.Name = "upToolBar";
            this.upToolBar.Size = new System.Drawing.Size(673, 42);
            this.upToolBar.TabIndex = 17;
            // 
            // ucpSelectColor
            // 
            this.ucpSelectColor.Color = System.Drawing.SystemColors.Control;
            this.ucpSelectColor.DefaultColor = System.Drawing.Color.Empty;
            this.ucpSelectColor.ImageTransparentColor = System.Drawing.Color.Empty;
            this.ucpSelectColor.Location = new System.Drawing.Point(529, 8);
            this.ucpSelectColor.Name = "ucpSelectColor";
            this.ucpSelectColor.Size = new System.Drawing.Size(89, 21);
            this.ucpSelectColor.TabIndex = 26;
            this.ucpSelectColor.Text = "Control";
            this.ucpSelectColor.Visible = false;
            this.ucpSelectColor.ColorChanged += new System.EventHandler(this.ucpSelectColor_ColorChanged);
            // 
            // uSelectColor
            // 
            this.uSelectColor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = ((long)(0));
            valueListItem1.DisplayText = "Кольоровий";
            valueListItem2.DataValue = ((long)(1));
            valueListItem2.DisplayText = "Чорно-білий";
            valueListItem3.DataValue = ((long)(2));
            valueListItem3.DisplayText = "Заміна кольору";
            this.uSelectColor.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uSelectColor.Location = new System.Drawing.Point(402, 8);
            this.uSelectColor.Name = "uSelectColor";
            this.uSelectColor.Size = new System.Drawing.Size(125, 21);
            this.uSelectColor.TabIndex = 25;
            this.uSelectColor.ValueChanged += new System.EventHandler(this.uSelectColor_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(253, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(120, 14);
            this.ultraLabel1.TabIndex = 24;
            this.ultraLabel1.Text = "Режим відображення:";
            // 
            // ContrastDown
            // 
            appearance16.Image = global::EvreTix.Properties.Resources.Zmenshennia;
            this.ContrastDown.Appearance = appearance16;
            this.ContrastDown.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.ContrastDown.Location = new System.Drawing.Point(221, 3);
            this.ContrastDown.Name = "ContrastDown";
            this.ContrastDown.Size = new System.Drawing.Size(30, 30);
            this.ContrastDown.TabIndex = 23;
            this.ContrastDown.Click += new System.EventHandler(this.ContrastDown_Click);
            // 
            // RotateCntr90Btn
            // 
            appearance17.Image = global::EvreTix.Properties.Resources._90Povorot;
            this.RotateCntr90Btn.Appearance = appearance17;
            this.RotateCntr90Btn.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.RotateCntr90Btn.Location = new System.Drawing.Point(158, 3);
            this.RotateCntr90Btn.Name = "RotateCntr90Btn";
            this.RotateCntr90Btn.Size = new System.Drawing.Size(30, 30);
            this.RotateCntr90Btn.TabIndex = 22;
            this.RotateCntr90Btn.Click += new System.EventHandler(this.RotateCntr90Btn_Click);
            // 
            // Rotate90Btn
            // 
            appearance18.Image = global::EvreTix.Properties.Resources._90Povorotzvorot2;
            this.Rotate90Btn.Appearance = appearance18;
            this.Rotate90Btn.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Rotate90Btn.Location = new System.Drawing.Point(128, 3);
            this.Rotate90Btn.Name = "Rotate90Btn";
            this.Rotate90Btn.Size = new System.Drawing.Size(30, 30);
            this.Rotate90Btn.TabIndex = 20;
            this.Rotate90Btn.Click += new System.EventHandler(this.Rotate90Btn_Click);
            // 
            // RotateCntrClkBtn
            // 
            appearance19.Image = global::EvreTix.Properties.Resources.Roztiagka2;
            this.RotateCntrClkBtn.Appearance = appearance19;
            this.RotateCntrClkBtn.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.RotateCntrClkBtn.Location = new System.Drawing.Point(95, 3);
            this.RotateCntrClkBtn.Name = "RotateCntrClkBtn";
            this.RotateCntrClkBtn.Size = new System.Drawing.Size(30, 30);
            this.RotateCntrClkBtn.TabIndex = 19;
            this.RotateCntrClkBtn.Click += new System.EventHandler(this.RotateCntrClkBtn_Click);
            // 
            // RotateClkBtn
            // 
            appearance20.Image = global::EvreTix.Properties.Resources.Roztiagka;
            this.RotateClkBtn.Appearance = appearance20;
            this.RotateClkBtn.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.RotateClkBtn.Location = new System.Drawing.Point(65, 3);
            this.RotateClkBtn.Name = "RotateClkBtn";
            this.RotateClkBtn.Size = new System.Drawing.Size(30, 30);
            this.RotateClkBtn.TabIndex = 18;
            this.RotateClkBtn.Click += new System.EventHandler(this.RotateClkBtn_Click);
            // 
            // ZoomOutBtn
            // 
            appearance21.Image = global::EvreTix.Properties.Resources.Lupa2MINUS;
            this.ZoomOutBtn.Appearance = appearance21;
            this.ZoomOutBtn.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.ZoomOutBtn.Location = new System.Drawing.Point(32, 3);
            this.ZoomOutBtn.Name = "ZoomOutBtn";
            this.ZoomOutBtn.Size = new System.Drawing.Size(30, 30);
            this.ZoomOutBtn.TabIndex = 17;
            this.ZoomOutBtn.Click += new System.EventHandler(this.ZoomOutBtn_Click);
            // 
            // ZoomInBtn
            // 
            appearance22.Image = global::EvreTix.Properties.Resources.Lupa2;
            this.ZoomInBtn.Appearance = appearance22;
            appearance26.Image = ((object)(resources.GetObject("appearance8.Image")));
            this.ZoomInBtn.HotTrackAppearance = appearance26;
            this.ZoomInBtn.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.ZoomInBtn.Location = new System.Drawing.Point(3, 3);
            this.ZoomInBtn.Name = "ZoomInBtn";
            this.ZoomInBtn.Size = new System.Drawing.Size(30, 30);
            this.ZoomInBtn.TabIndex = 16;
            this.ZoomInBtn.Click += new System.EventHandler(this.ZoomInBtn_Click);
            // 
            // ContrastUp
            // 
            appearance15.Image = global::EvreTix.Properties.Resources.Zbilshennia;
            this.ContrastUp.Appearance = appearance15;
            this.ContrastUp.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.ContrastUp.Location = new System.Drawing.Point(191, 3);
            this.ContrastUp.Name = "ContrastUp";
            this.ContrastUp.Size = new System.Drawing.Size(30, 30);
            this.ContrastUp.TabIndex = 21;
            this.ContrastUp.Click += new System.EventHandler(this.ContrastUp_Click);
            // 
            // UCImgChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.upContainer);
            this.Controls.Add(this.upToolBar);
            this.Controls.Add(this.ubChoose);
            this.Name = "UCImgChoose";
            this.Size = new System.Drawing.Size(673, 500);
            this.upContainer.ResumeLayout(false);
            this.upToolBar.ClientArea.ResumeLayout(false);
            this.upToolBar.ClientArea.PerformLayout();
            this.upToolBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucpSelectColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uSelectColor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton ubChoose;
        private Infragistics.Win.Misc.UltraPanel upContainer;
        private Infragistics.Win.Misc.UltraPanel upToolBar;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpSelectColor;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uSelectColor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton ContrastDown;
        private Infragistics.Win.Misc.UltraButton RotateCntr90Btn;
        private Infragistics.Win.Misc.UltraButton Rotate90Btn;
        private Infragistics.Win.Misc.UltraButton RotateCntrClkBtn;
        private Infragistics.Win.Misc.UltraButton RotateClkBtn;
        private Infragistics.Win.Misc.UltraButton ZoomOutBtn;
        private Infragistics.Win.Misc.UltraButton ZoomInBtn;
        private Infragistics.Win.Misc.UltraButton ContrastUp;
    }
}
