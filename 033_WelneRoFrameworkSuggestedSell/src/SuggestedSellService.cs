using System;

using WelneRo.Framework.RemoteConfig;

using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.SuggestedSell
{
	/// <summary>
	/// Represents a service for suggested sell.
	/// </summary>
	public sealed class SuggestedSellService : ISuggestedSellService
	{
		private static readonly ILogger Logger = WelneRo.Framework.Logging.FrameworkLogging.LoggerFactory.CreateLogger(nameof(SuggestedSellService));

		private readonly IRemoteConfigReadOnlyStorage _remoteConfigReadOnlyStorage;

		/// <summary>
		/// Initializes a new instance of <see cref="SuggestedSellService"/>.
		/// </summary>
		public SuggestedSellService(IRemoteConfigReadOnlyStorage remoteConfigReadOnlyStorage)
		{
			if (remoteConfigReadOnlyStorage == null)
			{
				throw new ArgumentNullException(nameof(remoteConfigReadOnlyStorage));
			}

			_remoteConfigReadOnlyStorage = remoteConfigReadOnlyStorage;
		}

		/// <summary>
		/// Gets a string suggested sell test group id.
		/// </summary>
		public string GetSuggestedSellTestGroup()
		{
			// Any non-blank value, including an unknown id, is passed through unchanged with its
			// case kept, unlike GetTestGroup.
			var sgslTestGroup = _remoteConfigReadOnlyStorage.GetStringValueOrDefault("sgsl_test_group");

			// Null, empty or whitespace falls back to "ADVANCED", e.g. "  " gives "ADVANCED".
			return !string.IsNullOrWhiteSpace(sgslTestGroup)
				? sgslTestGroup
				: "ADVANCED";
		}

		/// <summary>
		/// Gets suggested sell test group.
		/// </summary>
		public SuggestedSellTestGroup GetTestGroup()
		{
			var sgslTestGroupId = _remoteConfigReadOnlyStorage.GetStringValueOrDefault("sgsl_test_group");
			var testGroup = SuggestedSellTestGroup.Advanced;

			if (SuggestedSellTestGroup.TryParse(sgslTestGroupId, out var sgslTestGroup))
			{
				testGroup = sgslTestGroup;
			}
			else
			{
				// A null or unknown id logs an error on every call and yields Advanced.
				Logger.LogError("Unable to parse suggested sell test group with id {SgslTestGroupId}. Return default Advanced test group.", sgslTestGroupId);
			}

			return testGroup;
		}
	}
}
