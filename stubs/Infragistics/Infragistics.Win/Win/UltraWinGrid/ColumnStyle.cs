// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ColumnStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ColumnStyle
    {
        Default,
        CheckBox,
        Date,
        DateTime,
        DateTimeWithoutDropDown,
        DateWithoutDropDown,
        Double,
        DropDown,
        DropDownCalendar,
        DropDownList,
        DropDownValidate,
        Edit,
        EditButton,
        Hyperlink,
        Image,
        Integer,
        IntegerNonNegative,
        Time,
        Button,
        DoubleWithSpin,
        IntegerWithSpin,
        TextBoxWithButton,
    }
}
