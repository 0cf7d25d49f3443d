namespace EvreTix.RTFDoc.RTFDsgn
{
    /// <summary>
    /// The designer's modes under the names FormRTFDsgn.2 compares its chosen mode with: <c>Dsgn</c> is the editing
    /// of the template (the designer's EditMode), the branch that makes the form view and the operations plan
    /// editable.
    /// </summary>
    internal static class FormModeConstants
    {
        internal const DsgnMode Dsgn = DsgnMode.EditMode;
    }
}
