// Stand-in for the Infragistics control suite (Infragistics.Win.Layout.GridBagLayoutAllowMoving): only the members the project calls.
namespace Infragistics.Win.Layout
{
    public enum GridBagLayoutAllowMoving
    {
        None,
        AllowAll,
    }
}
