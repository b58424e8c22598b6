/*
 * Hosts a screen that lists nearby locations and lets the user pick one, wiring Android views to a
 * DeliveryFromLocationsSelectionViewModel through FlexiMvvm bindings. OnCreate inflates the layout
 * and builds the list adapter and activity indicator holder, which Bind then connects to the view
 * model's title, locations, commands and loading state. Bind relies on the objects OnCreate
 * creates, so they must exist before binding runs.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views.Locations.LocationList;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryFromLocationsSelection
{
    [Activity]
    public class DeliveryFromLocationsSelectionActivity : BindableAppCompatActivityBase<DeliveryFromLocationsSelectionViewModel, DeliveryFromLocationsSelectionParameters>
    {
        private TextView _titleTextView;

        /// <summary>
        /// Looked up on first access and cached in _titleTextView, so it only resolves once
        /// SetContentView has inflated the layout.
        /// </summary>
        private TextView TitleTextView =>
            _titleTextView ?? (_titleTextView = FindViewById<TextView>(Resource.Id.select_location_title_textview).NotNull(nameof(TitleTextView)));

        private DeliveryFromLocationsSelectionAdapter LocationsAdapter { get; set; }

        private RecyclerView LocationsRecyclerView { get; set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The theme is applied before SetContentView so the inflated views pick it up; when no
            // theme is found the manifest default stays.
            if (ThemeManager.TryGetTheme(this, out int theme))
            {
                SetTheme(theme);
            }

            SetContentView(Resource.Layout.activity_delivery_from_location_selection);
            this.AdjustToolbar(Resource.Id.select_location_toolbar);

            LocationsRecyclerView = FindViewById<RecyclerView>(Resource.Id.location_list_recycler_view);
            // The view model is handed to the adapter as its items context, which item view
            // holders later use to reach screen-level commands such as StoreDetailsCommand.
            LocationsAdapter = new DeliveryFromLocationsSelectionAdapter(ViewModel, LocationsRecyclerView);
            LocationsRecyclerView.SetAdapter(LocationsAdapter);
            LocationsRecyclerView.SetLayoutManager(new LinearLayoutManager(this));

            var activityIndicatorView = FindViewById<ActivityIndicatorView>(Resource.Id.activity_indicator_view);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);
        }

        public override void Bind(BindingSet<DeliveryFromLocationsSelectionViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            // The toolbar's home (up) item runs NavigateBackCommand.
            bindingSet
                .Bind(this)
                .For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home))
                .To(vm => vm.NavigateBackCommand);

            // Whatever NearbyLocations holds, including any empty-state item, is what the adapter
            // shows; a tap on a row runs SelectLocationCommand.
            bindingSet
                .Bind(LocationsAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.NearbyLocations);

            bindingSet
                .Bind(LocationsAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.SelectLocationCommand);

            bindingSet
                .Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}
