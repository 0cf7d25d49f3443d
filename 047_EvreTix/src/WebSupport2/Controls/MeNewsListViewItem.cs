/*
 * Read-only adapter that exposes a MeNewsDBItem's title, description, date and flag under the
 * names the list view draws. Date returns DateTime.MinValue when the stored date is null, so
 * formatting never sees null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvreTix.WebSupport2.Controls
{
	internal class MeNewsListViewItem
	{
		private ZvitInterface.MeNewsDBItem _DBItem;

		public ZvitInterface.MeNewsDBItem DbItem
		{
			get
			{
				return _DBItem;
			}
		}

		public MeNewsListViewItem(ZvitInterface.MeNewsDBItem dbItem)
		{
			_DBItem = dbItem;
		}

		public string Header
		{
			get
			{
				return _DBItem.Title;
			}
		}

		public string Text
		{
			get
			{
				return _DBItem.Description;
			}
		}

		public DateTime Date
		{
			get
			{
				return (_DBItem.Date == null) ?
						DateTime.MinValue : _DBItem.Date.Value;
			}
		}

		public ZvitInterface.MeNewsItemFlag Flags
		{
			get
			{
				return _DBItem.ItemFlag;
			}
		}

	}

}
