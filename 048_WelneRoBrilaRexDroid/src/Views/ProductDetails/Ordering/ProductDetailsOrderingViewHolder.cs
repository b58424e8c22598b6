/*
 * Shows the product's order button: its label comes from OrderText, it is shown only while
 * AllowToOrder is true, and tapping it runs OrderCommand. The section itself is visible whenever a
 * view model is set.
 */
using Android.Views;
using Android.Widget;
using WelneRo.Framework.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Ordering;
using FlexiMvvm.ValueConverters;

namespace WelneRo.BrilaRex.Droid.Views.ProductDetails.Ordering
{
    public class ProductDetailsOrderingViewHolder : ViewHolderBase<View, ProductDetailsOrderingViewModel>
    {
        public ProductDetailsOrderingViewHolder(View view) : base(view)
        {
            OrderButton = view.FindViewById<Button>(Resource.Id.orderButton);
        }

        public Button OrderButton { get; }

        public override void SetViewModel(ProductDetailsOrderingViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            // Only a null view model hides the section, and this is set once per view model; the
            // button's own visibility is handled by the binding further down.
            View.Visibility = viewModel != null ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void Bind(BindingSet<ProductDetailsOrderingViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(OrderButton)
                      .For(v => v.TextBinding())
                      .To(vm => vm.OrderText);

            // AllowToOrder false hides the button but leaves the section in place.
            bindingSet.Bind(OrderButton)
                      .For(v => v.VisibilityBinding())
                      .To(vm => vm.AllowToOrder)
                      .WithConversion(new VisibleGoneValueConverter());

            bindingSet.Bind(OrderButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.OrderCommand);
        }
    }
}
