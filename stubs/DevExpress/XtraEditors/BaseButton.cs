// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace DevExpress.XtraEditors
{
    /// <summary>A push button: draws its text, clicks on mouse or keyboard, and hands its DialogResult to the form.</summary>
    public class BaseButton : BaseStyleControl, IButtonControl
    {
        private bool isDefault;
        private bool pressed;
        private bool hovered;

        public BaseButton()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true);
            TabStop = true;
        }

        public DialogResult DialogResult { get; set; }

        public void NotifyDefault(bool value)
        {
            isDefault = value;
            Invalidate();
        }

        public void PerformClick()
        {
            if (CanSelect || Enabled)
                OnClick(EventArgs.Empty);
        }

        /// <summary>
        /// The form's result as .NET's form keeps it while a click is handled: Mono's form, given a result while it is
        /// shown modally, closes at once, before a Click handler could set it back to None to keep the dialog open.
        /// </summary>
        private static readonly FieldInfo formResult = typeof(Form).GetField("dialog_result", BindingFlags.Instance | BindingFlags.NonPublic);

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            bool kept = form != null && DialogResult != DialogResult.None && form.Modal && formResult != null;
            if (kept)
                formResult.SetValue(form, DialogResult);
            else if (form != null && DialogResult != DialogResult.None)
                form.DialogResult = DialogResult;
            base.OnClick(e);
            // the result still given when the handlers are done ends the dialog
            if (kept && form.DialogResult != DialogResult.None)
                form.DialogResult = form.DialogResult;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                pressed = true;
                Focus();
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hovered = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hovered = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)
                PerformClick();
            base.OnKeyUp(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Enter || base.IsInputKey(keyData);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            PushButtonState state = !Enabled ? PushButtonState.Disabled
                : pressed ? PushButtonState.Pressed
                : isDefault ? PushButtonState.Default : PushButtonState.Normal;
            Color back = GetBackColor(pressed, hovered);
            if (back.IsEmpty)
            {
                ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, Focused && ShowFocusCues, state);
            }
            else
            {
                if (back.A < 255 && Parent != null)
                    e.Graphics.Clear(Parent.BackColor);
                using (SolidBrush brush = new SolidBrush(back))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                if (HasBorder)
                    ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
                if (Focused && ShowFocusCues)
                    ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -3, -3));
            }
            Rectangle text = ClientRectangle;
            Image image = GetImage();
            if (image != null)
            {
                int x = string.IsNullOrEmpty(Text) ? (Width - image.Width) / 2 : 4;
                e.Graphics.DrawImage(image, x, (Height - image.Height) / 2, image.Width, image.Height);
                if (x == 4)
                    text = new Rectangle(image.Width + 8, 0, Math.Max(0, Width - image.Width - 8), Height);
            }
            TextRenderer.DrawText(e.Graphics, Text, GetFont(), text, Enabled ? GetForeColor() : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        /// <summary>The colour the appearance of the present state asks for, or empty for the system look.</summary>
        protected virtual Color GetBackColor(bool isPressed, bool isHovered)
        {
            return Appearance.Options.UseBackColor ? Appearance.BackColor : Color.Empty;
        }

        protected virtual bool HasBorder
        {
            get { return true; }
        }

        protected virtual Image GetImage()
        {
            return null;
        }
    }
}
