namespace ZvitCorpGUI.galsarix
{
    /// <summary>
    /// The text asked of the user by the corporate registers (the reason of an incoming report's refusal): EvreTix's input
    /// dialog, shown with no document name.
    /// </summary>
    public class FormInput : EvreTix.RTFDoc.FormInput
    {
        /// <summary>Shows the dialog; its DialogResult and GetText tell the answer.</summary>
        public static FormInput Run()
        {
            FormInput form = new FormInput();
            EvreTix.RTFDoc.FormInput.Run(string.Empty, null, form);
            return form;
        }
    }
}
