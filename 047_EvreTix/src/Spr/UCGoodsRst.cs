namespace EvreTix.Spr {
    /// <summary>
    /// The book of goods as the picker (FormZvitSpr) shows it, named by the book's library and class.
    /// </summary>
    public class UCGoodsRst : UCZvitSpr {
    }
}
