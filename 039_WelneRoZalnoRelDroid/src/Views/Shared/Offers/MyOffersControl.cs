/*
 * Shows a titled list of offer cards with an expand button, a view-all button and a card for when
 * there are no offers, and keeps them in step with a MyOffersViewModel. Each constructor runs
 * Initialize, which inflates the layout, creates the list adapter and reads the collapsed list
 * height. Bind then ties the title, items, visibility, expanded state and list style to the view
 * model. ChangeExpanded and ChangeRewardCollectionViewStyle resize and set up the RecyclerView,
 * and both use the collapsed height that Initialize stored. Button clicks go on to view model
 * commands.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Decorations;
using WelneRo.ZalnoRel.Droid.Views.Shared.Rewards;
using WelneRo.ZalnoRel.Presentation.ViewModels.Offers;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;
using DrawableRes = Android.Resource.Drawable;
using String = WelneRo.ZalnoRel.Common.Resources.Strings;


namespace WelneRo.ZalnoRel.Droid.Views.Shared.Offers
{
    public class MyOffersControl : BindableLinearLayout<MyOffersViewModel>
    {
        /// <summary>
        /// Created in Initialize, so it is null until a constructor has run; OfferItemsSource and
        /// ChangeRewardCollectionViewStyle depend on it.
        /// </summary>
        private OffersItemRecyclerViewAdapter _offerItemRecyclerViewAdapter = default!;
        /// <summary>
        /// Fixed pixel height of the list in the vertical, collapsed state. It is read once from
        /// resources and reused by both the expand and style changes.
        /// </summary>
        private int _initialVerticalLayoutHeight;

        public MyOffersControl(Context context) : base(context)
        {
            Initialize();
        }

        public MyOffersControl(Context context, IAttributeSet? attrs) : base(context, attrs)
        {
            Initialize();
        }

        public MyOffersControl(Context context, IAttributeSet? attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private TextView MyOffersText { get; set; } = default!;
        public RecyclerView RecyclerView = default!;
        public Button ExpandButton { get; private set; } = default!;
        public Button ViewAllButton { get; private set; } = default!;
        public ConstraintLayout NoOffersCard { get; set; } = default!;

        /// <summary>
        /// The adapter doubles as the items source, so the binding to vm.Items fills the
        /// RecyclerView directly.
        /// </summary>
        public IItemsSource<object> OfferItemsSource => _offerItemRecyclerViewAdapter;

        private void Initialize()
        {
            var layoutInflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService)!;
            var view = layoutInflater.Inflate(Resource.Layout.my_offers, this);

            MyOffersText = view.FindViewById<TextView>(Resource.Id.MyOffersText)!;
            RecyclerView = view.FindViewById<RecyclerView>(Resource.Id.OfferList)!;
            _offerItemRecyclerViewAdapter = new OffersItemRecyclerViewAdapter(this, RecyclerView);
            RecyclerView.SetAdapter(_offerItemRecyclerViewAdapter);

            ExpandButton = view.FindViewById<Button>(Resource.Id.ShowMoreButton)!;
            // Weak subscription, so the button's click event does not keep this control alive.
            ExpandButton.ClickWeakSubscribe(HandleExpandButtonClick);

            ViewAllButton = view.FindViewById<Button>(Resource.Id.ViewAllButton)!;
            NoOffersCard = view.FindViewById<ConstraintLayout>(Resource.Id.NoOffersCard)!;
            ViewAllButton.ClickWeakSubscribe(HandleViewAllClick);

            // GetDimensionPixelSize rounds the dimension to whole pixels for the current screen
            // density.
            _initialVerticalLayoutHeight = Context.Resources.GetDimensionPixelSize(Resource.Dimension.recyclerview_total_height);
        }

        public override void Bind(BindingSet<MyOffersViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(MyOffersText).For(v => v.TextBinding()).To(vm => vm.Title);
            // Items go through the adapter that is exposed as OfferItemsSource, not through the
            // RecyclerView itself.
            bindingSet.Bind(OfferItemsSource).For(v => v.ItemsBinding()).To(vm => vm.Items);

            bindingSet.Bind(this).For(v => OffersContainerViewBindings.ExpandedBinding(v))
                .To(v => v.IsExpanded);

            bindingSet.Bind(this).For(v => OffersContainerViewBindings.RewardCollectionViewStyleBinding(v))
                .To(v => v.CollectionViewStyle);

            // Gone removes the list from layout entirely when there are no offers.
            bindingSet.Bind(RecyclerView).For(v => v.VisibilityBinding())
                .To(v => v.IsOffersAvailable).WithConversion<VisibleGoneValueConverter>();

            // Invisible rather than Gone, so the view-all button keeps its space and nearby views
            // do not shift when it hides.
            bindingSet.Bind(ViewAllButton).For(v => v.VisibilityBinding())
                .To(v => v.IsViewAllVisible).WithConversion<VisibleInvisibleValueConverter>();

            bindingSet.Bind(ExpandButton).For(v => v.VisibilityBinding())
                .To(v => v.IsExpandVisible).WithConversion<VisibleGoneValueConverter>();

            // Driven by the same IsOffersAvailable as the list, but through an inverting
            // converter, so the empty card is the one shown when the list is gone.
            bindingSet.Bind(NoOffersCard).For(v => v.VisibilityBinding())
                .To(v => v.IsOffersAvailable).WithConversion<ValueConverters.InvertVisibleGoneValueConverter>();
        }

        /// <summary>
        /// Switches the list between showing every item and the collapsed fixed height, then
        /// updates the button's chevron and label to match.
        /// </summary>
        internal void ChangeExpanded(bool expanded)
        {
            // WrapContent lets the RecyclerView grow to fit all items; collapsed, it is cut to the
            // stored height, for example 600 px, and clips the rest.
            var layoutHeight = expanded ? ViewGroup.LayoutParams.WrapContent : _initialVerticalLayoutHeight;
            var recyclerViewLayoutParams = RecyclerView.LayoutParameters as ConstraintLayout.LayoutParams;
            
            recyclerViewLayoutParams!.Height = layoutHeight;
            // The params are assigned back so the view sees the new height.
            RecyclerView.LayoutParameters = recyclerViewLayoutParams;

            var chevronDrawable = expanded ? Context.Resources.GetDrawable(Resource.Drawable.ic_chevron_up_red) : Context.Resources.GetDrawable(Resource.Drawable.ic_chevron_down_red);
            ExpandButton.SetCompoundDrawablesWithIntrinsicBounds(null, null, chevronDrawable, null);
            ExpandButton.Text = expanded ? String.Reward_Show_Less_Offers : String.Reward_Show_More_Offers;
            // Triggers a new measure and layout pass so the height change shows.
            RequestLayout();
        }

        /// <summary>
        /// Swaps the layout manager, decoration and height for the horizontal or vertical style,
        /// then applies bottom margins that depend on the view model.
        /// </summary>
        internal void ChangeRewardCollectionViewStyle(RewardCollectionViewStyle style)
        {
            int recyclerViewHeight;
            if (style == RewardCollectionViewStyle.Horizontal)
            {
                var linearLayoutManager = new LinearLayoutManager(Context);
                linearLayoutManager.Orientation = RecyclerView.Horizontal;
                RecyclerView.SetLayoutManager(linearLayoutManager);
                recyclerViewHeight = Context.Resources.GetDimensionPixelSize(Resource.Dimension.card_offer_height);

                var spanSize = Context.Resources.GetDimensionPixelSize(Resource.Dimension.horizontal_list_item_margin);
                var horizontalMarginItemDecoration = new HorizontalSpacingItemDecoration(Context, spanSize);
                // A new decoration is added on each call, on top of any already attached.
                RecyclerView.AddItemDecoration(horizontalMarginItemDecoration);

                // Set directly, outside the visibility binding declared in Bind.
                ExpandButton.Visibility = ViewStates.Gone;
            }
            else
            {
                // A grid with one span, laid out vertically and not reversed, so it behaves as a
                // single-column list.
                var gridLayoutManager = new GridLayoutManager(
                    Context,
                    1,
                    GridLayoutManager.Vertical,
                    false);

                var offersRecyclerViewItemDecoration = new OffersRecyclerViewItemDecoration(Context);

                RecyclerView.SetLayoutManager(gridLayoutManager);
                // With nested scrolling off, the list does not take part in nested scrolling with
                // an enclosing scrolling parent.
                RecyclerView.NestedScrollingEnabled = false;
                RecyclerView.AddItemDecoration(offersRecyclerViewItemDecoration);
                recyclerViewHeight = _initialVerticalLayoutHeight;

                // Invisible keeps the button's space in the layout while hiding it.
                ViewAllButton.Visibility = ViewStates.Invisible;
            }

            // Makes the adapter store the style and rebind every item after the layout manager has
            // changed.
            _offerItemRecyclerViewAdapter.UpdateListOrientation(style);

            var recyclerViewLayoutParams = RecyclerView.LayoutParameters as ConstraintLayout.LayoutParams;
            var noOffersLayoutParams = NoOffersCard.LayoutParameters as ConstraintLayout.LayoutParams;

            // Reads the view model, not the style argument. If ViewModel is null both comparisons
            // are false and no margin is set. If neither holds, the margins keep whatever value
            // they had before.
            if (ViewModel?.IsExpandVisible == false || ViewModel?.CollectionViewStyle == RewardCollectionViewStyle.Horizontal)
            {
                var bottomMargin = Context.Resources.GetDimensionPixelSize(Resource.Dimension.list_bottom_margin);

                recyclerViewLayoutParams!.BottomMargin = bottomMargin;
                noOffersLayoutParams!.BottomMargin = bottomMargin;
            }

            // Height is set after the margin step so both edits go in a single assignment of the
            // params.
            recyclerViewLayoutParams!.Height = recyclerViewHeight;
            RecyclerView.LayoutParameters = recyclerViewLayoutParams;
            NoOffersCard.LayoutParameters = noOffersLayoutParams;

            RequestLayout();
        }

        private void HandleExpandButtonClick(object? sender, EventArgs e)
        {
            // Does nothing if there is no view model or the command is null.
            ViewModel?.ExpandButtonPressedCommand?.Execute();
        }

        private void HandleViewAllClick(object? sender, EventArgs e)
        {
            ViewModel?.ViewAllCommand?.Execute();
        }
    }
}
