using System.Collections.Generic;

namespace ZvitCorpGUI.Consolidate
{
    /// <summary>The organisation's fields offered beside a form's own columns as the sections and filters of a consolidation:
    /// the columns of the organisations' short list that name an organisation (IOrg.GetFolderOrgsList).</summary>
    public static class ConsolidateOrgFields
    {
        public static List<ConsolidateOrgField> GetList()
        {
            return new List<ConsolidateOrgField>
            {
                new ConsolidateOrgField("EDRPOU", "Код ЄДРПОУ"),
                new ConsolidateOrgField("DEPT", "Номер філії"),
                new ConsolidateOrgField("SHORTNAME", "Скорочена назва"),
                new ConsolidateOrgField("NAME", "Назва"),
            };
        }
    }
}
