namespace MELVILIA.DocEngine.OnScreen
{
    partial class UCRtfView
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.scrollVert = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
            this.scrollHoriz = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
            this.tbZoom = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            this.lblPageNum = new Infragistics.Win.Misc.UltraLabel();
            this.ttManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.scrollVert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scrollHoriz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollVert
            // 
            this.scrollVert.Location = new System.Drawing.Point(663, 0);
            this.scrollVert.Name = "scrollVert";
            this.scrollVert.NonAutoSize = new System.Drawing.Size(80, 17);
            this.scrollVert.ScrollBarInfo.Enabled = true;
            this.scrollVert.ScrollBarInfo.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.scrollVert.ScrollBarInfo.SetFocusOnClick = true;
            this.scrollVert.Size = new System.Drawing.Size(17, 533);
            this.scrollVert.TabIndex = 0;
            this.scrollVert.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollVert_Scroll);
            this.scrollVert.MouseDown += new System.Windows.Forms.MouseEventHandler(this.scrollVert_MouseDown);
            this.scrollVert.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scrollVert_MouseUp);
            // 
            // scrollHoriz
            // 
            this.scrollHoriz.Location = new System.Drawing.Point(3, 528);
            this.scrollHoriz.Name = "scrollHoriz";
            this.scrollHoriz.NonAutoSize = new System.Drawing.Size(80, 17);
            this.scrollHoriz.Size = new System.Drawing.Size(657, 17);
            this.scrollHoriz.TabIndex = 1;
            this.scrollHoriz.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollHoriz_Scroll);
            // 
            // tbZoom
            // 
            this.tbZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbZoom.AutoSize = false;
            this.tbZoom.BackColor = System.Drawing.Color.Transparent;
            this.tbZoom.BackColorInternal = System.Drawing.Color.Transparent;
            this.tbZoom.ButtonSettings.ButtonSize = new System.Drawing.Size(15, 15);
            this.tbZoom.ButtonSettings.ShowIncrementButtons = Infragistics.Win.DefaultableBoolean.True;
            this.tbZoom.LargeChange = 100;
            this.tbZoom.Location = new System.Drawing.Point(612, 3);
            this.tbZoom.MaxValue = 150;
            appearance1.BackColor = System.Drawing.Color.DimGray;
            this.tbZoom.MidpointSettings.Appearance = appearance1;
            this.tbZoom.MidpointSettings.Value = 100;
            this.tbZoom.MinValue = 40;
            this.tbZoom.Name = "tbZoom";
            this.tbZoom.Padding = new System.Drawing.Size(0, 0);
            this.tbZoom.Size = new System.Drawing.Size(120, 15);
            this.tbZoom.SmallChange = 10;
            this.tbZoom.TabIndex = 3;
            this.tbZoom.TickmarkSettingsMajor.TrackOffset = 1;
            appearance2.BackColor = System.Drawing.Color.Silver;
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            this.tbZoom.TrackAppearance = appearance2;
            this.tbZoom.Value = 100;
            this.tbZoom.ValueObject = 100;
            // 
            // lblPageNum
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            appearance3.BorderColor = System.Drawing.Color.Gray;
            appearance3.FontData.SizeInPoints = 20F;
            this.lblPageNum.Appearance = appearance3;
            this.lblPageNum.AutoSize = true;
            this.lblPageNum.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblPageNum.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblPageNum.Location = new System.Drawing.Point(507, 246);
            this.lblPageNum.Name = "lblPageNum";
            this.lblPageNum.Size = new System.Drawing.Size(59, 38);
            this.lblPageNum.TabIndex = 2;
            this.lblPageNum.Text = "123";
            this.lblPageNum.Visible = false;
            // 
            // ttManager
            // 
            this.ttManager.ContainingControl = this;
            // 
            // UCRtfView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.lblPageNum);
            this.Controls.Add(this.scrollHoriz);
            this.Controls.Add(this.scrollVert);
            this.Name = "UCRtfView";
            this.Size = new System.Drawing.Size(683, 548);
            ((System.ComponentModel.ISupportInitialize)(this.scrollVert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scrollHoriz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.UltraWinScrollBar.UltraScrollBar scrollVert;
        private Infragistics.Win.UltraWinScrollBar.UltraScrollBar scrollHoriz;
        private Infragistics.Win.UltraWinEditors.UltraTrackBar tbZoom;
        private Infragistics.Win.Misc.UltraLabel lblPageNum;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ttManager;
    }
}
