namespace ZvitPlusGUI.galsarix
{
    /// <summary>
    /// The choice of where reports go when the organisation sends them through its main one (the five-period view's send
    /// asks it so): EvreTix's window of the same name.
    /// </summary>
    public class FormSelectRcvTypeMain : EvreTix.Mail.FormSelectRcvTypeMain
    {
    }
}
