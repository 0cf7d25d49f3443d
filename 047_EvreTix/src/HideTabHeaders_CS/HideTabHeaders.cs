using Infragistics.Win;

namespace HideTabHeaders_CS
{
	// Used to hide the tab headers of an UltraTabbedMdiManager.
	public class HideTabHeaders : Infragistics.Win.IUIElementCreationFilter
	{

		#region IUIElementCreationFilter Members

		// The AfterCreateChildElements event is not used for this implementation.
		public void AfterCreateChildElements(Infragistics.Win.UIElement parent)
		{
		}

		// This methods decides whether or not the specified element should be created.
		public bool BeforeCreateChildElements(Infragistics.Win.UIElement parent)
		{
			// Returning true for the header area suppresses its normal children, so the tab
			// buttons are never built; only the line added below is drawn. Every other element
			// returns false and is built as usual.
			if( parent is Infragistics.Win.UltraWinTabControl.TabHeaderAreaUIElement)
			{
				// Get the UIElement for the TabHeaderAreaUIElement.  This
				// UIElement is the parent for the entire tab header area,
				// which fills the width of the entire MDI parent form and
				// contains all the MDI child form tab header buttons arranged in
				// however many rows are needed to accomodate them all.
				Infragistics.Win.UltraWinTabControl.TabHeaderAreaUIElement tabHeaderAreaUIElement = parent as Infragistics.Win.UltraWinTabControl.TabHeaderAreaUIElement;

				// Create the line that separates
				// the tab header area from the form's client area.
				Infragistics.Win.UltraWinTabs.TabLineUIElement tabLineUIElement = new Infragistics.Win.UltraWinTabs.TabLineUIElement( parent, tabHeaderAreaUIElement.TabManager );
				
				// Set the TabLineUIElement's Rect.
				tabLineUIElement.Rect = new System.Drawing.Rectangle
						
						( tabHeaderAreaUIElement.Rect.X, tabHeaderAreaUIElement.Rect.Y + tabHeaderAreaUIElement.Rect.Height - 2, 
						tabHeaderAreaUIElement.Rect.Width, 2 );

				// The line is 2 pixels high along the bottom edge of the header area, e.g. a
				// header at Y=0 with Height=24 gives a line from Y=22 to Y=24.
				tabHeaderAreaUIElement.ChildElements.Clear();
				tabHeaderAreaUIElement.ChildElements.Add( tabLineUIElement );

				// Return true signifying that the header area should not be created.
				return true;
			}

			// Return false to indicate that this UI Element should be created normally.
			return false;
		}

		#endregion
	}
}
