namespace EvreTix.Adm.UserAcc {
    /// <summary>
    ///   Класс ресурсов со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResUserAcc {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResUserAcc() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvreTix.Adm.UserAcc.ResUserAcc", typeof(ResUserAcc).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурсов со строгой типизацией.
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
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отмена.
        /// </summary>
        internal static string FrmBtnCancel {
            get {
                return ResourceManager.GetString("FrmBtnCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подтвердить.
        /// </summary>
        internal static string FrmEdgBtnAccept {
            get {
                return ResourceManager.GetString("FrmEdgBtnAccept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &lt;b&gt;Некорректны поля для ввода информации!&lt;/b&gt;.
        /// </summary>
        internal static string FrmEdgErrorCf {
            get {
                return ResourceManager.GetString("FrmEdgErrorCf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Название группы:.
        /// </summary>
        internal static string FrmEdgGrpName {
            get {
                return ResourceManager.GetString("FrmEdgGrpName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Для ввода нового пользователя введите информацию в поля:.
        /// </summary>
        internal static string FrmEduMainInfo {
            get {
                return ResourceManager.GetString("FrmEduMainInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавление группы.
        /// </summary>
        internal static string FrmGroupCaption {
            get {
                return ResourceManager.GetString("FrmGroupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уведомление.
        /// </summary>
        internal static string Msgcaption {
            get {
                return ResourceManager.GetString("Msgcaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Название группы:.
        /// </summary>
        internal static string RDGrpName {
            get {
                return ResourceManager.GetString("RDGrpName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {0} можно получить доступ на этот узел дерева..
        /// </summary>
        internal static string UCAccessInfo_AccessFalse_Text {
            get {
                return ResourceManager.GetString("UCAccessInfo_AccessFalse_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {0} нельзя получить доступ на этот узел дерева..
        /// </summary>
        internal static string UCAccessInfo_AccessTrue_Text {
            get {
                return ResourceManager.GetString("UCAccessInfo_AccessTrue_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на booknum = {0}, series = {1}, startnum = {2}, endnum = {3}.
        /// </summary>
        internal static string UCBlanksTreePartNodeFormat {
            get {
                return ResourceManager.GetString("UCBlanksTreePartNodeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данная процедура еще не реализована..
        /// </summary>
        internal static string UCNotImplemented_Text {
            get {
                return ResourceManager.GetString("UCNotImplemented_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Главный бухгалтер.
        /// </summary>
        internal static string UCOrgInfo_Accountant {
            get {
                return ResourceManager.GetString("UCOrgInfo_Accountant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Директор.
        /// </summary>
        internal static string UCOrgInfo_Director {
            get {
                return ResourceManager.GetString("UCOrgInfo_Director", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код ЕГРПОУ.
        /// </summary>
        internal static string UCOrgInfo_Edrpou {
            get {
                return ResourceManager.GetString("UCOrgInfo_Edrpou", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        internal static string UCOrgInfo_Name {
            get {
                return ResourceManager.GetString("UCOrgInfo_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GRPCODE = {0} AND (IDWORKGROUP = {1} OR IDWORKGROUP = -1).
        /// </summary>
        internal static string UCRolesBlankTreeCheckForGrpCode {
            get {
                return ResourceManager.GetString("UCRolesBlankTreeCheckForGrpCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на groupid={0}.
        /// </summary>
        internal static string UCRolesBlankTreeCheckPartGrpInRole {
            get {
                return ResourceManager.GetString("UCRolesBlankTreeCheckPartGrpInRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на NODEID={0} AND ROLEID={1} AND module_code={2}.
        /// </summary>
        internal static string UCRolesSubTreeCheckIfNodeIsExistQuery {
            get {
                return ResourceManager.GetString("UCRolesSubTreeCheckIfNodeIsExistQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &lt;u2&gt;&lt;типы документов... (модуль не задан)&gt;&lt;/u2&gt;.
        /// </summary>
        internal static string UCRolesTreeDefaultModuleUcFullName {
            get {
                return ResourceManager.GetString("UCRolesTreeDefaultModuleUcFullName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &lt;типы документов... (модуль не задан)&gt;.
        /// </summary>
        internal static string UCRolesTreeDefaultModuleUcName {
            get {
                return ResourceManager.GetString("UCRolesTreeDefaultModuleUcName", resourceCulture);
            }
        }
        
        internal static string UCRolesTreeMenuItemsXmlNode {
            get {
                return ResourceManager.GetString("UCRolesTreeMenuItemsXmlNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на NODEID = {0} AND IDWORKGROUP = {1}.
        /// </summary>
        internal static string UCRolesTreeNodeFormat {
            get {
                return ResourceManager.GetString("UCRolesTreeNodeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ORDINATOR.
        /// </summary>
        internal static string UCRolesTreeOrdinatorAttr {
            get {
                return ResourceManager.GetString("UCRolesTreeOrdinatorAttr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на IDORG = {0} AND CODEORG = {1} AND (IDWORKGROUP={2} OR IDWORKGROUP = -1).
        /// </summary>
        internal static string UCRolesTreeOrgNodeFormat {
            get {
                return ResourceManager.GetString("UCRolesTreeOrgNodeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на SUBSYSTEM.
        /// </summary>
        internal static string UCRolesTreeSubSystemAttr {
            get {
                return ResourceManager.GetString("UCRolesTreeSubSystemAttr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на NODETEXT.
        /// </summary>
        internal static string UCRolesTreeTextAttr {
            get {
                return ResourceManager.GetString("UCRolesTreeTextAttr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на _DUPLICATE.
        /// </summary>
        internal static string UCRolesTreeUcDuplicateAttr {
            get {
                return ResourceManager.GetString("UCRolesTreeUcDuplicateAttr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на UCTYPE.
        /// </summary>
        internal static string UCRolesTreeUcTypeAttr {
            get {
                return ResourceManager.GetString("UCRolesTreeUcTypeAttr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дерево ролей было загружено неверными входными параметрами..
        /// </summary>
        internal static string UCRolesTreeWrongParametersMsg {
            get {
                return ResourceManager.GetString("UCRolesTreeWrongParametersMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Microsoft Sans Serif.
        /// </summary>
        internal static string UCTreeFontName {
            get {
                return ResourceManager.GetString("UCTreeFontName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В процессе выполнения.
        /// </summary>
        internal static string UCWaitMsg {
            get {
                return ResourceManager.GetString("UCWaitMsg", resourceCulture);
            }
        }
    
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подтвердить.
        /// </summary>
        internal static string FrmBtnAccept {
            get {
                return ResourceManager.GetString("FrmBtnAccept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Роли пользователей.
        /// </summary>
        internal static string FrmEditRolesForUsersTitle {
            get {
                return ResourceManager.GetString("FrmEditRolesForUsersTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подтвердить.
        /// </summary>
        internal static string FrmEduBtnAccept {
            get {
                return ResourceManager.GetString("FrmEduBtnAccept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пользователь.
        /// </summary>
        internal static string FrmEduCaption {
            get {
                return ResourceManager.GetString("FrmEduCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сертификат:.
        /// </summary>
        internal static string FrmEduCert {
            get {
                return ResourceManager.GetString("FrmEduCert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &lt;b&gt;Некорректны поля для изменения пользователя!&lt;/b&gt;.
        /// </summary>
        internal static string FrmEduErrorCfEdit {
            get {
                return ResourceManager.GetString("FrmEduErrorCfEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &lt;b&gt;Некорректны поля для ввода нового пользователя!&lt;/b&gt;.
        /// </summary>
        internal static string FrmEduErrorCfNotEdit {
            get {
                return ResourceManager.GetString("FrmEduErrorCfNotEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ФИО:.
        /// </summary>
        internal static string FrmEduFio {
            get {
                return ResourceManager.GetString("FrmEduFio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Должность:.
        /// </summary>
        internal static string FrmEduJob {
            get {
                return ResourceManager.GetString("FrmEduJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Логин:.
        /// </summary>
        internal static string FrmEduLogin {
            get {
                return ResourceManager.GetString("FrmEduLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Телефоны:.
        /// </summary>
        internal static string FrmEduPhone {
            get {
                return ResourceManager.GetString("FrmEduPhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пароль:.
        /// </summary>
        internal static string FrmEduPwd {
            get {
                return ResourceManager.GetString("FrmEduPwd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Организации.
        /// </summary>
        internal static string UCItemOrg {
            get {
                return ResourceManager.GetString("UCItemOrg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Группа.
        /// </summary>
        internal static string UCListUsers_GridGroups_GroupName {
            get {
                return ResourceManager.GetString("UCListUsers_GridGroups_GroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сертификат.
        /// </summary>
        internal static string UCListUsers_GridUsers_Cert {
            get {
                return ResourceManager.GetString("UCListUsers_GridUsers_Cert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ФИО.
        /// </summary>
        internal static string UCListUsers_GridUsers_FIO {
            get {
                return ResourceManager.GetString("UCListUsers_GridUsers_FIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Должность.
        /// </summary>
        internal static string UCListUsers_GridUsers_Job {
            get {
                return ResourceManager.GetString("UCListUsers_GridUsers_Job", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пароль.
        /// </summary>
        internal static string UCListUsers_GridUsers_Passwd {
            get {
                return ResourceManager.GetString("UCListUsers_GridUsers_Passwd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Телефоны.
        /// </summary>
        internal static string UCListUsers_GridUsers_Phones {
            get {
                return ResourceManager.GetString("UCListUsers_GridUsers_Phones", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Логин.
        /// </summary>
        internal static string UCListUsers_GridUsers_UserName {
            get {
                return ResourceManager.GetString("UCListUsers_GridUsers_UserName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить роль?.
        /// </summary>
        internal static string UCRoleEditorDelRoleMsg {
            get {
                return ResourceManager.GetString("UCRoleEditorDelRoleMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ФИО.
        /// </summary>
        internal static string UCRoleEditor_GridFIO {
            get {
                return ResourceManager.GetString("UCRoleEditor_GridFIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Логин.
        /// </summary>
        internal static string UCRoleEditor_GridLogin {
            get {
                return ResourceManager.GetString("UCRoleEditor_GridLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Роли.
        /// </summary>
        internal static string UclrRolesCaption {
            get {
                return ResourceManager.GetString("UclrRolesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Роль не удалена..
        /// </summary>
        internal static string UclrRowDelError {
            get {
                return ResourceManager.GetString("UclrRowDelError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пользователи.
        /// </summary>
        internal static string UcluFormCaption {
            get {
                return ResourceManager.GetString("UcluFormCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запись не удалена..
        /// </summary>
        internal static string UcluRowDelError {
            get {
                return ResourceManager.GetString("UcluRowDelError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить группу?.
        /// </summary>
        internal static string UcluRowDelQuestionGroup {
            get {
                return ResourceManager.GetString("UcluRowDelQuestionGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить пользователя?.
        /// </summary>
        internal static string UcluRowDelQuestionUser {
            get {
                return ResourceManager.GetString("UcluRowDelQuestionUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запись удалена..
        /// </summary>
        internal static string UcluRowDelSuccess {
            get {
                return ResourceManager.GetString("UcluRowDelSuccess", resourceCulture);
            }
        }
    }
}
