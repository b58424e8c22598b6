/*
 * Builds the offer list in the checkout rewards-and-offers section. The adapter inflates one offer
 * row layout per item, wraps it in RewardsAndOffersSectionOfferItemViewHolder, and keeps the items
 * context given at construction. Each holder binds name, expiration text, image, the toggle
 * command and the applied and selectable state to an OfferCheckoutItemViewModel. ChangeIsApplied
 * swaps the checkbox and frame drawables together, and ChangeIsSelectable dims the row.
 */
using Android.Content;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using AndroidX.RecyclerView.Widget;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout.Loyalty;
using Android.Widget;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.RewardsAndOffers.Bindings.Offers;
using TextView = Android.Widget.TextView;

namespace WelneRo.ZalnoRel.Droid.Views.RewardsAndOffers
{
    public class RewardsAndOffersSectionOfferItemViewHolder : RecyclerViewBindableItemViewHolder<RewardsAndOffersViewModel, OfferCheckoutItemViewModel>
    {
        private TextView _nameTextView;
        private TextView _descriptionTextView;
        private ImageView _checkboxView;
        private ImageView _frameImageView;
        private ImageView _imageView;

        public RewardsAndOffersSectionOfferItemViewHolder(View itemView)
            : base(itemView)
        {
            _nameTextView = ItemView.FindViewById<TextView>(Resource.Id.offerName);
            _descriptionTextView = ItemView.FindViewById<TextView>(Resource.Id.offerDescription);
            _checkboxView = ItemView.FindViewById<ImageView>(Resource.Id.offerCheckbox);
            _frameImageView = ItemView.FindViewById<ImageView>(Resource.Id.checkboxFrame);
            _imageView = ItemView.FindViewById<ImageView>(Resource.Id.offerImage);
            // Draws the unchecked checkbox and the non-selected frame before any view model is
            // bound, so a new row starts in the not-applied look.
            ChangeIsApplied(false);
        }

        public override void Bind(BindingSet<OfferCheckoutItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(_nameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(_descriptionTextView).For(v => v.TextBinding()).To(vm => vm.ExpirationDateFormatted);
            // The same expiration string also sets the description's visibility through
            // StringToGoneValueConverter, so visibility follows the text rather than a separate
            // flag.
            bindingSet.Bind(_descriptionTextView).For(v => v.VisibilityBinding()).To(vm => vm.ExpirationDateFormatted)
                .WithConversion<StringToGoneValueConverter>();
            bindingSet.Bind(this).For(v => v.IsAppliedBinding()).To(vm => vm.IsApplied);
            // Taps on the frame image, not on the whole row, run the toggle command.
            bindingSet.Bind(_frameImageView).For(v => v.ClickBinding()).To(vm => vm.ToggleSelectionCommand);
            bindingSet.Bind(_imageView).For(v => v.SetImageResourceBinding()).To(vm => vm.Image);
            bindingSet.Bind(this).For(v => v.IsSelectableBinding()).To(vm => vm.IsSelectable);
        }

        /// <summary>
        /// Both drawables switch as a pair: false gives checkbox_rewards_unchecked with
        /// offer_item_frame_non_selected, and true gives the checked checkbox with the selected
        /// frame.
        /// </summary>
        public void ChangeIsApplied(bool isSelected)
        {
            int imageResource = Resource.Drawable.checkbox_rewards_unchecked;
            int frameResource = Resource.Drawable.offer_item_frame_non_selected;
            if (isSelected) {
                imageResource = Resource.Drawable.checkbox_rewards_checked;
                frameResource = Resource.Drawable.offer_item_frame_selected;
            }

            _frameImageView.SetImageResource(frameResource);
            _checkboxView.SetImageResource(imageResource);
        }

        internal void ChangeIsSelectable(bool selectable)
        {
            // Unselectable offers stay visible but are drawn at half opacity, 0.5 instead of 1.
            ItemView.Alpha = selectable ? 1f : 0.5f;
        }
    }

    public class RewardsAndOffersSectionOffersRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public RewardsAndOffersSectionOffersRecyclerViewAdapter(
            RecyclerView recyclerView,
            object itemsContext)
            : base(recyclerView)
        {
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);
            // attachToRoot is false so the parent's layout params are applied while the
            // RecyclerView itself adds the view.
            View itemView = inflater.Inflate(Resource.Layout.rewards_and_offers_section_offer_item, parent, false);
            return new RewardsAndOffersSectionOfferItemViewHolder(itemView);
        }
    }
}
