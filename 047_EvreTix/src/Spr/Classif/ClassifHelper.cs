using ZvitInterface;

namespace EvreTix.Spr.Classif
{
    /// <summary>The classifications of the budget documents (IReps' form classification).</summary>
    public static class ClassifHelper
    {
        /// <summary>
        /// The classification the budget consolidation of a card narrows by: its form's classification (IReps.GetFormCLASSIF),
        /// as its code; false when the form has none.
        /// </summary>
        public static bool GetClassifFilters(long cardCode, ref string filterKinds)
        {
            long formCode = ObjHelper.GetReps.GetFormCodeByCardCode(cardCode);
            long? classif = ObjHelper.GetReps.GetFormCLASSIF(formCode);
            if (!classif.HasValue)
                return false;
            filterKinds = classif.Value.ToString();
            return true;
        }
    }
}
