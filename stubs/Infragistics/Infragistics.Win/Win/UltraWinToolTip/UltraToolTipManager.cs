// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolTip.UltraToolTipManager): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolTip
{
    /// <summary>Shows each control's tool tip when the mouse rests on it.</summary>
    public class UltraToolTipManager : UltraComponentControlManagerBase
    {
        private readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();
        private readonly Dictionary<Control, UltraToolTipInfo> infos = new Dictionary<Control, UltraToolTipInfo>();

        public UltraToolTipManager() { }

        public UltraToolTipManager(IContainer container)
        {
            container.Add(this);
        }

        public int InitialDelay { get { return tip.InitialDelay; } set { tip.InitialDelay = value; } }
        public int AutoPopDelay { get { return tip.AutoPopDelay; } set { tip.AutoPopDelay = value; } }
        public ToolTipDisplayStyle DisplayStyle { get; set; }
        public TextRenderingMode TextRenderingMode { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();

        /// <summary>Sets the tool tip a control shows.</summary>
        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            infos[control] = info;
            tip.IsBalloon = DisplayStyle == ToolTipDisplayStyle.BalloonTip;
            tip.SetToolTip(control, info == null || info.Enabled == DefaultableBoolean.False || !Enabled ? null : info.ToolTipText);
        }

        /// <summary>
        /// Edits to an info reach the hover tip only through SetUltraToolTip, which reads its text
        /// once; an info created here for a control with no entry is never passed on, so setting
        /// its ToolTipText shows nothing, unlike Infragistics, where such edits take effect.
        /// </summary>
        public UltraToolTipInfo GetUltraToolTip(Control control)
        {
            UltraToolTipInfo info;
            if (!infos.TryGetValue(control, out info))
            {
                info = new UltraToolTipInfo();
                infos[control] = info;
            }
            return info;
        }

        public void ShowToolTip(Control control)
        {
            UltraToolTipInfo info = GetUltraToolTip(control);
            tip.ToolTipTitle = info.ToolTipTitle ?? string.Empty;
            tip.Show(info.ToolTipText ?? string.Empty, control, 0, control.Height, tip.AutoPopDelay);
        }

        public void ShowToolTip(Control control, Point location)
        {
            UltraToolTipInfo info = GetUltraToolTip(control);
            tip.Show(info.ToolTipText ?? string.Empty, control, control.PointToClient(location), tip.AutoPopDelay);
        }

        public void HideToolTip()
        {
            foreach (Control control in infos.Keys) tip.Hide(control);
        }

        public string ToolTipTitle { get { return tip.ToolTipTitle; } set { tip.ToolTipTitle = value ?? string.Empty; } }
        public Appearance ToolTipTitleAppearance { get; set; } = new Appearance();
        public ToolTipTextStyle ToolTipTextStyle { get; set; }
        public bool IsToolTipVisible() { return tip.Active && infos.Count > 0; }
    }
}
