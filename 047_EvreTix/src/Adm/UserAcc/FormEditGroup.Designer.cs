using System;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using ZvitShared;
using ZvitInterface;
using ZvitData;
using ZvitClientInterface;
using ZvitInterface.Adm;
using DevExpress.XtraEditors;

namespace EvreTix.Adm.UserAcc
{
    partial class FormEditGroup
    {
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ugbGroupName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbGroupName;
        private SimpleButton btnAccept;
        private SimpleButton btnCancel;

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
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugbGroupName = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbGroupName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbGroupName)).BeginInit();
            this.ugbGroupName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbGroupName)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangled;
            this.ultraGroupBox1.Controls.Add(this.btnAccept);
            this.ultraGroupBox1.Controls.Add(this.btnCancel);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 58);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(562, 36);
            this.ultraGroupBox1.TabIndex = 0;
            // 
            // ugbGroupName
            // 
            this.ugbGroupName.Controls.Add(this.tbGroupName);
            this.ugbGroupName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbGroupName.Location = new System.Drawing.Point(0, 0);
            this.ugbGroupName.Name = "ugbGroupName";
            this.ugbGroupName.Size = new System.Drawing.Size(562, 58);
            this.ugbGroupName.TabIndex = 1;
            this.ugbGroupName.Text = "Назва групи:";
            // 
            // tbGroupName
            // 
            this.tbGroupName.Location = new System.Drawing.Point(12, 30);
            this.tbGroupName.MaxLength = 100;
            this.tbGroupName.Name = "tbGroupName";
            this.tbGroupName.Size = new System.Drawing.Size(540, 21);
            this.tbGroupName.TabIndex = 0;
            // 
            // btnAccept
            // 
            this.btnAccept.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnAccept.Appearance.Options.UseFont = true;
            this.btnAccept.AutoWidthInLayoutControl = true;
            this.btnAccept.Location = new System.Drawing.Point(402, 6);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btnAccept.Size = new System.Drawing.Size(75, 23);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = "ОК";
            this.btnAccept.Click += new System.EventHandler(this.BtnAcceptClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(483, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Скасувати";
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // FormEditGroup
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(562, 94);
            this.ControlBox = false;
            this.Controls.Add(this.ugbGroupName);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "FormEditGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Група";
            this.Shown += new System.EventHandler(this.FormEditGroup_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbGroupName)).EndInit();
            this.ugbGroupName.ResumeLayout(false);
            this.ugbGroupName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbGroupName)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
