using System;

namespace ZvitInterface
{
	[Serializable]
	public class DogFunction
	{
		/// <summary>Whether the form is the agreement on the recognition of electronic documents: 7224 (of a legal person)
		/// or 7225, the codes the agreements' wizard (ZvitPlusGUI's DogsWizard) makes it of.</summary>
		public static bool IsNaklDogForm(long formCode)
		{
			return formCode == 7224 || formCode == 7225;
		}
	}
}
