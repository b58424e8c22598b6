/*
 * Holds the views for one offer card and fills them from an OffersItemViewModel. Bind(item) sets
 * text, image, tag and expiry layout directly each time the holder is bound. Bind(bindingSet)
 * routes taps on the card and on its chevron to the same command. Each visibility and margin is
 * set for both outcomes, so a recycled holder carries no stale state.
 */
using JetBrains.Annotations;
using View = Android.Views.View;
using TextView = Android.Widget.TextView;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using Android.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Collections;
using FlexiMvvm.Bindings;
using FlexiMvvm.Commands;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.Offers;
using Android.Views;
using Android.Content.Res;
using Resource = WelneRo.ZalnoRel.Droid.Resource;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Offers
{
    public class OffersItemViewHolder : RecyclerViewBindableItemViewHolder<MyOffersControl, OffersItemViewModel>
    {
        public OffersItemViewHolder([NotNull] View itemView) : base(itemView)
        {
            // Views are looked up once per holder here and reused on every later bind.
            TagImageView = ItemView.FindViewById<ImageView>(Resource.Id.TagImageView)!;
            OffersTitleText = ItemView.FindViewById<TextView>(Resource.Id.OfferTitleText)!;
            OfferExpiryText = ItemView.FindViewById<TextView>(Resource.Id.OfferExpiryText)!;
            OfferItemImageView = ItemView.FindViewById<MvxCachedImageView>(Resource.Id.OfferItemImageView)!;
            OfferChevronImageView = ItemView.FindViewById<ImageView>(Resource.Id.OffersButton)!;
        }

        private ImageView TagImageView { get; }
        private TextView OffersTitleText { get; }
        private TextView OfferExpiryText { get; }
        private MvxCachedImageView OfferItemImageView { get; }
        private ImageView OfferChevronImageView { get; }

        public override void Bind(OffersItemViewModel item)
        {
            base.Bind(item);

            OffersTitleText.Text = item.Title;
            OfferExpiryText.Text = item.ExpiryText;
            // The expiry line appears only when the offer has an end date, whatever ExpiryText
            // holds.
            OfferExpiryText.Visibility = item.EndDate is not null ? ViewStates.Visible : ViewStates.Gone;
            OfferItemImageView.ImagePath = item.ItemImage;
            // Whitespace counts as no tag, so such a value hides the tag image.
            var isTag = !string.IsNullOrWhiteSpace(item.AvailabilityImage);
            TagImageView.Visibility = isTag ? ViewStates.Visible : ViewStates.Gone;
            if (OfferExpiryText.LayoutParameters is ViewGroup.MarginLayoutParams marginLayoutParams)
            {
                // With a tag shown, the expiry text sits right under it with no top margin.
                // Without one it takes the offer_expiry_text_margin_top spacing.
                marginLayoutParams.TopMargin = isTag ? 0 : ItemView.Context!.Resources!.GetDimensionPixelSize(Resource.Dimension.offer_expiry_text_margin_top);
                OfferExpiryText.LayoutParameters = marginLayoutParams;
                OfferExpiryText.RequestLayout();
            }
            if (isTag)
            {
                // The tag value is treated as a drawable resource name and looked up in the app
                // package; GetIdentifier returns 0 if no such drawable exists.
                var resourceId = TagImageView.Context!.Resources!.GetIdentifier(item.AvailabilityImage, "drawable", TagImageView.Context.PackageName);
                // An unknown name clears the image rather than leaving the one from a previously
                // bound item.
                TagImageView.SetImageDrawable(resourceId != 0 ? TagImageView.Context.Resources.GetDrawable(resourceId) : null);
            }
        }

        public override void Bind(BindingSet<OffersItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ItemView)
              .For(v => v.ClickBinding())
              .To(vm => vm.TitleSelectCommand);

            //chevron button
            bindingSet.Bind(OfferChevronImageView)
              .For(v => v.ClickBinding())
              .To(vm => vm.TitleSelectCommand);
        }
    }
}
