/*
 * Hosts the location details screen and splits it into parts. OnCreate sets the layout and wraps
 * each region in its own view holder: map, short info, working hours, action buttons and activity
 * indicator. Bind then attaches each holder to one sub view model property of
 * LocationDetailsViewModel through SetViewModelBinding, and binds the title text directly. These
 * bindings target the holders created in OnCreate, so the holders must exist by the time Bind
 * runs. The toolbar's up press is handed to the view model instead of being handled here.
 */
using Android.App;
using Android.Widget;
using FlexiMvvm.Bindings;
using static FlexiMvvm.ObjectExtensions;
using WelneRo.Framework.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Presentation.Views.Locations.LocationDetails.ShortInfo;
using WelneRo.Framework.Presentation.Views.Locations.LocationDetails.WorkingHours;
using WelneRo.Framework.Presentation.Views.Locations.LocationDetails.Map;
using WelneRo.Framework.Presentation.Views.Locations.LocationDetails.ActionButtons;
using Android.Views;
using Android.OS;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationDetails
{
    [Theme(Desired = "General")]
    [Activity]
    public class LocationDetailsActivity : BindableAppCompatActivityBase<LocationDetailsViewModel, LocationDetailsParameters>
    {
        private TextView? _titleTextView;
        /// <summary>
        /// The view is looked up on first access and cached in _titleTextView, so later reads skip
        /// FindViewById. The lookup result passes through NotNull, which is given the property
        /// name, before it is stored.
        /// </summary>
        private TextView TitleTextView => _titleTextView ?? (_titleTextView = FindViewById<TextView>(Resource.Id.location_details_title_textview).NotNull(nameof(TitleTextView)));
        private LocationDetailsMapViewHolder LocationDetailsMapViewHolder { get; set; }
        private LocationDetailsShortInfoViewHolder LocationDetailsShortInfoViewHolder { get; set; }
        private LocationDetailsWorkingHoursViewHolder LocationDetailsWorkingHoursViewHolder { get; set; }
        private LocationDetailsActionButtonsViewHolder LocationDetailsActionButtonsViewHolder { get; set; }
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }
        

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The layout has to be set before any FindViewById below, because until then the
            // lookups have no views to search.
            SetContentView(Resource.Layout.location_details);
            this.AdjustToolbar(Resource.Id.location_details_toolbar, true);

            var mapView = FindViewById<LocationDetailsMapView>(Resource.Id.location_details_map);
            // The map holder gets SupportFragmentManager because the map view finds its map
            // fragment through it and asks for the map at once.
            LocationDetailsMapViewHolder = new LocationDetailsMapViewHolder(mapView, SupportFragmentManager);


            var shortInfoLayout = FindViewById(Resource.Id.location_details_location_info);
            LocationDetailsShortInfoViewHolder = new LocationDetailsShortInfoViewHolder(shortInfoLayout!);
         
            var workingHoursView = FindViewById(Resource.Id.location_details_working_hours_list);
            // The activity is passed as the context that the working hours holder uses to build
            // the layout manager for its list.
            LocationDetailsWorkingHoursViewHolder = new LocationDetailsWorkingHoursViewHolder(this, workingHoursView);

            var actionButtons = FindViewById(Resource.Id.location_details_actions_buttons);
            LocationDetailsActionButtonsViewHolder = new LocationDetailsActionButtonsViewHolder(actionButtons);
            
            var activityIndicator = FindViewById<ActivityIndicatorView>(Resource.Id.layout_location_details_activity_indicator_view);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicator!);


        }

        /// <summary>
        /// Each SetViewModelBinding hands a child holder the current value of one sub view model
        /// property, and hands it a new value when that property changes.
        /// </summary>
        public override void Bind(BindingSet<LocationDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

         
            bindingSet.Bind(TitleTextView).For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(LocationDetailsMapViewHolder).For(v => v.SetViewModelBinding())
                .To(vm => vm.LocationDetailsMapViewModel);

            bindingSet.Bind(LocationDetailsShortInfoViewHolder).For(v => v.SetViewModelBinding())
                .To(vm => vm.LocationDetailsLocationInfoViewModel);

            bindingSet.Bind(LocationDetailsWorkingHoursViewHolder).For(v => v.SetViewModelBinding())
                .To(vm => vm.LocationWorkHoursViewModel);

            bindingSet.Bind(LocationDetailsActionButtonsViewHolder).For(v => v.SetViewModelBinding())
                .To(vm => vm.LocationDetailsActionButtonViewModel);

               bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);
        }

        public override bool OnSupportNavigateUp()
        {
            // Up navigation is left to the view model's back command. If the command is null,
            // nothing runs, yet the method still returns true, which tells Android the up press
            // was handled.
            ViewModel.NavigateBackCommand?.Execute();

            return true;
        }

    }
}
