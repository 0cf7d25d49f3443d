namespace ZvitInterface.CustomImport
{
    /// <summary>
    /// The format of the files that a customer's own import reads: the documents of one customer's
    /// system, or Samsung's orders, price protocols, clients and materials.
    /// </summary>
    public enum CustomImportType
    {
        Velterel,
        SamsungOrder,
        SamsungPriceProtocol,
        Clients,
        Materials
    }
}
