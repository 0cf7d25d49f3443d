namespace EvreTix.Mail
{
    /// <summary>
    /// FormBannerBrokenDocs as the client shows it when run from the accounting program's add-in (interop mode 2011):
    /// the same notice (no file shows a text of its own).
    /// </summary>
    public class FormBannerBrokenDocs2C : FormBannerBrokenDocs
    {
    }
}
