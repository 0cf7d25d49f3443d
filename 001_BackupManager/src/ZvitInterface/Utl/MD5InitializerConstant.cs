namespace ZvitInterface.Utl
{
    /// <summary>
    /// С- шифрування
    /// u123
    /// </summary> 
    public enum MD5InitializerConstant : uint
    {
        A = 1732584193,
        /// <summary>
        /// The underlying type is uint because B and C exceed the int range.
        /// </summary>
        B = 4023233417,
        C = 2562383102,
        D = 271733878
    }

}
