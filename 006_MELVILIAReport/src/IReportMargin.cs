using System.Runtime.Serialization;

namespace MELVILIA.Report
{
    /// <summary>The page margins of a report layout.</summary>
    public interface IReportMargin : ISerializable
    {
        float Left { get; set; }

        float Right { get; set; }

        float Top { get; set; }

        float Bottom { get; set; }
    }
}
