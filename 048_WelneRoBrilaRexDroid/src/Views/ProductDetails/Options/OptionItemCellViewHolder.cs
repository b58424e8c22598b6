/*
 * Binds one option row of the product-details list to its OptionItemViewModel. The check box
 * carries both the option name and its checked state, and a second text view shows the
 * cost-and-calories line. OptionItemsRecyclerAdapter creates these holders, and the framework then
 * calls Bind to tie each one to an item's view model.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Options;

namespace WelneRo.BrilaRex.Droid.Views.ProductDetails.Options
{
    /// <summary>
    /// One option: checking or unchecking it customizes the product through IsChecked.
    /// </summary>
    public class OptionItemCellViewHolder : RecyclerViewBindableItemViewHolder<object, OptionItemViewModel>
    {
        public OptionItemCellViewHolder(View itemView) : base(itemView)
        {
            OptionCheckBox = itemView.FindViewById<CheckBox>(Resource.Id.optionCheckBox);
            CostAndCaloriesTextView = itemView.FindViewById<TextView>(Resource.Id.optionCostAndCaloriesTextView);
        }

        public CheckBox OptionCheckBox { get; }

        public TextView CostAndCaloriesTextView { get; }

        public override void Bind(BindingSet<OptionItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(OptionCheckBox)
                .For(v => v.TextBinding())
                .To(vm => vm.Name);

            // This binding works both ways: the box takes its state from IsChecked, and a user tap
            // writes the new state back to IsChecked.
            bindingSet.Bind(OptionCheckBox)
                .For(v => v.CheckedAndCheckedChangeBinding())
                .To(vm => vm.IsChecked);

            bindingSet.Bind(CostAndCaloriesTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.CostAndCaloriesText);
        }
    }
}
