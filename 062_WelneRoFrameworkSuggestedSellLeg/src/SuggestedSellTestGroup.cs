using Newtonsoft.Json;
using System;

namespace WelneRo.Framework.SuggestedSell.Legacy
{
    /// <summary>
    /// Locale independent safe string, that represents available test groups available for Suggested Sell module.
    /// </summary>
    [JsonObject]
    public sealed class SuggestedSellTestGroup : SafeString
    {
        #region Fields

        /// <summary>
        /// These identifiers are the accepted remote config values, matched ordinal and
        /// case-insensitive in TryParse, so "basic" and "Basic" both give Basic. Renaming one
        /// changes which config values parse.
        /// </summary>
        private const string AdvancedIdentifier = "ADVANCED";
        private const string BasicIdentifier = "BASIC";
        private const string ControlIdentifier = "CONTROL";

        #endregion

        #region Properties

        /// <summary>
        /// Represents an Advanced test group.
        /// </summary>
        public static SuggestedSellTestGroup Advanced { get; } = new SuggestedSellTestGroup(AdvancedIdentifier);

        /// <summary>
        /// Represents an Basic test group.
        /// </summary>
        public static SuggestedSellTestGroup Basic { get; } = new SuggestedSellTestGroup(BasicIdentifier);

        /// <summary>
        /// Represents an Control test group.
        /// </summary>
        public static SuggestedSellTestGroup Control { get; } = new SuggestedSellTestGroup(ControlIdentifier);

        #endregion

        #region Init

        /// <summary>
        /// Create a new instance of <see cref="SuggestedSellTestGroup"/>.
        ///  </summary>
        /// <param name="id">
        /// Safe string identifier value which must not be localized.
        /// </param>
        /// <param name="displayName">
        /// A display name which is used in a UI and can be localized (default is <see langword="null"/>).
        /// When <see langword="null"/> then <paramref name="id"/> value will be used.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when provided <paramref name="id"/> is <see langword="null"/>.
        /// </exception>
        [JsonConstructor]
        public SuggestedSellTestGroup(string id, string displayName = null)
            : base(id, displayName)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Convert the given string representation to a test group.
        /// </summary>
        /// <param name="id">
        /// Unique id of the test group which must not be localized.
        /// </param>
        /// <param name="testGroup">
        /// Converted suggested sell test group.
        /// </param>
        /// <returns>
        /// The value of <see langword="false"/> is returned when conversion is finished unsuccessfully.
        /// It may indicate that the given value <paramref name="id"/> is invalid.
        /// </returns>
        /// <remarks>
        /// Default <see cref="SuggestedSellTestGroup.Advanced"/> value of <paramref name="testGroup"/> is used
        /// when parsing is unsuccessful.
        /// </remarks>
        public static bool TryParse(string id, out SuggestedSellTestGroup testGroup)
        {
            var result = true;
            // A null id matches no identifier, because string.Equals returns false against a
            // non-null string. It falls through to the last branch and returns false.
            if (string.Equals(id, BasicIdentifier, StringComparison.OrdinalIgnoreCase))
            {
                // Returns the shared static instance, so a successful parse always yields one of
                // the three predefined groups.
                testGroup = Basic;
            }
            else if (string.Equals(id, ControlIdentifier, StringComparison.OrdinalIgnoreCase))
            {
                testGroup = Control;
            }
            else if (string.Equals(id, AdvancedIdentifier, StringComparison.OrdinalIgnoreCase))
            {
                // The explicit Advanced branch makes "ADVANCED" return true. Without it, a valid
                // value would yield the same group but report failure and log an error.
                testGroup = Advanced;
            }
            else
            {
                // The out parameter must be assigned on every path, and Advanced matches the
                // documented default for a failed parse.
                testGroup = Advanced;
                result = false;
            }
            return result;
        }

        #endregion
    }
}
