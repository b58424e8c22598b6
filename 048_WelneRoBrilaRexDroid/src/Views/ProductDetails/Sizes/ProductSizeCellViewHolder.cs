/*
 * Binds a single product size cell: the root view's selected state follows IsSelected, and four
 * text views show the size's name, volume, formatted cost and formatted calories. Each view is
 * looked up once in the constructor, and every value comes ready to display from the item view
 * model.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Sizes;

namespace WelneRo.BrilaRex.Droid.Views.ProductDetails.Sizes
{
    public class ProductSizeCellViewHolder : RecyclerViewBindableItemViewHolder<object, ProductSizeItemViewModel>
    {
        public ProductSizeCellViewHolder(View itemView) : base(itemView)
        {
            // The root view is kept so IsSelected can drive its Android selected state, the state
            // that state-list drawables respond to.
            Cell = itemView;
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.productSizeNameTextView);
            VolumeTextView = itemView.FindViewById<TextView>(Resource.Id.productSizeVolumeTextView);
            CostTextView = itemView.FindViewById<TextView>(Resource.Id.productSizeCostTextView);
            CaloriesTextView = itemView.FindViewById<TextView>(Resource.Id.productSizeCaloriesTextView);
        }

        public View Cell { get; }

        public TextView NameTextView { get; }

        public TextView VolumeTextView { get; }

        public TextView CostTextView { get; }

        public TextView CaloriesTextView { get; }

        public override void Bind(BindingSet<ProductSizeItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Selection is bound on the whole cell, not on a single text view, so the selected
            // look covers the entire item.
            bindingSet.Bind(Cell)
                      .For(v => v.SelectedBinding())
                      .To(vm => vm.IsSelected);

            bindingSet.Bind(NameTextView)
                      .For(v => v.TextBinding())
                      .To(vm => vm.Name);

            bindingSet.Bind(VolumeTextView)
                      .For(v => v.TextBinding())
                      .To(vm => vm.Volume);

            // Cost and calories are bound to already formatted strings, so no number formatting
            // happens in this holder.
            bindingSet.Bind(CostTextView)
                      .For(v => v.TextBinding())
                      .To(vm => vm.CostFormatted);

            bindingSet.Bind(CaloriesTextView)
                      .For(v => v.TextBinding())
                      .To(vm => vm.CaloriesFormatted);
        }
    }
}
