using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization;

namespace WelneRo.ZalnoRel.Droid.Views.ProductCustomization
{
    /// <summary>
    /// Product customization screen: the product's name and calories, and the close button that
    /// hands the result back.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ProductCustomizationActivity : BindableAppCompatActivityBase<ProductCustomizationViewModel, ProductCustomizationParameters>
    {
        private TextView _productNameTextView;
        private TextView _productCaloriesTextView;
        private ImageButton _closeButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_product_customization);

            _productNameTextView = FindViewById<TextView>(Resource.Id.product_customization_name_text_view);
            _productCaloriesTextView = FindViewById<TextView>(Resource.Id.product_customization_calories_text_view);
            _closeButton = FindViewById<ImageButton>(Resource.Id.close_button);
        }

        public override void Bind(BindingSet<ProductCustomizationViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_productNameTextView).For(v => v.TextBinding()).To(vm => vm.ProductName);
            bindingSet.Bind(_productCaloriesTextView).For(v => v.TextBinding()).To(vm => vm.FormattedProductCalories);
            bindingSet.Bind(_closeButton).For(v => v.ClickBinding()).To(vm => vm.CloseCommand);
        }
    }
}
