namespace EvreTix.Org.Wizard
{
    /// <summary>
    /// The forms the wizard calls CreateSheetSink in: a first sheet, which has no previous sheet,
    /// and a sheet whose provider implements ISheetSinkProvider explicitly.
    /// </summary>
    public static class SheetSinkProviderExtensions
    {
        public static ISheetSink CreateSheetSink(this ISheetSinkProvider provider, ManageOrgInstance org_instance)
        {
            return provider.CreateSheetSink(org_instance, null);
        }

        public static ISheetSink CreateSheetSink(this ISheetSinkProvider provider, ManageOrgInstance org_instance, ISheetSink prev_sheet)
        {
            return provider.CreateSheetSink(org_instance, prev_sheet);
        }
    }
}
