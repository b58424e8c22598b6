using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.ProductCustomization.IngredientReplacement;
using WelneRo.ZalnoRel.Droid.Views.ProductCustomization.IngredientSubstitution;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization;

namespace WelneRo.ZalnoRel.Droid.Views.ProductCustomization
{
    /// <summary>
    /// Product customization screen: the product's name and calories, the close button that
    /// hands the result back, and below them the ingredient list or, over it, one ingredient's
    /// replacements, as the view model asks.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ProductCustomizationActivity : BindableAppCompatActivityBase<ProductCustomizationViewModel, ProductCustomizationParameters>
    {
        private TextView _productNameTextView;
        private TextView _productCaloriesTextView;
        private ImageButton _closeButton;

        private IDisposable _showIngredientsSubscription;
        private IDisposable _showReplacementsSubscription;
        private IDisposable _closeReplacementsSubscription;
        private IDisposable _resetReplacementsSubscription;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_product_customization);

            _productNameTextView = FindViewById<TextView>(Resource.Id.product_customization_name_text_view);
            _productCaloriesTextView = FindViewById<TextView>(Resource.Id.product_customization_calories_text_view);
            _closeButton = FindViewById<ImageButton>(Resource.Id.close_button);

            // The view model asks for the ingredient list while it is initialized, before this
            // screen listens (OnResume).
            if (savedInstanceState == null)
            {
                ShowIngredients_Requested(this, EventArgs.Empty);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            _showIngredientsSubscription ??= ViewModel.ShowIngredientsInteraction.RequestedWeakSubscribe(ShowIngredients_Requested);
            _showReplacementsSubscription ??= ViewModel.ShowReplacementsInteraction.RequestedWeakSubscribe(ShowReplacements_Requested);
            _closeReplacementsSubscription ??= ViewModel.CloseReplacementsInteraction.RequestedWeakSubscribe(CloseReplacements_Requested);
            _resetReplacementsSubscription ??= ViewModel.ResetReplacementsInteraction.RequestedWeakSubscribe(ShowIngredients_Requested);
        }

        protected override void OnPause()
        {
            base.OnPause();

            _showIngredientsSubscription?.Dispose();
            _showIngredientsSubscription = null;
            _showReplacementsSubscription?.Dispose();
            _showReplacementsSubscription = null;
            _closeReplacementsSubscription?.Dispose();
            _closeReplacementsSubscription = null;
            _resetReplacementsSubscription?.Dispose();
            _resetReplacementsSubscription = null;
        }

        public override void Bind(BindingSet<ProductCustomizationViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_productNameTextView).For(v => v.TextBinding()).To(vm => vm.ProductName);
            bindingSet.Bind(_productCaloriesTextView).For(v => v.TextBinding()).To(vm => vm.FormattedProductCalories);
            bindingSet.Bind(_closeButton).For(v => v.ClickBinding()).To(vm => vm.CloseCommand);
        }

        /// <summary>
        /// Also answers a reset: the list is made anew from the product, whose swaps the view model
        /// has just cleared.
        /// </summary>
        private void ShowIngredients_Requested(object sender, EventArgs e)
        {
            SupportFragmentManager
                .BeginTransaction()
                .Replace(Resource.Id.product_customization_container, new IngredientSubstitutionFragment())
                .Commit();
        }

        /// <summary>
        /// The replacements go on the back stack over the ingredient list, so closing them (or the
        /// back key) shows the list again with its swaps.
        /// </summary>
        private void ShowReplacements_Requested(object sender, EventArgs e)
        {
            SupportFragmentManager
                .BeginTransaction()
                .Replace(Resource.Id.product_customization_container, new IngredientReplacementFragment())
                .AddToBackStack(null)
                .Commit();
        }

        private void CloseReplacements_Requested(object sender, EventArgs e)
        {
            SupportFragmentManager.PopBackStack();
        }
    }
}
