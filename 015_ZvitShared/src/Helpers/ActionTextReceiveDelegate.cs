namespace ZvitShared.Helpers
{
	/// <summary>Takes the property tab's action content that PossibleActionsPreparer makes: the caption and the actions' text.</summary>
	public delegate void ActionTextReceiveDelegate(string caption, string actions);
}
