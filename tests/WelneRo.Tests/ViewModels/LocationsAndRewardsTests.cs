/*
 * These view-model tests run without a backend: every dependency is a Fake<T> proxy that answers
 * only the members a test names, or a null where the step under test never uses it. Operations
 * builds an operation factory over an empty container whose error handler is itself a fake. The
 * tests cover location-list grouping, redemption by typed points, amount entry, countdown timers
 * that follow Activate and Deactivate, and out-of-order address-search answers. Two countdown
 * tests read the private timer field by reflection, so they depend on its name and type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using Microsoft.Extensions.Logging.Abstractions;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Delivery;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.OrderConfiguration;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.Rewards.RewardRedeem;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Infrastructure.Dispatchers;
using WelneRo.Framework.Presentation.Views.Delivery.DeliveryAddressSelection;
using WelneRo.Framework.Presentation.Views.Locations;
using WelneRo.Framework.Presentation.Views.Locations.LocationList;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInStore;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemReward;
using WelneRo.Framework.Views;
using Xunit;

namespace WelneRo.Tests.ViewModels
{
    public class LocationsAndRewardsTests
    {
        [Fact]
        public async Task Location_list_shows_favourites_with_full_address_and_asks_for_geolocation_without_permission()
        {
            // The street, city, state and zip are what the list joins into "1 Main St,
            // Springfield, IL 62701".
            var favorite = new Location(
                new LocationInfo(7, "Main", "1 Main St") { City = "Springfield", State = "IL", ZipCode = "62701" },
                null, null, LocationStatusType.Open, null, true, null, null);
            // Only the favourites call is answered. Every other favourites member gets its return
            // type's default.
            var favorites = Fake<IFavoriteLocationService>.Create(
                (nameof(IFavoriteLocationService.GetFavoriteLocationsAsync), _ => Task.FromResult<IReadOnlyCollection<Location>>(new[] { favorite })));
            // The geolocation fake answers every call with a default (false or null), which leads
            // to the empty Nearby group checked below.
            var viewModel = new LocationListViewModel(
                Operations(), NullLoggerFactory.Instance, Fake<ILocationService>.Create(), Fake<IGeolocationService>.Create(),
                Fake<ISchedulerProvider>.Create(), new LocationsMediator(), favorites, new EmptyStateFactory());

            await viewModel.InitializeAsync(false);

            // The group order matters: favourites first, then nearby.
            Assert.Equal(new[] { LocationListGroupType.Favorites, LocationListGroupType.Nearby }, viewModel.Locations.Select(g => g.Key.Type));
            var item = Assert.IsType<LocationListItemViewModel>(Assert.Single(viewModel.Locations[0]));
            Assert.Contains("1 Main St, Springfield, IL 62701", item.LocationInfo.LocationDescription);
            var nearby = Assert.IsType<EmptyStateItemViewModel>(Assert.Single(viewModel.Locations[1]));
            // The empty state's action must be this very command instance, not an equal copy.
            Assert.Same(viewModel.AskGeolocationPermissionsCommand, nearby.EmptyStateViewModel.ActionCommand);
        }

        /// <summary>
        /// "12" redeems 12 points and opens QR-1. "0" sends no request, opens no QR code and leaves
        /// an error on the amount field.
        /// </summary>
        [Theory]
        [InlineData("12", 12d)]
        [InlineData("0", null)]   // not above zero: nothing is redeemed
        public async Task Redeeming_typed_points_opens_the_qr_code_of_the_redemption(string amount, double? redeemed)
        {
            var requests = new List<BankedCurrencyRedeemRequest>();
            var qrCodes = new List<RewardQrCodeParameters>();
            // Every call gets the same redemption, so the QR code is "QR-1" whatever amount was
            // sent.
            var command = Fake<IGetRedemptionByBankedCurrencyCommand>.Create(("InvokeAsync", args =>
            {
                requests.Add((BankedCurrencyRedeemRequest)args[0]);
                return Task.FromResult(new Redemption { TrackingCode = "QR-1", RedeemedValue = 12 });
            }));
            // The parameters are the call's second argument. Null is returned because the test
            // only records them.
            var navigation = Fake<IRewardsNavigationService>.Create(
                (nameof(IRewardsNavigationService.NavigateToRewardQrCode), args => { qrCodes.Add((RewardQrCodeParameters)args[1]); return null; }));
            var viewModel = new ManualEnteringRewardViewModel(command, navigation, null, null, Operations(), new ManualEnteringRewardViewModelValidator());

            viewModel.EnteringAmount = amount;
            // Awaiting ExecuteAsync makes sure the whole command, including navigation, has
            // finished before the asserts run.
            await ((FlexiMvvm.Commands.AsyncRelayCommand)viewModel.ApplyRewardCommand).ExecuteAsync();

            // SingleOrDefault gives null when nothing was requested and throws if the command sent
            // more than one request.
            Assert.Equal(redeemed, requests.Select(r => (double?)r.BankedCurrency).SingleOrDefault());
            Assert.Equal(redeemed.HasValue ? "QR-1" : null, qrCodes.SingleOrDefault()?.QrCode);
            Assert.Equal(redeemed.HasValue, viewModel.AmountTextInput.ErrorMessage == null);
        }

        [Fact]
        public void Typing_an_amount_key_by_key_keeps_its_decimal_separator_and_zero()
        {
            // Only operations and the validator are real, since setting EnteringAmount uses
            // neither the command nor navigation.
            var viewModel = new ManualEnteringRewardViewModel(null, null, null, null, Operations(), new ManualEnteringRewardViewModelValidator());

            // The value passes through "1", "1.", "1.0" and "1.05". Each of these in-between
            // values must survive the setter for the last one to arrive intact.
            foreach (var key in "1.05")
                viewModel.EnteringAmount += key;

            Assert.Equal("1.05", viewModel.EnteringAmount);
        }

        [Fact]
        public void Typing_an_eighth_character_with_a_third_decimal_keeps_the_last_valid_amount()
        {
            var field = new global::Android.Widget.EditText(new global::Android.App.Application());
            field.AddTextChangedListener(new RewardTextWatcher());

            // "1234.56" is seven characters with two decimals and is accepted. "1234.567" adds an
            // eighth character and a third decimal, so the watcher puts the earlier text back.
            field.Text = "1234.56";
            field.Text = "1234.567";

            Assert.Equal("1234.56", field.Text);
        }

        [Fact]
        public async Task Leaving_the_in_store_screen_stops_its_countdown_until_the_screen_comes_back()
        {
            // The expiry is two hours out, so the countdown still has time left whenever it is
            // checked.
            var command = Fake<IGetRedemptionCommand>.Create(
                ("InvokeAsync", _ => Task.FromResult(new Redemption { TrackingCode = "R1", ExpiringAt = DateTime.UtcNow.AddHours(2) })));
            var viewModel = new RedeemInStoreViewModel(
                command, Fake<IRewardCostFormatter>.Create(), Operations(), Fake<IDispatcher>.Create(), Fake<IRedeemInStoreInteractor>.Create());
            await viewModel.InitializeAsync(new RedeemInStoreParameters(RewardType.SpecialOffer, 1, "Free drink", null, null), false);

            // Activate and Deactivate alternate, so the timer must be on, off, on, off after the
            // four calls.
            Assert.Equal(
                new[] { true, false, true, false },
                CountdownRunsAfter(viewModel, viewModel.Activate, viewModel.Deactivate, viewModel.Activate, viewModel.Deactivate));
        }

        [Fact]
        public void Leaving_the_qr_code_screen_stops_its_countdown_until_the_screen_comes_back()
        {
            var viewModel = new RewardQrCodeViewModel(null, Fake<IDispatcher>.Create(), null);
            viewModel.Initialize(new RewardQrCodeParameters { QrCode = "R1", ExpiresAt = DateTime.UtcNow.AddHours(2), Amount = 5 }, false);

            Assert.Equal(
                new[] { true, false, true, false },
                CountdownRunsAfter(viewModel, viewModel.Activate, viewModel.Deactivate, viewModel.Activate, viewModel.Deactivate));
        }

        /// <summary>Whether the view model's countdown timer runs after each of the lifecycle calls.</summary>
        private static bool[] CountdownRunsAfter(object viewModel, params Action[] calls) =>
            calls.Select(call =>
            {
                call();
                // If the field is renamed, GetField returns null and the GetValue call throws. The
                // cast also needs the field to be a System.Timers.Timer.
                var timer = viewModel.GetType().GetField("_countdownTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewModel);
                return ((System.Timers.Timer)timer).Enabled;
            }).ToArray();

        [Fact]
        public async Task Delivery_address_search_keeps_the_newer_results_when_an_earlier_search_answers_last()
        {
            // Keeps the "Mai" search unanswered until the test resolves it after the newer search.
            var earlier = new TaskCompletionSource<IReadOnlyCollection<AddressInfo>>();
            // Any other input, here "Main", is answered at once with Main Street.
            var locations = Fake<ILocationService>.Create((nameof(ILocationService.SearchTypeaheadAddressesAsync),
                args => ((TypeaheadAddressSearchParams)args[0]).Input == "Mai"
                    ? earlier.Task
                    : Task.FromResult<IReadOnlyCollection<AddressInfo>>(new[] { new AddressInfo("1 Main Street", "Springfield", "62701", null) })));
            var viewModel = new DeliveryAddressSelectionViewModel(
                Operations(), Fake<ILocationsNavigationService>.Create(), Fake<IUserService>.Create(), Fake<IGetDeliveryAddressesCommand>.Create(),
                Fake<IGetDeliveryAddressCommand>.Create(), locations, Fake<ISearchByDeliveryAddressCommand>.Create(),
                Fake<IOrderConfigurationContainer>.Create(), Fake<IUserInteractionService>.Create(), new OrderCheckoutTests.ImmediateSchedulers(), NullLoggerFactory.Instance);
            var search = (FlexiMvvm.Commands.AsyncRelayCommand)viewModel.SearchCommand;

            // Off the test's synchronization context, so the earlier search's answer is handled as it is given.
            await Task.Run(async () =>
            {
                viewModel.SearchQuery = "Mai";
                await search.ExecuteAsync();
                viewModel.SearchQuery = "Main";
                await search.ExecuteAsync();
                // The earlier, stale answer arrives last. It must not replace the results of the
                // "Main" search.
                earlier.SetResult(new[] { new AddressInfo("1 Mai Road", "Springfield", "62701", null) });
            });

            // The outer Single checks for one group and the inner Single for one item in it, which
            // must be the newer result.
            var item = Assert.IsType<DeliveryAddressSearchItemViewModel>(Assert.Single(Assert.Single(viewModel.AddressItems)));
            Assert.Equal("1 Main Street", item.FullAddress);
        }

        /// <summary>
        /// The container is empty, and every call on the error handler goes to the fake's default
        /// answers.
        /// </summary>
        private static IOperationFactory Operations() =>
            new OperationFactory(new SimpleIoc(new ServiceCollection()), Fake<IErrorHandler>.Create());

        /// <summary>
        /// Answers the named members through the given functions and every other call with the
        /// return type's default (a completed task for tasks).
        /// </summary>
        public class Fake<T> : DispatchProxy
        {
            /// <summary>
            /// Answers keyed by method name only, so all overloads of a name share one answer.
            /// </summary>
            private Dictionary<string, Func<object[], object>> _members;

            public static T Create(params (string Name, Func<object[], object> Answer)[] members)
            {
                // The proxy is created as a Fake<T> that implements T. It is cast back through
                // object to set its answers.
                var fake = DispatchProxy.Create<T, Fake<T>>();
                ((Fake<T>)(object)fake)._members = members.ToDictionary(m => m.Name, m => m.Answer);
                return fake;
            }

            protected override object Invoke(MethodInfo method, object[] args)
            {
                if (_members.TryGetValue(method.Name, out var answer))
                {
                    return answer(args);
                }

                // When no answer is named, the result comes from the return type: a completed
                // Task, Task<T> of default, a value type's default, or null.
                var type = method.ReturnType;
                if (type == typeof(Task))
                {
                    return Task.CompletedTask;
                }

                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
                {
                    var result = type.GetGenericArguments()[0];
                    // FromResult is made generic over T through reflection, so Task<bool> gives
                    // false and a task of a collection gives null.
                    return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(result)
                        .Invoke(null, new[] { result.IsValueType ? Activator.CreateInstance(result) : null });
                }

                // void and reference types get null; other value types get a zeroed instance.
                return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }
    }
}
