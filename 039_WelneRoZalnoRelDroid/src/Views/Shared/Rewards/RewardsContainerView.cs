/*
 * Shows a titled list of rewards, laid out either as a horizontal strip or as a two-column grid
 * that collapses to a fixed height and expands on demand. Initialize inflates the layout and
 * attaches an adapter, and Bind connects the view to a RewardsContainerViewModel. The custom
 * bindings then call ChangeExpanded and ChangeRewardCollectionViewStyle as the view model changes.
 * Both methods work on the RecyclerView's layout params, decorations and button visibility, so
 * Initialize must have run first.
 */
using System;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Decorations;
using WelneRo.ZalnoRel.Droid.Views.Shared.Rewards.Bindings;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using JetBrains.Annotations;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Rewards
{
    public class RewardsContainerView : BindableLinearLayout<RewardsContainerViewModel>
    {
        private Android.Views.LayoutInflater _layoutInflater;
        private RewardsItemRecyclerViewAdapter _rewardsItemRecyclerViewAdapter;
        /// <summary>
        /// Collapsed height limit for the list in pixels, read once from a dimension resource and
        /// reused each time the list collapses.
        /// </summary>
        private int _initialVerticalLayoutHeight;
        public TextView TitleText { get; private set; }

        public RecyclerView RecyclerView { get; private set; }

        public Button ExpandButton { get; private set; }

        public TextView DescriptionText { get; private set; }

        public ImageView GradientBackground { get; private set; }

        public Button ViewAllButton { get; private set; }

        public RewardsContainerView(Android.Content.Context context) : base(context)
        {
            Initialize();
        }

        public RewardsContainerView(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context,
            attrs)
        {
            Initialize();
        }

        public RewardsContainerView(Android.Content.Context context, Android.Util.IAttributeSet attrs,
            int defStyle) : base(
            context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// Exposes the adapter as the items source, so Bind can push the view model's Items
        /// collection straight into it.
        /// </summary>
        public IItemsSource<object> RewardsItemsSource => _rewardsItemRecyclerViewAdapter;

        private void Initialize()
        {
            _layoutInflater = (Android.Views.LayoutInflater) Context.GetSystemService(
                Android.Content.Context .LayoutInflaterService);
            // Inflating with this view as root attaches the layout's children to it, so the
            // FindViewById lookups below search that inflated tree.
            var view = _layoutInflater.Inflate(Resource.Layout.rewards_container_view, this);

            _initialVerticalLayoutHeight = Context.Resources.GetDimensionPixelSize(Resource.Dimension.reward_container_vertical_expand_height);
            TitleText = view.FindViewById<TextView>(Resource.Id.reward_container_title);
            RecyclerView = view.FindViewById<RecyclerView>(Resource.Id.reward_container_recyclerView);

            // The adapter gets this view as its items context so it can reach the container's
            // ViewModel.
            _rewardsItemRecyclerViewAdapter = new RewardsItemRecyclerViewAdapter(this, RecyclerView);
            RecyclerView.SetAdapter(_rewardsItemRecyclerViewAdapter);

            ExpandButton = view.FindViewById<Button>(Resource.Id.reward_container_expand_button);
            // Taps are handled in code rather than through a binding, and the handler forwards
            // them to ExpandButtonPressedCommand.
            ExpandButton.ClickWeakSubscribe(HandleExpandButtonClick);

            DescriptionText = view.FindViewById<TextView>(Resource.Id.reward_container_description);
            GradientBackground = view.FindViewById<ImageView>(Resource.Id.reward_container_gradient_background);
            ViewAllButton = view.FindViewById<Button>(Resource.Id.reward_container_view_all_button);
        }

        private void HandleExpandButtonClick(object sender, EventArgs e)
        {
            // Does nothing when the view model or its command is null, for example on a tap before
            // Bind has run.
            ViewModel?.ExpandButtonPressedCommand?.Execute();
        }

        public override void Bind(BindingSet<RewardsContainerViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(TitleText)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);
            bindingSet.Bind(RewardsItemsSource)
                .For(v => v.ItemsBinding())
                .To(vm => vm.Items);
            bindingSet.Bind(this)
                .For(v => v.ExpandedBinding())
                .To(v => v.IsExpanded);
            bindingSet.Bind(this)
                .For(v => v.RewardCollectionViewStyleBinding())
                .To(v => v.CollectionViewStyle);
            bindingSet.Bind(ViewAllButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ViewAllCommand);
        }

        internal void ChangeExpanded(bool expanded)
        {
            // When expanded, the height cap is lifted by passing the WrapContent constant; when
            // collapsed, the list is capped at _initialVerticalLayoutHeight pixels.
            var matchConstraintMaxHeight =
                expanded ? ConstraintLayout.LayoutParams.WrapContent : _initialVerticalLayoutHeight;
            var layoutParams = RecyclerView.LayoutParameters as ConstraintLayout.LayoutParams;
            layoutParams.MatchConstraintMaxHeight = matchConstraintMaxHeight;

            // Assigning the params back makes the RecyclerView lay out again with the changed cap.
            RecyclerView.LayoutParameters = layoutParams;

            // The icon, button label and gradient switch together. Expanded shows caret up, the
            // show-less text and no gradient; collapsed shows caret down, the show-all text and a
            // visible gradient.
            var icon = expanded
                ? Context.Resources.GetDrawable(Resource.Drawable.caret_up_black)
                : Context.Resources.GetDrawable(Resource.Drawable.caret_down_black);
            ExpandButton.SetCompoundDrawablesWithIntrinsicBounds(null, null,
                icon, null);
            ExpandButton.Text = expanded
                ? Strings.Reward_Show_Less_Rewards
                : Strings.Reward_Show_All_Rewards;
            GradientBackground.Visibility = expanded
                ? Android.Views.ViewStates.Gone
                : Android.Views.ViewStates.Visible;
        }

        internal void ChangeRewardCollectionViewStyle(RewardCollectionViewStyle style)
        {
            // Clearing old decorations first stops them piling up when the style is set more than
            // once.
            RemoveItemDecorationsIfNeeded();
            // Horizontal mode hides the description, gradient and expand button, and leaves
            // ViewAllButton's visibility as it is.
            if (style == RewardCollectionViewStyle.Horizontal)
            {
                RecyclerView.SetLayoutManager(new LinearLayoutManager(Context)
                {
                    Orientation = LinearLayoutManager.Horizontal
                });
                var horizontalItemSpacingDecorator = new HorizontalSpacingItemDecoration(Context,
                    Context.Resources.GetDimensionPixelSize(Resource.Dimension.reward_item_layout_left_margin));
                RecyclerView.AddItemDecoration(horizontalItemSpacingDecorator);
                DescriptionText.Visibility = Android.Views.ViewStates.Gone;
                GradientBackground.Visibility = Android.Views.ViewStates.Gone;
                ExpandButton.Visibility = Android.Views.ViewStates.Gone;
            }
            else
            {
                // Grid mode uses two spans and the grid decoration, with vertical and horizontal
                // spacing taken from dimension resources.
                var gridLayoutManager = new RewardsGridlayoutManager(Context, spanCount: 2);
                var itemDecoration = new GridRecyclerItemDecoration(Context,
                    verticalSpacing: Context.Resources.GetDimensionPixelSize(Resource.Dimension.reward_grid_item_vertical_spacing),
                    horizontalSpacing: Context.Resources.GetDimensionPixelSize(Resource.Dimension.reward_item_layout_left_margin)
                );
                RecyclerView.SetLayoutManager(gridLayoutManager);
                RecyclerView.AddItemDecoration(itemDecoration);

                // This is a lifted comparison: if ViewModel or Items is null, the count is null
                // and the result is false. With 5 or more items the expand button and gradient
                // show, and with 4 they are hidden. The count is read only when the style changes.
                var showEmptyMoreButton = ViewModel?.Items?.Count >= 5;

                ViewAllButton.Visibility = Android.Views.ViewStates.Gone;
                ExpandButton.Visibility = showEmptyMoreButton ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
                GradientBackground.Visibility = showEmptyMoreButton ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
                // Without the expand button, the list gets a bottom margin instead. The params
                // object is changed in place and is not assigned back.
                if (!showEmptyMoreButton)
                {
                    var layoutMarginBottom =
                        Context.Resources.GetDimensionPixelSize(Resource.Dimension
                            .reward_container_layout_bottom_margin);
                    var layoutParam = RecyclerView.LayoutParameters as ConstraintLayout.LayoutParams;
                    layoutParam.BottomMargin = layoutMarginBottom;
                }
            }
        }

        /// <summary>
        /// Keeps removing the decoration at index 0 until none remain, so it works for any count,
        /// including zero.
        /// </summary>
        private void RemoveItemDecorationsIfNeeded()
        {
            while (RecyclerView.ItemDecorationCount > 0)
            {
                RecyclerView.RemoveItemDecorationAt(0);
            }
        }
    }
}
