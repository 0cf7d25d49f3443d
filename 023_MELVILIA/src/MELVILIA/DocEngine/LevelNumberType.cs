namespace MELVILIA.DocEngine
{
    /// <summary>The numbering of a list level, as RTF's \levelnfcN gives it (N is the value).</summary>
    public enum LevelNumberType
    {
        nfcArabic = 0,
        nfcUcRoman = 1,
        nfcLcRoman = 2,
        nfcUcLetter = 3,
        nfcLcLetter = 4,
        nfcBullet = 23,
        nfcNone = 255
    }
}
