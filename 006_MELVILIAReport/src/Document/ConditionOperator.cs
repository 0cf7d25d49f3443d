namespace MELVILIA.Report.Document
{
	#region ConditionOperator
	/// <summary>
	/// Оператор порівняння в умові
	/// </summary>
	public enum ConditionOperator
	{
		/// <summary>
		/// The values are explicit; keep them fixed wherever operators are stored as numbers.
		/// </summary>
		Equals					= 0,
		NotEquals				= 1,
		LessThan				= 2,
		LessThanOrEqualTo		= 3,
		GreaterThan				= 4,
		GreaterThanOrEqualTo	= 5
	}
	#endregion
}
