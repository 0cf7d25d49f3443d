namespace EvreTix.Spr.EconomicUnits {
    /// <summary>
    /// The book of economic units as the picker (FormZvitSpr) shows it, named by the book's library and class.
    /// </summary>
    public class UCEconomicUnits : UCZvitSpr {
    }
}
