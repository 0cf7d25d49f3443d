namespace EvreTix.Mail
{
    #region Using directives

    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.Misc;
    using DevExpress.Utils;
    using Common.UI;
    using ZvitClientInterface;
    using ZvitClientInterface.Client;
	#endregion
	
	public class FormSelectRcvType : ZvitClientInterface.FormZBase
	{
        private System.ComponentModel.IContainer components;

        public FormSelectRcvType() : base()
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.BARS)
            {
                CustomControls.SetButtonsStyle(new SimpleButton[] { btCancel });
            }
		}
		
        public bool IsRcvMainOrg
        {
            get { return osRcv.CheckedIndex == 0; }
        }

        public static bool ShowDlg(IWin32Window wnd, out bool result)
        {
            return ShowDlg(wnd, false, out result);
        }

        public static bool ShowDlg(IWin32Window wnd, bool sendToMainOnly, out bool result)
        {
            using (FormSelectRcvType frm = new FormSelectRcvType())
            {
                frm.osRcv.Enabled = !sendToMainOnly;
                if (frm.ShowDialog(wnd) != DialogResult.OK)
                {
                    result = false;
                    return false;
                }
                result = frm.IsRcvMainOrg;
            }
            return true;
        }
		#region Vars declaration
		#region Controls declaration
		private System.Windows.Forms.Panel panel1;
        protected Infragistics.Win.UltraWinEditors.UltraOptionSet osRcv;
        private UltraLabel ultraLabel1;
        private SimpleButton btCancel;
        private SimpleButton btOk;

		#endregion
		#endregion
		
        #region Windows Forms Designer generated code
		#region Clean up any resources being used
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion

		#region InitializeComponent()
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.osRcv = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.osRcv)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 88);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(239, 40);
            this.panel1.TabIndex = 0;
            // 
            // osRcv
            // 
            this.osRcv.BorderStyle = Infragistics.Win.UIElementBorderStyle.FixedSolid;
            this.osRcv.CheckedIndex = 0;
            this.osRcv.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.TextHAlignAsString = "Center";
            this.osRcv.ItemAppearance = appearance1;
            this.osRcv.ItemOrigin = new System.Drawing.Point(48, 8);
            valueListItem1.DataValue = "main";
            valueListItem1.DisplayText = "Головна установа";
            valueListItem2.DataValue = "gov";
            valueListItem2.DisplayText = "Контролюючий орган";
            this.osRcv.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.osRcv.ItemSpacingVertical = 8;
            this.osRcv.Location = new System.Drawing.Point(0, 23);
            this.osRcv.Name = "osRcv";
            this.osRcv.Size = new System.Drawing.Size(239, 65);
            this.osRcv.TabIndex = 0;
            this.osRcv.Text = "Головна установа";
            // 
            // ultraLabel1
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Padding = new System.Drawing.Size(8, 0);
            this.ultraLabel1.Size = new System.Drawing.Size(239, 23);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "Вкажіть тип одержувача:";
            // 
            // btOk
            // 
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(64, 8);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "ОК";
            // 
            // btCancel
            // 
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(152, 8);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Скасувати";
            // 
            // FormSelectRcvType
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(239, 128);
            this.Controls.Add(this.osRcv);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectRcvType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Одержувач звіта";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.osRcv)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
