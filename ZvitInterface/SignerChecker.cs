namespace ZvitInterface
{
    /// <summary>
    /// Checks the signers of documents against the signing settings of the organisation.
    /// </summary>
    public class SignerChecker
    {
    }
}
