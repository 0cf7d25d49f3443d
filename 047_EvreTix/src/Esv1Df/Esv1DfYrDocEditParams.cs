using EvreTix.Doc;

namespace EvreTix.Esv1Df
{
	/// <summary>
	/// The editing parameters of the joint report's (ЄСВ and 1ДФ) own forms as the register opens them
	/// (Esv1DfFunctions.IsEsv1DfForm): the document editor's base handling, which no file of the tree extends for them.
	/// </summary>
	public class Esv1DfYrDocEditParams : DocEditParams
	{
	}
}
