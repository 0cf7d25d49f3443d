/*
 * Shows the results of a send or receive exchange as a vertical stack of text labels above a
 * docked footer panel. The mode passed to the constructor sets the window caption. The interface
 * methods add, insert, change or remove labels by index in _Labels. ResizeLabelsContent then
 * restacks them from the top margin and refits the form height. Each method that adds or removes
 * controls wraps the work in SuspendLayout and ResumeLayout, so the form runs one layout pass per
 * call.
 */
namespace EvreTix.Mail
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using ZvitClientInterface;
	#endregion

    public class FormExchangeOpInfo : ZvitClientInterface.FormZBase, IExchangeOpInfo
	{
        /// <summary>
        /// Top and left margins in pixels for the first label; ResizeLabelsContent also starts
        /// restacking from here.
        /// </summary>
        private const int TOP_POS = 12;
        private const int LEFT_POS = 12;

        /// <summary>
        /// Set only by the mode constructor; Send gives the send caption, and every other value
        /// gives the receive caption.
        /// </summary>
        private EExchangeFormMode _FormMode;
        /// <summary>
        /// Labels in on-screen order from top to bottom; ResizeLabelsContent positions them by this
        /// order, so list order and vertical order must match.
        /// </summary>
        private List<UltraLabel> _Labels;
        private System.ComponentModel.IContainer components;
		#region Construction and destruction

        private FormExchangeOpInfo()
            : base()
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            _Labels = new List<UltraLabel>();
		}

        private FormExchangeOpInfo(EExchangeFormMode formMode)
            : this()
        {
            _FormMode = formMode;
            if (_FormMode == EExchangeFormMode.Send)
            {
                Text = "Результат відправки";
            }
            else
            {
                Text = "Результат прийому повідомлень";
            }
        }

		#endregion Construction and destruction

        #region IExchangeOpInfo Members

        public void AddStatusText(string text)
        {
            // Null and empty strings are both rejected with ArgumentException.
            if (text == null || String.IsNullOrEmpty(text))
            {
                throw new ArgumentException("Parameter 'text' cannot be null");
            }
            Point pt = new Point(LEFT_POS, TOP_POS);
            // With no labels the new one goes at the margins. Otherwise it goes 6 pixels below the
            // last label, e.g. last at Y 12 with height 14 gives Y 32. The form height is not
            // refitted here.
            if (_Labels.Count > 0)
            {
                pt = new Point(pt.X, _Labels[_Labels.Count - 1].Location.Y + _Labels[_Labels.Count - 1].Height + 6);
            }
            UltraLabel lb = new UltraLabel();
            try
            {
                SuspendLayout();
                lb.AutoSize = true;
                lb.Location = pt;
                lb.Size = new System.Drawing.Size(60, this.Width - 24);
                lb.Text = text;
                this.Controls.Add(lb);
                _Labels.Add(lb);
            }
            finally
            {
                // ResumeLayout(false) skips the immediate layout, and PerformLayout then runs one
                // pass over all changes made inside the try.
                ResumeLayout(false);
                this.PerformLayout();
            }
        }

        public void InsertStatusText(string text, int index)
        {
            // Index 0 is accepted even on an empty list, so the first label can be inserted. Any
            // positive index must be below Count: with 3 labels, 0 to 2 pass, while 3 or more, and
            // any negative index, throw.
            if (index >= _Labels.Count && index > 0 || index < 0)
            {
                throw new IndexOutOfRangeException("Index outside the bounds of the status text list");
            }
            if (text == null || String.IsNullOrEmpty(text))
            {
                throw new ArgumentException("Parameter 'text' cannot be null");
            }
            Point pt = new Point(LEFT_POS, TOP_POS);
            // Index 0 keeps the top-margin point, and a positive index takes the location of the
            // label being pushed down. ResizeLabelsContent restacks all labels afterwards anyway.
            if (index > 0)
            {
                pt = _Labels[index].Location;
            }
            UltraLabel lb = new UltraLabel();
            try
            {
                SuspendLayout();
                lb.AutoSize = true;
                lb.Location = pt;
                lb.Size = new System.Drawing.Size(60, 14);
                lb.Text = text;
                this.Controls.Add(lb);
                _Labels.Insert(index, lb);
                ResizeLabelsContent();
            }
            finally
            {
                ResumeLayout(false);
                this.PerformLayout();
            }
        }

        public void ChangeStatusText(int index, string text)
        {
            if (index >= _Labels.Count && index > 0 || index < 0)
            {
                throw new IndexOutOfRangeException("Index outside the bounds of the status text list");
            }
            if (text == null || String.IsNullOrEmpty(text))
            {
                throw new ArgumentException("Parameter 'text' cannot be null");
            }
            // Changing text can change an AutoSize label's height, so the stack and the form
            // height are recomputed.
            _Labels[index].Text = text;
            ResizeLabelsContent();
        }

        public void RemoveStatusText(int index)
        {
            if (index >= _Labels.Count && index > 0 || index < 0)
            {
                throw new IndexOutOfRangeException("Index outside the bounds of the status text list");
            }
            // The label is disposed, then dropped from the list and the form's controls, and the
            // remaining labels close the gap when restacked.
            UltraLabel lb = _Labels[index];
            try
            {
                SuspendLayout();
                lb.Dispose();
                _Labels.Remove(lb);
                this.Controls.Remove(lb);
                ResizeLabelsContent();
            }
            finally
            {
                ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// Restacks the labels from the top margin with a 6-pixel gap and fits the form height to
        /// them. Example: two labels 14 high sit at Y 12 and 32 and pt.Y ends at 52. With the
        /// 39-high footer the client height becomes 52 + 39 + 6 = 97.
        /// </summary>
        private void ResizeLabelsContent()
        {
            Point pt = new Point(LEFT_POS, TOP_POS);
            foreach (UltraLabel lb in _Labels)
            {
                lb.Location = pt;
                // Reads Y back from the label just moved, so each next label starts 6 pixels below
                // the previous bottom edge.
                pt = new Point(pt.X, lb.Location.Y + lb.Height + 6);
            }
            // Clearing MinimumSize first lets ClientSize shrink below the previous minimum. The
            // new size then becomes the minimum, so the user cannot make the form shorter than its
            // content.
            this.MinimumSize = System.Drawing.Size.Empty;
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, pt.Y + uPanelFooter.Height + 6);
            this.MinimumSize = new System.Drawing.Size(this.Width, this.Height);
        }

        #endregion

        #region Windows Forms Designer generated code
		#region Clean up any resources being used
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion

		#region InitializeComponent()
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
            this.uPanelFooter = new Infragistics.Win.Misc.UltraPanel();
            this.uBtClose = new DevExpress.XtraEditors.SimpleButton();
            this.uPanelFooter.ClientArea.SuspendLayout();
            this.uPanelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // uPanelFooter
            // 
            // 
            // uPanelFooter.ClientArea
            // 
            this.uPanelFooter.ClientArea.Controls.Add(this.uBtClose);
            this.uPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uPanelFooter.Location = new System.Drawing.Point(0, 63);
            this.uPanelFooter.Name = "uPanelFooter";
            this.uPanelFooter.Size = new System.Drawing.Size(384, 39);
            this.uPanelFooter.TabIndex = 2;
            // 
            // uBtClose
            // 
            this.uBtClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.uBtClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uBtClose.Appearance.Options.UseFont = true;
            this.uBtClose.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.uBtClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uBtClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.uBtClose.Location = new System.Drawing.Point(305, 8);
            this.uBtClose.Name = "uBtClose";
            this.uBtClose.Size = new System.Drawing.Size(75, 23);
            this.uBtClose.TabIndex = 1;
            this.uBtClose.Text = "Скасувати";
            // 
            // FormExchangeOpInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 102);
            this.Controls.Add(this.uPanelFooter);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 140);
            this.Name = "FormSendingReceivingInfo";
            this.Text = "Результат";
            this.uPanelFooter.ClientArea.ResumeLayout(false);
            this.uPanelFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#endregion
		#region Vars declaration
		#region Controls declaration
        /// <summary>
        /// Docked at the bottom; its height is added under the labels when the form height is
        /// computed.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel uPanelFooter;
        private DevExpress.XtraEditors.SimpleButton uBtClose;
		#endregion
		#endregion
    }
}
