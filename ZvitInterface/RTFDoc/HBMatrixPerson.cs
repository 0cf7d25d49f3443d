using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>A person responsible under a signing matrix: the matrix, the person's tax number and name.</summary>
	[Serializable]
	public class HBMatrixPerson
	{
		public int MatrixCode { get; set; }
		public string Drfo { get; set; }
		public string Name { get; set; }
	}
}
