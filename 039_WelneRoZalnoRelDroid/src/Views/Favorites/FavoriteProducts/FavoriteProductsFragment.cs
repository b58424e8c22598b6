/*
 * Builds a favorites screen that splits favorite products into an available list and an
 * unavailable list, with loading, empty, guest and error panels alongside them. OnCreateView
 * inflates the layout, keeps the views in fields, gives each list its own adapter over the same
 * view model and sets the fixed texts. Bind then connects those stored views to view-model flags,
 * collections and commands, so it relies on OnCreateView having run first. Every resume runs the
 * refresh command again, and the app bar is hidden and drawn over the content.
 */
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Favorites.RecentOrders;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.FavoriteProducts;
using AndroidX.RecyclerView.Widget;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.ValueConverters;

namespace WelneRo.ZalnoRel.Droid.Views.Favorites.FavoriteProducts
{
    public class FavoriteProductsFragment : BindableFragmentBase<FavoriteProductsViewModel>
    {
        // Available products
        private ViewGroup _favoriteAvailableProductsSectionContainer;
        /// <summary>
        /// Bind fills this adapter from AvailableFavoriteProducts. The same adapter type is reused
        /// for the unavailable list.
        /// </summary>
        private FavoriteProductsRecyclerAdapter _favoriteAvailableProductsAdapter;

        // Unavailable products
        private ViewGroup _favoriteUnavailableProductsSectionLinearLayout;
        /// <summary>
        /// A second instance over UnavailableFavoriteProducts. Both adapters get the same view
        /// model as their items context.
        /// </summary>
        private FavoriteProductsRecyclerAdapter _favoriteUnavailableProductsAdapter;

        private LoadingLayoutView _loadingView;
        private EmptyStateScrollableView _emptyStateContainer;
        /// <summary>
        /// This uses the same control type as the no-favorites panel, but with guest texts and a
        /// button bound to NavigateToWelcomeCommand.
        /// </summary>
        private EmptyStateScrollableView _guestInfoContainer;
        private ErrorStateScrollableView _errorStateContainer;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment returns the view for the host to attach,
            // so it must not also be added to container here.
            var view = inflater.Inflate(Resource.Layout.view_favorite_product_catalog, container, false);

            _favoriteAvailableProductsSectionContainer = view.FindViewById<ViewGroup>(Resource.Id.favoriteAvailableProductsSectionContainer);

            _favoriteUnavailableProductsSectionLinearLayout = view.FindViewById<ViewGroup>(Resource.Id.favoriteUnavailableProductsSectionLinearLayout);

            var unavailableProductsDetailsInfoView = view.FindViewById<InformationView>(Resource.Id.favoriteUnavailableProductsDetailsInformationView);
            // The note's text and Body2 style are set once for each inflated view, and no binding
            // changes them later.
            unavailableProductsDetailsInfoView.InformationTextView.Text = Strings.FavoriteProducts_UnavailableProductsDetails_Text;
            unavailableProductsDetailsInfoView.InformationTextView.SetTextAppearance(Resource.Style.Body2TextAppearance);

