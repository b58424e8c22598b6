/*
 * Builds the locations list, the store map fragment and the recent orders list against their real
 * view models, then reads what the Android views show. Each service is a CallRecorder proxy that
 * adds the call's arguments to the shared _calls queue and returns defaults, so navigation shows
 * up as recorded arguments. The constructor makes sure Application.Context is set before any view
 * is created. The location settings test changes shared state (current activity, granted
 * permission) and undoes it in finally.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;
using Android.App;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ViewModels;
using Microsoft.Extensions.Logging.Abstractions;
using WelneRo.Framework.Ordering;
using WelneRo.ZalnoRel.Application.Domain.RecentOrders;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Droid;
using WelneRo.ZalnoRel.Droid.Views.Favorites.RecentOrders;
using WelneRo.ZalnoRel.Droid.Views.Map.LocationsScreen;
using WelneRo.ZalnoRel.Droid.Views.Map.MapScreen;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.RecentOrders;
using WelneRo.ZalnoRel.Presentation.ViewModels.Map;
using WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails;
using Xunit;
using App = WelneRo.ZalnoRel.Application;
using Grouping = WelneRo.ZalnoRel.Presentation.Shared.Grouping<WelneRo.ZalnoRel.Presentation.ViewModels.Map.LocationsGroup, FlexiMvvm.ViewModels.IViewModel>;
using Operations = FlexiMvvm.Operations;
using Presentation = WelneRo.ZalnoRel.Presentation;

namespace WelneRo.Tests.ZalnoRel
{
    /// <summary>The locations list, the store map and the recent orders list as their fragments build and bind them.</summary>
    public class LocationsAndRecentOrdersListsTests
    {
        /// <summary>
        /// Every recorder made by this instance writes to this queue. xUnit makes a new instance
        /// for each test, so the queue holds only that test's calls.
        /// </summary>
        private readonly ConcurrentQueue<object[]> _calls = new ConcurrentQueue<object[]>();
        private readonly Activity _context = new Activity();

        public LocationsAndRecentOrdersListsTests()
        {
            // Application.Context is replaced only when it is not already an Application.
            if (!(Application.Context is Application))
            {
                Application.Context = new Application();
            }
        }

        [Fact]
        public void A_store_row_shows_its_store_and_a_tap_opens_its_details_for_selection()
        {
            var viewModel = new LocationsViewModel(
                Recorder<ILocationService>(), Recorder<IGeolocationService>(), Recorder<IFavoriteLocationService>(),
                Recorder<Operations.IOperationFactory>(), Recorder<App.Services.User.IUserService>(), Recorder<IMapMediator>(),
                NullLoggerFactory.Instance, Recorder<App.Services.InAppNotification.IInAppNotificationService>(),
                Recorder<App.Services.Britefen.IBritefenService>());
            var recyclerView = NewList();
            // The adapter constructor is not public, so it is called through reflection with the
            // list, 0 and the view model.
            var adapter = (StoreInfoRecyclerAdapter)Activator.CreateInstance(
                typeof(StoreInfoRecyclerAdapter), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { recyclerView, 0, viewModel }, null);
            recyclerView.SetAdapter(adapter);
            var bindingSet = new BindingSet<LocationsViewModel>(viewModel);
            bindingSet.Bind(adapter).For(v => v.GroupedItemsBinding()).To(vm => vm.Stores);
            bindingSet.Bind(adapter).For(v => v.ItemClickedBinding()).To(vm => vm.NavigateToStoreDetailsCommand);
            // The bindings are applied before any store is added, so the Add below reaches the
            // adapter through the binding.
            bindingSet.Apply();

            var store = new StoreInfoViewModel(new StoreShortInfo { Id = 7, ExternalId = "ext-7", Name = "Harbour Street", Address = "1 Harbour St" });
            viewModel.Stores.Add(new Grouping(new IViewModel[] { store }, new LocationsGroup { Title = "Nearby" }));

            // Position 0 is the group header and position 1 is the store row.
            Assert.Equal("Nearby", recyclerView.FindViewHolderForAdapterPosition(0).ItemView.FindViewById<TextView>(Resource.Id.StoreListHeaderTextView).Text);
            var row = recyclerView.FindViewHolderForAdapterPosition(1).ItemView;
            Assert.Equal("Harbour Street", row.FindViewById<StoreDetailsView>(Resource.Id.StoreDetailsNoDistanceView).NameTextView.Text);

            row.PerformClick();
            // Assert.Single fails if the tap recorded no call, or more than one, with a lone
            // StoreDetailsParameters argument.
            var parameters = (StoreDetailsParameters)Assert.Single(_calls, c => c.Length == 1 && c[0] is StoreDetailsParameters)[0];
            // The id 7 is compared as a long, together with the external id and selection mode.
            Assert.Equal((7L, "ext-7", StoreDetailsDisplayMode.Selection), (parameters.LocationId, parameters.ExternalId, parameters.DisplayMode));
        }

        [Theory]
        [InlineData(OrderState.Completed, nameof(Resource.Drawable.information_success_icon))]
        [InlineData(OrderState.Canceled, nameof(Resource.Drawable.information_error_icon))]
        [InlineData(OrderState.Scheduled, nameof(Resource.Drawable.information_warning_icon))]
        public void A_recent_order_footer_shows_its_state_in_the_state_style(OrderState state, string icon)
        {
            var viewModel = new RecentOrdersViewModel(
                Recorder<Presentation.Navigation.INavigationService>(), Recorder<Operations.IOperationFactory>(),
                Recorder<App.Services.Order.IOrderService>(), Recorder<App.UserInteraction.IUserInteractionService>(),
                Recorder<App.Services.InAppNotification.IInAppNotificationService>(), Recorder<Presentation.ViewModels.Main.IMainMediator>(),
                Recorder<App.Services.User.IUserService>(), Recorder<App.Services.Authentication.IAuthenticationService>(),
                NullLoggerFactory.Instance, Recorder<Presentation.ViewModels.LocationBar.IOrderOptionsService>());
            var recyclerView = NewList();
            var adapter = new RecentOrdersRecyclerAdapter(viewModel, recyclerView);
            recyclerView.SetAdapter(adapter);
            // The order has no products, so its group holds only the header and the footer.
            var order = new RecentOrderItemViewModel(new RecentOrder("o-1", 7, state, 12.5, new DateTime(2026, 5, 4, 12, 0, 0), null, null, HandoffMode.PickUpWindow, 0, null));
            var orders = new FlexiMvvm.Collections.ObservableCollection<FlexiMvvm.Collections.ObservableCollection<RecentOrderItemViewModel, RecentOrderProductItemViewModel>>();
            var bindingSet = new BindingSet<FlexiMvvm.Collections.ObservableCollection<FlexiMvvm.Collections.ObservableCollection<RecentOrderItemViewModel, RecentOrderProductItemViewModel>>>(orders);
            // The binding source is the collection itself, so groups added to it reach the
            // adapter.
            bindingSet.Bind(adapter).For(v => v.GroupedItemsBinding()).To(vm => vm);
            bindingSet.Apply();

            orders.Add(new FlexiMvvm.Collections.ObservableCollection<RecentOrderItemViewModel, RecentOrderProductItemViewModel>(order));

            // header, then the footer (the order has no products)
            var footer = recyclerView.FindViewHolderForAdapterPosition(1).ItemView.FindViewById<InformationView>(Resource.Id.orderStateInformationView);
            Assert.Equal(order.OrderStateText, footer.InformationTextView.Text);
            // The icon name from the test data is turned into its drawable id through reflection.
            Assert.Equal(typeof(Resource.Drawable).GetField(icon).GetValue(null), footer.InformationIconImageView.ImageResourceId);
        }

        /// <summary>With location allowed but not yet tracking (location turned off), the settings the app opens are the location ones.</summary>
        [Fact]
        public void With_location_allowed_the_settings_opened_are_the_location_settings()
        {
            // The geolocation service needs a current activity and the fine location permission to
            // be granted before it is called.
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = _context;
            AndroidX.Core.Content.ContextCompat.GrantedPermissions.Add(global::Android.Manifest.Permission.AccessFineLocation);
            try
            {
                new WelneRo.ZalnoRel.Droid.Services.Location.GeolocationService().ShowLocationSettings();

                // The last started activity shows which settings screen was opened.
                Assert.Equal(global::Android.Provider.Settings.ActionLocationSourceSettings, ActivityHost.Started[^1].Action);
            }
            finally
            {
                // Both changes are undone even if the assert fails, so later tests do not see
                // them.
                AndroidX.Core.Content.ContextCompat.GrantedPermissions.Remove(global::Android.Manifest.Permission.AccessFineLocation);
                Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = null;
            }
        }

        /// <summary>Stores that finish loading before the map callback get their markers once the map is ready.</summary>
        [Fact]
        public void Stores_loaded_before_the_map_is_ready_get_their_markers()
        {
            var viewModel = new MapViewModel(
                Recorder<ILocationService>(), Recorder<IGeolocationService>(), Recorder<IFavoriteLocationService>(),
                Recorder<Operations.IOperationFactory>(), Recorder<App.Services.User.IUserService>(), Recorder<IMapMediator>(),
                NullLoggerFactory.Instance, Recorder<App.Services.InAppNotification.IInAppNotificationService>());
            // The factory hands this view model to the fragment when the fragment asks for one.
            LifecycleViewModelProvider.SetFactory(new SignInAndSignUpScreenTests.Factory(viewModel));
            var fragment = MapFragment.NewInstance();
            // The fragment is taken through attach, create and create view in that order, as its
            // lifecycle would.
            fragment.PerformAttach(_context);
            fragment.PerformCreate(null);
            fragment.OnCreateView(global::Android.Views.LayoutInflater.From(_context), null, null);

            // The store is added before OnMapReady, which is the case this test checks.
            viewModel.LoadedStoresInfo.Add(new StoreShortInfo { ExternalId = "ext-7", Name = "Harbour Street", Coordinates = new Point { Latitude = 39.78, Longitude = -89.65 } });
            var map = new global::Android.Gms.Maps.GoogleMap();
            fragment.OnMapReady(map);

            // Exactly one marker must exist, and it must carry the store's name.
            Assert.Equal("Harbour Street", Assert.Single(map.Markers).Options.Title);
        }

        private RecyclerView NewList()
        {
            var recyclerView = new RecyclerView(_context);
            // With a vertical linear layout, adapter positions follow item order.
            recyclerView.SetLayoutManager(new LinearLayoutManager(_context, LinearLayoutManager.Vertical, false));
            return recyclerView;
        }

        private T Recorder<T>()
        {
            var proxy = DispatchProxy.Create<T, CallRecorder>();
            ((CallRecorder)(object)proxy).Calls = _calls;
            return proxy;
        }

        /// <summary>Records each call's arguments and returns the default.</summary>
        public class CallRecorder : DispatchProxy
        {
            public ConcurrentQueue<object[]> Calls { get; set; }

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                // Only the arguments are recorded and the method name is not, so tests find calls
                // by their argument types.
                Calls.Enqueue(args);
                var type = targetMethod.ReturnType;
                // Value returns get their default. Void and reference returns give null.
                return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }
    }
}
