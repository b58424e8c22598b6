/*
 * Shows the screen that displays a code for redeeming a reward in a store. OnCreate applies an
 * optional theme, inflates the layout and finds each view. Bind then wires those views to
 * RedeemInStoreViewModel, so the header, subheader, QR code, tracking code text and remaining time
 * follow view-model properties. The toolbar's home item and the learn-more button forward to
 * view-model commands. Bind relies on the view properties that OnCreate assigns, so OnCreate must
 * have run first.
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
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemInStore
{
    [ThemeAttribute(Desired = "Rewards")]
    [Activity]
    public class RedeemInStoreActivity : BindableAppCompatActivityBase<RedeemInStoreViewModel, RedeemInStoreParameters>
    {
        private TextView _titleTextView;
        /// <summary>
        /// The view is looked up on first read and cached in _titleTextView, so it can only be read
        /// after SetContentView has inflated the layout. On this screen it is set once from a
        /// resource string rather than bound.
        /// </summary>
        private TextView TitleTextView => _titleTextView ??= this.FindViewById<TextView>(Resource.Id.redeem_in_store_title_textview).NotNull();

        private TextView HeaderTextView { get; set; }

        private TextView SubheaderTextView { get; set; }

        private QrCodeView QrCodeView { get; set; }

        private TextView TrackingCodeTextView { get; set; }

        private TextView TimeRemainingTextView { get; set; }

        private FrameworkButton LearnMoreButton { get; set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The theme is applied before SetContentView so that the views inflated from the
            // layout pick it up. When TryGetTheme finds none, the activity keeps its current
            // theme.
            if (ThemeManager.TryGetTheme(this, out var themeResourceId))
            {
                SetTheme(themeResourceId);
            }

            SetContentView(Resource.Layout.redeem_in_store);
            this.AdjustToolbar(Resource.Id.redeem_in_store_toolbar);

            TitleTextView.Text = WelneRo.Framework.Resources.Strings.RedeemInStore_Title;
            HeaderTextView = FindViewById<TextView>(Resource.Id.redeem_in_store_header_text_view);
            SubheaderTextView = FindViewById<TextView>(Resource.Id.redeem_in_store_subheader_text_view);
            QrCodeView = FindViewById<QrCodeView>(Resource.Id.redeem_in_store_qr_code_view);
            TrackingCodeTextView = FindViewById<TextView>(Resource.Id.redeem_in_store_tracking_code_text_view);
            TimeRemainingTextView = FindViewById<TextView>(Resource.Id.redeem_in_store_time_remaining_text_view);
            LearnMoreButton = FindViewById<FrameworkButton>(Resource.Id.redeem_in_store_learn_more_button);

            // The indicator view is wrapped in a holder so that the last binding in Bind can pass
            // it an ActivityIndicatorViewModel.
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(FindViewById<ActivityIndicatorView>(Resource.Id.redeem_in_store_activity_indicator_view));
        }

        public override void Bind(BindingSet<RedeemInStoreViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Selecting the toolbar's home item (Android.Resource.Id.Home) runs BackCommand.
            bindingSet.Bind(this)
                .For<IOptionsMenuSource, object>(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home))
                .To(vm => vm.BackCommand);

            bindingSet.Bind(HeaderTextView)
                .For<TextView, string>(v => v.TextBinding())
                .To(vm => vm.Header);

            bindingSet.Bind(SubheaderTextView)
                .For<TextView, string>(v => v.TextBinding())
                .To(vm => vm.Subheader);

            // Subheader drives two bindings: the text binding above, and here, through
            // VisibleGoneValueConverter, the view's visibility.
            bindingSet.Bind(SubheaderTextView)
                .For<View, ViewStates>(v => v.VisibilityBinding())
			    .To(vm => vm.Subheader)
			    .WithConversion<VisibleGoneValueConverter>();

            // TrackingCode is bound to both the QR code view and the text view below, so the two
            // always show the same value.
            bindingSet.Bind(QrCodeView)
			    .For<QrCodeView, string>(v => v.SetContentBinding())
                .To(vm => vm.TrackingCode);

            bindingSet.Bind(TrackingCodeTextView)
			    .For<TextView, string>(v => v.TextBinding())
                .To(vm => vm.TrackingCode);

            bindingSet.Bind(TimeRemainingTextView)
			    .For<TextView, string>(v => v.TextBinding())
                .To(vm => vm.TimeRemainingText);

            bindingSet.Bind(LearnMoreButton)
                .For<View, object>(v => v.ClickBinding())
                .To(vm => vm.LearnMoreCommand);

            // The holder receives the view model's ActivityIndicatorViewModel and passes it on to
            // the indicator view it wraps.
            bindingSet.Bind(ActivityIndicatorViewHolder)
			    .For<IViewHolder<ActivityIndicatorViewModel>, ActivityIndicatorViewModel>(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}
