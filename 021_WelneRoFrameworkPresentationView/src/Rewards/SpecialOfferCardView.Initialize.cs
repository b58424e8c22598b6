using Android.Widget;

namespace WelneRo.Framework.Presentation.Views.Rewards
{
    public partial class SpecialOfferCardView
    {
        /// <summary>
        /// Inflates the card's children into this view and looks them up, so the view holder can
        /// bind them.
        /// </summary>
        private void Initialize()
        {
            Inflate(Context, Resource.Layout.special_offer_card, this);
            OfferImageCardView = FindViewById<ImageCardView>(Resource.Id.special_offer_card_image_card_view);
            NameTextView = FindViewById<TextView>(Resource.Id.special_offer_card_name_text_view);
            DescriptionTextView = FindViewById<TextView>(Resource.Id.special_offer_card_description_text_view);
            RedeemInStoreButton = FindViewById<Button>(Resource.Id.special_offer_card_redeem_in_store_button);
            RedeemInAppButton = FindViewById<Button>(Resource.Id.special_offer_card_redeem_in_app_button);
        }
    }
}
