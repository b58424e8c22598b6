/*
 * Shows one product's details on an Android screen. OnCreate inflates a single layout, finds each
 * section and wraps it in a view holder, and stores the toolbar title and buttons. Bind then
 * connects every holder to its matching child view model, and the buttons to commands and flags on
 * ProductDetailsViewModel. Bind reads the fields that OnCreate assigns, so OnCreate has to run
 * first. The toolbar up arrow and the system back key both go to the view model's
 * NavigateBackCommand.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Utils;
using WelneRo.BrilaRex.Droid.Views.ProductDetails.Customization;
using WelneRo.BrilaRex.Droid.Views.ProductDetails.Header;
using WelneRo.BrilaRex.Droid.Views.ProductDetails.NutritionFacts;
using WelneRo.BrilaRex.Droid.Views.ProductDetails.Options;
using WelneRo.BrilaRex.Droid.Views.ProductDetails.Ordering;
using WelneRo.BrilaRex.Droid.Views.ProductDetails.Sizes;
using WelneRo.BrilaRex.Droid.Views.Shared.AppBarLayout;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails;

namespace WelneRo.BrilaRex.Droid.Views.ProductDetails
{
    /// <summary>
    /// The theme has no action bar, so the toolbar comes from the custom app bar layout in the
    /// content view.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar")]
    public class ProductDetailsActivity : BindableAppCompatActivityBase<ProductDetailsViewModel, WelneRo.Framework.Presentation.Views.Menu.ProductDetails.ProductDetailsParameters>
    {
        /// <summary>
        /// Assigned in OnCreate and later read in Bind for the toolbar title binding.
        /// </summary>
        private CustomAppBarLayout _customAppBarLayout;
        /// <summary>
        /// The null! initialisers only quiet nullable warnings; each property stays null until
        /// OnCreate assigns it.
        /// </summary>
        private MvxCachedImageView ProductImageView { get; set; } = null!;
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; } = null!;
        private ProductDetailsHeaderViewHolder ProductDetailsHeaderViewHolder { get; set; } = null!;
        private ProductDetailsSizesViewHolder ProductDetailsSizesViewHolder { get; set; } = null!;
        private ProductDetailsFullCustomizationViewHolder ProductDetailsFullCustomizationViewHolder { get; set; } = null!;
        private ProductDetailsOptionsViewHolder ProductDetailsOptionsViewHolder { get; set; } = null!;
        private ProductDetailsQuickCustomizationViewHolder ProductDetailsQuickCustomizationViewHolder { get; set; } = null!;
        private Button CustomizeButton { get; set; } = null!;
        private Button ChooseTwoButton { get; set; } = null!;
        private ProductDetailsNutritionFactsViewHolder ProductDetailsNutritionFactsViewHolder { get; set; } = null!;
        private ProductDetailsOrderingViewHolder ProductDetailsOrderingViewHolder { get; set; } = null!;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // This has to come before every FindViewById call, because those lookups search the
            // view tree this line inflates.
            SetContentView(Resource.Layout.v_product_details_activity);

            // The ! operator only suppresses the compiler warning. If an id is missing from the
            // layout, the lookup still yields null, and the failure shows up later in Bind.
            ProductImageView = FindViewById<MvxCachedImageView>(Resource.Id.iv_product)!;

            _customAppBarLayout = FindViewById<CustomAppBarLayout>(Resource.Id.custom_appbar_layout);
            // The toolbar inside the custom app bar layout is handed to AdjustToolbar, because the
            // theme provides no action bar of its own.
            this.AdjustToolbar(_customAppBarLayout.Toolbar);

            var activityIndicatorViews = FindViewById<ActivityIndicatorView>(Resource.Id.v_activity_indicator);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorViews);

            var headerView = FindViewById(Resource.Id.v_product_details_header)!;
            // Unlike the other holders, the header holder also receives the activity itself along
            // with its view.
            ProductDetailsHeaderViewHolder = new ProductDetailsHeaderViewHolder(this, headerView);

            var sizesView = FindViewById(Resource.Id.rv_sizes)!;
            ProductDetailsSizesViewHolder = new ProductDetailsSizesViewHolder(sizesView);

            var fullCustomizationView = FindViewById(Resource.Id.v_product_details_full_customization)!;
            ProductDetailsFullCustomizationViewHolder = new ProductDetailsFullCustomizationViewHolder(fullCustomizationView);

            var optionsView = FindViewById(Resource.Id.tl_product_details_options)!;
            ProductDetailsOptionsViewHolder = new ProductDetailsOptionsViewHolder(optionsView);

            var quickCustomizationView = FindViewById(Resource.Id.v_customization)!;
            ProductDetailsQuickCustomizationViewHolder = new ProductDetailsQuickCustomizationViewHolder(quickCustomizationView);

            CustomizeButton = FindViewById<Button>(Resource.Id.btn_product_details_customize)!;
            ChooseTwoButton = FindViewById<Button>(Resource.Id.btn_product_details_choose_two)!;

            var nutritionFactsView = FindViewById(Resource.Id.pd_v_nutrition_facts)!;
            ProductDetailsNutritionFactsViewHolder = new ProductDetailsNutritionFactsViewHolder(nutritionFactsView);

            var orderingView = FindViewById(Resource.Id.v_ordering)!;
            ProductDetailsOrderingViewHolder = new ProductDetailsOrderingViewHolder(orderingView);
        }

        /// <summary>
        /// base.Bind runs first, then each binding is added to the same set. Section holders
        /// receive their child view model through SetViewModelBinding, so each holder takes its own
        /// section's view model (the sizes holder gets ProductSizesViewModel) rather than the whole
        /// page view model.
        /// </summary>
        public override void Bind(BindingSet<ProductDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(_customAppBarLayout.ToolbarTitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);
            // IsFullWidth is passed with the image path so the product image loads at full-width
            // parameters.
            bindingSet.Bind(ProductImageView)
                .For(v => v.ImagePathWithParamsBinding(new ImageBindingParams() { IsFullWidth = true }))
                .To(vm => vm.ImageIdentifier);
            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);
            bindingSet.Bind(ProductDetailsHeaderViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ProductHeaderViewModel);
            bindingSet.Bind(ProductDetailsSizesViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ProductSizesViewModel);
            bindingSet.Bind(ProductDetailsFullCustomizationViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ProductFullCustomizationViewModel);
            bindingSet.Bind(ProductDetailsOptionsViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ProductOptionsViewModel);
            bindingSet.Bind(ProductDetailsQuickCustomizationViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ProductQuickCustomizationViewModel);
            bindingSet.Bind(ProductDetailsNutritionFactsViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.NutritionFactsViewModel);
            // CustomizeButton gets three bindings to the same view model: a click that runs
            // CustomizeCommand, a label from CustomizationActionTitle, and visibility from
            // CanUseFullCustomization.
            bindingSet.Bind(CustomizeButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.CustomizeCommand);
            bindingSet.Bind(CustomizeButton)
                .For(v => v.TextBinding())
                .To(vm => vm.CustomizationActionTitle);
            // VisibleGoneValueConverter turns the boolean into a visibility. When
            // CanUseFullCustomization is false the button is Gone, so it also gives up its layout
            // space.
            bindingSet.Bind(CustomizeButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.CanUseFullCustomization)
                .WithConversion<VisibleGoneValueConverter>();
            // ChooseTwoButton has no text binding, so its label comes from the layout. Only its
            // click and visibility follow the view model.
            bindingSet.Bind(ChooseTwoButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.MakeChooseTwoCommand);
            bindingSet.Bind(ChooseTwoButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.CanMakeChooseTwo)
                .WithConversion<VisibleGoneValueConverter>();
            bindingSet.Bind(ProductDetailsOrderingViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.OrderingViewModel);
        }

        /// <summary>
        /// Returns true even when NavigateBackCommand is null. That reports the up press as
        /// handled, so no default up navigation happens.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel.NavigateBackCommand?.Execute();
            return true;
        }

        /// <summary>
        /// base.OnBackPressed is not called, so the activity does not finish here. Leaving the
        /// screen depends on NavigateBackCommand, and when that is null the back key does nothing.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.NavigateBackCommand?.Execute();
        }
    }
}
