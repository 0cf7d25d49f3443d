using System;

namespace ZvitInterface.DocFlow
{
	/// <summary>The document flow's server object: the signing settings of the firm's documents (ISignSettings).</summary>
	public static class DFFactory
	{
		public static object DocFlowObj
		{
			get { return MELVILIA.Config.MELVILIAEnvironment.GetObject<ISignSettings>(); }
		}
	}
}
