using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface.Adm;

namespace EvreTix.Spr.PersonsVO
{
    public class UCAccessSprPersonVO : CommonClass
    {
        private IContainer components = null;
        private UltraGroupBox ctrlTitle;

        [CtrlUsing(SettingsType.editItem)]
        public UltraCheckEditor CbEdit;

        [CtrlUsing(SettingsType.deleteItem)]
        public UltraCheckEditor CbDelete;

        /// <summary>
        /// Элемент управления предоставления доступа
        /// </summary>
        public UCAccessSprPersonVO()
        {
            InitializeComponent();
            MethodSetChBsCall += UCAccessSprPersonVO_MethodSetCBsCall;
        }

        /// <summary>
        /// Заголовок элемента управления/предоставления доступа/отображаемый текст
        /// </summary>
        public override string TitleText
        {
            get => ctrlTitle.Text;
            set => ctrlTitle.Text = value;
        }

        private void UCAccessSprPersonVO_MethodSetCBsCall(bool check)
        {
            foreach (var ctrl in ctrlTitle.Controls)
            {
                if (ctrl is UltraCheckEditor control)
                {
                    control.Checked = check;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ctrlTitle = new UltraGroupBox();
            CbEdit = new UltraCheckEditor();
            CbDelete = new UltraCheckEditor();
            ((ISupportInitialize)ctrlTitle).BeginInit();
            ctrlTitle.SuspendLayout();
            ((ISupportInitialize)CbEdit).BeginInit();
            ((ISupportInitialize)CbDelete).BeginInit();
            SuspendLayout();
            // 
            // ctrlTitle
            // 
            ctrlTitle.Controls.Add(CbEdit);
            ctrlTitle.Controls.Add(CbDelete);
            ctrlTitle.Dock = DockStyle.Fill;
            ctrlTitle.Location = new System.Drawing.Point(0, 0);
            ctrlTitle.Name = "ctrlTitle";
            ctrlTitle.Size = new System.Drawing.Size(469, 215);
            ctrlTitle.TabIndex = 1;
            ctrlTitle.Text = "Заголовок элемента управления:";
            // 
            // CbEdit
            // 
            CbEdit.AutoSize = true;
            CbEdit.Location = new System.Drawing.Point(10, 23);
            CbEdit.Name = "CbEdit";
            CbEdit.Size = new System.Drawing.Size(216, 17);
            CbEdit.TabIndex = 9;
            CbEdit.Text = "Створення (створення, редагування)";
            // 
            // CbDelete
            // 
            CbDelete.AutoSize = true;
            CbDelete.Location = new System.Drawing.Point(10, 49);
            CbDelete.Name = "CbDelete";
            CbDelete.Size = new System.Drawing.Size(79, 17);
            CbDelete.TabIndex = 8;
            CbDelete.Text = "Видалення";
            // 
            // UCAccessSprPersonVO
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ctrlTitle);
            Name = "UCAccessSprPersonVO";
            Size = new System.Drawing.Size(469, 215);
            ((ISupportInitialize)ctrlTitle).EndInit();
            ctrlTitle.ResumeLayout(false);
            ctrlTitle.PerformLayout();
            ((ISupportInitialize)CbEdit).EndInit();
            ((ISupportInitialize)CbDelete).EndInit();
            ResumeLayout(false);
        }
    }
}
