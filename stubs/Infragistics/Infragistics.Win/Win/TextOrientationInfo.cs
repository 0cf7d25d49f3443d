// Stand-in for the Infragistics control suite (Infragistics.Win.TextOrientationInfo): only the members the project calls.
using System;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>The angle and flow of a text.</summary>
    public class TextOrientationInfo
    {
        public TextOrientationInfo(int degrees, TextFlowDirection flowDirection)
        {
            Degrees = degrees;
            FlowDirection = flowDirection;
        }

        public int Degrees { get; set; }
        public TextFlowDirection FlowDirection { get; set; }

        public static TextOrientationInfo Horizontal
        {
            get { return new TextOrientationInfo(0, TextFlowDirection.Horizontal); }
        }
    }
}
