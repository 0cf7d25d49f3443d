/*
 * DocType numbers from zero; ACSKDocKind numbers from one, leaving its default unnamed.
 */
namespace EvreTix.VALRERELDoc
{
    public enum DocType
    {
        Zvit = 0,
        Act = 1,
    }
    public enum ACSKDocKind
    {
        Act = 1,
        Regulation = 2,
    }
}
