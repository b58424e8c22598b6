/*
 * Wraps an IRemoteConfig backend so that one object can fetch, activate and read parameters, and
 * also act as the read-only parameter storage. The constructor takes the default parameters from
 * the factory, hands them to the backend with SetDefaults and keeps the same dictionary for
 * GetDefaultStringValue. A normal fetch uses the backend's current value of the
 * minimum-fetch-interval key as the expiration, while a forced fetch passes 0. A successful
 * activation pushes a Unit through Activated. The Safely variants log any exception and swallow it
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.RemoteConfig
{
    /// <summary>
    /// The remote config service.
    /// </summary>
    /// <seealso cref="IRemoteConfigService"/>
    public sealed class RemoteConfigService : IRemoteConfigService, IRemoteConfigReadOnlyStorage
    {
        private readonly IRemoteConfig _remoteConfig;
        /// <summary>
        /// The same dictionary instance that is passed to SetDefaults. GetDefaultStringValue reads
        /// defaults from here rather than asking the backend.
        /// </summary>
        private readonly IReadOnlyDictionary<string, object> _defaults;
        private readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<RemoteConfigService>();
        /// <summary>
        /// Pushed only after a successful ActivateAsync. A plain Subject does not replay, so a
        /// subscriber added later does not see earlier activations.
        /// </summary>
        private readonly ISubject<Unit> _activatedSubject = new Subject<Unit>();

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteConfigService" /> class.
        /// </summary>
        /// <param name="remoteConfig">The <see cref="IRemoteConfig"/>.</param>
        /// <param name="remoteConfigDefaultParametersFactory">The <see cref="IRemoteConfigDefaultParametersFactory"/>.</param>
        public RemoteConfigService(IRemoteConfig remoteConfig, IRemoteConfigDefaultParametersFactory remoteConfigDefaultParametersFactory)
        {
            if (remoteConfig is null)
                throw new ArgumentNullException(nameof(remoteConfig));

            if (remoteConfigDefaultParametersFactory is null)
                throw new ArgumentNullException(nameof(remoteConfigDefaultParametersFactory));

            _remoteConfig = remoteConfig;

            var remoteConfigParameters = remoteConfigDefaultParametersFactory.Create().NotNull();
            _defaults = remoteConfigParameters.ParametersDictionary;
            // The defaults must reach the backend before any getter asks for a value, including
            // MinFetchIntervalInSeconds during FetchAsync.
            _remoteConfig.SetDefaults(_defaults);
        }

        /// <summary>
        /// Read from the backend, not from _defaults, so a fetched and activated remote value for
        /// this key overrides the default. The RemoteConfigParameters constructor always adds this
        /// key, and the builder sets it to 43200.
        /// </summary>
        private long MinFetchIntervalInSeconds => GetLongValue("remote_config_min_fetch_interval_in_seconds");

        /// <inheritdoc />
        public IObservable<Unit> Activated => _activatedSubject.AsObservable();

        /// <inheritdoc />
        public async Task FetchAsync(bool force = false)
        {
            // Example: with the builder default, force false passes 43200 seconds (twelve hours).
            // Force true passes 0, which the IRemoteConfig contract treats as ignoring expiration.
            var expirationDuration = force
                ? 0L
                : MinFetchIntervalInSeconds;

            await _remoteConfig.FetchAsync(expirationDuration).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task FetchSafelyAsync(bool force = false)
        {
            try
            {
                // This also catches exceptions thrown while reading the interval. Callers cannot
                // tell a failed fetch from a successful one.
                await FetchAsync(force).ConfigureAwait(false);
            }
            catch (Exception error)
            {
                _logger.LogError(error, "Failed to fetch remote config.");
            }
        }

        /// <inheritdoc />
        public async Task<bool> ActivateAsync()
        {
            var isActivated = await _remoteConfig.ActivateAsync().ConfigureAwait(false);

            // On a false result the method neither logs nor notifies Activated subscribers.
            if (isActivated)
            {
                _logger.LogTrace("Remote config activated successfully.");
                _activatedSubject.OnNext(Unit.Default);
            }

            return isActivated;
        }

        /// <inheritdoc />
        public async Task<bool> ActivateSafelyAsync()
        {
            // Stays false when ActivateAsync throws, so callers see an exception the same way as
            // an activation that returned false.
            var isActivated = false;

            try
            {
                isActivated = await ActivateAsync().ConfigureAwait(false);
            }
            catch (Exception error)
            {
                _logger.LogError(error, "Failed to activate remote config.");
            }

            return isActivated;
        }

        /// <inheritdoc />
        public bool GetBoolValue(string key)
        {
            if (key is null)
                throw new ArgumentNullException(nameof(key));

            if (key.Length == 0)
                throw new ArgumentException("Value cannot be null or empty.", nameof(key));

            return _remoteConfig.GetBoolValue(key);
        }

        /// <inheritdoc />
        public long GetLongValue(string key)
        {
            if (key is null)
                throw new ArgumentNullException(nameof(key));

            if (key.Length == 0)
                throw new ArgumentException("Value cannot be null or empty.", nameof(key));

            return _remoteConfig.GetLongValue(key);
        }

        /// <inheritdoc />
        public string GetStringValue(string key)
        {
            if (key is null)
                throw new ArgumentNullException(nameof(key));

            if (key.Length == 0)
                throw new ArgumentException("Value cannot be null or empty.", nameof(key));

            return _remoteConfig.GetStringValue(key);
        }

        /// <inheritdoc />
        public string GetDefaultStringValue(string key)
        {
            if (key is null)
                throw new ArgumentNullException(nameof(key));

            if (key.Length == 0)
                throw new ArgumentException("Value cannot be null or empty.", nameof(key));

            // A key that is missing from the defaults yields string.Empty rather than null.
            string result = string.Empty;

            if (_defaults.TryGetValue(key, out object value))
            {
                // This cast throws InvalidCastException for a key whose default was stored as a
                // bool or a long, such as the minimum-fetch-interval key.
                result = (string)value;
            }

            return result;
        }

        /// <inheritdoc />
        public string GetOptionalStringValue(string key)
        {
            if (key is null)
                throw new ArgumentNullException(nameof(key));

            if (key.Length == 0)
                throw new ArgumentException("Value cannot be null or empty.", nameof(key));

            // Unlike GetDefaultStringValue, this lookup goes to the backend and does not consult
            // _defaults.
            return _remoteConfig.GetOptionalStringValue(key);
        }
    }
}
