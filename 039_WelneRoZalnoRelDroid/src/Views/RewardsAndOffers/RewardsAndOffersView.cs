/*
 * Android custom view that shows a rewards grid and an offers list, both collapsible, bound to a
 * RewardsAndOffersViewModel. The constructor inflates the layout in Init, looks up the child views
 * and wires each RecyclerView to its layout manager and adapter. Bind then connects item sources,
 * visibility flags, toggle commands and the two expanded flags. When IsOffersExpanded or
 * IsRewardsExpanded changes, the custom bindings call ChangeOffersExpanded or
 * ChangeRewardsExpanded, which swap arrow icon and button text and change the list's maximum
 * height. Init must have run before Bind, because Bind reads the fields that Init fills.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.RewardsAndOffers.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Shared.Decorations;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout.Loyalty;

namespace WelneRo.ZalnoRel.Droid.Views.RewardsAndOffers
{
    /// <summary>
    /// Has the (Context, IAttributeSet) constructor, so it can be created by inflating an XML
    /// layout.
    /// </summary>
    public class RewardsAndOffersView
        : BindableConstraintLayout<RewardsAndOffersViewModel>
    {
        /// <summary>
        /// Rewards grid adapter, also exposed as RewardsItemsSource so Bind can feed vm.Rewards
        /// into it.
        /// </summary>
        RewardsAndOffersSectionRewardsRecyclerViewAdapter _rewardsAdapter;
        Button _showAllRewardsButton;
        Button _offersExpandButton;
        #region _rewards
        RecyclerView _rewardsRecyclerView;
        View _rewardsAndOffersLoadingView;
        View _rewardsAndOffersRewardsView;
        View _rewardsAndOffersOffersView;
        Button _rewardsExpandButton;
        ImageView _rewardsOverlay;
        ImageView _offersOverlay;
        #endregion
        #region _checkout
        RecyclerView _checkoutOffersList;
        /// <summary>
        /// Offers list adapter, exposed as OffersItemsSource for the vm.Offers binding.
        /// </summary>
        RewardsAndOffersSectionOffersRecyclerViewAdapter _checkoutOffersListAdapter;
        #endregion

        public RewardsAndOffersView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        /// <summary>
        /// The adapters double as FlexiMvvm items sources, so an ItemsBinding on these properties
        /// pushes the view-model collections straight into the RecyclerViews.
        /// </summary>
        public FlexiMvvm.Collections.IItemsSource<object> RewardsItemsSource => _rewardsAdapter;
        public FlexiMvvm.Collections.IItemsSource<object> OffersItemsSource => _checkoutOffersListAdapter;

        /// <summary>
        /// Driven by ExpandedOffersBinding. When expanded, it shows the up arrow and the "show
        /// less" text and sets max height to WrapContent. When collapsed, it shows the down arrow
        /// and the "show more" text and caps the list at the muted-height dimension.
        /// </summary>
        internal void ChangeOffersExpanded(bool expanded)
        {
            var rightDrawableOffers = expanded ?
                Context.Resources.GetDrawable(Resource.Drawable.ic_drink_customization_arrow_up) :
                Context.Resources.GetDrawable(Resource.Drawable.ic_drink_customization_arrow_down);

            _offersExpandButton.SetCompoundDrawablesWithIntrinsicBounds(null, null, rightDrawableOffers, null);
            _offersExpandButton.Text = expanded ? Strings.Reward_Show_Less_Offers : Strings.Reward_Show_More_Offers;

            // The collapsed cap is a pixel size resolved from a dimension resource, so it follows
            // screen density.
            var maxheightoffers = expanded ? ViewGroup.LayoutParams.WrapContent : Context.Resources.GetDimensionPixelSize(Resource.Dimension.rewardsandofferssectionoffersmutedheight);
            var paramsOffers = (_checkoutOffersList.LayoutParameters as ConstraintLayout.LayoutParams)!;
            paramsOffers.MatchConstraintMaxHeight = maxheightoffers;
            // Assigning LayoutParameters back asks Android for a new layout pass; otherwise the
            // changed max height may not be laid out.
            _checkoutOffersList.LayoutParameters = paramsOffers;
        }

        /// <summary>
        /// Rewards counterpart, driven by IsRewardsExpanded. When collapsed, the grid is capped at
        /// the rewards item height dimension.
        /// </summary>
        internal void ChangeRewardsExpanded(bool expanded)
        {
            var rightDrawableRewards = expanded ?
                Context.Resources.GetDrawable(Resource.Drawable.ic_drink_customization_arrow_up) :
                Context.Resources.GetDrawable(Resource.Drawable.ic_drink_customization_arrow_down);

            _showAllRewardsButton.SetCompoundDrawablesWithIntrinsicBounds(null, null, rightDrawableRewards, null);
            _showAllRewardsButton.Text = expanded ? Strings.Show_Less_Rewards : Strings.Show_All_Rewards;

            var maxheightrewards = expanded ? ViewGroup.LayoutParams.WrapContent : Context.Resources.GetDimensionPixelSize(Resource.Dimension.rewardsliteitemsheight);
            var params2 = (_rewardsRecyclerView.LayoutParameters as ConstraintLayout.LayoutParams)!;
            params2.MatchConstraintMaxHeight = maxheightrewards;
            _rewardsRecyclerView.LayoutParameters = params2;
        }

        /// <summary>
        /// Calls base.Bind first, so the base class's bindings go into the same set. The one Apply
        /// at the end activates everything registered here.
        /// </summary>
        public override void Bind(BindingSet<RewardsAndOffersViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            #region _rewards
            bindingSet.Bind(RewardsItemsSource)
                .For(v => v.ItemsBinding())
                .To(vm => vm.Rewards);
            bindingSet.Bind(_rewardsAndOffersLoadingView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                .WithConversion(new FlexiMvvm.ValueConverters.VisibleGoneValueConverter());
            // The whole section collapses to Gone, taking no space, when IsAvailable is false.
            bindingSet.Bind(this)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsAvailable)
                .WithConversion(new FlexiMvvm.ValueConverters.VisibleGoneValueConverter());
            // Custom bindings from RewardsAndOffersViewBindings. Icon, text and height of both
            // lists follow the view-model flags, including their first values when the set is
            // applied.
            bindingSet.Bind(this)
                .For(v => v.ExpandedOffersBinding())
                .To(vm => vm.IsOffersExpanded);
            bindingSet.Bind(this)
                .For(v => v.ExpandedRewardsBinding())
                .To(vm => vm.IsRewardsExpanded);
            // A click only runs the toggle command. The visual change comes back through
            // IsOffersExpanded, not from the click itself.
            bindingSet.Bind(_offersExpandButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ToggleOffersCommand);
            bindingSet.Bind(_offersExpandButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsOffersExpandable)
                .WithConversion(new FlexiMvvm.ValueConverters.VisibleGoneValueConverter());
            // Overlay visibility has its own flag, separate from the expanded state.
            bindingSet.Bind(_offersOverlay)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsOffersOverlayVisible)
                .WithConversion(new FlexiMvvm.ValueConverters.VisibleGoneValueConverter());
            // Same pattern for rewards: the command toggles, and IsRewardsExpanded drives the
            // visuals.
            bindingSet.Bind(_rewardsExpandButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ToggleRewardsCommand);
            bindingSet.Bind(_rewardsExpandButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsRewardsExpandable)
                .WithConversion(new FlexiMvvm.ValueConverters.VisibleGoneValueConverter());
            bindingSet.Bind(_rewardsOverlay)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsRewardsOverlayVisible)
                .WithConversion(new FlexiMvvm.ValueConverters.VisibleGoneValueConverter());
            #endregion

            #region _checkout
            bindingSet.Bind(OffersItemsSource)
                .For(v => v.ItemsBinding())
                .To(vm => vm.Offers);

            // Rewards and offers blocks are hidden independently, so either can be Gone while the
            // other shows.
            bindingSet.Bind(_rewardsAndOffersRewardsView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsRewardsAvailable)
                .WithConversion(new FlexiMvvm.ValueConverters.VisibleGoneValueConverter());
            bindingSet.Bind(_rewardsAndOffersOffersView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsOffersAvailable)
                .WithConversion(new FlexiMvvm.ValueConverters.VisibleGoneValueConverter());
            #endregion

            bindingSet.Apply();
        }

        /// <summary>
        /// Inflates the layout with this view as the root, then resolves the children. Each
        /// FindViewById lookup has to come after Inflate, because the children exist only once it
        /// has run.
        /// </summary>
        void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.rewardsandoffersview, this);
            _showAllRewardsButton = FindViewById<Button>(Resource.Id.rewardsandoffers_rewards_expand);
            _offersExpandButton = FindViewById<Button>(Resource.Id.offers_expand);

            _rewardsRecyclerView = FindViewById<RecyclerView>(Resource.Id.rewardsandoffers_rewards_list);
            _rewardsAndOffersLoadingView = FindViewById<View>(Resource.Id.loadingindicator);
            _rewardsAndOffersRewardsView = FindViewById<View>(Resource.Id.rewardsandoffers_rewards);
            // The non-generic lookup returns a plain View, which is all a visibility binding
            // needs.
            _rewardsAndOffersOffersView = FindViewById(Resource.Id.rewardsandoffers_offers);
            _offersExpandButton = FindViewById<Button>(Resource.Id.offers_expand);
            _rewardsExpandButton = FindViewById<Button>(Resource.Id.rewardsandoffers_rewards_expand);
            _rewardsOverlay = FindViewById<ImageView>(Resource.Id.rewardsonly_overlay);
            _offersOverlay = FindViewById<ImageView>(Resource.Id.offersonly_overlay);
            #region _rewards
            _rewardsAdapter = new RewardsAndOffersSectionRewardsRecyclerViewAdapter(
                _rewardsRecyclerView,
                this
            );
            // A span count of 2 is passed to the GridLayoutManager, followed by orientation and a
            // false reverse-layout flag.
            var span = 2;

            var orientationH = 1;
            _rewardsRecyclerView.SetLayoutManager(
                new GridLayoutManager(Context, span, orientationH, false)
            );
            // Both spacings are pixel sizes from dimension resources and are given to the grid
            // decoration for gaps between cells.
            var spacingHorizontal = Context.Resources.GetDimensionPixelSize(Resource.Dimension.rewardsliteitemshorizontalmargin);
            var spacingVertical = Context.Resources.GetDimensionPixelSize(Resource.Dimension.rewardsliteitemsverticalmargin);
            _rewardsRecyclerView.AddItemDecoration(new GridRecyclerItemDecoration(Context, spacingHorizontal, spacingVertical));

            // The adapter is attached after the layout manager and decoration are set.
            _rewardsRecyclerView.SetAdapter(_rewardsAdapter);
            #endregion

            #region _checkout
            // The null-forgiving operator only silences nullable warnings; it adds no runtime
            // check.
            _checkoutOffersList = FindViewById<RecyclerView>(Resource.Id.offerslist_checkout)!;
            _checkoutOffersList.SetLayoutManager(new LinearLayoutManager(Context));
            // Unlike the rewards adapter, which receives this view, the offers adapter is given
            // ViewModel.
            _checkoutOffersListAdapter = new RewardsAndOffersSectionOffersRecyclerViewAdapter(_checkoutOffersList, ViewModel);
            _checkoutOffersList.SetAdapter(_checkoutOffersListAdapter);
            #endregion
        }
    }
}
