/*
 * A bottom-docked tab control whose tab pages stay collapsed to the header strip until a tab
 * header is clicked, which expands the control to a remembered height. Tabs tagged as Actions and
 * Properties, and DocErrors while ErrorsTabEnabled is true, survive Clear; every other tab is
 * removed, and any missing fixed tab is recreated. SetStdView, run once from the constructor, puts
 * a toolbar with export, print, caption and close tools on the shared controls page, so it shows
 * above whichever tab page is open.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ZvitInterface.Doc;
using ZvitShared;
using Common.UI;
using ZvitClientInterface;
using EvreTix.Properties;

namespace EvreTix.Doc.DocProps
{
	//Базовый класс управляющих вкладок
	public class GalsaRixTabs : UltraTabControl
	{
		/// <summary>
		/// Created in SetStdView and owned by this control; Dispose releases it.
		/// </summary>
		private UltraToolbarsManager _TBManager;
		/// <summary>
		/// When false, Clear treats DocErrors tabs as ordinary tabs, so they are removed and not
		/// recreated.
		/// </summary>
		private bool _ErrorsTabEnabled;
		/// <summary>
		/// True while the tab page area is expanded; ShowProps and HideProps check it so repeated
		/// calls do nothing.
		/// </summary>
		private bool _PropsVisible;
		/// <summary>
		/// Client height used when expanding; HideProps overwrites it with the current height so a
		/// later ShowProps restores that size.
		/// </summary>
		private int _PropsHeight;

		#region Конструктор
		//Конструктор базового класса
		public GalsaRixTabs()
		{
			//по умолчанию управляющие вкладки показываются
			_ErrorsTabEnabled = true;

			// The control starts collapsed, showing the tab headers only.
			_PropsVisible = false;
			_PropsHeight = 250;//по умолчанию 250

			//Список вкладок выводить сплошным строчным образом
			DrawFilter = new TabDrawFilter    ();

			//Настроить стандартное представление
			SetStdView();
		}
		#endregion

		#region Методы (свойства) публичные
		//Отображается ли вкладка с ошибками
		public bool ErrorsTabEnabled
		{
			get	{ return _ErrorsTabEnabled; }
			set	{ _ErrorsTabEnabled = value; }
		}
		//Очистить вкладки
		public void Clear()
		{
			// Indices of the tabs to delete, collected in ascending tab order.
			List<int> indArray = new List<int>();
			bool existActionTab = false, existPropsTab = false, existErrorsTab = false;

			//Сформируем список индексов вкладок, которые не должны быть удалены
			foreach (UltraTab tb in Tabs)
			{
				// A tab with no ProtoTabData tag is never kept and always ends up in the removal
				// list.
				ProtoTabData data = tb.Tag as ProtoTabData;

				if (data != null)
				{
					if (data.Kind == ProtoTabKind.Actions)
					{
						existActionTab = true;
						continue;
					}
					// The DocErrors tab is kept only while ErrorsTabEnabled is true; otherwise it
					// falls through the Properties check to removal.
					if (ErrorsTabEnabled && data.Kind == ProtoTabKind.DocErrors)
					{
						existErrorsTab = true;
						continue;
					}
					if (data.Kind == ProtoTabKind.Properties)
					{
						existPropsTab = true;
						continue;
					}
				}

				// Only tabs that matched none of the kept kinds reach this line.
				indArray.Add(tb.Index);
			}

			//Удаляем обычные вкладки
			while (indArray.Count > 0)
			{
				// Removing from the back keeps the remaining saved indices valid. Indices were
				// collected in ascending order, and each RemoveAt shifts only the later tabs down.
				Tabs.RemoveAt(indArray[indArray.Count - 1]);
				indArray.RemoveAt(indArray.Count - 1);
			}

			//Проверим, что вкладка с действиями создана
			if (!existActionTab)
				CreateActionsTab();

			//Проверим, что копии вкладки свойств созданы
			if (!existPropsTab)
				CreatePropertiesTab();

			//Проверим, что копии вкладки ошибок созданы
			if (ErrorsTabEnabled && !existErrorsTab)
				CreateErrorsTab();
		}
		#endregion

		#region Методы (свойства) защищенные
		//Освобождение ресурсов
		protected override void Dispose(bool disposing)
		{
			// The base control is disposed first; on the finalizer path the manager is only
			// dereferenced, not disposed.
			base.Dispose(disposing);
			if (_TBManager != null)
			{
				if (disposing)
					_TBManager.Dispose();
				_TBManager = null;
			}
		}
		//При щелчке мыши по любой вкладке показываем свойства
		protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseClick(e);
			// Hit-tests the element under the cursor and walks up its parents, so a click on any
			// part of a tab header counts, while a click on page content or the toolbar does not
			// expand the control.
			UIElement uiElement = ((UIElement)UIElement).ElementFromPoint(e.Location);
			while (uiElement != null)
			{
				if (uiElement is Infragistics.Win.UltraWinTabs.TabItemUIElement)
				{
					//Если щелчок пришелся на вкладку, то выводим свойства
					ShowProps();
					return;
				}
				uiElement = uiElement.Parent;
			}
		}
		#endregion

		#region Методы (секции) приватные
		//Описание стандартного представления, которое заключается в том, что свойства документа выводятся в нижней части внизу,
		//причем только после щелчка по вкладке. По умолчанию свойства не выводятся вообще
		private void SetStdView()
		{
			// The tools created here are the root tools that carry images and captions; the
			// toolbar further down gets new instances with the same keys, which take those shared
			// properties.
			UltraToolbar ultraToolbar = new UltraToolbar("ultratoolbar");
			ButtonTool button = new ButtonTool("export"), buttonPrint = new ButtonTool("print");
			LabelTool springTool = new LabelTool("caption");
			ButtonTool buttonClose = new ButtonTool("close");
			Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			_TBManager = new UltraToolbarsManager();
			// The dock area goes onto the shared controls page, so the toolbar appears on every
			// tab page rather than on one tab.
			Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Dock = new UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// BeginInit and SuspendLayout bracket the setup and are matched by EndInit and
			// ResumeLayout at the end of this method.
			this.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._TBManager)).BeginInit();
			//
			//ultraTabSharedControlsPage1
			//
			this.Controls.Add(ultraTabSharedControlsPage1);
			this.SharedControls.AddRange(new System.Windows.Forms.Control[] {
			_Dock});

			this.SharedControlsPage = ultraTabSharedControlsPage1;
			ultraTabSharedControlsPage1.Controls.Add(_Dock);
			//
			//ultraToolbarsManager1
			//
			this._TBManager.DockWithinContainer = ultraTabSharedControlsPage1;
			// Fixed toolbar: these lines and the settings below forbid customizing, floating,
			// hiding and docking on the other sides.
			this._TBManager.LockToolbars = true;
			//
			//ultraToolbar1
			//
			ultraToolbar.DockedColumn = 0;
			ultraToolbar.DockedRow = 0;
			ultraToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			new ButtonTool(button.Key), new ButtonTool(buttonPrint.Key),
			new LabelTool(springTool.Key), new ButtonTool(buttonClose.Key)});
			ultraToolbar.Text = "";
			this._TBManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
			ultraToolbar});

			this._TBManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this._TBManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this._TBManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this._TBManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this._TBManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this._TBManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			this._TBManager.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
			this._TBManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			this._TBManager.ToolbarSettings.PaddingLeft = 8;
            button.SharedProps.AppearancesSmall.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "export_to_word", 36);
			button.SharedProps.Caption = ZvitInterface.GalsaRix.ExportCaption;
            buttonPrint.SharedProps.AppearancesSmall.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "print", 36);
			buttonPrint.SharedProps.Caption = ZvitInterface.GalsaRix.PrintCaption;
			buttonClose.SharedProps.AppearancesSmall.Appearance.Image = Resources.closesmall;
			buttonClose.SharedProps.Caption = ZvitInterface.GalsaRix.CloseCaption;
			// The caption label springs to fill the row, pushing the close button to the far end.
			springTool.SharedPropsInternal.Spring = true;
			this._TBManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			button, buttonPrint, buttonClose, springTool});

			//
			//_Dock
			//
			_Dock.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			_Dock.ToolbarsManager = this._TBManager;
			//
			//ultraTabControl
			//
			this.Appearance.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.TabHeaderAreaAppearance.BackColor = System.Drawing.SystemColors.ButtonFace;
			// Tab headers are drawn along the bottom edge, starting from the left.
			this.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._TBManager)).EndInit();
		}
		//Скрыть свойства
		private void HideProps()
		{
			if (!_PropsVisible)
				return;

			// The current height is saved before shrinking; the new height subtracts the tab page
			// height from the control height, leaving only the header strip.
			_PropsHeight = base.ClientSize.Height;
			base.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.Height - TabPageSize.Height);
			_PropsVisible = false;
			//При скрытии свойств будет сниматься выделение вкладки
			SelectedTab = null;
			ActiveTab = null;
		}
		//Показать свойства
		private void ShowProps()
		{
			if (_PropsVisible)
				return;

			// Only the height changes; the width stays the same.
			base.ClientSize = new System.Drawing.Size(ClientSize.Width, _PropsHeight);
			_PropsVisible = true;
		}
		//Создать вкладку с действиями
		private void CreateActionsTab()
		{
			// The Actions tab is always inserted at index 0.
			UltraTab tb    = Tabs.Insert(0);
			ProtoTabData data = new ProtoTabData();

			data.Kind        = ProtoTabKind.Actions;
			tb.Text         = ZvitInterface.GalsaRix.ActionsTabCaption;
			tb.Appearance.Image = Resources.empty16x161;
			tb.Tag          = data;
		}
		//Добавить вкладку свойств
		private void CreatePropertiesTab()
		{
			// Goes right after the first tab; in an empty control it becomes the only tab.
			int pos = Tabs.Count > 0 ? 1 : 0;

			UltraTab    tb = Tabs.Insert(pos);
			ProtoTabData data = new ProtoTabData();

			data.Kind        = ProtoTabKind.Properties;
			tb.Text         = ZvitInterface.GalsaRix.PropertiesTabCaption;
			tb.Appearance.Image = Resources.empty16x161;
			tb.Tag          = data;
		}
		//Добавить вкладку ошибок
		private void CreateErrorsTab()
		{
			int CurTabCount = Tabs.Count;
			// With two or more tabs it goes to index 2. For example, when Clear recreates all
			// three from an empty control, Actions takes index 0, Properties index 1, and with a
			// count of 2 Errors goes to index 2. With one tab, pos is 0 and the errors tab goes
			// before that tab.
			int pos = CurTabCount > 1 ? 2 : (CurTabCount - 1);

			UltraTab tb    = Tabs.Insert(pos);
			ProtoTabData data = new ProtoTabData();

			data.Kind        = ProtoTabKind.DocErrors;
			tb.Text         = ZvitInterface.GalsaRix.ErrorsTabCaption;
			tb.Appearance.Image = Resources.empty16x161;
			tb.Tag          = data;
		}
		#endregion
	}
}
