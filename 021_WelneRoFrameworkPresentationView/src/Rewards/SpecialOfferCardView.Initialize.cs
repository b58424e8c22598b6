using Android.Widget;
using FlexiMvvm;

namespace WelneRo.Framework.Presentation.Views.Rewards
{
    public partial class SpecialOfferCardView
    {
        /// <summary>
        /// Puts the card's layout onto the card and takes its image, texts and redeem buttons.
        /// </summary>
        private void Initialize()
        {
            Inflate(Context, Resource.Layout.layout_special_offer_card, this);

            OfferImageCardView = FindViewById<ImageCardView>(Resource.Id.special_offer_card_image_card_view).NotNull();
            NameTextView = FindViewById<TextView>(Resource.Id.special_offer_card_name_text_view).NotNull();
            DescriptionTextView = FindViewById<TextView>(Resource.Id.special_offer_card_description_text_view).NotNull();
            RedeemInStoreButton = FindViewById<Button>(Resource.Id.special_offer_card_redeem_in_store_button).NotNull();
            RedeemInAppButton = FindViewById<Button>(Resource.Id.special_offer_card_redeem_in_app_button).NotNull();
        }
    }
}