            var favoriteAvailableProductsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.favoriteAvailableProductsRecyclerView);
            var favoriteUnavailableProductsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.favoriteUnavailableProductsRecyclerView);

            // Both lists have nested scrolling turned off, so neither takes part in nested
            // scrolling with an enclosing scrolling view.
            favoriteAvailableProductsRecyclerView.NestedScrollingEnabled = false;
            favoriteUnavailableProductsRecyclerView.NestedScrollingEnabled = false;

            // Available products UI
            _favoriteAvailableProductsAdapter = new FavoriteProductsRecyclerAdapter(ViewModel, favoriteAvailableProductsRecyclerView);
            // Each list gets a vertical, non-reversed LinearLayoutManager. A RecyclerView without
            // a layout manager lays out no items.
            favoriteAvailableProductsRecyclerView.SetAdapter(_favoriteAvailableProductsAdapter);
            favoriteAvailableProductsRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));

            // Unavailable products UI
            _favoriteUnavailableProductsAdapter = new FavoriteProductsRecyclerAdapter(ViewModel, favoriteUnavailableProductsRecyclerView);
            favoriteUnavailableProductsRecyclerView.SetAdapter(_favoriteUnavailableProductsAdapter);
            favoriteUnavailableProductsRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));

            var loadingLayout = view.FindViewById<FrameLayout>(Resource.Id.view_favorite_product_catalog_loadingContainer);
            // LoadingLayoutView wraps the FrameLayout, and Bind drives its loading state from
            // ActivityIndicatorViewModel.IsLoading.
            _loadingView = new LoadingLayoutView(loadingLayout);

            _emptyStateContainer = view.FindViewById<EmptyStateScrollableView>(Resource.Id.FavoriteProducts_EmptyState);
            // These texts are set only once here. Bind later wires just the panel's visibility and
            // its button click.
            _emptyStateContainer.EmptyStateView.TitleTextView.Text = Strings.FavoriteProducts_NoFavorites_Header;
            _emptyStateContainer.EmptyStateView.DetailsTextView.Text = Strings.FavoriteProducts_NoFavorites_Description;
            _emptyStateContainer.EmptyStateButton.Text = Strings.FavoriteProducts_ExploreMenuButton;

            _guestInfoContainer = view.FindViewById<EmptyStateScrollableView>(Resource.Id.FavoriteProducts_Join_Guest);
            _guestInfoContainer.EmptyStateView.TitleTextView.Text = Strings.FavoriteProducts_Join_Guest_Title;
            _guestInfoContainer.EmptyStateView.DetailsTextView.Text = Strings.FavoriteProducts_Join_Guest_Subtitle;
            _guestInfoContainer.EmptyStateButton.Text = Strings.FavoriteProducts_Join_Guest_Button;

            // Only the reference is kept and no texts are set here. Bind wires this panel's button
            // to RefreshFavoritesCommand.
            _errorStateContainer = view.FindViewById<ErrorStateScrollableView>(Resource.Id.viewFavouriteProducts_errorState);

            return view;
        }

        public override void Bind(BindingSet<FavoriteProductsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_loadingView).For(v => v.IsLoadingBinding()).To(vm => vm.ActivityIndicatorViewModel.IsLoading);

            bindingSet.Bind(_emptyStateContainer.EmptyStateButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToMenuCommand);

            //State Visibility
            bindingSet.Bind(_favoriteAvailableProductsSectionContainer).For(v => v.VisibilityBinding()).To(vm => vm.AnyAvailableProducts).WithConversion<VisibleGoneValueConverter>();
            // Both sections go through VisibleGoneValueConverter, so true shows a section and
            // false makes it Gone, taking no space. For example, if every favorite is unavailable,
            // AnyAvailableProducts is false and the available section collapses, while the
            // unavailable section shows when AnyUnavailableProducts is true.
            bindingSet.Bind(_favoriteUnavailableProductsSectionLinearLayout).For(v => v.VisibilityBinding()).To(vm => vm.AnyUnavailableProducts).WithConversion<VisibleGoneValueConverter>();

            //Sections Binding
            bindingSet.Bind(_favoriteAvailableProductsAdapter).For(v => v.ItemsBinding()).To(vm => vm.AvailableFavoriteProducts);
            // Each items binding pushes one view-model collection into its own adapter, so the two
            // lists never share items through an adapter.
            bindingSet.Bind(_favoriteUnavailableProductsAdapter).For(v => v.ItemsBinding()).To(vm => vm.UnavailableFavoriteProducts);

            // The empty, guest and error panels each follow their own view-model flag. Nothing in
            // this method makes them exclude each other; that depends entirely on the flags.
            bindingSet.Bind(_emptyStateContainer).For(v => v.VisibilityBinding()).To(vm => vm.IsEmptyState).WithConversion<VisibleGoneValueConverter>();
            bindingSet.Bind(_guestInfoContainer).For(v => v.VisibilityBinding()).To(vm => vm.IsGuest).WithConversion<VisibleGoneValueConverter>();
            bindingSet.Bind(_guestInfoContainer.EmptyStateButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToWelcomeCommand);

            bindingSet.Bind(_errorStateContainer).For(v => v.VisibilityBinding()).To(vm => vm.IsErrorState).WithConversion<VisibleGoneValueConverter>();
            // Retry runs RefreshFavoritesCommand, the same command OnResume executes.
            bindingSet.Bind(_errorStateContainer.EmptyStateButton).For(v => v.ClickBinding()).To(vm => vm.RefreshFavoritesCommand);
        }

        public override void OnResume()
        {
            base.OnResume();
            // Favorites are reloaded every time the fragment resumes, including the first time.
            // The null-conditional skips the call while no view model is set.
            ViewModel?.RefreshFavoritesCommand.Execute();
        }

        protected override void AdjustAppBar()
        {
            // The as cast gives null when the host activity does not implement
            // IActivityWithActionBar. In that case both calls are skipped and the app bar is left
            // as it was.
            var fragmentActivity = Activity as IActivityWithActionBar;
            fragmentActivity?.HideActionBar();
            fragmentActivity?.ShowActionBarOverContent(true);
        }
    }
}
