/*
 * Shows protocol entries (ProtoItemData) in a list on the left and a read-only rich text pane on
 * the right. Activating an entry clears the pane and raises FillContentEvent so a subscriber can
 * write the content. If the number of unread entries drops from above zero to zero during that
 * fill, AllItemsHaveReadEvent is raised. An optional "errors" entry switches the right pane to an
 * error list that is created on first use. Two counters suppress reactions while the control
 * changes the list or its selection itself.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface.Doc;

namespace EvreTix.Doc.DocProps
{
	using Utils = ZvitClientInterface.Utils;
	public partial class UCProtoContent : UserControl
	{
		/// <summary>
		/// While above zero, lvLog_ItemActivated returns at once; SetErrorItemState raises it while
		/// it adds or removes the "errors" entry.
		/// </summary>
		int _ItemActivationLock = 0;
		Color _BodyBackColor = Color.White;
		FillContentDelegate _FillContentHandler = null;
		AllItemsHaveReadDelegate _AllItemsHaveReadHandler = null;
		/// <summary>
		/// While above zero, OnFillContentEvent does nothing, so selection made in code does not
		/// fill content or raise the read event.
		/// </summary>
		int _LockFill = 0;
		/// <summary>
		/// Stays null until the ErrorListView property is first read; every other use checks for
		/// null.
		/// </summary>
		UltraListView _ErrorListView = null;

		/// <summary>
		/// Всі події протоколу переглянуті
		/// </summary>
		public delegate void AllItemsHaveReadDelegate();

		/// <summary>
		/// Заповнення редактора зміста
		/// </summary>
		/// <param name="data">Дані зміста</param>
		/// <param name="kvtRich">Редактор зміста</param>
		public delegate void FillContentDelegate(ProtoItemData data, RichTextBox kvtRich);

		/// <summary>
		/// Редактор зміста
		/// </summary>
		public RichTextBox Ed { get { return edText; } }

		/// <summary>
		/// Колір фону тіла вікна
		/// </summary>
		public Color BodyBackColor
		{
			get { return _BodyBackColor; }
			// Read only when the error list is created, so a later value does not recolour an
			// existing list.
			set { _BodyBackColor = value; }
		}

		/// <summary>
		/// Зразок даних протоколу
		/// </summary>
		public ProtoItemData ProtData
		{
			get
			{
				// Gives null both when nothing is active and when the active entry is "errors",
				// whose Tag is a string.
				UltraListViewItem sel = Utils.GetListActiveItem(lvLog);
				if (sel == null) return null;

				return sel.Tag as ProtoItemData;
			}
		}

		/// <summary>
		/// Всі події протоколу перегянуті
		/// </summary>
		public event AllItemsHaveReadDelegate AllItemsHaveReadEvent
		{
			add { _AllItemsHaveReadHandler += value; }
			remove { _AllItemsHaveReadHandler -= value; }
		}

		/// <summary>
		/// Конструктор
		/// </summary>
		public UCProtoContent()
		{
			InitializeComponent();

			// Draws a date column before each entry's text.
			lvLog.DrawFilter = new ListDrawFilter();
		}

		/// <summary>
		/// Заповнення редактора зміста
		/// </summary>
		public event FillContentDelegate FillContentEvent
		{
			add { _FillContentHandler += value; }
			remove { _FillContentHandler -= value; }
		}

		/// <summary>
		/// Додавання смислового запису лога
		/// </summary>
		/// <param name="data">Запис лога</param>
		public void AddLog(ProtoItemData data)
		{
			// A fresh GUID key keeps entry keys unique and apart from the reserved "errors" key.
			UltraListViewItem item = lvLog.Items.Add(Guid.NewGuid().ToString(), data.Text);
			if (data.OutdatedOperation > 0)
				item.Appearance.ForeColor = Color.DarkRed;

			item.Tag = data;
		}

		/// <summary>
		/// Очистка лога
		/// </summary>
		public void ClearLog()
		{
			lvLog.Items.Clear();
			edText.Clear();
		}

		/// <summary>
		/// Обраний останній запис лога і видно його в списку
		/// </summary>
		public void SelectLastLog()
		{
			// A counter rather than a flag allows nesting, and finally restores it even if
			// selection throws.
			_LockFill++;
			try
			{
				if (lvLog.Items.Count > 0)
				{
					UltraListViewItem item = lvLog.Items[lvLog.Items.Count - 1];
					Utils.SetListSelection(lvLog, item);
					item.BringIntoView();
				}
			}
			finally { _LockFill--; }
		}

		/// <summary>
		/// Перезавантаження даних для ситруваного тексту
		/// </summary>
		public void ReshreshLogText()
		{
			// Repeats the pane switching of lvLog_ItemActivated for the entry that is already
			// active.
			UltraListViewItem item = Utils.GetListActiveItem(lvLog);
			if (item != null)
			{
				if (item.Key == "errors")
				{
					if (_ErrorListView != null)
					{
						_ErrorListView.Visible = true;
						_ErrorListView.BringToFront();
					}

					edText.Visible = false;
				}
				else
				{
					edText.Visible = true;
					edText.BringToFront();
					if (_ErrorListView != null)
						_ErrorListView.Visible = false;

					edText.Clear();
					OnFillContentEvent(item.Tag as ProtoItemData, edText);
				}
			}
		}

		/// <summary>
		/// Entries whose Tag is not ProtoItemData are skipped; an exception ends the count and
		/// returns what was counted so far.
		/// </summary>
		int GetUreadCnt()
		{
			int ureaded = 0;
            try
			{
				foreach (var item in lvLog.Items)
					if(item.Tag != null)
					{
						ProtoItemData data = item.Tag as ProtoItemData;
						if(data != null && data.IsUReaded)
							ureaded++;
					}
			}
			catch { }
			return ureaded;
		}

		/// <summary>
		/// Виклик обробки заповнення зміста
		/// </summary>
		/// <param name="data">Дані зміста</param>
		/// <param name="kvtRich">Редактор зміста</param>
		protected virtual void OnFillContentEvent(ProtoItemData data, RichTextBox kvtRich)
		{
			if (_LockFill == 0)
			{
				// The count is taken before and after the handler so the event fires only on the
				// move to zero: 2 unread before and 0 after fires it, while 0 before never does.
				int ureadcnt = GetUreadCnt();

				if (_FillContentHandler != null)
					_FillContentHandler(data, kvtRich);

				if (ureadcnt > 0 && GetUreadCnt() == 0 && _AllItemsHaveReadHandler != null)
					_AllItemsHaveReadHandler();
			}
		}

		private void lvLog_ItemActivated(object sender, ItemActivatedEventArgs e)
		{
			if (_ItemActivationLock > 0)
				return;

			// If the error list was never created, the text pane is still hidden and the right
			// side shows only its header.
			if (e.Item.Key == "errors")
			{
				if (_ErrorListView != null)
				{
					_ErrorListView.Visible = true;
					_ErrorListView.BringToFront();
				}

				edText.Visible = false;
			}
			else
			{
				edText.Visible = true;
				edText.BringToFront();
				if (_ErrorListView != null)
					_ErrorListView.Visible = false;

				edText.Clear();
				OnFillContentEvent(e.Item.Tag as ProtoItemData, edText);
			}
		}

		/// <summary>
		/// Keeps the active entry in view after a resize.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			UltraListViewItem item = Utils.GetListActiveItem(lvLog);
			if (item != null)
			{
				item.BringIntoView();
			}
		}

		void CheckCreateErrorList()
		{
			// Repeated calls return the same list, so only one list is ever added to pnlContent.
			if (_ErrorListView != null)
				return;

			_ErrorListView = new UltraListView();
			_ErrorListView.Appearance.BackColor = BodyBackColor;
			_ErrorListView.ItemSettings.Appearance.ForeColor = Color.Red;
			_ErrorListView.BorderStyle = UIElementBorderStyle.None;
			_ErrorListView.View = UltraListViewStyle.List;
			_ErrorListView.ViewSettingsList.ImageSize = new Size(0, 19);
			_ErrorListView.ViewSettingsList.MultiColumn = false;
			_ErrorListView.Dock = DockStyle.Fill;
			_ErrorListView.Visible = false;
			_ErrorListView.DrawFilter = new StyleOverridingFilter.ListViewDrawFilter();
			_ErrorListView.BringToFront();

			pnlContent.Controls.Add(_ErrorListView);
		}

		/// <summary>
		/// Список помилок
		/// </summary>
		public UltraListView ErrorListView { get { CheckCreateErrorList(); return _ErrorListView; } }

		/// <summary>
		/// Покажчик списка невідповідностей
		/// </summary>
		/// <param name="visible">   true - показувати список невідповідностей</param>
		public void SetErrorItemState(bool visible)
		{
			try
			{
				_ItemActivationLock++;

				UltraListViewItem item = null;
				// Finds the existing "errors" entry, if any, so it is never added twice.
				foreach (var key in lvLog.Items)
					if (key.Key == "errors")
					{
						item = key;
						break;
					}

				if (item == null && visible)
				{
					// Added at the end of the list; the string Tag makes ProtData and the draw
					// filter ignore it.
					item = lvLog.Items.Add("errors", "Протокол перевірки");
					item.Tag = "errors";
				}
				else
					if (item != null && !visible)
					{
						// Checked before removal, since afterwards the removed entry can no longer
						// be compared with the active one.
						bool wasActive = Utils.GetListActiveItem(lvLog) == item;
						lvLog.Items.Remove(item);
						if (wasActive)
						{
							if (_ErrorListView != null)
								_ErrorListView.Visible = false;
							edText.Visible = true;
							edText.BringToFront();
							// Fills the pane for whichever entry is active after the removal, if
							// there is one.
							ReshreshLogText();
						}
					}
			}
			finally
			{
				_ItemActivationLock--;
			}
		}

		/// <summary>
		/// Draws the entry text itself and returns true; entries without ProtoItemData fall back to
		/// the list's own drawing.
		/// </summary>
		class ListDrawFilter : IUIElementDrawFilter
		{
			#region IUIElementDrawFilter Members

			public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
			{
				UltraListViewItem item = drawParams.Element.SelectableItem as UltraListViewItem;
				if (item == null)
					return false;

				ProtoItemData data = item.Tag as ProtoItemData;
				if (data == null)
					return false;

				Rectangle r = drawParams.Element.RectInsideBorders;
				r.Width = item.Control.ClientRectangle.Width;

				// The width of the template text fixes the date column; with w1 = 90 and a date 84
				// wide, the date starts at 6, so dates line up on the right.
				int w1 = (int)drawParams.Graphics.MeasureString(" XX/XX/XX XX:XX", drawParams.Font).Width;
				string dt = data.Date.ToString("dd.MM.yyyy HH:mm");
				int w2 = (int)drawParams.Graphics.MeasureString(dt, drawParams.Font).Width;
				r.X = w1 - w2;
				if (r.X < 0) r.X = 0;

				drawParams.DrawString(r, dt, false, false);

				// The entry text starts 8 pixels after the column, and its width shrinks by the
				// same amount.
				r.X = w1 + 8;
				r.Width = r.Width - w1 - 8;
				drawParams.DrawString(r, item.Text, false, false);

				return true;
			}

			public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
			{
				// Only list entries are filtered, and only in the phase before their text is
				// drawn.
				if (drawParams.Element.SelectableItem is UltraListViewItem)
					return DrawPhase.BeforeDrawText;
				else
					return DrawPhase.None;
			}

			#endregion
		}
	}
}
