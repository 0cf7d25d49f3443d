/*
 * Lists supported EDI providers, each tagged with a display description.
 */
using MELVILIA.Document.EDI;

namespace EDITransform
{
	public enum EDIProviders
	{
		[EDIProviderDesc("E-COM")] ECOM
	};
}
