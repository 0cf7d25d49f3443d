// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
namespace FastReport
{
    /// <summary>A value of any type, as report parameters hold them.</summary>
    public struct Variant
    {
        public Variant(object value) { Value = value; }

        public object Value { get; set; }

        public override string ToString() { return System.Convert.ToString(Value); }
    }
}
