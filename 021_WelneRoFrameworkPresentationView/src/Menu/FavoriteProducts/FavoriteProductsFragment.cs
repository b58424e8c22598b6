/*
 * Shows the favorite products screen as a grouped list plus a loading indicator, an empty-state
 * panel and a guest-state panel. OnCreateView inflates the layout, themed when a theme is
 * available, looks up each view and wraps it in an adapter or holder. Bind uses the objects
 * created there, so it needs OnCreateView to have run first, and then connects them to
 * FavoriteProductsViewModel. The list and the empty panel swap on IsFavoriteEmpty, while the guest
 * panel follows IsGuest on its own.
 */
using Android.OS;
using Android.Views;

using AndroidX.RecyclerView.Widget;

using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;

using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts
{
    public class FavoriteProductsFragment
        : BindableFragmentBase<FavoriteProductsViewModel>
    {
        private RecyclerView FavoriteProductsRecyclerView
        {
            get;
            set;
        }

        private FavoriteProductsAdapter FavoriteProductsAdapter
        {
            get;
            set;
        }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder
        {
            get;
            set;
        }

        private ScrollableAlternativeScreenStateComponent EmptyStateView
        {
            get;
            set;
        }

        public ScrollableAlternativeScreenStateComponentViewHolder EmptyStateViewHolder
        {
            get;
            private set;
        }

        private ScrollableAlternativeScreenStateComponent GuestStateView
        {
            get;
            set;
        }

        public ScrollableAlternativeScreenStateComponentViewHolder GuestStateViewHolder
        {
            get;
            private set;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = null;

            // When ThemeManager supplies a theme for this fragment, the layout is inflated with
            // it; otherwise it uses plain inflation.
            if (ThemeManager.TryGetTheme(this, out int theme))
            {
                view = inflater.Inflate(Resource.Layout.fragment_favorite_products, container, false, theme);
            }
            else
            {
                view = inflater.Inflate(Resource.Layout.fragment_favorite_products, container, false);
            }

            this.FavoriteProductsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.favorite_products_recycler_view);
            // The fragment's view model is handed to the adapter as ItemsContext; the combo bundle
            // row's button handlers reach AddToBasketCommand and RemoveFavoriteProductCommand
            // through an ItemsContext.
            this.FavoriteProductsAdapter = new FavoriteProductsAdapter(this.FavoriteProductsRecyclerView)
            {
                ItemsContext = this.ViewModel,
            };
            this.FavoriteProductsRecyclerView.SetAdapter(this.FavoriteProductsAdapter);
            // A LinearLayoutManager built from the host activity alone uses the default vertical,
            // top-to-bottom layout.
            this.FavoriteProductsRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));

            var activityIndicatorView = view.FindViewById<ActivityIndicatorView>(Resource.Id.favorite_products_activity_indicator_view);
            this.ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);
            
            this.EmptyStateView = view.FindViewById<ScrollableAlternativeScreenStateComponent>(Resource.Id.favorite_products_empty_scrollable_alternative_screen_state_component);
            // Both alternative-state panels are wrapped in holders so their content can be bound
            // to a view model, while the panel views themselves are bound separately for
            // visibility.
            this.EmptyStateViewHolder = new ScrollableAlternativeScreenStateComponentViewHolder(this.EmptyStateView);

            this.GuestStateView = view.FindViewById<ScrollableAlternativeScreenStateComponent>(Resource.Id.favorite_products_guest_scrollable_alternative_screen_state_component);
            this.GuestStateViewHolder = new ScrollableAlternativeScreenStateComponentViewHolder(this.GuestStateView);

            return view;
        }

        public override void Bind(BindingSet<FavoriteProductsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(this.FavoriteProductsAdapter)
                .For(v => v.GroupedItemsBinding())
                .To(vm => vm.FavoriteProducts);

            bindingSet.Bind(this.ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);

            bindingSet.Bind(this.EmptyStateViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.EmptyState);

            // The inverted converter hides the list when IsFavoriteEmpty is true and shows it when
            // false, the opposite of the empty panel below, so exactly one of the two is visible
            // at a time.
            bindingSet.Bind(this.FavoriteProductsRecyclerView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsFavoriteEmpty)
                .WithConversion(new InvertedVisibleGoneValueConverter());

            bindingSet.Bind(this.EmptyStateView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsFavoriteEmpty)
                .WithConversion(new VisibleGoneValueConverter());

            bindingSet.Bind(this.GuestStateViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.GuestStateViewModel);

            // The guest panel's visibility depends only on IsGuest and is not tied to
            // IsFavoriteEmpty, so it is switched independently of the list and the empty panel.
            bindingSet.Bind(this.GuestStateView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsGuest)
                .WithConversion(new VisibleGoneValueConverter());
        }
    }
}
