/*
 * Enumerations of score answers, voter sex values and display filters, each numbered from 1.
 */
namespace ElraLix.Mobile.UI.Droid
{
	public enum ScoreAnswer
	{
		Sympathisant = 1,
		Adversaire,
		Neutre,
		Autre
	}

	public enum VoterSex
	{
		Male = 1,
		Female,
		Other
	}

	public enum DisplayType
	{
		All = 1,
		Pair,
		Odd
	}
}
