namespace EvreTix.Spr.Persons {
    /// <summary>
    /// The book of persons as the picker (FormZvitSpr) shows it, named by the book's library and class.
    /// </summary>
    public class UCPersonSpr : UCZvitSpr {
    }
}
