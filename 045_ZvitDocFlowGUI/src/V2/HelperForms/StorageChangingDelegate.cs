/*
 * Declares the handler type for StorageChanging, which receives a condition name.
 */
namespace ZvitDocFlowGUI.V2.HelperForms
{
    public delegate void StorageChangingDelegate(string conditionName);
}
