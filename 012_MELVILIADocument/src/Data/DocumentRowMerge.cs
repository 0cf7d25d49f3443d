using System;

namespace MELVILIA.Document.Data
{
  /// <summary>
  /// Describes a merged block of cells, counted in columns and rows; each field is a byte, so 0 to
  /// 255.
  /// </summary>
  [Serializable]
  public class DocumentRowMerge : IComparable<DocumentRowMerge>
  {
    public byte ColStart { get; set; }

    public byte ColLength { get; set; }

    public byte RowStart { get; set; }

    public byte RowLength { get; set; }

    public bool IsDataField { get; set; }
    public string Text { get; set; }

    /// <summary>
    /// Compares the current object with another object of the same type.
    /// </summary>
    /// <returns>
    /// A value that indicects the relative order of the objects being compared. The return value has the following meanings: Value Meaning Less than zero This object is less than the <paramref name="other"/> parameter.Zero This object is equal to <paramref name="other"/>. Greater than zero This object is greater than <paramref name="other"/>. 
    /// </returns>
    /// <param name="other">An object to compare with this object.</param>
    public int CompareTo(DocumentRowMerge other)
    {
      if (other == null) return 1;

      var diff = ColStart.CompareTo(other.ColStart);
      if (diff != 0) return diff;

      diff = ColLength.CompareTo(other.ColLength);
      if (diff != 0) return diff;

      diff = RowStart.CompareTo(other.RowStart);
      if (diff != 0) return diff;

      diff = RowLength.CompareTo(other.RowLength);
      if (diff != 0) return diff;

      diff = IsDataField.CompareTo(other.IsDataField);
      if (diff != 0) return diff;

      // Culture-sensitive comparison, so the order can vary with the current culture.
      diff = String.Compare(Text, other.Text);
      return diff;
    }
  }
}
