/*
 * Gives names to fixed integer form codes of the contribution reports' appendixes, grouped by
 * appendix family. Each value is set explicitly, so the number, not the member's position, is what
 * converts to and from int. Members sharing a stem with a suffix carry codes of their own, for
 * example FormFE0503D 7232 and FormFE0503D_12_2015 11825.
 */
namespace ZvitServerDataPg
{
    /// <summary>
    /// The form codes of the contribution reports' appendixes that the appendixes' manager names: the codes the
    /// Firebird layer's manager writes out in the same places (FE0501D 6839, its set from 12.2015 11816 ...).
    /// </summary>
    public enum EFormCode
    {
        /// <summary>
        /// No member has the value 0, so default(EFormCode), or any other int cast in such as 1234,
        /// is an unnamed value; Enum.IsDefined tells these apart from the codes listed here.
        /// </summary>
        FormApp6_1 = 5855,
        FormApp6_2 = 5854,
        FormApp7 = 5853,

        FormFE0501D = 6839,
        FormFE0501D_12_2012 = 8925,
        FormFE0501D_12_2013 = 9939,
        FormFE0501D_12_2015 = 11816,
        FormFE0502D_Tab2 = 6840,
        FormFE0502D_Tab2_12_2012 = 8922,
        FormFE0502D_Tab2_12_2013 = 9940,
        FormFE0502D_Tab2_12_2015 = 11818,
        FormFE0503D = 7232,
        FormFE0503D_12_2012 = 8923,
        FormFE0503D_12_2013 = 9941,
        FormFE0503D_12_2015 = 11825,
        FormFE0504D = 7234,
        FormFE0504D_Tab1 = 7233,
        FormFE0504D_12_2012 = 8924,
        FormFE0504D_12_2013 = 9943,
        FormFE0504D_12_2015 = 11823,
        FormFE0505D = 7236,
        FormFE0506D_Contract = 7237,
        FormFE0506D_Contract_12_2012 = 8926,
        FormFE0506D_Contract_12_2013 = 9944,
        FormFE0506D_Contract_12_2015 = 11826,

        /// <summary>
        /// Values do not rise with declaration order (FormFE0604D 8932 comes before
        /// FormFE0604D_Contract_12_2012 8931), so sorting by value does not give this order.
        /// </summary>
        FormFE0601D = 6837,
        FormFE0601D_12_2012 = 8927,
        FormFE0601D_12_2013 = 9933,
        FormFE0602D = 6838,
        FormFE0602D_12_2012 = 8929,
        FormFE0602D_12_2013 = 9934,
        FormFE0603D_tab1 = 7255,
        FormFE0603D_tab1_12_2012 = 8930,
        FormFE0603D_tab1_12_2013 = 9936,
        FormFE0603D_tab2 = 7256,
        FormFE0604D = 8932,
        FormFE0604D_Contract_12_2012 = 8931,
        FormFE0604D_Contract_12_2013 = 9937,
        FormFEW06D = 9711,
        FormFEW07D = 9712,
        FormFEW08D = 9723,
        FormFEW09D = 9725,
        FormFEW010D_Contract = 9726,
        FormFR1901D = 11829,
        FormFR1902D = 11830,
        FormFR1903D_Tab1 = 11831,
        FormFR1904D_Contract = 11834,

        FormFE0701D = 7257,
        FormFE0701D_PrevDate = 8920,
        FormFE0701D_12_2013 = 9938,
        FormFE0701D_05_2015 = 11832,
        FormFR0301D_Tab1 = 7258,
        FormFR0301D_Tab1_01_2012 = 7661,
        FormFR0301D_PrevDate_Tab1 = 8921,
        FormFR0301D_Tab1_12_2013 = 9942,
        FormFR0301D_Tab1_05_2015 = 11833
    }
}
