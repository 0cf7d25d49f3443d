namespace ZvitShared.Helpers
{
	/// <summary>
	/// The host's menu items of a document's view turned on or off, shown or hidden from the shared code (the actions'
	/// preparer), through the context's menu handlers (the main window's items by key, as CtxProvider sets them); none
	/// while the context holds menu updates back (MenuUpdateDisabled).
	/// </summary>
	public static class RTFDocMenusShared
	{
		public static void EnableMenu(Ctx context, params string[] keys)
		{
			if (!context.MenuUpdateDisabled)
				context.SetMenuItemsEnabled(keys, true);
		}

		public static void DisableMenu(Ctx context, params string[] keys)
		{
			if (!context.MenuUpdateDisabled)
				context.SetMenuItemsEnabled(keys, false);
		}

		public static void ShowMenu(Ctx context, params string[] keys)
		{
			if (!context.MenuUpdateDisabled)
				context.SetMenuItemsVisible(keys, true);
		}

		public static void HideMenu(Ctx context, params string[] keys)
		{
			if (!context.MenuUpdateDisabled)
				context.SetMenuItemsVisible(keys, false);
		}
	}
}
