namespace ZvitShared.TextControl
{
	/// <summary>
	/// Raised by a text view's controller when another field becomes current.
	/// </summary>
	public delegate void SelectedTxtEdChangedEventHandler(object sender, SelectedTxtEdEventArgs args);
}
