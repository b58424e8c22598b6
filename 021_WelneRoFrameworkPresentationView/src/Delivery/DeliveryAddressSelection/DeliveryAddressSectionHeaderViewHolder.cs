/*
 * Shows a group's title above its addresses. The title TextView is found once in the constructor,
 * and Bind sets its text from the group's Title. The adapter builds this holder only for groups
 * whose AddressesGroupType is not None.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;

namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryAddressSelection
{
    public class DeliveryAddressSectionHeaderViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<object, DeliveryAddressesGroup>
    {
        public DeliveryAddressSectionHeaderViewHolder(View itemView)
            : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.delivery_address_selection_section_header_title_text_view);
        }

        private TextView TitleTextView { get; set; }

        public override void Bind(BindingSet<DeliveryAddressesGroup> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
        }
    }
}
