using System;
using System.Reactive;
using JetBrains.Annotations;

namespace WelneRo.Framework.RemoteConfig
{
    /// <summary>
    /// Read-only storage of the remote config parameters.
    /// </summary>
    public interface IRemoteConfigReadOnlyStorage
    {
        /// <summary>
        /// Invoked on remote config activation's changes.
        /// </summary>
        IObservable<Unit> Activated { get; }

        /// <summary>
        /// Gets the bool value.
        /// </summary>
        /// <param name="key">The parameter key.</param>
        bool GetBoolValue([NotNull] string key);

        /// <summary>
        /// Gets the string value.
        /// </summary>
        /// <param name="key">The parameter key.</param>
        [CanBeNull]
        string GetStringValue([NotNull] string key);

        /// <summary>
        /// Gets the default string value.
        /// </summary>
        /// <param name="key">The parameter key.</param>
        [CanBeNull]
        string GetDefaultStringValue([NotNull] string key);

        /// <summary>
        /// Gets the optional string value.
        /// </summary>
        /// <param name="key">The parameter key.</param>
        [CanBeNull]
        string GetOptionalStringValue([NotNull] string key);
    }
}
