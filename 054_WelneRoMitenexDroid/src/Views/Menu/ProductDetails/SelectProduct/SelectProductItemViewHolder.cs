/*
 * Shows one product row in the selection list as a button labelled with the row view model's Name.
 * It works the same way as the cancel row holder but looks up a different button id.
 */
using System.Linq.Expressions;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SelectProduct;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.SelectProduct
{
    public class SelectProductItemViewHolder : RecyclerViewBindableItemViewHolder<SelectProductViewModel, SelectProductItemViewModel>
    {
        private FrameworkButton SelectButton { get; }

        public SelectProductItemViewHolder(View itemView)
            : base(itemView)
        {
            // Looked up once per holder, so Bind can reuse the button each time the recycled row
            // is bound to a new item.
            SelectButton = itemView.FindViewById<FrameworkButton>(Resource.Id.select_product_button);
        }

        public override void Bind(BindingSet<SelectProductItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(SelectButton)
                .For(v => v.TextBinding())
                .To((SelectProductItemViewModel vm) => vm.Name);
        }
    }
}
