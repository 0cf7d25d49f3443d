// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.ExpansionIndicator): only the members the project calls.
namespace Infragistics.Win.Misc
{
    public enum ExpansionIndicator
    {
        Default,
    }
}
