using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZvitRefBookRecord
	{
		public string BindingFieldName;
		public bool IsUnbind;
		public object Num;
	}
}
