namespace EvreTix.RTFDoc
{
	partial class RTFDocProcProto
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.SimpleButton ubOK;
		private Infragistics.Win.UltraWinListView.UltraListView ulvRes;
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ubOK = new DevExpress.XtraEditors.SimpleButton();
			ulvRes = new Infragistics.Win.UltraWinListView.UltraListView();
			((System.ComponentModel.ISupportInitialize)(ulvRes)).BeginInit();
			SuspendLayout();
			// 
			// ubOK
			// 
			ubOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			ubOK.Appearance.Options.UseFont = true;
			ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			ubOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			ubOK.Location = new System.Drawing.Point(708, 394);
			ubOK.Name = "ubOK";
			ubOK.Size = new System.Drawing.Size(113, 23);
			ubOK.TabIndex = 1;
			ubOK.Text = "OK";
			// 
			// ulvRes
			// 
			ulvRes.Dock = System.Windows.Forms.DockStyle.Top;
			ulvRes.Location = new System.Drawing.Point(0, 0);
			ulvRes.MainColumn.DataType = typeof(string);
			ulvRes.MainColumn.Text = "Результат відправки";
			ulvRes.MainColumn.VisiblePositionInDetailsView = 1;
			ulvRes.MainColumn.Width = 900;
			ulvRes.Name = "ulvRes";
			ulvRes.Size = new System.Drawing.Size(903, 388);
			ulvRes.TabIndex = 2;
			ulvRes.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
			ulvRes.ViewSettingsDetails.ImageSize = new System.Drawing.Size(32, 32);
			ulvRes.ViewSettingsList.ImageSize = new System.Drawing.Size(20, 20);
			ulvRes.ViewSettingsList.MultiColumn = false;
			// 
			// RTFDocProcProto
			// 
			AcceptButton = ubOK;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(903, 429);
			Controls.Add(ulvRes);
			Controls.Add(ubOK);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "RTFDocProcProto";
			Text = "Протокол відправки повідомлень";
			((System.ComponentModel.ISupportInitialize)(ulvRes)).EndInit();
			ResumeLayout(false);
		}
		#endregion
	}
}
