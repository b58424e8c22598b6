/*
 * Connects a customization state bar to a CustomizationStateBarViewModel. The view model supplies
 * price difference, total price and total calories as ready-made strings, and the holder binds
 * them to three text views. The holder also binds a button to the view model's ViewAllCommand. The
 * constructor looks up all four views once, and Bind relies on those lookups having found them in
 * the inflated layout.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Commands;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationState;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationState
{
    public class CustomizationStateBarViewHolder : ViewHolderBase<View, CustomizationStateBarViewModel>
    {
        public CustomizationStateBarViewHolder(View view) : base(view)
        {
            PriceDifferenceTextView = view.FindViewById<TextView>(Resource.Id.priceDifference_textview);
            TotalPriceTextView = view.FindViewById<TextView>(Resource.Id.itemCost_textview);
            TotalCaloriesTextView = view.FindViewById<TextView>(Resource.Id.itemCalories_textview);
            // This button, found by view_btn, is the one bound to ViewAllCommand below.
            ViewAllButton = view.FindViewById<Button>(Resource.Id.view_btn);
        }

        private TextView PriceDifferenceTextView { get; }
        private TextView TotalPriceTextView { get; }
        private TextView TotalCaloriesTextView { get; }

        private Button ViewAllButton { get; }

        /// <summary>
        /// This only defers to the base. Unlike a holder that hides itself on null, the bar keeps
        /// its visibility whatever view model is set.
        /// </summary>
        public override void SetViewModel(CustomizationStateBarViewModel viewModel)
        {
            base.SetViewModel(viewModel);
        }

        public override void Bind(BindingSet<CustomizationStateBarViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The text arrives already formatted, so the holder does no number or currency
            // formatting of its own.
            bindingSet.Bind(PriceDifferenceTextView)
                .For(v => v.TextBinding())
                .To((CustomizationStateBarViewModel vm) => vm.PriceDifferenceString);

            bindingSet.Bind(TotalPriceTextView)
                .For(v => v.TextBinding())
                .To((CustomizationStateBarViewModel vm) => vm.TotalPriceString);

            bindingSet.Bind(TotalCaloriesTextView)
                .For(v => v.TextBinding())
                .To((CustomizationStateBarViewModel vm) => vm.TotalCaloriesString);

            // A tap on the button runs the command through the click binding, so no click handler
            // is registered here.
            bindingSet.Bind(ViewAllButton)
                .For(v => v.ClickBinding())
                .To((CustomizationStateBarViewModel vm) => vm.ViewAllCommand);
        }
    }
}
