/*
 * Displays one reward tile. The constructor looks up child views once, Bind(item) fills the texts
 * and image, and the binding set keeps click, availability and progress in sync with the item view
 * model. ChangeAvailability switches the checkmark, colour, background, text size and margins
 * together.
 */
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using WelneRo.ZalnoRel.Droid.Views.Shared.Rewards.Bindings;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FFImageLoading.Transformations;
using JetBrains.Annotations;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Rewards
{
    public class RewardsItemViewHolder : RecyclerViewBindableItemViewHolder<RewardsContainerView, RewardsItemViewModel>
    {
        public RewardsItemViewHolder(
            [NotNull] View itemView
        ) : base(itemView)
        {
            // Lookups happen once per holder, and a recycled holder reuses these references for
            // every item it shows.
            Title = ItemView.FindViewById<TextView>(Resource.Id.reward_item_title);
            Subtitle = ItemView.FindViewById<TextView>(Resource.Id.reward_item_subtitle);
            CheckmarkImage = ItemView.FindViewById<ImageView>(Resource.Id.reward_item_checkmark);
            InfoText = ItemView.FindViewById<TextView>(Resource.Id.reward_item_info_text);
            InfoTextContainer = ItemView.FindViewById<FrameLayout>(Resource.Id.reward_item_info_text_container);
            RewardsItemImageView = ItemView.FindViewById<RewardsItemImageView>(Resource.Id.reward_item_image);
        }

        private TextView Title { get; set; }

        private TextView Subtitle { get; set; }

        private ImageView CheckmarkImage { get; set; }

        private TextView InfoText { get; set; }

        private FrameLayout InfoTextContainer { get; set; }

        private RewardsItemImageView RewardsItemImageView { get; set; }
        public override void Bind(RewardsItemViewModel item)
        {
            base.Bind(item);
            Title.Text = item.Title;
            Subtitle.Text = item.PriceInfo;
            InfoText.Text = item.PriceInfoDetails;
            // Invisible rather than Gone, so the hidden container still occupies its space in the
            // layout.
            InfoTextContainer.Visibility = item.PriceInfoDetailsHidden ? ViewStates.Invisible : ViewStates.Visible;

            RewardsItemImageView.ImageView.Transformations.Add(new CircleTransformation());
            RewardsItemImageView.ImageView.ImagePath = item.ImageSource;
        }

        public override void Bind(BindingSet<RewardsItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            // Tapping anywhere on the tile runs TitleSelectCommand.
            bindingSet.Bind(ItemView)
                .For(v => v.ClickBinding())
                .To(vm => vm.TitleSelectCommand);
            bindingSet.Bind(this)
                .For(v => v.AvailabilityBinding())
                .To(vm => vm.IsAvailable);
            bindingSet.Bind(RewardsItemImageView.ProgressView)
                .For(v => v.ProgressBinding())
                .To(vm => vm.Progress);
        }

        internal void ChangeAvailability(bool isAvailable)
        {
            // Available items show the checkmark and orange price text, while unavailable items
            // hide the checkmark (Gone) and use grey.
            CheckmarkImage.Visibility = isAvailable ? ViewStates.Visible : ViewStates.Gone;
            var pointsTextColor = isAvailable ? GetColor(Resource.Color.jj_orange) : GetColor(Resource.Color.jj_grey);
            Subtitle.SetTextColor(pointsTextColor);
            // A null background removes the rounded white rectangle when the item is available.
            var infoTextContainerBackground = isAvailable ? null : ItemView.Context.GetDrawable(Resource.Drawable.rounded_white_rectangle);
            InfoTextContainer.SetBackgroundDrawable(infoTextContainerBackground);
            var textSize = isAvailable
                ? ItemView.Context.Resources.GetDimensionPixelSize(Resource.Dimension
                    .reward_item_info_text_available_size)
                : ItemView.Context.Resources.GetDimensionPixelSize(Resource.Dimension
                    .reward_item_info_text_not_available_size);
            // GetDimensionPixelSize already returns pixels, so the size is applied in Px units to
            // avoid scaling it a second time.
            InfoText.SetTextSize(Android.Util.ComplexUnitType.Px, textSize);
            // Unavailable items get horizontal margins equal to the container padding around the
            // info text, and available items get zero.
            var horizontalPadding = isAvailable
                ? 0
                : ItemView.Context.Resources.GetDimensionPixelSize(Resource.Dimension.reward_container_padding);
            var layoutParams = InfoText.LayoutParameters as FrameLayout.LayoutParams;
            // The margins are set on the existing params object, which is not assigned back.
            layoutParams.SetMargins(horizontalPadding, 0, horizontalPadding, 0);
        }

        /// <summary>
        /// Looks up a colour resource through the item view's context.
        /// </summary>
        private Android.Graphics.Color GetColor(int resId)
        {
            return ItemView.Context.Resources.GetColor(resId);
        }
    }
}
