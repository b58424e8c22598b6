/*
 * Fills a section header in the quick-customization list with the Title of a
 * QuickProductCustomizationGroupViewModel, using a text view looked up once when the holder is
 * created.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.QuickCustomization;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationQuick
{
    public class QuickProductCustomizationGroupCellViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<object, QuickProductCustomizationGroupViewModel>
    {
        public QuickProductCustomizationGroupCellViewHolder(View itemView) : base(itemView)
        {
            NameTextView = itemView.FindViewById<TextView>(2131296539);
        }

        private TextView NameTextView { get; }

        public override void Bind(QuickProductCustomizationGroupViewModel group)
        {
            base.Bind(group);
            
            // The text is set once for each Bind call and does not follow later changes to Title.
            NameTextView.Text = group.Title;
        }
    }
}
