using System.Collections.Generic;

namespace WelneRo.Framework.SuggestedSell
{
	/// <summary>
	/// Represents a class to build headers have to be added to Api.
	/// </summary>
	public interface ISuggestedSellHeadersBuilder
	{
		/// <summary>
		/// Builds headers.
		/// </summary>
		Dictionary<string, List<string>> Build();
	}
}
