/*
 * Shows one cancel-type row in the product selection list as a button whose label follows the row
 * view model's Name. The button is looked up once when the holder is created, and Bind then ties
 * its text to that view model.
 */
using System.Linq.Expressions;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SelectProduct;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.SelectProduct
{
    public class SelectProductCancelItemViewHolder : RecyclerViewBindableItemViewHolder<SelectProductViewModel, SelectProductCancelItemViewModel>
    {
        private FrameworkButton SelectButton { get; }

        public SelectProductCancelItemViewHolder(View itemView)
            : base(itemView)
        {
            SelectButton = itemView.FindViewById<FrameworkButton>(Resource.Id.select_cancel_product_button);
        }

        public override void Bind(BindingSet<SelectProductCancelItemViewModel> bindingSet)
        {
            // Base bindings are registered first, and the button text binding is then added to the
            // same binding set.
            base.Bind(bindingSet);

            bindingSet.Bind(SelectButton)
                .For(v => v.TextBinding())
                .To((SelectProductCancelItemViewModel vm) => vm.Name);
        }
    }
}
