/*
 * Parameterless delegates for filter-field and search-button events, plus callbacks that take one
 * string value or a role id and a name.
 */
namespace EvreTix.Adm.UserAcc
{
    public delegate void OnFilterFieldClick();
    public delegate void OnFilterFieldEnter();
    public delegate void OnFilterFieldGetDown();
    public delegate void OnFilterFieldValueChanged();
    public delegate void OnFilterFieldLeave();
    public delegate void OnBtnSearchClick();
    public delegate void SetValue(string value);
    public delegate void RoleNameLeave(long roleId, string roleName);
}
