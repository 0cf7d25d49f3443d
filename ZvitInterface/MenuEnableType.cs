using System;

namespace ZvitInterface
{
	/// <summary>The tab numbers DocNaklRst.EnableMenuItems switches the register's tools by.</summary>
	public static class MenuEnableType
	{
		/// <summary>The invoices' table being made read-only or editable (the issued invoices' register passes 1 at that point).</summary>
		public const int etEdit = 1;
	}
}
