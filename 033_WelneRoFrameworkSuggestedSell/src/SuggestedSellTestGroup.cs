using System;

using Newtonsoft.Json;

namespace WelneRo.Framework.SuggestedSell
{
	/// <summary>
	/// Represents a suggested sell test group.
	/// </summary>
	[JsonObject]
	public sealed class SuggestedSellTestGroup : SafeString
	{
		/// <summary>
		/// Gets "advanced" suggested sell test group.
		/// </summary>
		public static SuggestedSellTestGroup Advanced { get; } = new SuggestedSellTestGroup("ADVANCED");

		/// <summary>
		/// Gets "basic" suggested sell test group.
		/// </summary>
		public static SuggestedSellTestGroup Basic { get; } = new SuggestedSellTestGroup("BASIC");

		/// <summary>
		/// Gets "control" suggested sell test group.
		/// </summary>
		public static SuggestedSellTestGroup Control { get; } = new SuggestedSellTestGroup("CONTROL");

		/// <summary>
		/// Initializes a new instance of <see cref="SuggestedSellTestGroup"/>.
		/// </summary>
		/// <param name="id">Test group id.</param>
		/// <param name="displayName">Test group display name.</param>
		[JsonConstructor]
		public SuggestedSellTestGroup(string id, string displayName = null)
			: base(id, displayName)
		{
		}

		/// <summary>
		/// Parses sgsl test group id and trying to convert it to suggested sell test group instance.
		/// </summary>
		/// <param name="id">SGSL test group id.</param>
		/// <param name="testGroup">Suggested sell test group instance.</param>
		/// <returns>Returns bool indicates if parsed sgsl test group has been successfully parsed or not.</returns>
		public static bool TryParse(string id, out SuggestedSellTestGroup testGroup)
		{
			// Matching ignores case, so "basic" gives the shared Basic instance. Each branch
			// returns a static instance, never a new one.
			var result = true;

			if (string.Equals(id, "BASIC", StringComparison.OrdinalIgnoreCase))
			{
				testGroup = SuggestedSellTestGroup.Basic;
			}
			else if (string.Equals(id, "CONTROL", StringComparison.OrdinalIgnoreCase))
			{
				testGroup = SuggestedSellTestGroup.Control;
			}
			else if (string.Equals(id, "ADVANCED", StringComparison.OrdinalIgnoreCase))
			{
				testGroup = SuggestedSellTestGroup.Advanced;
			}
			else
			{
				// On failure the out value is still set to Advanced, so callers that ignore the
				// result get a usable group. A null id also ends here, because string.Equals with
				// null returns false.
				testGroup = SuggestedSellTestGroup.Advanced;
				result = false;
			}

			return result;
		}
	}
}
