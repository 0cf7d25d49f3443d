/*
 * Contract for an editor holder that has a caption and a condition name, and can be cleared.
 */
using System.Windows.Forms;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public interface IEditorControlHolder
    {
        string Caption { get; set; }
        string ConditionName { get; set; }
        void Clear();
    }
}
