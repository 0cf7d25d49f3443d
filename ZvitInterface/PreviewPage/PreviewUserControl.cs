/*
 * A serializable class with no members beyond those it inherits from object.
 */
using System;

namespace ZvitInterface.PreviewPage
{
	[Serializable]
	public class PreviewUserControl
	{
	}
}
