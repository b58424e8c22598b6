/*
 * Shows the featured products page with separate loading, empty and error states. It reuses the
 * favorite products layout and view ids. The adapter is given the ViewModel as its items context
 * so each row can reach the ViewModel's commands. The data reloads on every resume, and the error
 * view's button runs the same refresh command. Which of the list, empty view and error view is
 * visible is decided by ViewModel flags bound in Bind.
 */
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites;
using Android.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.Items;
using FFImageLoading.Cross;
using Android.Content;
using Object = Java.Lang.Object;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.FeaturedProducts;

namespace WelneRo.ZalnoRel.Droid.Views.Favorites.FeaturedProducts
{
    public class FeaturedProductsFragment : BindableFragmentBase<FeaturedProductsViewModel>
    {
        private FeaturedProductsRecyclerAdapter _featuredProductsAdapter;
        private RecyclerView _featuredProductsRecyclerView;
        private LoadingLayoutView _loadingView;
        private EmptyStateScrollableView _emptyStateContainer;
        private ErrorStateScrollableView _errorStateContainer;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // This layout and its ids belong to the favorite products page; this fragment fills
            // the same slots with featured content.
            var view = inflater.Inflate(Resource.Layout.FavoriteProducts_Fragment, container, false);

            _featuredProductsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.FavoriteProducts_RecyclerView);
            // ViewModel becomes the items context here; FeaturedProductItemViewHolder reads
            // ShowProductDetailsCommand from it.
            _featuredProductsAdapter = new FeaturedProductsRecyclerAdapter(ViewModel, _featuredProductsRecyclerView);
            _featuredProductsRecyclerView.SetAdapter(_featuredProductsAdapter);

            _featuredProductsRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));
            // The vertical divider matches the vertical LinearLayoutManager set just above.
            _featuredProductsRecyclerView.AddItemDecoration(new DividerItemDecoration(_featuredProductsRecyclerView.Context, LinearLayoutManager.Vertical));

            var loadingContainer = view.FindViewById<FrameLayout>(Resource.Id.FavoriteProducts_LoadingContainer);
            _loadingView = new LoadingLayoutView(loadingContainer);

            _emptyStateContainer = view.FindViewById<EmptyStateScrollableView>(Resource.Id.FavoriteProducts_EmptyStateContainer);
            // The empty-state text is set once in code, using the favorite products strings, and
            // its button is hidden, so the empty view offers no action.
            _emptyStateContainer.EmptyStateView.TitleTextView.Text = Strings.FavoriteProducts_NoFavorites_Header;
            _emptyStateContainer.EmptyStateView.DetailsTextView.Text = Strings.FavoriteProducts_NoFavorites_Description;
            _emptyStateContainer.SetButtonVisibility(false);

            _errorStateContainer = view.FindViewById<ErrorStateScrollableView>(Resource.Id.FavoriteProducts_ErrorStateContainer);

            return view;
        }

        #region Lifecycle

        public override void OnResume()
        {
            base.OnResume();

            // The null-conditional skips the refresh while no ViewModel is attached; otherwise
            // data reloads on each resume, not just on first display.
            ViewModel?.RefreshFeaturedCommand.Execute();
        }
        #endregion

        public override void Bind(BindingSet<FeaturedProductsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_loadingView).For(v => v.IsLoadingBinding()).To(vm => vm.ActivityIndicatorViewModel.IsLoading);
            bindingSet.Bind(_featuredProductsAdapter).For(v => v.ItemsBinding()).To(vm => vm.FeaturedProducts);
            // The list is gone while IsNotValid is true, through the inverting converter; the
            // empty and error views follow their own flags directly.
            bindingSet.Bind(_featuredProductsRecyclerView).For(v => v.VisibilityBinding()).To(vm => vm.IsNotValid).WithConversion<InvertVisibleGoneValueConverter>();
            bindingSet.Bind(_emptyStateContainer).For(v => v.VisibilityBinding()).To(vm => vm.IsEmptyState).WithConversion<VisibleGoneValueConverter>();
            bindingSet.Bind(_errorStateContainer).For(v => v.VisibilityBinding()).To(vm => vm.IsErrorState).WithConversion<VisibleGoneValueConverter>();
            // The error view's button retries by running the same RefreshFeaturedCommand that
            // OnResume uses.
            bindingSet.Bind(_errorStateContainer.EmptyStateButton).For(v => v.ClickBinding()).To(vm => vm.RefreshFeaturedCommand);
        }

        protected override void AdjustAppBar()
        {
            // The same app bar setup as the host favorites screen, so it looks the same whichever
            // fragment sets it last.
            if (Activity is IActivityWithActionBar actionBarActivity)
            {
                actionBarActivity.HideActionBar();
                actionBarActivity.ShowActionBarOverContent(true);
            }
        }
    }
}
