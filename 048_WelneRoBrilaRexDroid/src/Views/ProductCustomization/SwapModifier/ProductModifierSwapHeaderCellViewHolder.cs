/*
 * Section header for the swap list. It receives the group's name as a plain string and writes it
 * straight to the text view, without bindings. The expand arrow in the layout is hidden on every
 * Bind, so these headers never show it.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SwapModifier;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.SwapModifier
{
    public class ProductModifierSwapHeaderCellViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<object, string>
    {
        public ProductModifierSwapHeaderCellViewHolder(View itemView) : base(itemView)
        {
            GroupTextView = itemView.FindViewById<TextView>(Resource.Id.textview_group);
            ImageView = itemView.FindViewById<ImageView>(Resource.Id.imageview_expand);
        }

        private TextView GroupTextView { get; set; }
        private ImageView ImageView { get; set; }

        public override void Bind(string group)
        {
            base.Bind(group);
            GroupTextView.Text = group;
            // This is set on each Bind, not just once, so every reuse of the holder hides the
            // arrow again.
            ImageView.Visibility = ViewStates.Gone;
        }
    }
}
