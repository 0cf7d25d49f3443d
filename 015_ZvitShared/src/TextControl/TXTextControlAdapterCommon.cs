namespace ZvitShared.TextControl
{
	/// <summary>A template's or document's text control as the text helpers (Utils, SectionOperations) take it.</summary>
	public class TXTextControlAdapterCommon
	{
		public TXTextControlAdapterCommon(TXTextControl.TextControl textControl)
		{
			TextControl = textControl;
		}

		public TXTextControl.TextControl TextControl { get; private set; }
	}
}
