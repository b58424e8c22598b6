/*
 * Shows one fee row in the list. The constructor looks up the name, description and amount text
 * views once from the row view. Bind ties them to the row's FeeDetailsItemViewModel, so their text
 * follows Name, Description and AmountText.
 */
using Android.Views;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;

namespace WelneRo.Framework.Ordering.Legacy.FeeDetails.Views
{
    public sealed class FeeDetailsItemViewHolder : RecyclerViewBindableItemViewHolder<FeeDetailsViewModel,
        FeeDetailsItemViewModel>
    {
        public FeeDetailsItemViewHolder(View itemView) : base(itemView)
        {
            // Each text view is found once per holder and kept in a read-only property, so
            // rebinding the holder to another item needs no new lookups.
            NameTextView = itemView
                .FindViewById<Android.Widget.TextView>(Resource.Id.fee_details_item_name_text_view)
                .NotNull();
            DescriptionTextView = itemView
                .FindViewById<Android.Widget.TextView>(Resource.Id.fee_details_item_description_text_view)
                .NotNull();
            AmountTextView = itemView
                .FindViewById<Android.Widget.TextView>(Resource.Id.fee_details_item_amount_text_view)
                .NotNull();
        }

        private Android.Widget.TextView NameTextView { get; }

        private Android.Widget.TextView DescriptionTextView { get; }

        private Android.Widget.TextView AmountTextView { get; }

        public override void Bind(BindingSet<FeeDetailsItemViewModel> bindingSet)
        {
            // Base binding runs first, then the row's three text bindings are added.
            base.Bind(bindingSet);

            bindingSet
                .Bind(NameTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Name);

            bindingSet
                .Bind(DescriptionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Description);

            // AmountText is shown exactly as the view model supplies it, with no formatting here.
            bindingSet
                .Bind(AmountTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.AmountText);
        }
    }
}
