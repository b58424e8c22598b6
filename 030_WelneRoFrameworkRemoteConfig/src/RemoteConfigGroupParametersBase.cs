using System;
using System.Collections.Generic;

namespace WelneRo.Framework.RemoteConfig
{
    /// <summary>
    /// Base class for groups of parameters.
    /// </summary>
    /// <seealso cref="RemoteConfigParametersBuilder"/>
    public abstract class RemoteConfigGroupParametersBase
    {
        /// <summary>
        /// Keys must be unique within a group; Dictionary.Add throws ArgumentException on a
        /// duplicate key.
        /// </summary>
        internal Dictionary<string, object> ParametersDictionary { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteConfigGroupParametersBase" /> class.
        /// </summary>
        protected RemoteConfigGroupParametersBase()
        {
        }

        /// <summary>
        /// Adds the parameter.
        /// </summary>
        /// <param name="key">The parameter key.</param>
        /// <param name="value">The parameter value.</param>
        protected void AddParameter(string key, bool value)
        {
            if (key is null)
                throw new ArgumentNullException(nameof(key));

            if (key.Length == 0)
                throw new ArgumentException("Value cannot be null or empty.", nameof(key));

            // Bool values are boxed as object, matching the untyped defaults dictionary passed to
            // IRemoteConfig.SetDefaults.
            ParametersDictionary.Add(key, value);
        }

        /// <summary>
        /// Adds the parameter.
        /// </summary>
        /// <param name="key">The parameter key.</param>
        /// <param name="value">The parameter value.</param>
        protected void AddParameter(string key, string value)
        {
            if (key is null)
                throw new ArgumentNullException(nameof(key));

            if (key.Length == 0)
                throw new ArgumentException("Value cannot be null or empty.", nameof(key));

            // Null string defaults are rejected, so GetDefaultStringValue never returns null for a
            // registered key.
            if (value is null)
                throw new ArgumentNullException(nameof(value));

            ParametersDictionary.Add(key, value);
        }
    }
}
