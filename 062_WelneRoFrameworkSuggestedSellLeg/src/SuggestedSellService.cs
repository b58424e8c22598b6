using WelneRo.Framework.RemoteConfig;
using WelneRo.Framework.Logging;
using System;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.SuggestedSell.Legacy
{
    /// <summary>
    /// Provide a default implementation of suggested sell service.
    /// </summary>
    public sealed class SuggestedSellService : ISuggestedSellService
    {
        #region Fields

        private static readonly ILogger Logger = FrameworkLogging.LoggerFactory.CreateLogger(nameof(SuggestedSellService));
        private readonly IRemoteConfigReadOnlyStorage _remoteConfigReadOnlyStorage;

        #endregion

        #region Init

        /// <summary>
        /// Create a new instance of <see cref="SuggestedSellService"/>.
        ///  </summary>
        /// <param name="remoteConfigReadOnlyStorage">
        /// Underlying storage to store suggested sell parameters.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when provides <paramref name="remoteConfigReadOnlyStorage"/> is <see langword="null"/>.
        /// </exception>
        public SuggestedSellService(IRemoteConfigReadOnlyStorage remoteConfigReadOnlyStorage)
        {
            if (remoteConfigReadOnlyStorage == null)
            {
                throw new ArgumentNullException(nameof(remoteConfigReadOnlyStorage));
            }

            _remoteConfigReadOnlyStorage = remoteConfigReadOnlyStorage;
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        public SuggestedSellTestGroup GetTestGroup()
        {
            // Read on every call rather than once in the constructor, so the result follows
            // whatever the storage holds at call time.
            var sgslTestGroupId = _remoteConfigReadOnlyStorage.GetStringValueOrDefault("sgsl_test_group");

            // Advanced is the fallback group. TryParse also outputs Advanced on failure, so both
            // paths agree on the default.
            var sgslTestGroup = SuggestedSellTestGroup.Advanced;
            if (SuggestedSellTestGroup.TryParse(sgslTestGroupId, out var result))
            {
                sgslTestGroup = result;
            }
            else
            {
                // A missing or unrecognized value, for example "PREMIUM", ends here. The caller
                // still gets Advanced, so a bad config value is visible only in the log.
                Logger.LogError("Unable to parse suggested sell test group with id {SgslTestGroupId}. Return default Advanced test group.",
                    sgslTestGroupId);
            }

            return sgslTestGroup;
        }

        #endregion
    }
}
