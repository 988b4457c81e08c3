namespace ElraLix.Mobile.UI.Droid
{
	public enum ScoreAnswer
	{
		Sympathisant = 1,
		Adversaire,
		Neutre,
		Autre
	}

	public enum DisplayType
	{
		All = 1,
		Pair,
		Odd
	}
}
