/*
 * Fifteen values numbered 0 to 14 in declaration order.
 */
using System;

namespace ZvitInterface
{
	public enum EmitExpType
	{
		KMU,
		myFinMin,
		Gernod,
		KMUReport,
		GernodReport,
		Rada,
		KamPodatkovoi,
		/// <summary>
		/// None is 7, not 0, so an unset field holds KMU.
		/// </summary>
		None,
		CorpNaturWithKoatuu,
		CorpNaturSmallPlatniks2020,
		CorpNaturWithKoattuBudget2020,
		LessCt5PlatVAT2020,
		CorpNaturFromOct2015,
		DorgoyKvart,
		SmallPlat,
	}
}
