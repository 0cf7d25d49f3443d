namespace PayInterface.Envr
{
    /// <summary>
    /// The documents of absence whose days the calculation takes off (the calculation methods of a kind of pay the
    /// scripts compare with GetMethodVoEx): numbered after VO_NUM's highest, so none names a method the firm's kinds of
    /// pay hold; no number is stored.
    /// </summary>
    public enum DOCUMENT_TYPE
    {
        BTKT_R = 630,
        UST,
        BZK
    }
}
