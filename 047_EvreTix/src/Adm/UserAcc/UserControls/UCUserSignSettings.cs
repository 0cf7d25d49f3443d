/*
 * A WinForms panel for a user's signature-set settings, with four Infragistics check boxes: view
 * for incoming documents, view for outgoing documents, create and delete. Unlike the other panels,
 * the boxes are private fields, but each still carries a CtrlUsing attribute naming its
 * SettingsType value. After the layout is built, the constructor subscribes to the base class's
 * MethodSetChBsCall so that a single call can tick or clear all four.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface.Adm;
namespace EvreTix.Adm.UserAcc.UserControls
{
    public class UCUserSignSettings : CommonClass
    {
        private IContainer components;
        private UltraGroupBox ctrlTitle;
        [CtrlUsing(SettingsType.cSignUserInputView)]
        private UltraCheckEditor cbInputView;
        [CtrlUsing(SettingsType.cSignUserOutputView)]
        private UltraCheckEditor cbOutputView;
        [CtrlUsing(SettingsType.cSignUserCreate)]
        private UltraCheckEditor cbCreate;
        [CtrlUsing(SettingsType.cSignUserDelete)]
        private UltraCheckEditor cbDelete;

        public UCUserSignSettings()
        {
            InitializeComponent();
            MethodSetChBsCall += uCUserSignSettings_MethodSetChBsCall;
        }

        /// <summary>
        /// Sets every UltraCheckEditor directly inside ctrlTitle to check. These boxes have no
        /// dependency handlers, so each one ends up with exactly the value passed.
        /// </summary>
        private void uCUserSignSettings_MethodSetChBsCall(bool check)
        {
            foreach (var constrl in ctrlTitle.Controls)
            {
                if (constrl is UltraCheckEditor ctrl)
                    ctrl.Checked = check;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// These boxes have fixed sizes with no AutoSize, and are stacked 26 pixels apart starting
        /// at y = 19.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlTitle = new UltraGroupBox();
            this.cbDelete = new UltraCheckEditor();
            this.cbCreate = new UltraCheckEditor();
            this.cbOutputView = new UltraCheckEditor();
            this.cbInputView = new UltraCheckEditor();
            ((ISupportInitialize)this.ctrlTitle).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((ISupportInitialize)this.cbDelete).BeginInit();
            ((ISupportInitialize)this.cbCreate).BeginInit();
            ((ISupportInitialize)this.cbOutputView).BeginInit();
            ((ISupportInitialize)this.cbInputView).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.cbDelete);
            this.ctrlTitle.Controls.Add(this.cbCreate);
            this.ctrlTitle.Controls.Add(this.cbOutputView);
            this.ctrlTitle.Controls.Add(this.cbInputView);
            this.ctrlTitle.Dock = DockStyle.Fill;
            this.ctrlTitle.Location = new Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new Size(562, 440);
            this.ctrlTitle.TabIndex = 0;
            this.ctrlTitle.Text = "Користувацькі налаштування комплектів підписів";
            // 
            // cbDelete
            // 
            this.cbDelete.Location = new Point(6, 97);
            this.cbDelete.Name = "cbDelete";
            this.cbDelete.Size = new Size(355, 20);
            this.cbDelete.TabIndex = 3;
            this.cbDelete.Text = "Видалення";
            // 
            // cbCreate
            // 
            this.cbCreate.Location = new Point(6, 71);
            this.cbCreate.Name = "cbCreate";
            this.cbCreate.Size = new Size(405, 20);
            this.cbCreate.TabIndex = 2;
            this.cbCreate.Text = "Створення (створення, редагування, копіювання)";
            // 
            // cbOutputView
            // 
            this.cbOutputView.Location = new Point(6, 45);
            this.cbOutputView.Name = "cbOutputView";
            this.cbOutputView.Size = new Size(418, 20);
            this.cbOutputView.TabIndex = 1;
            this.cbOutputView.Text = "Перегляд налаштувань для вихідних документів";
            // 
            // cbInputView
            // 
            this.cbInputView.Location = new Point(6, 19);
            this.cbInputView.Name = "cbInputView";
            this.cbInputView.Size = new Size(418, 20);
            this.cbInputView.TabIndex = 0;
            this.cbInputView.Text = "Перегляд налаштувань для вхідних документів";
            // 
            // UCUserSignSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "UCUserSignSettings";
            this.Size = new Size(562, 440);
            ((ISupportInitialize)this.ctrlTitle).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            ((ISupportInitialize)this.cbDelete).EndInit();
            ((ISupportInitialize)this.cbCreate).EndInit();
            ((ISupportInitialize)this.cbOutputView).EndInit();
            ((ISupportInitialize)this.cbInputView).EndInit();
            this.ResumeLayout(false);
        }
    }
}
