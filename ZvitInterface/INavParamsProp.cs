using System;

namespace ZvitInterface
{
	public interface INavParamsProp
	{
		/// <summary>The register's navigation filter (UCAccOpenClose gives its own).</summary>
		ZvitInterface.GalsaRixNavParams NAV_PARAMS { get; }
	}
}
