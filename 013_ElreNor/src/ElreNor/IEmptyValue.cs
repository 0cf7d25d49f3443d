namespace ElreNor
{
    /// <summary>
    /// Marks an object that the script engine hands to a script as VBScript's Empty (an unset global value).
    /// </summary>
    public interface IEmptyValue
    {
    }
}
