namespace ZvitShared.Helpers
{
	/// <summary>
	/// The menu items of the opened primary document (by their keys) turned on, off, shown or hidden through the host
	/// of the context, as PossibleActionsPreparer sets them for a document's state; nothing changes while the context's
	/// MenuUpdateDisabled is set (a view that fills its props tab for a document not on screen).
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
