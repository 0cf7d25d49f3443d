/*
 * Page margins held as four floats, each clamped to zero or more by its setter, and serialized
 * under the keys "left", "right", "top" and "bottom".
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace MELVILIA.Report
{
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class ReportMargin : ISerializable, IReportMargin
    {
        private float prLeft;
        private float prRight;
        private float prTop;
        private float prBottom;

        public Single Left
        {
            get { return prLeft; }
            // Negative input is stored as zero, e.g. Left = -5 gives 0; non-negative values pass
            // unchanged.
            set { prLeft = (value < 0) ? 0 : value; }
        }

        public Single Right
        {
            get { return prRight; }
            set { prRight = (value < 0) ? 0 : value; }
        }

        public Single Top
        {
            get { return prTop; }
            set { prTop = (value < 0) ? 0 : value; }
        }

        public Single Bottom
        {
            get { return prBottom; }
            set { prBottom = (value < 0) ? 0 : value; }
        }

        /// <summary>
        /// All four margins start at zero.
        /// </summary>
        public ReportMargin()
        {
        }

        public ReportMargin(SerializationInfo info, StreamingContext context)
        {
            // Assigns the fields directly, so values from the stream skip the clamp in the
            // setters.
            prLeft = info.GetSingle("left");
            prRight = info.GetSingle("right");
            prTop = info.GetSingle("top");
            prBottom = info.GetSingle("bottom");
        }

        public void GetObjectData(
            SerializationInfo info, StreamingContext context)
        {
            // Key names must match those read in the serialization constructor.
            info.AddValue("left", Left);
            info.AddValue("right", Right);
            info.AddValue("top", Top);
            info.AddValue("bottom", Bottom);
        }
    }
}
