// Stand-in for the Infragistics control suite (Infragistics.Win.TextTrimming): only the members the project calls.
namespace Infragistics.Win
{
    public enum TextTrimming
    {
        Character,
        EllipsisCharacter,
        None,
        Word,
    }
}
