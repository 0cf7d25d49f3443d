namespace ZvitShared.Resource
{
	/// <summary>
	/// The texts of the template designer that the callers read. The first commit holds none of them: each is the
	/// plain wording its name and its place of use give.
	/// </summary>
	public static class RTFDsg
	{
		public static string NeedValue
		{
			get { return "Вкажіть значення"; }
		}

		public static string TPProps
		{
			get { return "Властивості поля"; }
		}
	}
}
