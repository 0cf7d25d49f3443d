// Stand-in for the Infragistics control suite (Infragistics.Win.DropDownListAlignment): only the members the project calls.
namespace Infragistics.Win
{
    public enum DropDownListAlignment
    {
        Center,
    }
}
