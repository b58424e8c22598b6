/*
 * Connects a SpecialOfferCardView to a SpecialOfferCardViewModel. A tap on the whole card goes to
 * MoreDetailsCommand, the text views show Name and Description, and each button runs its own
 * redeem command. The image card is handled by a nested ImageCardViewHolder.
 */
using FlexiMvvm.Bindings;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Rewards
{
    public class SpecialOfferCardViewHolder : ViewHolderBase<SpecialOfferCardView, SpecialOfferCardViewModel>
    {
        public SpecialOfferCardViewHolder(SpecialOfferCardView view)
          : base(view)
        {
            // The nested holder is built from view.OfferImageCardView, so that property must
            // already be set when this constructor runs.
            OfferImageCardViewHolder = new ImageCardViewHolder(view.OfferImageCardView);
        }

        private ImageCardViewHolder OfferImageCardViewHolder { get; }

        public override void Bind(BindingSet<SpecialOfferCardViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The card's own click binding covers taps on non-clickable areas; Buttons are
            // clickable by default and consume their own taps, so those go to the redeem commands.
            bindingSet.Bind(View).For(v => v.ClickBinding()).To(vm => vm.MoreDetailsCommand);

            // The nested holder receives the ImageCard view model as a whole rather than having
            // its fields bound individually here.
            bindingSet.Bind(OfferImageCardViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ImageCard);
            bindingSet.Bind(View.NameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(View.DescriptionTextView).For(v => v.TextBinding()).To(vm => vm.Description);
            bindingSet.Bind(View.RedeemInStoreButton).For(v => v.ClickBinding()).To(vm => vm.RedeemInStoreCommand);
            bindingSet.Bind(View.RedeemInAppButton).For(v => v.ClickBinding()).To(vm => vm.RedeemInAppCommand);
        }
    }
}
