/*
 * Builds the reward list in the checkout rewards-and-offers section and sizes each card so that
 * two fit across the screen. The adapter inflates the reward row, sets its width from the display
 * width and margin dimensions, and wraps it in RewardsAndOffersSectionRewardsItemViewHolder. That
 * holder writes the title and points text directly in Bind(item). It binds the applied and
 * selectable state and the toggle command through the binding set, and restyles the background and
 * check icon in ChangeIsApplied.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout.Loyalty;
using Android.Widget;
using View = Android.Views.View;
using ViewGroup = Android.Views.ViewGroup;
using TextView = Android.Widget.TextView;
using WelneRo.Framework.Views;
using AndroidX.RecyclerView.Widget;
using WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.RewardsAndOffers.Bindings.Rewards;
using Resource = WelneRo.ZalnoRel.Droid.Resource;
using Object = Java.Lang.Object;
using JetBrains.Annotations;

namespace WelneRo.ZalnoRel.Droid.Views.RewardsAndOffers
{
    public class RewardsAndOffersSectionRewardsItemViewHolder : RecyclerViewBindableItemViewHolder<RewardsAndOffersView, RewardCheckoutItemViewModel>
    {
        private readonly TextView _title;
        private readonly TextView _points;
        private readonly ImageView _checkImage;
        private readonly View _clickContainer;

        public RewardsAndOffersSectionRewardsItemViewHolder(View itemView) 
            : base(itemView)
        {
            _title = itemView.FindViewById<TextView>(Resource.Id.rewardTitle);
            _points = itemView.FindViewById<TextView>(Resource.Id.rewardPoints);
            _checkImage = itemView.FindViewById<ImageView>(Resource.Id.rewardCheck);
            _clickContainer = itemView.FindViewById<View>(Resource.Id.rewardClickableContainer);
        }

        public override void Bind(RewardCheckoutItemViewModel item)
        {
            base.Bind(item);

            // Title and points are plain assignments made on each Bind call, not bindings, so
            // later changes to Name or PointsText are not pushed to the row by this code.
            _title.Text = item.Name;
            _points.Text = item.PointsText;
        }

        public override void Bind(BindingSet<RewardCheckoutItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(this).For(v => v.IsAppliedBinding()).To(vm => vm.IsApplied);
            // The whole clickable container, rather than the check icon alone, runs the toggle
            // command.
            bindingSet.Bind(_clickContainer).For(v => v.ClickBinding()).To(vm => vm.ToggleSelectionCommand);
            bindingSet.Bind(this).For(v => v.IsSelectableBinding()).To(vm => vm.IsSelectable);
        }

        internal void ChangeIsApplied(bool applied)
        {
            // One flag changes two things: the card background here and the check icon below.
            var resource = applied ? Resource.Drawable.rewards_item_background_selected : Resource.Drawable.rewards_item_background_non_selected;
            Drawable drawable = ItemView.Context.Resources.GetDrawable(resource);
            ItemView.SetBackgroundDrawable(drawable);

            var imageResource = applied ? Resource.Drawable.checkbox_rewards_checked : Resource.Drawable.checkbox_rewards_unchecked;
            Drawable checkImage = ItemView.Context.Resources.GetDrawable(imageResource);
            _checkImage.SetImageDrawable(checkImage);
        }

        internal void ChangeIsSelectable(bool selectable)
        {
            // Non-selectable rewards are drawn at half opacity.
            ItemView.Alpha = selectable ? 1f : 0.5f;
        }
    }

    public class RewardsAndOffersSectionRewardsRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public RewardsAndOffersSectionRewardsRecyclerViewAdapter(
            RecyclerView recyclerView, object itemsContext)
            : base(recyclerView)
        {
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder([NotNull] ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);
            View itemView = inflater.Inflate(Resource.Layout.rewards_and_offers_section_reward_item, parent, false);

            var defaultCardHozMargin = parent.Context.Resources.GetDimensionPixelSize(Resource.Dimension.cellCardHozMargin);
            var defaultInterCardMargin = parent.Context.Resources.GetDimensionPixelSize(Resource.Dimension.interCardMargin);
            // This is the width left for two cards: screen width minus both outer margins and one
            // gap between the cards, e.g. 1080 - 2*32 - 16 = 1000 pixels.
            var dimensAvailableForCardsPixels = parent.Context.Resources.DisplayMetrics.WidthPixels - 2 * defaultCardHozMargin - defaultInterCardMargin;
            // Integer division gives each card half, 500 pixels in that example; for an odd total
            // such as 1001 the remainder pixel is dropped.
            var newCardWidth = dimensAvailableForCardsPixels / 2;

            // Overrides the inflated layout's width in place, relying on the layout params created
            // by inflating with the parent.
            itemView.LayoutParameters.Width = newCardWidth;

            return new RewardsAndOffersSectionRewardsItemViewHolder(itemView);
        }
    }
}
