/*
 * Declares a callback type whose only argument is an editor control holder.
 */
namespace ZvitDocFlowGUI.V2.HelperForms
{
    public delegate void ViewUpdatedDelegate(IEditorControlHolder iec);
}
