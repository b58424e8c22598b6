/*
 * Hosts a product customization. Initialize loads the product, earlier replacements and dietary
 * restrictions from the navigation parameters, then asks the view to show the ingredient list.
 * Child screens reach it only through the shared mediator, which it registers with on
 * construction. Through the mediator they read its data, update the shown calories, open and close
 * replacements, and apply or reset. It ends by navigating back with a ProductCustomizationResult:
 * Ok with the new replacements on Done, Ok with IsReset after a reset, or Canceled otherwise.
 */
using System;
using System.Collections.Generic;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization
{
    public class ProductCustomizationViewModel : LifecycleViewModel<ProductCustomizationParameters>,
        ILifecycleViewModelWithResult<ProductCustomizationResult>
    {
        private readonly INavigationService _navigationService;
        private readonly IProductCustomizationMediator _productCustomizationMediator;

        public ProductCustomizationViewModel(
            INavigationService navigationService,
            IProductCustomizationMediator productCustomizationMediator)
        {
            _navigationService = navigationService;
            _productCustomizationMediator = productCustomizationMediator;
            // Registration must happen before child screens initialize, since their Initialize
            // reads this view model's data through the mediator.
            _productCustomizationMediator.SetProductCustomizationViewModel(this);
        }

        /// <summary>
        /// Raised at the end of Initialize to bring up the ingredient list.
        /// </summary>
        public Interaction ShowIngredientsInteraction { get; } = new Interaction();

        /// <summary>
        /// Raised through the mediator's ShowIngredientReplacements when a replaceable item is
        /// selected.
        /// </summary>
        public Interaction ShowReplacementsInteraction { get; } = new Interaction();

        public Interaction CloseReplacementsInteraction { get; } = new Interaction();

        public Interaction ResetReplacementsInteraction { get; } = new Interaction();

        public string ProductImagePath => Product.Images.ThumbnailUrl;

        public string ProductName => Product.Name;

        /// <summary>
        /// Set from Product.Calories on initialize and on reset. Otherwise the substitution list
        /// sets it to the summed ingredient calories through UpdateProductCalories.
        /// </summary>
        private double ProductCalories
        {
            get => _productCalories;

            set
            {
                if (_productCalories == value)
                {
                    return;
                }

                _productCalories = value;

                this.RaisePropertyChanged(nameof(FormattedProductCalories));
                this.RaisePropertyChanged(nameof(ProductCalories));
            }
        }

        private double _productCalories;

        public string FormattedProductCalories => string.Format(Strings.Calories_Format, ProductCalories);

        public Command CloseCommand => CommandProvider
            .Get(Close);

        public Product Product
        {
            get => _product;

            private set
            {
                if (Equals(_product, value))
                {
                    return;
                }

                _product = value;

                this.RaisePropertyChanged(nameof(ProductImagePath));
                this.RaisePropertyChanged(nameof(ProductName));
                this.RaisePropertyChanged(nameof(CloseCommand));
                this.RaisePropertyChanged(nameof(Product));
            }
        }

        private Product _product;

        public Dictionary<string, string> Replacements
        {
            get => _replacements;

            private set
            {
                if (Equals(Replacements, value))
                {
                    return;
                }

                _replacements = value;
                this.RaisePropertyChanged(nameof(Replacements));
            }
        }

        private Dictionary<string, string> _replacements;

        public IList<string> UserDietaryRestrictions
        {
            get => _userDietaryRestrictions;

            private set
            {
                if (Equals(UserDietaryRestrictions, value))
                {
                    return;
                }

                _userDietaryRestrictions = value;
                this.RaisePropertyChanged(nameof(UserDietaryRestrictions));
            }
        }

        private IList<string> _userDietaryRestrictions;

        /// <summary>
        /// Set by ResetReplacements and cleared by ApplyReplacements; Close uses it to choose the
        /// result code.
        /// </summary>
        private bool IsReset
        {
            get => _isReset;
            set
            {
                if (_isReset == value)
                {
                    return;
                }

                _isReset = value;
                this.RaisePropertyChanged(nameof(CloseCommand));
                this.RaisePropertyChanged(nameof(IsReset));
            }
        }

        private bool _isReset;

        public void UpdateProductCalories(double calories)
        {
            ProductCalories = calories;
        }

        public void CloseReplacements()
        {
            CloseReplacementsInteraction?.RaiseRequested();
        }

        /// <summary>
        /// Done path: the replacements come from the substitution list through the mediator and are
        /// returned with ResultCode.Ok and IsReset false.
        /// </summary>
        public void ApplyReplacements()
        {
            Analytics.Current.TrackProductCustomizationEnd(ProductName);

            IsReset = false;
            var replacements = _productCustomizationMediator.GetNewReplacements();
            SetResult(ResultCode.Ok, new ProductCustomizationResult(replacements));
        }

        public void ResetReplacements()
        {
            Analytics.Current.TrackProductCustomizationReset(ProductName);

            IsReset = true;
            // Drops the initial replacements and restores the product's own calories. This runs
            // after the substitution list has reset its items and recomputed, so the base value is
            // what stays shown.
            Replacements.Clear();
            ProductCalories = Product.Calories;
            ResetReplacementsInteraction?.RaiseRequested();
        }

        private void Close()
        {
            Analytics.Current.TrackProductCustomizationEnd(ProductName);

            // Screen names drop the "ViewModel" suffix. For example, ProductCustomizationViewModel
            // becomes ProductCustomization, with ProductDetails as the destination.
            Analytics.Current.TrackExitScreen(GetType().Name.Replace("ViewModel", string.Empty),
                "ProductDetailsViewModel".Replace("ViewModel", string.Empty));

            // A reset followed by closing counts as a change and returns Ok with a null map and
            // IsReset true. Any other close returns Canceled with a null map; for example, a swap
            // followed by close without Done gives Canceled.
            if (IsReset)
            {
                SetResult(ResultCode.Ok, new ProductCustomizationResult(null, IsReset));
                return;
            }

            SetResult(ResultCode.Canceled, new ProductCustomizationResult(null));
        }

        public override void Initialize(ProductCustomizationParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);

            // Product is set first because the next line reads Product.Calories.
            Product = parameters.Product;
            ProductCalories = Product.Calories;
            Replacements = parameters.Replacements;
            UserDietaryRestrictions = parameters.UserDietaryRestrictions;
            // Raised only after all fields are set, so a screen shown in response can already read
            // them through the mediator.
            ShowIngredientsInteraction.RaiseRequested();
        }

        public void SetResult(ResultCode resultCode, ProductCustomizationResult result)
        {
            // Both Ok and Canceled outcomes leave the screen by navigating back with the result.
            _navigationService.NavigateBack(this, resultCode, result);
        }
    }
}
