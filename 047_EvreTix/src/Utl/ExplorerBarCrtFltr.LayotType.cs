namespace EvreTix.Utl;

public partial class ExplorerBarCrtFltr
{
    /// <summary>
    /// The layouts the filter's style number names (the constructor's style): Default is the plain style 0 that every
    /// other caller passes.
    /// </summary>
    public static class LayotType
    {
        public const int Default = 0;
    }
}
