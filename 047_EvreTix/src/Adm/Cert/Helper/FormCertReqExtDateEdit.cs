/*
 * Shows a small dialog for choosing a certificate's start and end dates while keeping them a fixed
 * whole number of years apart. That gap comes from the range passed to the constructor. The range
 * is not allowed to begin in the past. The constructor fills both editors and the backing fields
 * before it subscribes the shared change handler. Whenever either editor changes, the handler
 * recomputes the other date and records both in the fields. After the dialog closes, the caller
 * reads the result through GetDateStart and GetDateEnd.
 */
using DevExpress.Utils;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZvitClientInterface;
using ZvitInterface;
#pragma warning disable 1591

namespace EvreTix.Adm.Cert.Helper
{
    public class FormCertReqExtDateEdit : FormZBase
    {
        #region Поля

        /// <summary>
        /// Backing values that the getters return. They can differ from the editors while the user
        /// is typing an incomplete date.
        /// </summary>
        private DateTime _dtStart;
        private DateTime _dtEnd;
        /// <summary>
        /// Gap in calendar years that every edit preserves.
        /// </summary>
        private int yeardiff;

        private System.ComponentModel.IContainer components;
        private UltraDateTimeEditor dteDateFrom;
        private UltraDateTimeEditor dteDateTo;
        private SimpleButton btOk;
        private UltraLabel ulblSt;
        private UltraLabel ulblEnd;
        private SimpleButton ultraButton1;

        #endregion

        #region Конструктор
        /// <summary>Конструктор</summary>
        public FormCertReqExtDateEdit(DateTime dtstart, DateTime dtend)
        {
            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.Server)
            {
                Common.UI.CustomControls.SetButtonsStyle(new[] { ultraButton1 });
            }
            dteDateFrom.Value = _dtStart = dtstart;
            dteDateTo.Value = _dtEnd = dtend;
            // Only the Year parts are subtracted, so months and days are ignored. A range ending
            // one day into the next calendar year gives 1, and one from the same day to three
            // years later gives 3.
            yeardiff = dtend.Year - dtstart.Year;
            // A past start is moved to today, and the end is moved so the range keeps the same
            // number of years.
            if (dtstart < DateTime.Today)
            {
                dteDateFrom.Value = _dtStart = DateTime.Today.Date;
                dteDateTo.Value = _dtEnd = DateTime.Today.Date.AddYears(yeardiff);
            }

            // Subscribing after the initial assignments keeps those assignments from running the
            // handler.
            dteDateFrom.ValueChanged += dteDate_ValueChanged;
            dteDateTo.ValueChanged += dteDate_ValueChanged;
        }

        #endregion

        #region Валидация даты
        private void dteDate_ValueChanged(object sender, EventArgs e)
        {
            var edtFrom = sender as UltraDateTimeEditor;
            DateTime dt;
            string pattern = @"\d{2}\.\d{2}\.\d{4}";

            if (edtFrom == dteDateFrom)
            {
                // While the user is typing, the OK button is disabled and nothing is recomputed
                // until the text contains a run of two digits, a dot, two digits, a dot and four
                // digits. The pattern is not anchored, so extra characters around that run still
                // match.
                if (dteDateFrom.Editor.IsInEditMode && !Regex.IsMatch(dteDateFrom.Editor.CurrentEditText.Trim(), pattern))
                {
                    btOk.Enabled = false;
                    return;
                }
                dt = (DateTime)dteDateFrom.Value;
                // The start is clamped to the current moment, including the time of day, not to
                // midnight.
                if (dt < DateTime.Now)
                {
                    dteDateFrom.Value = _dtStart = DateTime.Now;
                }
                else
                {
                    _dtStart = dt;
                }
                dteDateTo.Value = _dtEnd = _dtStart.AddYears(yeardiff);
            }
            else
            {
                if (dteDateTo.Editor.IsInEditMode && !Regex.IsMatch(dteDateTo.Editor.CurrentEditText.Trim(), pattern))
                {
                    btOk.Enabled = false;
                    return;
                }
                dt = (DateTime)dteDateTo.Value;
                // The end is checked through the start it implies, which is the end moved back by
                // yeardiff years.
                if (dt.AddYears(-yeardiff) < DateTime.Now)
                {
                    _dtEnd = DateTime.Now.AddYears(yeardiff);
                }
                else
                {
                    _dtEnd = dt;
                }
                // Whichever branch ran, the start is re-derived from the end so the pair stays
                // exactly yeardiff years apart.
                dteDateFrom.Value = _dtStart = _dtEnd.AddYears(-yeardiff);
            }
            btOk.Enabled = true;
        }
        #endregion
        #region Свойства
        /// <summary>Дата з</summary>
        /// <returns>Возвращает дату</returns>
        public DateTime GetDateStart()
        {
            // The time of day is dropped here because the clamping above can store DateTime.Now
            // with hours and minutes.
            return new DateTime(_dtStart.Year, _dtStart.Month, _dtStart.Day);
        }

