/*
 * Dialog that asks for a date interval using two date editors in dd.MM.yyyy format and a button
 * that closes the form with OK, which Enter also triggers. After the dialog closes, the caller
 * reads the bounds through GetStart and GetEnd, both of which drop the time of day.
 */
using System;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// Форма для вибора дати
    /// </summary>
    public class FormSelectDate : FormZBase
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteStart;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteEnd;
        private DevExpress.XtraEditors.SimpleButton dChoose;

        public FormSelectDate()
        {
            InitializeComponent();
            CenterToScreen();

            udteStart.DateTime = DateTime.Now.AddMonths(-1);
        }

        public DateTime GetStart()
        {
            // Date strips the time, so the caller gets midnight of the chosen day.
            return udteStart.DateTime.Date;
        }

        public DateTime GetEnd()
        {
            return udteEnd.DateTime.Date;
        }

        private void FormSelectDate_Shown(object sender, EventArgs e)
        {
            // Re-centers once the form first appears, repeating the constructor's call.
            CenterToScreen();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
     
            // OnLoad runs after the constructor, so before display the interval becomes four days
            // before today through today.
            udteStart.DateTime = DateTime.Now.Date.AddDays(-4);
            udteEnd.DateTime = DateTime.Now.Date;
        }

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this form, so the null check keeps disposal from
            // failing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            udteStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            udteEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            dChoose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)udteStart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)udteEnd).BeginInit();
            SuspendLayout();
            // 
            // udteStart
            // 
            udteStart.FormatString = "dd.MM.yyyy";
            udteStart.Location = new System.Drawing.Point(12, 33);
            udteStart.Name = "udteStart";
            udteStart.Size = new System.Drawing.Size(144, 21);
            udteStart.TabIndex = 0;
            // 
            // udteEnd
            // 
            udteEnd.FormatString = "dd.MM.yyyy";
            udteEnd.Location = new System.Drawing.Point(213, 33);
            udteEnd.Name = "udteEnd";
            udteEnd.Size = new System.Drawing.Size(144, 21);
            udteEnd.TabIndex = 1;
            // 
            // dChoose
            // 
            dChoose.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dChoose.Appearance.Options.UseFont = true;
            dChoose.AutoWidthInLayoutControl = true;
            dChoose.DialogResult = DialogResult.OK;
            dChoose.ImeMode = ImeMode.NoControl;
            dChoose.Location = new System.Drawing.Point(274, 71);
            dChoose.Name = "dChoose";
            dChoose.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            dChoose.Size = new System.Drawing.Size(83, 23);
            dChoose.TabIndex = 2;
            dChoose.Text = "Обрати";
            // 
            // FormSelectDate
            // 
            AcceptButton = dChoose;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 106);
            Controls.Add(dChoose);
            Controls.Add(udteEnd);
            Controls.Add(udteStart);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormSelectDate";
            Text = "Інтервал виписки документів";
            Shown += new EventHandler(FormSelectDate_Shown);
            ((System.ComponentModel.ISupportInitialize)udteStart).EndInit();
            ((System.ComponentModel.ISupportInitialize)udteEnd).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
