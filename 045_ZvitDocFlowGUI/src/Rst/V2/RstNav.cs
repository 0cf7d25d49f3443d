/*
 * Holds the filter settings for a document list, such as a date or a start and end range, codes,
 * user and action ids, and number strings, together with the navigation items and the one
 * currently chosen.
 */
using System.Collections.Generic;
using System;
using ZvitDocFlowInterface.Rst.V2;

namespace ZvitDocFlowGUI.Rst.V2
{
	public class RstNav
	{
		private List<RstNavItem> _Items = new List<RstNavItem>();

		public DateTime PerDate;

		public DateTime? DtStart;

		public DateTime? DtEnd;

		public string Kved = string.Empty;

		public string Katottg = string.Empty;

		public List<int> Userid = new List<int>();

		public List<int> Actions = new List<int>();

		public string LicNum = string.Empty;

		public string MZNum = string.Empty;

		public string RegNum = string.Empty;

		public string LineNum = string.Empty;

		public bool Period = true;

		public RstNavItem CurNav;

		/// <summary>
		/// Only a getter is exposed, so callers can add or remove items in the list but cannot
		/// replace the list itself.
		/// </summary>
		public List<RstNavItem> Items => _Items;
	}
}
