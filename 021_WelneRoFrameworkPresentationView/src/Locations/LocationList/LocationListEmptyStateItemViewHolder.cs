/*
 * Shows the empty-state row of the location list, which holds an activity indicator and an
 * empty-state view. The constructor finds both child views once and wraps each one in its own view
 * holder. Bind then feeds each wrapper the matching sub-view-model of the row's
 * LocationListEmptyStateItemViewModel. As a result, changing either sub-view-model updates the row
 * without it being created again.
 */
namespace WelneRo.Framework.Presentation.Views.Locations.LocationList
{
    using Android.Views;
    using FlexiMvvm.Bindings;
    using FlexiMvvm.Collections;
    using static WelneRo.Framework.Presentation.Resource;
    using WelneRo.Framework.Presentation.Views.EmptyState;
    using WelneRo.Framework.Views;
    using EmptyStateViewHolder = WelneRo.Framework.Views.EmptyStateViewHolder;
    using EmptyStateView = WelneRo.Framework.Views.EmptyStateView;

    /// <summary>
    /// View holder for empty state item.
    /// </summary>
    public class LocationListEmptyStateItemViewHolder : RecyclerViewBindableItemViewHolder<LocationListViewModel, LocationListEmptyStateItemViewModel>
    {
        /// <summary>
        /// Both views are looked up only here, so the layout must contain both ids. A missing id
        /// leaves a null view inside its wrapper.
        /// </summary>
        public LocationListEmptyStateItemViewHolder(View itemView)
            : base(itemView)
        {
            var activityIndicatorView = itemView.FindViewById<ActivityIndicatorView>(Id.location_list_empty_state_item_activity_indicator_view);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);

            var emptyStateView = itemView.FindViewById<EmptyStateView>(Id.location_list_empty_state_item_empty_state_view);

            EmptyStateViewHolder = new EmptyStateViewHolder(emptyStateView);
        }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        private EmptyStateViewHolder EmptyStateViewHolder { get; set; }

        public override void Bind(BindingSet<LocationListEmptyStateItemViewModel> bindingSet)
        {
            // The base bindings are kept first, and the two child bindings below are added on top
            // of them.
            base.Bind(bindingSet);

            // Whenever ActivityIndicatorViewModel on the item changes, it is passed to the
            // indicator wrapper through SetViewModelBinding.
            bindingSet
                .Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);

            bindingSet
                .Bind(EmptyStateViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.EmptyStateViewModel);
        }
    }
}
