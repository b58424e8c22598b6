using WelneRo.Framework.RemoteConfig;

using Newtonsoft.Json;

namespace WelneRo.Framework.SuggestedSell
{
	/// <summary>
	/// Represents suggested sell group remote config parameters.
	/// </summary>
	public sealed class RemoteConfigSuggestedSellGroupParameters : RemoteConfigGroupParametersBase
	{
		/// <summary>
		/// Initializes a new instance of <see cref="RemoteConfigSuggestedSellGroupParameters"/>.
		/// </summary>
		public RemoteConfigSuggestedSellGroupParameters(SuggestedSellTestGroup sgslTestGroup)
		{
			// A null group sends an empty id. The key must stay equal to the one
			// SuggestedSellService reads.
			AddParameter("sgsl_test_group", sgslTestGroup?.Id ?? string.Empty);
		}
	}
}
