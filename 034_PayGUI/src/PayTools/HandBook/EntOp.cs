/*
 * Shows a modal picker that hosts one page control in a tab and returns that page's selected rows.
 * Run builds the page, seeds it with the current id and docks it via AttachControl. On OK it asks
 * the page for its result table; on any other close it returns an empty table of the same type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using ZvitClientInterface;
using ZvitInterface;
using EvreTix;
using PayData;
using static PayData.HB;
using DevExpress.XtraEditors;

namespace PayGUI.PayTools.HandBook
{
    public class EntOp : FormZBase
    {
        private System.ComponentModel.IContainer components = null;
        private UltraPanel ultraPanelOper;
        private UltraPanel upButton;
        private SimpleButton btCancel;
        private SimpleButton btOk;
        private UltraTabControl utcEntOp;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;

        public EntOp()
        {
            InitializeComponent();
            // Outside standalone mode only the cancel button gets the shared style; the OK button
            // keeps the designer look.
            if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.STANDALONE)
            {
                Common.UI.CustomControls.SetButtonsStyle(new SimpleButton[] { btCancel });
            }
        }

        /// <summary>
        /// Never returns null, so a cancelled dialog yields an empty table and callers can check
        /// the row count instead of null.
        /// </summary>
        public static ENTOPDataTable Run(long current)
        {
            ENTOPDataTable _curent = new ENTOPDataTable();

            UCEntOp uce = new UCEntOp(null);
            uce._Current = current;

            using (EntOp eo = new EntOp())
            {
                eo.AttachControl(uce);

                if (eo.ShowDialog() == DialogResult.OK)
                {
                    return uce.GetTabEntOp();
                }
                else
                {
                    return _curent;
                }
            }
        }

        public void AttachControl(UserControl ctrl)
        {
            // Inserting at Tabs.Count appends, so with the single call from Run the page becomes
            // the only tab.
            UltraTab tab = utcEntOp.Tabs.Insert(utcEntOp.Tabs.Count);
            ITabUserControl tc = ctrl as ITabUserControl;

            // A control without ITabUserControl still gets a tab, but with no caption.
            if (tc != null)
            {
                tab.Text = tc.Caption;
                tab.ToolTipText = tc.Caption;
                tab.AllowClosing = DefaultableBoolean.True;
            }

            ctrl.Parent = tab.TabPage;
            ctrl.Dock = DockStyle.Fill;
            ctrl.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraPanelOper = new UltraPanel();
            this.upButton = new UltraPanel();
            this.btCancel = new SimpleButton();
            this.btOk = new SimpleButton();
            this.utcEntOp = new UltraTabControl();
            this.utcEntOp.DrawFilter = new TabDrawFilter();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.ultraPanelOper.ClientArea.SuspendLayout();
            this.ultraPanelOper.SuspendLayout();
            this.upButton.ClientArea.SuspendLayout();
            this.upButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcEntOp)).BeginInit();
            this.utcEntOp.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanelOper
            // 
            this.ultraPanelOper.BorderStyle = UIElementBorderStyle.Solid;
            this.ultraPanelOper.ClientArea.Controls.Add(this.upButton);
            this.ultraPanelOper.Dock = DockStyle.Bottom;
            this.ultraPanelOper.Location = new Point(0, 406);
            this.ultraPanelOper.Name = "ultraPanelOper";
            this.ultraPanelOper.Size = new Size(701, 34);
            this.ultraPanelOper.TabIndex = 134;
            this.ultraPanelOper.TabStop = false;
            // 
            // upButton
            // 
            this.upButton.ClientArea.Controls.Add(this.btCancel);
            this.upButton.ClientArea.Controls.Add(this.btOk);
            this.upButton.Dock = DockStyle.Right;
            this.upButton.Location = new Point(465, 0);
            this.upButton.Name = "upButton";
            this.upButton.Size = new Size(234, 32);
            this.upButton.TabIndex = 1;
            // 
            // btCancel
            // 
            this.btCancel.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.ImeMode = ImeMode.NoControl;
            this.btCancel.Location = new Point(124, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(100, 23);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Скасувати";
            // 
            // btOk
            // 
            this.btOk.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.DialogResult = DialogResult.OK;
            this.btOk.ImeMode = ImeMode.NoControl;
            this.btOk.Location = new Point(14, 6);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(100, 23);
            this.btOk.TabIndex = 4;
            this.btOk.Text = "Вибрати";
            // 
            // utcEntOp
            // 
            appearance1.BackColor = SystemColors.AppWorkspace;
            this.utcEntOp.Appearance = appearance1;
            this.utcEntOp.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcEntOp.Dock = DockStyle.Fill;
            this.utcEntOp.Location = new Point(0, 0);
            this.utcEntOp.Name = "utcEntOp";
            this.utcEntOp.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcEntOp.Size = new Size(701, 406);
            this.utcEntOp.Style = UltraTabControlStyle.Wizard;
            appearance2.BackColor = SystemColors.AppWorkspace;
            this.utcEntOp.TabHeaderAreaAppearance = appearance2;
            this.utcEntOp.TabIndex = 135;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new Point(0, 0);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new Size(701, 406);
            // 
            // EntOp
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(701, 440);
            this.Controls.Add(this.utcEntOp);
            this.Controls.Add(this.ultraPanelOper);
            this.Name = "EntOp";
            this.Text = "Довідник робочих операцій";
            this.ultraPanelOper.ClientArea.ResumeLayout(false);
            this.ultraPanelOper.ResumeLayout(false);
            this.upButton.ClientArea.ResumeLayout(false);
            this.upButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcEntOp)).EndInit();
            this.utcEntOp.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
