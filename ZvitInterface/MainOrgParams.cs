using System;

namespace ZvitInterface
{
	/// <summary>
	/// An organisation's main parameters as the sending to the state register reads them (IOrg.GetMainOrgParams): the
	/// department code for the register and the tax number of the holder of the exchange certificate.
	/// </summary>
	[Serializable]
	public class MainOrgParams
	{
		public string DeptPdr { get; set; }
		public string XchgCert { get; set; }
	}
}
