namespace EvreTix.Doc.GovQry
{
    public interface IGovQryAccounting
    {
        /// <summary>
        /// Callers read the control's text without knowing its concrete type.
        /// </summary>
        string GetControlText();
    }
}
