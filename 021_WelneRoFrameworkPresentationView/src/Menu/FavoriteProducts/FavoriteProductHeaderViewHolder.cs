/*
 * Renders a section header in the favorite products list by binding one text view to the header
 * view model's HeaderText, with IFavoriteProductsViewModel as the list-level context type.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using Android.Widget;

namespace WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts
{
    public class FavoriteProductHeaderViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<IFavoriteProductsViewModel, FavoriteProductHeaderViewModel>
    {
        public FavoriteProductHeaderViewHolder(View view) : base(view)
        {
            // The text view is looked up once per inflated view and reused while the holder is
            // recycled for other headers.
            HeaderTextView = view.FindViewById<TextView>(Resource.Id.favorite_product_header_textview);
        }

        private TextView HeaderTextView { get; }

        public override void Bind(BindingSet<FavoriteProductHeaderViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(HeaderTextView).For(v => v.TextBinding()).To(vm => vm.HeaderText);
        }
    }
}
