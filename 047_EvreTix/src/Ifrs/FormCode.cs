namespace EvreTix.Ifrs
{
    /// <summary>
    /// The IFRS forms the register names by char code (the header forms a package's sending leaves out while they are
    /// prepared). Numbered in the order the register names them (thin: no file gives their codes in FORM).
    /// </summary>
    public enum FormCode : long
    {
        I00001000,
        R00001000
    }
}
