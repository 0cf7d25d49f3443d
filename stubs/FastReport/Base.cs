// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
namespace FastReport
{
    /// <summary>An object of a report: a band, a text or a data source, with its name.</summary>
    public class Base
    {
        public string Name { get; set; } = "";

        public Restrictions Restrictions { get; set; }

        public virtual void Delete() { }
    }
}
