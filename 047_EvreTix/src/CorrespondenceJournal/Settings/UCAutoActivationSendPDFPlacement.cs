/*
 * Hosts a schedule-picking control for sending PDFs: a button opens the hidden hour plan as a
 * popup, a second button empties the chosen hours, and a label lists the chosen hours. When the
 * plan raises Changed, the label text is rebuilt from its SelectedHours and the control raises its
 * own Changed for callers. When the calendar button auto-sizes, the label is moved to start at the
 * button's right edge and fill the remaining width.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace EvreTix.CorrespondenceJournal.Settings
{
    public class UCAutoActivationSendPDFPlacement : UserControl
    {
        private System.ComponentModel.IContainer components;
        private UltraPanel pnlActivation;
        private UltraLabel ulWorkHours;
        private UltraPopupControlContainer pc;
        private UCActivationSendPDFPlan activationPlan;
        private DevExpress.XtraEditors.SimpleButton ubClear;
        private DevExpress.XtraEditors.SimpleButton ubCalendar;

        #region Свойства

        /// <summary>
        /// Setting this re-runs the label layout directly, so the label is placed even when
        /// toggling AutoSize leaves the button's size the same and no SizeChanged fires.
        /// </summary>
        public bool AutoSizeButton
        {
            get
            {
                return this.ubCalendar.AutoSize;
            }
            set
            {
                this.ubCalendar.AutoSize = value;
                sizeChangedExecute();
            }
        }
        #endregion
        #region Конструктор

        public UCAutoActivationSendPDFPlacement()
        {
            this.InitializeComponent();
            // Custom button styling is applied in every interop mode except SmtpClient.
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.SmtpClient)
            {
                Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { this.ubCalendar, this.ubClear });
            }

            this.activationPlan.Changed += activationPlan_Changed;
            this.ubCalendar.SizeChanged += ubCalendar_SizeChanged;
        }
        #endregion
        #region Public

        public string ButtonCaption
        {
            set
            {
                this.ubCalendar.Text = value;
            }
        }

        /// <summary>
        /// Rebuilds the label first and only then notifies subscribers, so handlers of Changed see
        /// the updated text; a null or empty hour list clears the label.
        /// </summary>
        private void activationPlan_Changed()
        {
            this.ulWorkHours.Text = activationPlan.SelectedHours != null && activationPlan.SelectedHours.Count > 0 ?
                "Години роботи: " + this.CreateRange(activationPlan.SelectedHours) : string.Empty;
            if(this.Changed != null)
            {
                this.Changed.Invoke();
            }
        }

        /// <summary>
        /// Sorts the list in place, which also reorders the caller's list (here the plan's
        /// SelectedHours), then joins each hour as a two-digit "HH:00" with ", " between items; for
        /// example [14, 9] gives "09:00, 14:00".
        /// </summary>
        private string CreateRange(List<int> hours)
        {
            if (hours == null || hours.Count == 0)
            {
                return string.Empty;
            }
            hours.Sort();
            string range = string.Empty;
            for (int i = 0; i < hours.Count; ++i)
            {
                // Добавляем текущий час
                range += hours[i] < 10 ? ("0" + hours[i].ToString() + ":00") : (hours[i].ToString() + ":00");

                // Добавляем разделитель, если это не последний элемент
                if (i < hours.Count - 1)
                {
                    range += ", ";
                }
            }

            return range;
        }


        public event MethodInvoker Changed;

        /// <summary>
        /// Exposes the inner controls themselves, so callers can restyle the button or work with
        /// the plan directly.
        /// </summary>
        public DevExpress.XtraEditors.SimpleButton ButtonOpenCalendar
        {
            get
            {
                return this.ubCalendar;
            }
        }
        public UCActivationSendPDFPlan Calendar
        {
            get
            {
                return this.activationPlan;
            }
        }
        #endregion
        #region Private

        private void ubCalendar_SizeChanged(object sender, EventArgs e)
        {
            sizeChangedExecute();
        }

        /// <summary>
        /// With AutoSize off the label keeps its designer position. With it on, a button whose
        /// right edge is 175 in a 521-wide control gives a label at x 175 with width 346.
        /// </summary>
        private void sizeChangedExecute()
        {
            if (this.ubCalendar.AutoSize)
            {
                this.ulWorkHours.Location = 
                    new Point(this.ubCalendar.Bounds.Right, this.ulWorkHours.Location.Y);
                this.ulWorkHours.Width = this.Width - this.ubCalendar.Bounds.Right;
            }
        }

        /// <summary>
        /// Assigns a new empty list rather than null.
        /// </summary>
        private void ubClear_Click(object sender, EventArgs e)
        {
            this.activationPlan.SelectedHours = new List<int>();
        }

        private void ubCalendar_Click(object sender, EventArgs e)
        {
            pc.Show();
        }
        #endregion

        /// <summary>
        /// The components container also owns the popup container, so it is disposed here along
        /// with the rest.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.pnlActivation = new UltraPanel();
            this.ubClear = new DevExpress.XtraEditors.SimpleButton();
            this.ubCalendar = new DevExpress.XtraEditors.SimpleButton();
            this.activationPlan = new UCActivationSendPDFPlan();
            this.ulWorkHours = new UltraLabel();
            this.pc = new UltraPopupControlContainer(this.components);
            this.pnlActivation.ClientArea.SuspendLayout();
            this.pnlActivation.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlActivation
            // 
            this.pnlActivation.ClientArea.Controls.Add(this.ubClear);
            this.pnlActivation.ClientArea.Controls.Add(this.ubCalendar);
            this.pnlActivation.ClientArea.Controls.Add(this.activationPlan);
            this.pnlActivation.ClientArea.Controls.Add(this.ulWorkHours);
            this.pnlActivation.Dock = DockStyle.Fill;
            this.pnlActivation.Location = new Point(0, 0);
            this.pnlActivation.Name = "pnlActivation";
            this.pnlActivation.Size = new Size(521, 56);
            this.pnlActivation.TabIndex = 60;
            // 
            // ubClear
            // 
            this.ubClear.Appearance.Font = new Font("Segoe UI", 9F);
            this.ubClear.Appearance.Options.UseFont = true;
            this.ubClear.Location = new Point(14, 28);
            this.ubClear.Name = "ubClear";
            this.ubClear.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubClear.Size = new Size(161, 24);
            this.ubClear.TabIndex = 40;
            this.ubClear.Text = "Очистити розпорядок";
            this.ubClear.Click += new EventHandler(this.ubClear_Click);
            // 
            // ubCalendar
            // 
            this.ubCalendar.Appearance.Font = new Font("Segoe UI", 9F);
            this.ubCalendar.Appearance.Options.UseFont = true;
            this.ubCalendar.Location = new Point(14, 3);
            this.ubCalendar.Name = "ubCalendar";
            this.ubCalendar.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCalendar.Size = new Size(161, 24);
            this.ubCalendar.TabIndex = 36;
            this.ubCalendar.Text = "Розпорядок відправки";
            this.ubCalendar.Click += new EventHandler(this.ubCalendar_Click);
            // 
            // activationPlan
            // 
            this.activationPlan.Location = new Point(532, 49);
            this.activationPlan.Name = "activationPlan";
            this.activationPlan.SelectedHours = null;
            this.activationPlan.Size = new Size(209, 174);
            this.activationPlan.TabIndex = 39;
            this.activationPlan.Visible = false;
            // 
            // ulWorkHours
            // 
            this.ulWorkHours.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ulWorkHours.Location = new Point(179, 8);
            this.ulWorkHours.Name = "ulWorkHours";
            this.ulWorkHours.Size = new Size(339, 44);
            this.ulWorkHours.TabIndex = 38;
            // 
            // pc
            // 
            this.pc.PopupControl = this.activationPlan;
            // 
            // UCAutoActivationSendPDFPlacement
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlActivation);
            this.Name = "UCAutoActivationSendPDFPlacement";
            this.Size = new Size(521, 56);
            this.pnlActivation.ClientArea.ResumeLayout(false);
            this.pnlActivation.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