        /// <summary>Дата по</summary>
        /// <returns>Возвращает дату</returns>
        public DateTime GetDateEnd()
        {
            return new DateTime(_dtEnd.Year, _dtEnd.Month, _dtEnd.Day);
        }

        #endregion

        #region Состояние объекта

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dteDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dteDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.ulblSt = new Infragistics.Win.Misc.UltraLabel();
            this.ulblEnd = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateTo)).BeginInit();
            this.SuspendLayout();
            //
            // dteDateFrom
            //
            this.dteDateFrom.DateTime = new System.DateTime(2017, 2, 13, 0, 0, 0, 0);
            this.dteDateFrom.Location = new System.Drawing.Point(153, 8);
            this.dteDateFrom.Name = "dteDateFrom";
            this.dteDateFrom.Size = new System.Drawing.Size(108, 21);
            this.dteDateFrom.TabIndex = 3;
            this.dteDateFrom.Value = new System.DateTime(2017, 2, 13, 0, 0, 0, 0);
            //
            // dteDateTo
            //
            this.dteDateTo.DateTime = new System.DateTime(2017, 2, 13, 0, 0, 0, 0);
            this.dteDateTo.Location = new System.Drawing.Point(153, 35);
            this.dteDateTo.Name = "dteDateTo";
            this.dteDateTo.Size = new System.Drawing.Size(108, 21);
            this.dteDateTo.TabIndex = 4;
            this.dteDateTo.Value = new System.DateTime(2017, 2, 13, 0, 0, 0, 0);
            //
            // btOk
            //
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(119, 71);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(68, 23);
            this.btOk.TabIndex = 5;
            this.btOk.Text = "ОК";
            //
            // ulblSt
            //
            this.ulblSt.AutoSize = true;
            this.ulblSt.Location = new System.Drawing.Point(10, 16);
            this.ulblSt.Name = "ulblSt";
            this.ulblSt.Size = new System.Drawing.Size(78, 14);
            this.ulblSt.TabIndex = 13;
            this.ulblSt.Text = "Дата початку:";
            //
            // ulblEnd
            //
            this.ulblEnd.AutoSize = true;
            this.ulblEnd.Location = new System.Drawing.Point(10, 39);
            this.ulblEnd.Name = "ulblEnd";
            this.ulblEnd.Size = new System.Drawing.Size(102, 14);
            this.ulblEnd.TabIndex = 14;
            this.ulblEnd.Text = "Дата завершення:";
            //
            // ultraButton1
            //
            this.ultraButton1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraButton1.Appearance.Options.UseFont = true;
            this.ultraButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButton1.Location = new System.Drawing.Point(193, 71);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(68, 23);
            this.ultraButton1.TabIndex = 15;
            this.ultraButton1.Text = "Скасувати";
            //
            // FormCertReqExtDateEdit
            //
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 110);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.ulblEnd);
            this.Controls.Add(this.ulblSt);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.dteDateTo);
            this.Controls.Add(this.dteDateFrom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCertReqExtDateEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Дата початку дії сертифіката";
            ((System.ComponentModel.ISupportInitialize)(this.dteDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateTo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
