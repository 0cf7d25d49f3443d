using System.Text;

namespace EvreTix.Adm
{
    /// <summary>
    ///   Класс ресурса со степенью типизации для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class AdmResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AdmResource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляра ResourceManager, используемый этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvreTix.Adm.AdmResource", typeof(AdmResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string UCEditRolesCantSaveDueNoRoleNameMessage {
            get {
                return ResourceManager.GetString("UCEditRolesCantSaveDueNoRoleNameMessage", resourceCulture);
            }
        }
        
        internal static string UCEditRolesCantSaveDueNoSubsystemAccessMessage {
            get {
                return ResourceManager.GetString("UCEditRolesCantSaveDueNoSubsystemAccessMessage", resourceCulture);
            }
        }
        
        internal static string UCEditRolesCantSaveDueRoleNameTakenMessage {
            get {
                return ResourceManager.GetString("UCEditRolesCantSaveDueRoleNameTakenMessage", resourceCulture);
            }
        }
        
        internal static string UCEditRolesCantSaveDueSystemNamesMessage {
            get {
                return ResourceManager.GetString("UCEditRolesCantSaveDueSystemNamesMessage", resourceCulture);
            }
        }
        
        internal static string AskUserHaveRoleMakeAdmin {
            get {
                return ResourceManager.GetString("AskUserHaveRoleMakeAdmin", resourceCulture);
            }
        }
        
        internal static string AskUserIsAdminDelRole {
            get {
                return ResourceManager.GetString("AskUserIsAdminDelRole", resourceCulture);
            }
        }
        
        internal static string CanNotEditUser {
            get {
                return ResourceManager.GetString("CanNotEditUser", resourceCulture);
            }
        }
        
        internal static string Caption {
            get {
                return ResourceManager.GetString("Caption", resourceCulture);
            }
        }
        
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        internal static string Comment {
            get {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }
        
        internal static string DelRolesWithoutOrgs {
            get {
                return ResourceManager.GetString("DelRolesWithoutOrgs", resourceCulture);
            }
        }
        
        internal static string DragColumnHeaderToGroupBy {
            get {
                return ResourceManager.GetString("DragColumnHeaderToGroupBy", resourceCulture);
            }
        }
        
        internal static string EDRPOU {
            get {
                return ResourceManager.GetString("EDRPOU", resourceCulture);
            }
        }
        
        internal static string EncipherCertReqBuh {
            get {
                return ResourceManager.GetString("EncipherCertReqBuh", resourceCulture);
            }
        }
        
        internal static string EncipherCertReqDir {
            get {
                return ResourceManager.GetString("EncipherCertReqDir", resourceCulture);
            }
        }
        
        internal static string EncipherCertReqEmp {
            get {
                return ResourceManager.GetString("EncipherCertReqEmp", resourceCulture);
            }
        }
        
        internal static string EncipherCertReqFiz {
            get {
                return ResourceManager.GetString("EncipherCertReqFiz", resourceCulture);
            }
        }
        
        internal static string EncipherCertReqStamp {
            get {
                return ResourceManager.GetString("EncipherCertReqStamp", resourceCulture);
            }
        }
        
        internal static string EntrGroupName {
            get {
                return ResourceManager.GetString("EntrGroupName", resourceCulture);
            }
        }
        
        internal static string EntrLogin {
            get {
                return ResourceManager.GetString("EntrLogin", resourceCulture);
            }
        }
        
        internal static string EntrRoleName {
            get {
                return ResourceManager.GetString("EntrRoleName", resourceCulture);
            }
        }
        
        internal static string EntrUserName {
            get {
                return ResourceManager.GetString("EntrUserName", resourceCulture);
            }
        }
        
        internal static string ErrCreateUserIsExist {
            get {
                return ResourceManager.GetString("ErrCreateUserIsExist", resourceCulture);
            }
        }
        
        internal static string ErrCreateUserSystemNames {
            get {
                return ResourceManager.GetString("ErrCreateUserSystemNames", resourceCulture);
            }
        }
        
        internal static string ExistsLogin {
            get {
                return ResourceManager.GetString("ExistsLogin", resourceCulture);
            }
        }
        
        internal static string ExistsRecord {
            get {
                return ResourceManager.GetString("ExistsRecord", resourceCulture);
            }
        }
        
        internal static string ExistsRole {
            get {
                return ResourceManager.GetString("ExistsRole", resourceCulture);
            }
        }
        
        internal static string FindSKCaption1 {
            get {
                return ResourceManager.GetString("FindSKCaption1", resourceCulture);
            }
        }
        
        internal static string FindSKCaption2 {
            get {
                return ResourceManager.GetString("FindSKCaption2", resourceCulture);
            }
        }
        
        internal static string FindSKCaption3 {
            get {
                return ResourceManager.GetString("FindSKCaption3", resourceCulture);
            }
        }
        
        internal static string FrmEditRoleTitle {
            get {
                return ResourceManager.GetString("FrmEditRoleTitle", resourceCulture);
            }
        }
        
        internal static string FrmEduErrorAdditing {
            get {
                return ResourceManager.GetString("FrmEduErrorAdditing", resourceCulture);
            }
        }
        
        internal static string FrmEduFio {
            get {
                return ResourceManager.GetString("FrmEduFio", resourceCulture);
            }
        }
        
        internal static string FrmEduJob {
            get {
                return ResourceManager.GetString("FrmEduJob", resourceCulture);
            }
        }
        
        internal static string FrmEduLogin {
            get {
                return ResourceManager.GetString("FrmEduLogin", resourceCulture);
            }
        }
        
        internal static string FrmEduPhone {
            get {
                return ResourceManager.GetString("FrmEduPhone", resourceCulture);
            }
        }
        
        internal static string FrmEduPwd {
            get {
                return ResourceManager.GetString("FrmEduPwd", resourceCulture);
            }
        }
        
        internal static string FrmUserCardErrorNotEdit {
            get {
                return ResourceManager.GetString("FrmUserCardErrorNotEdit", resourceCulture);
            }
        }
        
        internal static string Impossible {
            get {
                return ResourceManager.GetString("Impossible", resourceCulture);
            }
        }
        
        internal static string Key {
            get {
                return ResourceManager.GetString("Key", resourceCulture);
            }
        }
        
        internal static string Msgcaption {
            get {
                return ResourceManager.GetString("Msgcaption", resourceCulture);
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static string NeedToInCirilic {
            get {
                return ResourceManager.GetString("NeedToInCirilic", resourceCulture);
            }
        }
        
        internal static string NoGroups {
            get {
                return ResourceManager.GetString("NoGroups", resourceCulture);
            }
        }
        
        internal static string NotFindSKCap {
            get {
                return ResourceManager.GetString("NotFindSKCap", resourceCulture);
            }
        }
        
        internal static string OrgAdd {
            get {
                return ResourceManager.GetString("OrgAdd", resourceCulture);
            }
        }
        
        internal static string OrgDelAcc {
            get {
                return ResourceManager.GetString("OrgDelAcc", resourceCulture);
            }
        }
        
        internal static string OrgEdit {
            get {
                return ResourceManager.GetString("OrgEdit", resourceCulture);
            }
        }
        
        internal static string PairKeyCertReqBuh {
            get {
                return ResourceManager.GetString("PairKeyCertReqBuh", resourceCulture);
            }
        }
        
        internal static string PairKeyCertReqDir {
            get {
                return ResourceManager.GetString("PairKeyCertReqDir", resourceCulture);
            }
        }
        
        internal static string PairKeyCertReqEmp {
            get {
                return ResourceManager.GetString("PairKeyCertReqEmp", resourceCulture);
            }
        }
        
        internal static string PairKeyCertReqFiz {
            get {
                return ResourceManager.GetString("PairKeyCertReqFiz", resourceCulture);
            }
        }
        
        internal static string PairKeyCertReqPRROCashier {
            get {
                return ResourceManager.GetString("PairKeyCertReqPRROCashier", resourceCulture);
            }
        }
        
        internal static string PairKeyCertReqPRROSenCashier {
            get {
                return ResourceManager.GetString("PairKeyCertReqPRROSenCashier", resourceCulture);
            }
        }
        
        internal static string PairKeyCertReqPRROStamp {
            get {
                return ResourceManager.GetString("PairKeyCertReqPRROStamp", resourceCulture);
            }
        }
        
        internal static string PairKeyCertReqStamp {
            get {
                return ResourceManager.GetString("PairKeyCertReqStamp", resourceCulture);
            }
        }
        
        internal static string PasswForAdminRole {
            get {
                return ResourceManager.GetString("PasswForAdminRole", resourceCulture);
            }
        }
        
        internal static string PasswNotMatch {
            get {
                return ResourceManager.GetString("PasswNotMatch", resourceCulture);
            }
        }
        
        internal static string ProhibitedRemove {
            get {
                return ResourceManager.GetString("ProhibitedRemove", resourceCulture);
            }
        }
        
        internal static string ProtFindSKCap {
            get {
                return ResourceManager.GetString("ProtFindSKCap", resourceCulture);
            }
        }
        
        internal static string QuClose {
            get {
                return ResourceManager.GetString("QuClose", resourceCulture);
            }
        }
        
        internal static string QuDeleteRow {
            get {
                return ResourceManager.GetString("QuDeleteRow", resourceCulture);
            }
        }
        
        internal static string Records {
            get {
                return ResourceManager.GetString("Records", resourceCulture);
            }
        }
        
        internal static string ReqTypeAdmRegName {
            get {
                return ResourceManager.GetString("ReqTypeAdmRegName", resourceCulture);
            }
        }
        
        internal static string ReqTypeBuhName {
            get {
                return ResourceManager.GetString("ReqTypeBuhName", resourceCulture);
            }
        }
        
        internal static string ReqTypeDirName {
            get {
                return ResourceManager.GetString("ReqTypeDirName", resourceCulture);
            }
        }
        
        internal static string ReqTypeEmplName {
            get {
                return ResourceManager.GetString("ReqTypeEmplName", resourceCulture);
            }
        }
        
        internal static string ReqTypeFizName {
            get {
                return ResourceManager.GetString("ReqTypeFizName", resourceCulture);
            }
        }
        
        internal static string ReqTypeProcessingName {
            get {
                return ResourceManager.GetString("ReqTypeProcessingName", resourceCulture);
            }
        }
        
        internal static string ReqTypeSignName {
            get {
                return ResourceManager.GetString("ReqTypeSignName", resourceCulture);
            }
        }
        
        internal static string ReqTypeStampName {
            get {
                return ResourceManager.GetString("ReqTypeStampName", resourceCulture);
            }
        }
        
        internal static string RoleAdd {
            get {
                return ResourceManager.GetString("RoleAdd", resourceCulture);
            }
        }
        
        internal static string RoleCopy {
            get {
                return ResourceManager.GetString("RoleCopy", resourceCulture);
            }
        }
        
        internal static string RoleDel {
            get {
                return ResourceManager.GetString("RoleDel", resourceCulture);
            }
        }
        
        internal static string RoleEdit {
            get {
                return ResourceManager.GetString("RoleEdit", resourceCulture);
            }
        }
        
        internal static string Roles {
            get {
                return ResourceManager.GetString("Roles", resourceCulture);
            }
        }
        
        internal static string RoleSys {
            get {
                return ResourceManager.GetString("RoleSys", resourceCulture);
            }
        }
        
        internal static string SealName {
            get {
                return ResourceManager.GetString("SealName", resourceCulture);
            }
        }
        
        internal static string SetRole {
            get {
                return ResourceManager.GetString("SetRole", resourceCulture);
            }
        }
        
        internal static string UCGroupDelError {
            get {
                return ResourceManager.GetString("UCGroupDelError", resourceCulture);
            }
        }
        
        internal static string UCGroupDelSuccess {
            get {
                return ResourceManager.GetString("UCGroupDelSuccess", resourceCulture);
            }
        }
        
        internal static string UcluRowDelQuestionGroup {
            get {
                return ResourceManager.GetString("UcluRowDelQuestionGroup", resourceCulture);
            }
        }
        
        internal static string UCManageRolesCaption {
            get {
                return ResourceManager.GetString("UCManageRolesCaption", resourceCulture);
            }
        }
        
        internal static string UCRoleEditorDelOrgMsg {
            get {
                return ResourceManager.GetString("UCRoleEditorDelOrgMsg", resourceCulture);
            }
        }
        
        internal static string UCRoleEditorDelRoleMsg {
            get {
                return ResourceManager.GetString("UCRoleEditorDelRoleMsg", resourceCulture);
            }
        }
        
        internal static string UCRoleEditorDelUserRole {
            get {
                return ResourceManager.GetString("UCRoleEditorDelUserRole", resourceCulture);
            }
        }
        
        internal static string UCRoleNameAdm {
            get {
                return ResourceManager.GetString("UCRoleNameAdm", resourceCulture);
            }
        }
        
        internal static string UCRoleNameAdmWithSpace {
            get {
                return ResourceManager.GetString("UCRoleNameAdmWithSpace", resourceCulture);
            }
        }
        
        internal static string UCUserCaption {
            get {
                return ResourceManager.GetString("UCUserCaption", resourceCulture);
            }
        }
        
        internal static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        internal static string UserAdd {
            get {
                return ResourceManager.GetString("UserAdd", resourceCulture);
            }
        }
        
        internal static string UserCreateCard {
            get {
                return ResourceManager.GetString("UserCreateCard", resourceCulture);
            }
        }
        
        internal static string UserDelete {
            get {
                return ResourceManager.GetString("UserDelete", resourceCulture);
            }
        }
        
        internal static string UserDeleteCard {
            get {
                return ResourceManager.GetString("UserDeleteCard", resourceCulture);
            }
        }
        
        internal static string UserEdit {
            get {
                return ResourceManager.GetString("UserEdit", resourceCulture);
            }
        }
        
        internal static string UserEditCard {
            get {
                return ResourceManager.GetString("UserEditCard", resourceCulture);
            }
        }
        
        internal static string UserProp {
            get {
                return ResourceManager.GetString("UserProp", resourceCulture);
            }
        }
        
        internal static string Users {
            get {
                return ResourceManager.GetString("Users", resourceCulture);
            }
        }
        
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        internal static string WorkGroupAdd {
            get {
                return ResourceManager.GetString("WorkGroupAdd", resourceCulture);
            }
        }
        
        internal static string WorkGroupDel {
            get {
                return ResourceManager.GetString("WorkGroupDel", resourceCulture);
            }
        }
        
        internal static string WorkGroupEdit {
            get {
                return ResourceManager.GetString("WorkGroupEdit", resourceCulture);
            }
        }
    }
}
