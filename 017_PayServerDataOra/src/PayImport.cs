/*
 * Supplies this assembly's PayServerData.IPayImport implementation, which is internal and so
 * visible only inside the assembly.
 */
namespace PayServerDataOra
{
    internal class PayImport : PayServerData.IPayImport
    {
        public void ClearPool(System.Data.Common.DbConnection conn)
        {
        }
    }
}
