using System;

namespace ZvitInterface.Properties
{
	[Serializable]
	public class Resources
	{
	}
}
