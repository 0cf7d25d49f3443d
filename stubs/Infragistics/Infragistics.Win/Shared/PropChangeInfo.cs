// Stand-in for the Infragistics control suite (Infragistics.Shared.PropChangeInfo): only the members the project calls.
namespace Infragistics.Shared
{
    /// <summary>What changed: the sub-object whose property changed.</summary>
    public class PropChangeInfo
    {
        public PropChangeInfo(object source)
        {
            Source = source;
        }

        public object Source { get; private set; }
    }
}
