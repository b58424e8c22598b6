/*
 * Shows the combo wizard's price and calorie summary. The constructor finds three text views once,
 * and Bind maps each one to a preformatted text property of StateBarViewModel, so the holder does
 * no formatting of its own.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.StateBar;

namespace WelneRo.BrilaRex.Droid.Views.ComboWizard.StateBar
{
    public class StateBarViewHolder : ViewHolderBase<View, StateBarViewModel>
    {
        public StateBarViewHolder(View view)
            : base(view)
        {
            AdditionalPriceTextView = view.FindViewById<Android.Widget.TextView>(Resource.Id.additional_price_text_view);
            TotalPriceTextView = view.FindViewById<Android.Widget.TextView>(Resource.Id.total_price_text_view);
            TotalCaloriesTextView = view.FindViewById<Android.Widget.TextView>(Resource.Id.total_calories_text_view);
        }

        private Android.Widget.TextView AdditionalPriceTextView { get; }

        private Android.Widget.TextView TotalPriceTextView { get; }

        private Android.Widget.TextView TotalCaloriesTextView { get; }

        public override void Bind(BindingSet<StateBarViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Each view shows a ready-made string from the view model. Number and currency
            // formatting live there, not here.
            bindingSet.Bind(AdditionalPriceTextView).For(v => v.TextBinding()).To(vm => vm.AdditionalPriceText);
            bindingSet.Bind(TotalPriceTextView).For(v => v.TextBinding()).To(vm => vm.TotalPriceText);
            bindingSet.Bind(TotalCaloriesTextView).For(v => v.TextBinding()).To(vm => vm.TotalCaloriesText);
        }
    }
}
