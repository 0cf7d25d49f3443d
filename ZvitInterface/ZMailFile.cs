namespace ZvitInterface
{
    /// <summary>A received mail file: where it came from and whether it could be deciphered.</summary>
    public class ZMailFile
    {
        public string Name { get; set; }

        public RcvMethod Method { get; set; }

        public bool NotDecrypted { get; set; }
    }
}
