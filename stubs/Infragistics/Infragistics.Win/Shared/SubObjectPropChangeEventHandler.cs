// Stand-in for the Infragistics control suite (Infragistics.Shared.SubObjectPropChangeEventHandler): only the members the project calls.
namespace Infragistics.Shared
{
    /// <summary>The handler of a sub-object's change notice.</summary>
    public delegate void SubObjectPropChangeEventHandler(PropChangeInfo propChange);
}
