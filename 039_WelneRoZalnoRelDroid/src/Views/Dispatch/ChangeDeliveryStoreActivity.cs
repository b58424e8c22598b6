/*
 * Shows stores in sections for choosing a new delivery store. OnCreate builds a grouped recycler
 * adapter whose items context is the view model, plus a loading overlay and the title view. Bind
 * then connects them to the view model's loading state, grouped stores, store-selection command
 * and title text. The adapter creates inflated cells for stores and code-built header views for
 * groups, each paired with its own view holder.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch;
using WelneRo.ZalnoRel.Presentation.ViewModels.Map;

namespace WelneRo.ZalnoRel.Droid.Views.Dispatch
{
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ChangeDeliveryStoreActivity : BindableAppCompatActivityBase<ChangeDeliveryStoreViewModel>
    {
        private TextView _titleTextView;
        private RecyclerView _storeRecyclerView;
        private ChangeDeliveryStoreRecyclerAdapter _storeAdapter;
        private LoadingLayoutView _loadingView;

        /// <summary>
        /// Bind reads the adapter, loading view and title fields assigned here, so they must be set
        /// before binding runs.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            this.SetContentView(Resource.Layout.activity_delivery_store_change);

            _titleTextView = FindViewById<TextView>(Resource.Id.change_delivery_store_screen_title_text_view);

            _storeRecyclerView = FindViewById<RecyclerView>(Resource.Id.change_delivery_store_screen_stores_list_recycler_view);
            // The view model is passed as the items context, presumably where item clicks find
            // SetSelectedStoreCommand.
            _storeAdapter = new ChangeDeliveryStoreRecyclerAdapter(ViewModel, _storeRecyclerView);
            _storeRecyclerView.SetAdapter(_storeAdapter);
            _storeRecyclerView.SetLayoutManager(new LinearLayoutManager(this));

            // Adds a vertical divider between rows; headers and store cells both get it, since the
            // decoration applies to every child.
            _storeRecyclerView.AddItemDecoration(new DividerItemDecoration(_storeRecyclerView.Context, LinearLayoutManager.Vertical));

            var loaderView = FindViewById<FrameLayout>(Resource.Id.activity_change_delivery_store_loader_layout);
            _loadingView = new LoadingLayoutView(loaderView);

            Window.SetSoftInputMode(SoftInput.AdjustPan);

            this.AdjustToolbar(Resource.Id.toolbar);
        }

        /// <summary>
        /// Returns true so the up press counts as handled; leaving the screen is up to BackCommand,
        /// and nothing happens if it is null.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel.BackCommand?.Execute();
            return true;
        }

        public override void Bind(BindingSet<ChangeDeliveryStoreViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The overlay follows ActivityIndicatorViewModel.IsLoading while stores load or a
            // selection is processed.
            bindingSet.Bind(_loadingView).For(v => v.IsLoadingBinding()).To(vm => vm.ActivityIndicatorViewModel.IsLoading);

            bindingSet.Bind(_storeAdapter).For(v => v.GroupedItemsBinding()).To(vm => vm.Stores);

            bindingSet.Bind(_storeAdapter).For(v => v.ItemClickedBinding()).To(vm => vm.SetSelectedStoreCommand);

            bindingSet.Bind(_titleTextView).For(v => v.TextBinding()).To(vm => vm.TitleText);
        }
    }

    public class ChangeDeliveryStoreHeaderCellViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<object, LocationsGroup>
    {
        public ChangeDeliveryStoreHeaderCellViewHolder(View itemView) : base(itemView)
        {
        }

        public override void Bind(LocationsGroup group)
        {
            base.Bind(group);

            ((Views.Shared.Controls.GroupHeaderView)ItemView).TitleTextView.Text = group?.Title?.ToUpper();
        }
    }

    public class ChangeDeliveryStoreItemCellViewHolder : RecyclerViewBindableItemViewHolder<ChangeDeliveryStoreViewModel, StoreInfoViewModel>
    {
        private readonly Views.Shared.Controls.StoreDetailsView _storeDetailsView;

        /// <summary>
        /// The info icon is hidden and the cell gets the default background color once, when the
        /// holder is created, not on every bind.
        /// </summary>
        public ChangeDeliveryStoreItemCellViewHolder(View itemView) : base(itemView)
        {
            _storeDetailsView = itemView.FindViewById<Views.Shared.Controls.StoreDetailsView>(Resource.Id.cellview_store_info_store_details);
            _storeDetailsView.InfoImageView.Visibility = ViewStates.Gone;

            var color = new Android.Graphics.Color(Android.App.Application.Context.GetColor(Resource.Color.default_background));
            itemView.SetBackgroundColor(color);
        }

        public override void Bind(StoreInfoViewModel item)
        {
            base.Bind(item);

            _storeDetailsView.SetStoreInfo(item, true);
        }
    }

    public class ChangeDeliveryStoreRecyclerAdapter : WelneRo.Framework.Views.FrameworkRecyclerViewGroupedAdapterBase
    {
        public ChangeDeliveryStoreRecyclerAdapter(object itemsContext, RecyclerView itemView) : base(itemView)
        {
            ItemsContext = itemsContext;
        }

        /// <summary>
        /// Inflates with attachToRoot false because RecyclerView attaches item views itself. The
        /// parent supplies layout parameters.
        /// </summary>
        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var viewInflated = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cellview_delivery_store_change, parent, false);
            return new ChangeDeliveryStoreItemCellViewHolder(viewInflated);
        }

        /// <summary>
        /// The header view is built in code, so it gets explicit layout parameters: full width and
        /// height wrapping its content.
        /// </summary>
        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType)
        {
            var headerView = new Views.Shared.Controls.GroupHeaderView(parent.Context);
            headerView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

            return new ChangeDeliveryStoreHeaderCellViewHolder(headerView);
        }
    }
}
