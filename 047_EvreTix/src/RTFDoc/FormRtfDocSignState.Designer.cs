namespace EvreTix.RTFDoc
{
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Стили именования", Justification = "<Ожидание>")]
    public partial class FormRtfDocSignState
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRtfDocSignState));
            this.ubtnAddAll = new Infragistics.Win.Misc.UltraButton();
            this.ubtnDelete = new Infragistics.Win.Misc.UltraButton();
            this.ubtnDeleteAll = new Infragistics.Win.Misc.UltraButton();
            this.ubtnAdd = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnOk = new DevExpress.XtraEditors.SimpleButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.upnOn = new Infragistics.Win.Misc.UltraPanel();
            this.ubtnUp = new Infragistics.Win.Misc.UltraButton();
            this.ubtnDown = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.upnOff = new Infragistics.Win.Misc.UltraPanel();
            this.uchMapFlag = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbSignType = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.upnOn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.upnOff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uchMapFlag)).BeginInit();
            this.SuspendLayout();
            // 
            // ubtnAddAll
            // 
            resources.ApplyResources(this.ubtnAddAll, "ubtnAddAll");
            this.ubtnAddAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ubtnAddAll.Name = "ubtnAddAll";
            this.ubtnAddAll.UseAppStyling = false;
            this.ubtnAddAll.Click += new System.EventHandler(this.ubtnAddAll_Click);
            // 
            // ubtnDelete
            // 
            resources.ApplyResources(this.ubtnDelete, "ubtnDelete");
            this.ubtnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ubtnDelete.Name = "ubtnDelete";
            this.ubtnDelete.UseAppStyling = false;
            this.ubtnDelete.Click += new System.EventHandler(this.ubtnDelete_Click);
            // 
            // ubtnDeleteAll
            // 
            resources.ApplyResources(this.ubtnDeleteAll, "ubtnDeleteAll");
            this.ubtnDeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ubtnDeleteAll.Name = "ubtnDeleteAll";
            this.ubtnDeleteAll.UseAppStyling = false;
            this.ubtnDeleteAll.Click += new System.EventHandler(this.ubtnDeleteAll_Click);
            // 
            // ubtnAdd
            // 
            resources.ApplyResources(this.ubtnAdd, "ubtnAdd");
            this.ubtnAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ubtnAdd.Name = "ubtnAdd";
            this.ubtnAdd.UseAppStyling = false;
            this.ubtnAdd.Click += new System.EventHandler(this.ubtnAdd_Click);
            // 
            // ubtnCancel
            // 
            resources.ApplyResources(this.ubtnCancel, "ubtnCancel");
            this.ubtnCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubtnCancel.Appearance.Font")));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // ubtnOk
            // 
            resources.ApplyResources(this.ubtnOk, "ubtnOk");
            this.ubtnOk.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubtnOk.Appearance.Font")));
            this.ubtnOk.Appearance.Options.UseFont = true;
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.ContentPadding.Bottom = 2;
            this.ultraGroupBox1.ContentPadding.Left = 2;
            this.ultraGroupBox1.ContentPadding.Right = 2;
            this.ultraGroupBox1.ContentPadding.Top = 2;
            this.ultraGroupBox1.Controls.Add(this.upnOn);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // upnOn
            // 
            resources.ApplyResources(this.upnOn, "upnOn");
            this.upnOn.Name = "upnOn";
            // 
            // ubtnUp
            // 
            resources.ApplyResources(this.ubtnUp, "ubtnUp");
            this.ubtnUp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ubtnUp.Name = "ubtnUp";
            this.ubtnUp.UseAppStyling = false;
            this.ubtnUp.Click += new System.EventHandler(this.ubtnUp_Click);
            // 
            // ubtnDown
            // 
            resources.ApplyResources(this.ubtnDown, "ubtnDown");
            this.ubtnDown.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ubtnDown.Name = "ubtnDown";
            this.ubtnDown.UseAppStyling = false;
            this.ubtnDown.Click += new System.EventHandler(this.ubtnDown_Click);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.ContentPadding.Bottom = 2;
            this.ultraGroupBox2.ContentPadding.Left = 2;
            this.ultraGroupBox2.ContentPadding.Right = 2;
            this.ultraGroupBox2.ContentPadding.Top = 2;
            this.ultraGroupBox2.Controls.Add(this.upnOff);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // upnOff
            // 
            resources.ApplyResources(this.upnOff, "upnOff");
            this.upnOff.Name = "upnOff";
            // 
            // uchMapFlag
            // 
            resources.ApplyResources(this.uchMapFlag, "uchMapFlag");
            this.uchMapFlag.Name = "uchMapFlag";
            // 
            // cbSignType
            // 
            this.cbSignType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSignType.FormattingEnabled = true;
            this.cbSignType.Items.AddRange(new object[] {
            resources.GetString("cbSignType.Items"),
            resources.GetString("cbSignType.Items1")});
            resources.ApplyResources(this.cbSignType, "cbSignType");
            this.cbSignType.Name = "cbSignType";
            this.cbSignType.SelectedIndexChanged += new System.EventHandler(this.cbSignType_SelectedIndexChanged);
            // 
            // FormRtfDocSignState
            // 
            this.AcceptButton = this.ubtnOk;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbSignType);
            this.Controls.Add(this.uchMapFlag);
            this.Controls.Add(this.ubtnDown);
            this.Controls.Add(this.ubtnUp);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ubtnAddAll);
            this.Controls.Add(this.ubtnDelete);
            this.Controls.Add(this.ubtnDeleteAll);
            this.Controls.Add(this.ubtnAdd);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOk);
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormRtfDocSignState.IconOptions.Icon")));
            this.Name = "FormRtfDocSignState";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.upnOn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.upnOff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uchMapFlag)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Infragistics.Win.Misc.UltraButton ubtnAddAll;
        private Infragistics.Win.Misc.UltraButton ubtnDelete;
        private Infragistics.Win.Misc.UltraButton ubtnDeleteAll;
        private Infragistics.Win.Misc.UltraButton ubtnAdd;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;
        private DevExpress.XtraEditors.SimpleButton ubtnOk;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraButton ubtnUp;
        private Infragistics.Win.Misc.UltraButton ubtnDown;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraPanel upnOn;
        private Infragistics.Win.Misc.UltraPanel upnOff;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchMapFlag;
        private System.Windows.Forms.ComboBox cbSignType;
    }
}
