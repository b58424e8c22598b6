using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.UserContext;

namespace WelneRo.Framework.Core.Services.Locations
{
    /// <summary>
    /// Keeps the default location in the user context store and publishes changes to it.
    /// </summary>
    public class DefaultLocationRepository : IDefaultLocationRepository
    {
        #region Constructors

        public DefaultLocationRepository(IUserContextContainer userContextContainer)
        {
            UserContextContainer = userContextContainer;
            // The subscription is kept in a field and never disposed, so it lasts as long as the
            // container does.
            _userContextSubscription = userContextContainer.ContextChanged.Subscribe(OnContextChanged);
            // New subscribers receive the last replayed value merged with a fresh read from
            // storage. A storage error gives a single null instead of an error, and later changes
            // still arrive.
            DefaultLocationChanged = _defaultLocationSubject
                .Merge(Observable.FromAsync(GetDefaultLocationAsync).OnErrorResumeNext(Observable.Return<Location>(null)));
        }

        #endregion

        #region IDefaultLocationRepository impl

        /// <inheritdoc/>
        public IObservable<Location> DefaultLocationChanged { get; }

        /// <inheritdoc/>
        public async Task<Location> GetDefaultLocationAsync()
        {
            return await UserContextContainer.GetDataAsync<Location>(DefaultLocationIdentifier);
        }

        /// <inheritdoc/>
        public async Task SetDefaultLocationAsync(Location defaultLocation)
        {
            var defaultLocationCache = await GetDefaultLocationAsync();
            // Writes only when the value differs from the cache. A null cache always counts as
            // different, so setting a location into an empty cache always writes and notifies.
            if (!defaultLocationCache?.Equals(defaultLocation) ?? true)
            {
                await UserContextContainer.SetDataAsync(DefaultLocationIdentifier, defaultLocation)
                    .ConfigureAwait(false);
                // Notify only after the store write completes, so subscribers that re-read get the
                // new value.
                _defaultLocationSubject.OnNext(defaultLocation);
            }
        }

        #endregion

        #region Methods

        private void OnContextChanged(Unit obj)
        {
            // A context change, such as a user switch, publishes null so subscribers drop the old
            // location.
            _defaultLocationSubject.OnNext(null);
        }

        #endregion

        #region Properties

        protected IUserContextContainer UserContextContainer { get; }

        /// <summary>
        /// A key represents a contract to access to the correct <see cref="Location"/> data in the service context.
        /// </summary>
        private const string DefaultLocationIdentifier = "DefaultLocation_v2";

        private IDisposable _userContextSubscription;
        private readonly ReplaySubject<Location> _defaultLocationSubject = new ReplaySubject<Location>(1);        
        #endregion
    }
}
