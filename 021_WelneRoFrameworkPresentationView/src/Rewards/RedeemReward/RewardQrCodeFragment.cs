/*
 * Shows a redeemed reward as a QR code with its tracking code, an amount header, a time-remaining
 * text and a learn-more button. NewInstance stores the RewardQrCodeParameters in the fragment's
 * arguments bundle. OnViewCreated finds the views, and Bind connects them to
 * RewardQrCodeViewModel.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemReward
{
    public class RewardQrCodeFragment : BindableFragmentBase<RewardQrCodeViewModel, RewardQrCodeParameters>
    {
        TextView HeaderTextView { get; set; }
        QrCodeView QrCodeView { get; set; }
        TextView TrackingCodeTextView { get; set; }
        TextView TimeRemainingTextView { get; set; }
        Button LearnMoreButton { get; set; }

        /// <summary>
        /// This factory is how callers should create the fragment. It puts the parameters in
        /// Arguments, which Android keeps when it recreates the fragment, instead of passing them
        /// through a constructor.
        /// </summary>
        public static RewardQrCodeFragment NewInstance(RewardQrCodeParameters parameters)
        {
            var fragment = new RewardQrCodeFragment();
            var bundle = new Bundle();

            bundle.PutParameters(parameters);
            fragment.Arguments = bundle;

            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.reward_qr_code, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            HeaderTextView = view.FindViewById<TextView>(Resource.Id.reward_qr_code_header_text_view);
            QrCodeView = view.FindViewById<QrCodeView>(Resource.Id.reward_qr_code_qr_code_view);
            TrackingCodeTextView = view.FindViewById<TextView>(Resource.Id.reward_qr_code_tracking_code_text_view);
            TimeRemainingTextView = view.FindViewById<TextView>(Resource.Id.reward_qr_code_time_remaining_text_view);
            LearnMoreButton = view.FindViewById<Button>(Resource.Id.reward_qr_code_learn_more_button);
        }

        public override void Bind(BindingSet<RewardQrCodeViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(HeaderTextView).For(v => v.TextBinding()).To(vm => vm.AmountText);
            // The QR view and the tracking-code text are bound to the same TrackingCode value, so
            // the code is encoded in the image and also shown as text.
            bindingSet.Bind(QrCodeView).For(v => v.SetContentBinding()).To(vm => vm.TrackingCode);
            bindingSet.Bind(TrackingCodeTextView).For(v => v.TextBinding()).To(vm => vm.TrackingCode);
            bindingSet.Bind(TimeRemainingTextView).For(v => v.TextBinding()).To(vm => vm.TimeRemainingText);
            // A tap on LearnMoreButton invokes LearnMoreCommand.
            bindingSet.Bind(LearnMoreButton).For(v => v.ClickBinding()).To(vm => vm.LearnMoreCommand);
        }
    }
}
