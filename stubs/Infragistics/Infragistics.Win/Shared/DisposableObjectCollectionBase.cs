// Stand-in for the Infragistics control suite (Infragistics.Shared.DisposableObjectCollectionBase): only the members the project calls.
namespace Infragistics.Shared
{
    /// <summary>The base of the grid's collections (rows, child bands) as the callers count them.</summary>
    public abstract class DisposableObjectCollectionBase
    {
        public abstract int Count { get; }
    }
}
