/*
 * Sends a typed request body to a chosen API path and shows the reply. The user picks a path in
 * the combo, types the body and clicks send. The handler appends the path to a fixed base address,
 * posts the body as UTF-8 bytes through the environment's web support service, and writes the
 * decoded reply to the response editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using ZvitInterface;
using ZvitClientInterface.Client;
using MELVILIA.Config;

namespace EvreTix
{
    public class UCTestApiBratavex : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private UltraButton ultraButton1;
        private UltraTextEditor uTEresponse;
        private UltraTextEditor uTErequest;
        private UltraComboEditor uCEapi;

        public UCTestApiBratavex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the send button's Click; with an empty path or body it does nothing and the
        /// previous reply stays.
        /// </summary>
        private void uTEresponse_ValueChanged(object sender, EventArgs e)
        {
            IWebSupport webSupport = MELVILIAEnvironment.GetObject<IWebSupport>();
            string url = "https://api-test.example/";
            if (!string.IsNullOrEmpty(uCEapi.Text) && !string.IsNullOrEmpty(uTErequest.Text))
            {
                url += uCEapi.Text;
                byte[] response = webSupport.TransferToBratavex(Globals.UserID, url, Encoding.UTF8.GetBytes(uTErequest.Text));
                uTEresponse.Text = Encoding.UTF8.GetString(response);
            }
        }

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this branch is
            // skipped.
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.uTEresponse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTErequest = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uCEapi = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.uTEresponse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTErequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEapi)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(47, 257);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(90, 23);
            this.ultraButton1.TabIndex = 8;
            this.ultraButton1.Text = "send";
            // 
            // uTEresponse
            // 
            this.uTEresponse.Location = new System.Drawing.Point(47, 293);
            this.uTEresponse.Multiline = true;
            this.uTEresponse.Name = "uTEresponse";
            this.uTEresponse.Size = new System.Drawing.Size(402, 152);
            this.uTEresponse.TabIndex = 7;
            this.ultraButton1.Click += new System.EventHandler(this.uTEresponse_ValueChanged);
            // 
            // uTErequest
            // 
            this.uTErequest.Location = new System.Drawing.Point(47, 85);
            this.uTErequest.Multiline = true;
            this.uTErequest.Name = "uTErequest";
            this.uTErequest.Size = new System.Drawing.Size(402, 152);
            this.uTErequest.TabIndex = 6;
            // 
            // uCEapi
            // 
            this.uCEapi.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem1.DisplayText = "Api/Account/Exist";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "token";
            valueListItem3.DataValue = "ValueListItem2";
            valueListItem3.DisplayText = "Api/Account/Register";
            this.uCEapi.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uCEapi.Location = new System.Drawing.Point(47, 44);
            this.uCEapi.Name = "uCEapi";
            this.uCEapi.Size = new System.Drawing.Size(220, 21);
            this.uCEapi.TabIndex = 5;
            // 
            // UCTestApiBratavex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.uTEresponse);
            this.Controls.Add(this.uTErequest);
            this.Controls.Add(this.uCEapi);
            this.Name = "UCTestApiBratavex";
            this.Size = new System.Drawing.Size(497, 489);
            ((System.ComponentModel.ISupportInitialize)(this.uTEresponse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTErequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEapi)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
