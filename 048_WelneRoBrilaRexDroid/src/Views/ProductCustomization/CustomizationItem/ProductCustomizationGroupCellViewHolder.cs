/*
 * Fills a RecyclerView section header with the Title of a ProductCustomizationGroupViewModel,
 * using a text view looked up once in the constructor.
 */
using Android.Views;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;
using Android.Widget;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationItem
{
    public class ProductCustomizationGroupCellViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<object, ProductCustomizationGroupViewModel>
    {
        public ProductCustomizationGroupCellViewHolder(View itemView) : base(itemView)
        {
            NameTextView = itemView.FindViewById<TextView>(2131296517);
        }

        private TextView NameTextView { get; }

        public override void Bind(ProductCustomizationGroupViewModel group)
        {
            base.Bind(group);
            
            // This is a one-time assignment, not a binding, so a later change to Title shows only
            // when the header is bound again.
            NameTextView.Text = group.Title;
        }
    }
}
