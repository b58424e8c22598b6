using System;
using System.Runtime;

namespace WelneRo.Framework.RemoteConfig
{
    /// <summary>
    /// Remote config <see cref="RemoteConfigParameters"/> builder.
    /// </summary>
    public sealed class RemoteConfigParametersBuilder
    {
        private readonly RemoteConfigParameters _remoteConfigParameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteConfigParametersBuilder"/> class.
        /// </summary>
        public RemoteConfigParametersBuilder()
        {
            // The default minimum fetch interval is 43200 seconds, i.e. 12 hours (43200 / 3600).
            _remoteConfigParameters = new RemoteConfigParameters(43200L);
        }

        /// <summary>
        /// Adds group parameters.
        /// </summary>
        /// <param name="groupParameters">The group parameters to add.</param>
        /// <returns>
        /// The <see cref="RemoteConfigParametersBuilder"/> itself.
        /// </returns>
        public RemoteConfigParametersBuilder AddGroupParameters(RemoteConfigGroupParametersBase groupParameters)
        {
            if (groupParameters is null)
                throw new ArgumentNullException(nameof(groupParameters));

            foreach (var parameter in groupParameters.ParametersDictionary)
            {
                // Keys must be unique across all groups and the reserved interval key; a clash
                // throws ArgumentException from Add.
                _remoteConfigParameters.ParametersDictionary.Add(parameter.Key, parameter.Value);
            }

            return this;
        }

        /// <summary>
        /// Builds the <see cref="RemoteConfigParameters"/>.
        /// </summary>
        /// <returns>The <see cref="RemoteConfigParameters"/>.</returns>
        public RemoteConfigParameters Build()
        {
            // Returns the same instance each time, so further AddGroupParameters calls still
            // change an already built result.
            return _remoteConfigParameters;
        }
    }
}
