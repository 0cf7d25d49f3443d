/*
 * Plain data holder with a Left/Top/Width/Height rectangle, a row, type and text, an internal
 * cursor flag, and a draw flag that starts true.
 */
using System;

namespace MELVILIA.Report.Control
{
    public class ExtentionObject
    {
        public bool draw = true;

        public float Left;

        public float Top;

        public float Width;

        public float Height;

        public int row;

        public ExtentionObjectType Type;

        public string Text;

        internal bool SetCursor;

        public ExtentionObject()
        {         
        }
    }
}
