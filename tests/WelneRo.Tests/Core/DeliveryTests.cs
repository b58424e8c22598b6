/*
 * Drives the delivery address commands resolved from a SimpleIoc container whose six delivery
 * invokers are all one fake, plus the curbside car service as a guest. Configure registers an
 * always-connected service, a user service with a fixed guest flag and null logging, then wires
 * the fake in. A test sets page sizes or a failure on the fake, invokes a command, and reads back
 * which pages and how many list calls the fake saw. GuestCars builds a CurbsideService whose car
 * APIs and user context throw NotSupportedException on any call, with only a persistent in-memory
 * cache behind it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Rest;
using WelneRo.Framework.Connectivity;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Curbside;
using WelneRo.Framework.Core.Services.Delivery;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Core.Services.User.Models;
using WelneRo.Framework.Core.Services.UserContext;
using WelneRo.Framework.Infrastructure.Cache;
using WelneRo.Framework.Infrastructure.Cache.CacheFactory;
using WelneRo.Framework.Maintenance;
using Xunit;
using ValidationException = WelneRo.Framework.Core.Exceptions.ValidationException;

namespace WelneRo.Tests.Core
{
    public class DeliveryTests
    {
        [Fact]
        public async Task GuestSearchReadsPagesUntilAShortOne()
        {
            // Pages are 1-based and the fake indexes PageSizes by page minus one. Two full pages
            // of 100 and a short page of 3 should stop the search after page 3, giving 100 + 100 +
            // 3 = 203 locations.
            var invoker = new FakeDeliveryApi { PageSizes = new[] { 100, 100, 3 } };
            var ioc = Configure(invoker, guest: true);

            var response = await ioc.Get<ISearchByDeliveryAddressCommand>().Invoke(new SearchDeliveryAddressRequest("1 Main St", "Town", "12345"));

            Assert.Equal(new[] { 1, 2, 3 }, invoker.Pages);
            Assert.Equal(203, response.LocationsToDeliverFrom.Count);
            Assert.True(response.IsAvailableForDelivery);
        }

        [Fact]
        public async Task GuestCannotListSavedAddresses()
        {
            // No failure set, so a list call that got through would succeed; the zero call count
            // shows the guest check comes before the invoker.
            var invoker = new FakeDeliveryApi();
            var ioc = Configure(invoker, guest: true);

            await Assert.ThrowsAsync<InvalidOperationException>(() => ioc.Get<IGetDeliveryAddressesCommand>().Invoke());
            Assert.Equal(0, invoker.AddressListCalls);
        }

        [Theory]
        [InlineData(400, "400.10", typeof(DeliveryAddressException))]
        [InlineData(400, "400.7", typeof(AmbiguousDeliveryAddressException))]
        [InlineData(422, "422", typeof(ValidationException))]
        [InlineData(503, null, typeof(MaintenanceException))]
        [InlineData(0, null, typeof(ConnectivityException))]
        public async Task AddressErrorsBecomeTheirOwnExceptions(int status, string code, Type expected)
        {
            // Status 0 stands for a transport failure, a WebException rather than an HTTP error.
            // Otherwise the response body, when a code is given, is JSON such as
            // {"code":"400.7","message":"Server says 400.7"}, which should become
            // AmbiguousDeliveryAddressException carrying that message; 503 with no body should
            // become MaintenanceException.
            var failure = status == 0
                ? (Exception)new WebException("reset")
                : new HttpOperationException("failed")
                {
                    Response = new HttpResponseMessageWrapper(new HttpResponseMessage((HttpStatusCode)status),
                        code == null ? null : $"{{\"code\":\"{code}\",\"message\":\"Server says {code}\"}}")
                };
            // Not a guest, so the list command reaches the fake, which returns the failure as a
            // faulted task.
            var ioc = Configure(new FakeDeliveryApi { Failure = failure }, guest: false);

            // ThrowsAnyAsync accepts any exception type, so the exact type is checked separately
            // below.
            var exception = await Assert.ThrowsAnyAsync<Exception>(() => ioc.Get<IGetDeliveryAddressesCommand>().Invoke());

            Assert.IsType(expected, exception);
            // The message is compared only when the server sent a body; the connectivity case
            // instead expects the original WebException kept as the inner exception.
            if (code != null)
                Assert.Equal($"Server says {code}", exception.Message);
            else if (status == 0)
                Assert.Same(failure, exception.InnerException);
        }

        /// <summary>A guest with no cars cached yet (first use) removes a car: none are left, and the remove does not fail.</summary>
        [Fact]
        public async Task GuestRemovingACarWithNoCarsCachedLeavesNone()
        {
            // The cache is fresh, so the car being removed was never added.
            var state = await GuestCars().RemoveCarAsync(new RemoveCarRequest(new Car("Honda", "Civic", "Blue")), CancellationToken.None);

            Assert.Empty(state.Cars);
        }

        /// <summary>
        /// A guest with a saved car (Honda) adds one for this order only (Toyota, not saved) and removes it: the saved
        /// car stays.
        /// </summary>
        [Fact]
        public async Task GuestRemovingAnUnsavedCarKeepsTheSavedOnes()
        {
            var cars = GuestCars();
            // The flag is true for the car to keep (Honda) and false for the one used only for
            // this order (Toyota).
            await cars.AddCarAsync(new AddCarRequest(new Car("Honda", "Civic", "Blue"), true), CancellationToken.None);
            await cars.AddCarAsync(new AddCarRequest(new Car("Toyota", "Corolla", "Red"), false), CancellationToken.None);

            var state = await cars.RemoveCarAsync(new RemoveCarRequest(new Car("Toyota", "Corolla", "Red")), CancellationToken.None);

            Assert.Equal("Honda", Assert.Single(state.Cars).Make);
        }

        /// <summary>
        /// The three NoCarsApi instances fill the get, add and remove car invokers;
        /// FakeUserService(true) makes the user a guest.
        /// </summary>
        private static CurbsideService GuestCars() =>
            new CurbsideService(new NoCarsApi(), new NoCarsApi(), new NoCarsApi(), new MemoryCaches(), NullLoggerFactory.Instance,
                new FakeUserService(true), new NoUserContext());

        private static ISimpleIoc Configure(FakeDeliveryApi api, bool guest)
        {
            var ioc = new SimpleIoc(new ServiceCollection());
            ioc.Register<IConnectivityService>(() => new Online(), Reuse.Singleton);
            ioc.Register<IUserService>(() => new FakeUserService(guest), Reuse.Singleton);
            ioc.Register<ILoggerFactory>(() => NullLoggerFactory.Instance, Reuse.Singleton);
            // Every invoker factory ignores its argument and returns the same fake, so its
            // counters cover all delivery calls.
            ioc.ConfigureDeliveryUsingCustomInvokers(_ => api, _ => api, _ => api, _ => api, _ => api, _ => api);
            return ioc;
        }

        private sealed class FakeDeliveryApi : ICreateDeliveryAddressInvoker, IDeleteDeliveryAddressInvoker, IUpdateDeliveryAddressInvoker,
            IGetDeliveryAddressByIdInvoker, IGetDeliveryAddressesInvoker, ISearchByDeliveryAddressInvoker
        {
            /// <summary>
            /// Empty by default, so every search page comes back empty.
            /// </summary>
            public int[] PageSizes { get; set; } = Array.Empty<int>();
            public Exception Failure { get; set; }
            public List<int> Pages { get; } = new List<int>();
            public int AddressListCalls { get; private set; }

            public Task<IReadOnlyCollection<LocationShort>> SearchByDeliveryAddressAsync(LocationDeliveryAddressSearchParams parameters, CancellationToken cancellationToken = default)
            {
                Pages.Add(parameters.Page);
                // A page past the end of PageSizes returns no locations; for example, page 4 with
                // three sizes set gives 0.
                var size = parameters.Page <= PageSizes.Length ? PageSizes[parameters.Page - 1] : 0;
                // Each location takes its position as its identifier, is Open, and is flagged true
                // for delivery.
                IReadOnlyCollection<LocationShort> page = Enumerable.Range(0, size)
                    .Select(i => new LocationShort(new LocationInfoShort(i), LocationStatusType.Open, null, true)).ToList();
                return Task.FromResult(page);
            }

            public Task<IReadOnlyCollection<DeliveryAddressInfo>> GetDeliveryAddressesAsync(CancellationToken cancellationToken = default)
            {
                AddressListCalls++;
                // A set Failure comes back as a faulted task, so it surfaces when the command
                // awaits the call; otherwise the address list is empty.
                return Failure != null ? Task.FromException<IReadOnlyCollection<DeliveryAddressInfo>>(Failure) : Task.FromResult<IReadOnlyCollection<DeliveryAddressInfo>>(new List<DeliveryAddressInfo>());
            }

            /// <summary>
            /// These invokers are not reached by these tests; any call throws.
            /// </summary>
            public Task<DeliveryAddressInfo> CreateDeliveryAddressAsync(AddUpdateDeliveryAddressInfo addAddressRequest, CancellationToken cancellationToken = default) => throw new NotSupportedException();
            public Task<IReadOnlyCollection<DeliveryAddressInfo>> DeleteDeliveryAddressAsync(string addressId, CancellationToken cancellationToken = default) => throw new NotSupportedException();
            public Task<DeliveryAddressInfo> UpdateDeliveryAddressAsync(string addressId, AddUpdateDeliveryAddressInfo updateAddressRequest, CancellationToken cancellationToken = default) => throw new NotSupportedException();
            public Task<DeliveryAddressInfo> GetDeliveryAddressByIdAsync(string addressId, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        }

        private sealed class NoCarsApi : IGetCarsInvoker, IAddCarInvoker, IRemoveCarInvoker
        {
            public Task<IEnumerable<Car>> CallGetCarsAsync(CancellationToken cancellationToken = default) => throw new NotSupportedException();
            public Task<IEnumerable<Car>> CallAddCarAsync(Car car, CancellationToken cancellationToken = default) => throw new NotSupportedException();
            public Task<IEnumerable<Car>> CallRemoveCarAsync(Car car, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        }

        /// <summary>
        /// Only the persistent memory cache is supported, and each call returns a new
        /// InMemoryCache, so different kinds of data get separate storage.
        /// </summary>
        private sealed class MemoryCaches : ICacheFactory
        {
            public ICacheService CreatePersistentMemoryCacheService(string kindOfData) => new InMemoryCache();
            public ICacheService CreateMemoryCacheService() => throw new NotSupportedException();
            public ICacheService CreateStorageCacheService(string kindOfData) => throw new NotSupportedException();
            public ICacheService CreateSecureMemoryCacheService() => throw new NotSupportedException();
            public ICacheService CreateSecurePersistentMemoryCacheService(string kindOfData) => throw new NotSupportedException();
        }

        private sealed class NoUserContext : IUserContextContainer
        {
            /// <summary>
            /// Never emits, so nothing reacts to a context change.
            /// </summary>
            public IObservable<Unit> ContextChanged => Observable.Never<Unit>();
            public Task<T> GetDataAsync<T>(string key) where T : class => throw new NotSupportedException();
            public Task SetDataAsync<T>(string key, T data) where T : class => throw new NotSupportedException();
            public Task RemoveAsync(string key) => throw new NotSupportedException();
            public Task ClearAsync() => throw new NotSupportedException();
        }

        private sealed class Online : IConnectivityService
        {
            /// <summary>
            /// Always connected, so connectivity is not what makes a command fail here.
            /// </summary>
            public bool IsConnected => true;
            public void CheckConnection() { }
        }

        private sealed class FakeUserService : IUserService
        {
            private readonly bool _guest;

            public FakeUserService(bool guest) => _guest = guest;

            /// <summary>
            /// Only IsGuestAsync is answered; the other members throw.
            /// </summary>
            public IObservable<UserProfile> UserProfileChanged => throw new NotSupportedException();
            public Task<bool> IsGuestAsync() => Task.FromResult(_guest);
            public Task ResetPasswordAsync(CancellationToken cancellationToken = default) => throw new NotSupportedException();
            public Task ForgotPasswordAsync(string email, CancellationToken cancellationToken = default) => throw new NotSupportedException();
            public Task<UserProfile> GetProfileAsync(CancellationToken cancellationToken = default) => throw new NotSupportedException();
            public Task<UserProfile> UpdateProfileAsync(UpdateUserProfile updateUserProfile, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        }
    }
}
