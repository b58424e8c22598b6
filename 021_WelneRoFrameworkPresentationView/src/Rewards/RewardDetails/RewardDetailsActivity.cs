/*
 * Shows the details of one reward and the actions for redeeming it. OnCreate applies an optional
 * theme, inflates the layout, finds each view and wraps the image card and activity indicator in
 * view holders. Bind then connects them to RewardDetailsViewModel: text bindings for title, cost,
 * name, expiry and description; visibility bindings for cost and expiry; and click bindings for
 * the back item and the two redeem buttons. OnStart reads the view model's Type to choose how the
 * reward image is scaled.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Rewards.RewardDetails
{
    [ThemeAttribute(Desired = "Rewards")]
    [Activity]
    public class RewardDetailsActivity : BindableAppCompatActivityBase<RewardDetailsViewModel, RewardDetailsParameters>
    {

        private TextView _titleTextView;
        /// <summary>
        /// The view is looked up on first read and cached in _titleTextView, so it is usable only
        /// once SetContentView has run. Unlike some screens, its text here comes from the Title
        /// binding.
        /// </summary>
        private TextView TitleTextView => _titleTextView ??= this.FindViewById<TextView>(Resource.Id.reward_details_title_textview).NotNull();

        private ImageCardViewHolder RewardImageCardViewHolder { get; set; }

        private TextView CostTextView { get; set; }

        private TextView NameTextView { get; set; }

        private TextView ExpiresOnTextView { get; set; }

        private Button RedeemInStoreButton { get; set; }

        private Button RedeemInAppButton { get; set; }

        private TextView DescriptionTextView { get; set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The theme must be set before SetContentView, or the inflated views would not use it.
            if (ThemeManager.TryGetTheme(this, out var themeResourceId))
            {
                SetTheme(themeResourceId);
            }

            SetContentView(Resource.Layout.reward_details);
            this.AdjustToolbar(Resource.Id.reward_details_toolbar);

            // The image card is wrapped in a holder so that Bind can hand it an
            // ImageCardViewModel. OnStart also reaches the inner ImageView through this holder's
            // View.
            RewardImageCardViewHolder = new ImageCardViewHolder(FindViewById<ImageCardView>(Resource.Id.reward_details_reward_image_card_view));

            CostTextView = FindViewById<TextView>(Resource.Id.reward_details_cost_text_view);
            NameTextView = FindViewById<TextView>(Resource.Id.reward_details_name_text_view);
            ExpiresOnTextView = FindViewById<TextView>(Resource.Id.reward_details_expires_on_text_view);
            RedeemInStoreButton = FindViewById<Button>(Resource.Id.reward_details_redeem_in_store_button);
            RedeemInAppButton = FindViewById<Button>(Resource.Id.reward_details_redeem_in_app_button);
            DescriptionTextView = FindViewById<TextView>(Resource.Id.reward_details_description_text_view);

            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(FindViewById<ActivityIndicatorView>(Resource.Id.reward_details_activity_indicator_view));
        }

        protected override void OnStart()
        {
            base.OnStart();

            // Only custom rewards switch the image to FitCenter, which scales the whole image to
            // fit inside the view while keeping its aspect ratio. Other reward types keep the
            // scale type from the layout. This runs on every start, after OnCreate has created the
            // holder.
            if (ViewModel.Type == RewardType.Custom)
            {
                RewardImageCardViewHolder.View.ImageView.SetScaleType(ImageView.ScaleType.FitCenter);
            }
        }

        public override void Bind(BindingSet<RewardDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Selecting the toolbar's home item (Android.Resource.Id.Home) runs BackCommand.
            bindingSet.Bind(this)
                .For<IOptionsMenuSource, object>(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home))
                .To(vm => vm.BackCommand);

            bindingSet.Bind(TitleTextView)
                .For<TextView, string>(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(RewardImageCardViewHolder)
                .For<IViewHolder<ImageCardViewModel>, ImageCardViewModel>(v => v.SetViewModelBinding())
                .To(vm => vm.RewardImageCard);

            bindingSet.Bind(CostTextView)
                .For<TextView, string>(v => v.TextBinding())
                .To(vm => vm.CostText);

            // CostText feeds two bindings: the text above, and here, via
            // VisibleGoneValueConverter, the visibility of the same view.
            bindingSet.Bind(CostTextView)
                .For<View, ViewStates>(v => v.VisibilityBinding())
                .To(vm => vm.CostText)
			    .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(NameTextView)
                .For<TextView, string>(v => v.TextBinding())
                .To(vm => vm.Name);

            bindingSet.Bind(ExpiresOnTextView)
                .For<TextView, string>(v => v.TextBinding())
                .To(vm => vm.ExpiresOnText);

            // ExpiresOnText follows the same pattern as CostText, driving both the text and the
            // visibility of the expiry view.
            bindingSet.Bind(ExpiresOnTextView)
                .For<View, ViewStates>(v => v.VisibilityBinding())
			    .To(vm => vm.ExpiresOnText)
			    .WithConversion<VisibleGoneValueConverter>();

            // Each redeem button forwards its clicks to its own command. The activity only
            // dispatches the click; what redemption does is left to the view model.
            bindingSet.Bind(RedeemInStoreButton)
                .For<View, object>(v => v.ClickBinding())
                .To(vm => vm.RedeemInStoreCommand);

            bindingSet.Bind(RedeemInAppButton)
                .For<View, object>(v => v.ClickBinding())
                .To(vm => vm.RedeemInAppCommand);

            bindingSet.Bind(DescriptionTextView)
			    .For<TextView, string>(v => v.TextBinding())
                .To(vm => vm.Description);

            // The view model's ActivityIndicatorViewModel is passed into the holder created in
            // OnCreate, which drives the indicator view it wraps.
            bindingSet.Bind(ActivityIndicatorViewHolder)
			    .For<IViewHolder<ActivityIndicatorViewModel>, ActivityIndicatorViewModel>(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}
