/*
 * A list item holder for the pickup options list that shows one description.
 */
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using Android.Views;

namespace WelneRo.Framework.Presentation.Views.Locations.PickupOptions
{
    public class PickupOptionsDescriptionItemViewHolder : RecyclerViewBindableItemViewHolder<object, PickupOptionsDescriptionItemViewModel>
    {
        public PickupOptionsDescriptionItemViewHolder(View itemView) : base(itemView)
        {
            DescriptionTextView = itemView.FindViewById<TextView>(Resource.Id.pickup_options_description_item_text_view);
        }

        private TextView DescriptionTextView { get; }

        public override void Bind(BindingSet<PickupOptionsDescriptionItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Bind shows the item view model's Description in the text view found in the
            // constructor.
            bindingSet.Bind(DescriptionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Description);
        }
    }
}
