/*
 * Binds the single reset button of a product details header section. Its text follows the header
 * view model's Title, and a tap runs ResetProductCommand. The constructor finds the button once,
 * and every Bind call reuses it.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails
{
    /// <summary>
    /// Section header with one button that puts the product back to its default choices.
    /// </summary>
    public class ProductDetailsResetProductHeaderViewHolder :
        RecyclerViewBindableSectionHeaderFooterViewHolder<IProductDetailsViewModel, ProductDetailsResetProductHeaderViewModel>
    {
        private FrameworkButton ResetProductButton { get; }

        public ProductDetailsResetProductHeaderViewHolder(View itemView)
            : base(itemView)
        {
            // The button is found once here and reused on each Bind. The layout must contain this
            // id.
            ResetProductButton = itemView.FindViewById<FrameworkButton>(Resource.Id.product_details_reset_product_button);
        }

        public override void Bind(BindingSet<ProductDetailsResetProductHeaderViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ResetProductButton)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            // The click binding targets the same button as the text binding above, so one view
            // shows the title and runs the command.
            bindingSet.Bind(ResetProductButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ResetProductCommand);
        }
    }
}
