using System.Collections.Generic;

namespace WelneRo.Framework.SuggestedSell
{
	/// <summary>
	/// Represents a class to build headers have to be added to Api.
	/// </summary>
	public class SuggestedSellHeadersBuilder : ISuggestedSellHeadersBuilder
	{
		private readonly ISuggestedSellService _suggestedSellService;

		/// <summary>
		/// Initializes a new instance of <see cref="SuggestedSellHeadersBuilder"/> using injected <paramref name="suggestedSellService"/>.
		/// </summary>
		public SuggestedSellHeadersBuilder(ISuggestedSellService suggestedSellService)
		{
			_suggestedSellService = suggestedSellService;
		}

		/// <summary>
		/// Builds headers.
		/// </summary>
		/// <returns>Returns headers that have been built.</returns>
		public Dictionary<string, List<string>> Build()
		{
			// With the default service this is never blank, because missing config falls back to
			// ADVANCED, so the header always carries one value.
			var sgslTestGroup = _suggestedSellService.GetSuggestedSellTestGroup();

			// A new dictionary is built on every call, so the header follows the current remote
			// config.
			var headers = new Dictionary<string, List<string>>
			{
				{
					"SGSL_TEST_GROUP",
					new List<string> { sgslTestGroup }
				}
			};

			return headers;
		}
	}
}
