namespace WelneRo.Framework.SuggestedSell
{
	/// <summary>
	/// Represents a service for suggested sell.
	/// </summary>
	public interface ISuggestedSellService
	{
		/// <summary>
		/// Gets a string suggested sell test group id.
		/// </summary>
		string GetSuggestedSellTestGroup();

		/// <summary>
		/// Gets suggested sell test group.
		/// </summary>
		SuggestedSellTestGroup GetTestGroup();
	}
}
