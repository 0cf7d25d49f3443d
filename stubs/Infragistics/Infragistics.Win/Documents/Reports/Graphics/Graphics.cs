// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Graphics.Graphics): only the members the project calls.
using System;

namespace Infragistics.Documents.Reports.Graphics
{
    /// <summary>The surface a projected page draws on: a Windows graphics with a scale.</summary>
    public class Graphics
    {
        public Graphics(System.Drawing.Graphics graphics)
        {
            Inner = graphics;
        }

        public System.Drawing.Graphics Inner { get; private set; }

        public void Scale(float x, float y)
        {
            Inner.ScaleTransform(x, y);
        }
    }
}
