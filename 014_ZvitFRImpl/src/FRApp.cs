using System.Collections.Generic;
using ZvitCorpGUI.Org;

namespace ZvitFRImpl
{
    /// <summary>
    /// Exposes the directory form's selected organisation codes to report code through this
    /// assembly.
    /// </summary>
    public class FRApp
    {
        // Обычный метод, вызывающий статический метод из FormOrgSpr
        public static List<string> GetSelectOrgCode()
        {
            // Only forwards; the result comes unchanged from FormOrgSpr.
            return FormOrgSpr.GetSelectOrgCode();
        }

        public FRApp()
        {

        }
    }
}
