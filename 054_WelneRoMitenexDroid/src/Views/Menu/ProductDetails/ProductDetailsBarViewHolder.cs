/*
 * Connects the bar of a product details screen to its view model. The constructor finds two text
 * views, a button and a basket area by resource id, and Bind then ties each one to a view model
 * property. The constructor must run before Bind, because Bind uses the views found there.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views.Basket;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails
{
    public class ProductDetailsBarViewHolder : ViewHolderBase<View, ProductDetailsBarViewModel>
    {
        public ProductDetailsBarViewHolder(View view) : base(view)
        {
            CaloriesTextView = view.FindViewById<TextView>(Resource.Id.menu__product_details__bar__calories);
            PriceTextView = view.FindViewById<TextView>(Resource.Id.menu__product_details__bar__price);
            ApplyButton = view.FindViewById<FrameworkButton>(Resource.Id.menu__product_details__bar__apply);
            // The basket area gets its own holder, so it can bind to a separate basket view model
            // rather than to this bar's fields.
            BasketViewHolder = new BasketViewHolder(view.FindViewById(Resource.Id.menu__product_details__bar__basket));
        }

        private TextView CaloriesTextView { get; set; }
        private TextView PriceTextView { get; set; }
        private FrameworkButton ApplyButton { get; set; }
        private BasketViewHolder BasketViewHolder { get; set; }

        public override void Bind(BindingSet<ProductDetailsBarViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(CaloriesTextView).For(v => v.TextBinding()).To(vm => vm.TotalCaloriesText);
            bindingSet.Bind(PriceTextView).For(v => v.TextBinding()).To(vm => vm.TotalPriceText);

            // The button has two bindings: clicks run ApplyCommand, and its label follows
            // ApplyTitle.
            bindingSet.Bind(ApplyButton).For(v => v.ClickBinding()).To(vm => vm.ApplyCommand);
            bindingSet.Bind(ApplyButton).For(v => v.TextBinding()).To(vm => vm.ApplyTitle);

            // The basket holder takes the Basket property as its own view model, so any change to
            // Basket rebinds the whole basket view.
            bindingSet.Bind(BasketViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.Basket);
        }
    }
}
