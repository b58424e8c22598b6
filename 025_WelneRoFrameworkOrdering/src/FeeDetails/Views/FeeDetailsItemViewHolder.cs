/*
 * Binds one fee row. The constructor finds the name, description and amount TextViews once per
 * holder, and NotNull throws if the layout lacks any of them. Bind maps each view's text to Name,
 * Description and AmountText of the item view model. A recycled holder reuses these cached views
 * when it is bound to another item.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;

namespace WelneRo.Framework.Ordering.FeeDetails.Views
{
    public sealed class FeeDetailsItemViewHolder : RecyclerViewBindableItemViewHolder<FeeDetailsViewModel, FeeDetailsItemViewModel>
    {
        #region Construction

        public FeeDetailsItemViewHolder(View itemView) : base(itemView)
        {
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.fee_details_item_name_text_view).NotNull();
            DescriptionTextView = itemView.FindViewById<TextView>(Resource.Id.fee_details_item_description_text_view).NotNull();
            AmountTextView = itemView.FindViewById<TextView>(Resource.Id.fee_details_item_amount_text_view).NotNull();
        }

        #endregion

        #region Properties

        private TextView NameTextView { get; }
        private TextView DescriptionTextView { get; }
        private TextView AmountTextView { get; }

        #endregion

        #region Public Methods

        public override void Bind(BindingSet<FeeDetailsItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(NameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(DescriptionTextView).For(v => v.TextBinding()).To(vm => vm.Description);
            bindingSet.Bind(AmountTextView).For(v => v.TextBinding()).To(vm => vm.AmountText);
        }

        #endregion
    }
}
