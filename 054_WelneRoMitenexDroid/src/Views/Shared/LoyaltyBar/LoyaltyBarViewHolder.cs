/*
 * Binds a loyalty view model to a progress-bar row. The bar's maximum and progress come from
 * Threshold and CurrentValue, two labels show the half and full threshold, and the row's
 * accessibility description follows the view model's decorator.
 */
using Android.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Droid.Bindings;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.LoyaltyBar;
using FlexiMvvm.Bindings;

namespace WelneRo.Mitenex.Droid.Views.Shared.LoyaltyBar
{
    public class LoyaltyBarViewHolder : ViewHolderBase<View, LoyaltyBarViewModel>
    {
        public LoyaltyBarViewHolder(View view) : base(view)
        {
            LoyaltyProgressBarView = view.FindViewById<LoyaltyProgressBarView>(2131296913);
            HalfThresholdTextView = view.FindViewById<Android.Widget.TextView>(2131296914);
            ThresholdTextView = view.FindViewById<Android.Widget.TextView>(2131296915);
        }

        private LoyaltyProgressBarView LoyaltyProgressBarView { get; }
        private Android.Widget.TextView HalfThresholdTextView { get; }
        private Android.Widget.TextView ThresholdTextView { get; }

        public override void Bind(BindingSet<LoyaltyBarViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            // With max set to Threshold and progress set to CurrentValue, a value of 50 against a
            // threshold of 200 fills a quarter of the bar.
            bindingSet.Bind(LoyaltyProgressBarView).For(v => v.MaxBinding()).To(vm => vm.Threshold);
            bindingSet.Bind(LoyaltyProgressBarView).For(v => v.ProgressBinding()).To(vm => vm.CurrentValue);

            bindingSet.Bind(HalfThresholdTextView).For(v => v.TextBinding()).To(vm => vm.HalfThreshold);

            // Threshold feeds both the bar maximum and this label, so the end label matches the
            // bar's full length.
            bindingSet.Bind(ThresholdTextView).For(v => v.TextBinding()).To(vm => vm.Threshold);

            bindingSet.Bind(View).For(v => v.SetAccessibilityBinding()).To(vm => vm.AccessibilityDecorator.ItemAccessibilityDescriptor);
        }
    }
}
