namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// What the token banners note of the user's steps (FormBuyToken sets that an invoice for tokens was made); kept
    /// for the session, nothing sends it.
    /// </summary>
    public static class TokenBanners
    {
        public static class TokenBannerStatistics
        {
            public static bool Token_form_an_invoice;
        }
    }
}
