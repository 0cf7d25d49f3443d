using System.ComponentModel;

namespace EvreTix.Adm.UserAcc.UserControls
{
    /// <summary>
    /// The newer panel of the primary documents' access in the roles' tree (UCRolesSubTree treats it as
    /// UCPrimaryDocsInfo: the same select-all and deselect-all through its SelectAll). Read as that panel itself, under
    /// the name the tree's settings may give; it adds nothing.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class UCPrimaryDocsInfoNew : UCPrimaryDocsInfo
    {
    }
}
