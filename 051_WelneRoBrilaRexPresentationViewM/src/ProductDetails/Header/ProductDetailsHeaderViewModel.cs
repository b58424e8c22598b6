/*
 * Drives the product details header: name, price text, calorie text, allergen flags, description
 * hyperlink, and the favorite, sign-in and create-account commands. Init subscribes
 * OnProductChanged to the product stream. Each emitted product, or null, rewrites the private
 * Cost, Calories and HideCalories values along with the public name, allergen collection and login
 * flag. Their setters raise notifications for the derived CostText and CaloriesText strings. An
 * accessibility decorator is created over this instance in the constructor and rebuilds its label
 * on name and allergen changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Infrastructure.PlatformInteractrions;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Application.Utils;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.Hyperlink;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Header
{
    public class ProductDetailsHeaderViewModel : ViewModel
    {
        /// <summary>
        /// The delegate is wrapped in a WeakFunc, so its target is held weakly and the command does
        /// nothing once that target is gone.
        /// </summary>
        private WeakFunc<Task> _toggleFavoriteWeakFunc;
        private bool _hideCalories;
        private ProductDetailsMode _mode;
        private readonly Action _signInAction;
        private readonly Action _createAccountAction;
        private readonly IPlatformInteractions _platformInteractions;
        private string _productName;
        private double? _cost;
        private double? _calories;
        private bool _canFavorite;
        private bool _forceUserToLoginToOrder;

        public ProductDetailsHeaderViewModel(string productName,
            ProductDetailsMode mode,
            Func<Task> toggleFavoriteAction,
            Action signInAction,
            Action createAccountAction,
            IPlatformInteractions platformInteractions)
        {
            ProductName = productName;
            _mode = mode;
            _toggleFavoriteWeakFunc = new WeakFunc<Task>(toggleFavoriteAction);
            _signInAction = signInAction;
            _createAccountAction = createAccountAction;
            _platformInteractions = platformInteractions;

            // The decorator is built after ProductName is set, so its first label already includes
            // the constructor's product name; the allergen collection is still empty at this
            // point.
            AccessibilityDecorator = new ProductDetailsHeaderAccessibilityDecorator(this);
            Description = new HyperlinkViewModel(_platformInteractions);
        }
        
        public ObservableCollection<ProductDetailsAllergenFlagItemViewModel> AllergenTagsCollection { get; } =
            new ObservableCollection<ProductDetailsAllergenFlagItemViewModel>();

        public ProductDetailsHeaderAccessibilityDecorator AccessibilityDecorator { get; }

        public string ProductName
        {
            get => _productName;
            private set
            {
                if (string.Equals(_productName, value)) return;

                _productName = value;
                RaisePropertyChanged(nameof(ProductName));
            }
        }

        public HyperlinkViewModel Description { get; }

        public string UnauthorizedDescription => Strings.ProductDetails_Unauthorized_Description;

        public string CostText
        {
            get
            {
                // In Update mode Cost goes to the difference formatter as is, null included; the
                // empty-string rule below applies only to the other modes.
                if (_mode == ProductDetailsMode.Update)
                    return PriceDifferenceFormatter.FormatPriceDifference(Cost);

                if (!Cost.HasValue)
                    return string.Empty;

                return PriceFormatter.FormatPrice(Cost.Value);
            }
        }

        private double? Cost
        {
            get => _cost;
            set
            {
                // CaloriesText also depends on Cost, because it picks a format text only when a
                // cost exists, so a cost change raises both derived strings.
                if (Cost == value) return;

                _cost = value;
                RaisePropertyChanged(nameof(CostText));
                RaisePropertyChanged(nameof(CaloriesText));
                RaisePropertyChanged(nameof(Cost));
            }
        }

        public string CaloriesText
        {
            get
            {
                // Calories are hidden when no value exists or when HideCalories is set;
                // OnProductChanged sets that flag from ForceUserToLoginToOrder.
                if (!Calories.HasValue || _hideCalories) return string.Empty;

                // With no cost, null is passed as the format text, so the header calories format
                // string is used only alongside a price.
                var formatText = Cost.HasValue ? Strings.Product_HeaderCalories_FormatText : null;
                return CaloriesFormatter.FormatCalories(Calories, formatText);
            }
        }

        private double? Calories
        {
            get => _calories;
            set
            {
                if (Calories == value) return;

                _calories = value;
                RaisePropertyChanged(nameof(CaloriesText));
                RaisePropertyChanged(nameof(Calories));
            }
        }

        private bool HideCalories
        {
            get => _hideCalories;
            set
            {
                if (_hideCalories == value) return;

                _hideCalories = value;
                RaisePropertyChanged(nameof(CaloriesText));
                RaisePropertyChanged(nameof(HideCalories));
            }
        }

        public bool CanFavorite
        {
            get => _canFavorite;
            set
            {
                if (_canFavorite == value) return;

                _canFavorite = value;
                RaisePropertyChanged(nameof(CanFavorite));
            }
        }

        public bool ForceUserToLoginToOrder
        {
            get => _forceUserToLoginToOrder;
            private set
            {
                if (_forceUserToLoginToOrder == value) return;

                _forceUserToLoginToOrder = value;
                RaisePropertyChanged(nameof(ForceUserToLoginToOrder));
            }
        }

        public Command ToggleFavoriteCommand => CommandProvider.GetForAsync(ToggleFavoriteActionAsync);
        public Command SignInCommand => CommandProvider.Get(_signInAction);
        public Command CreateAccountCommand => CommandProvider.Get(_createAccountAction);

        public void Init(IObservable<CurrentProductInfo?> productChanged, ICollection<IDisposable> lifecycleDisposable)
        {
            productChanged.Subscribe(OnProductChanged)
                .TrackBy(lifecycleDisposable);
        }

        private async Task ToggleFavoriteActionAsync()
        {
            // Does nothing when favoriting is disabled or the weakly held target has been
            // collected.
            if (CanFavorite && _toggleFavoriteWeakFunc.TryGetTarget(out var target))
            {
                await _toggleFavoriteWeakFunc.Invoke(target);
            }
        }

        private void OnProductChanged(CurrentProductInfo? productInfo)
        {
            // A null product clears cost, calories and name, which always empties CaloriesText and
            // empties CostText outside Update mode.
            Cost = productInfo?.TotalCost;
            Calories = productInfo?.TotalCalories;
            ProductName = productInfo?.Name;

            // A null product clears the allergen tags.
            if (productInfo != null && productInfo.AllergenTags.Any())
            {
                // Tags are compared by Id in order, so the collection is replaced only when the
                // ids or their order differ; for example, ids 1,2 after 1,2 keep the existing
                // items, while 2,1 replaces them.
                var newAllergenTags = productInfo.AllergenTags.Select(x => x.Id).ToList();
                var currentAllergenTags = AllergenTagsCollection.Select(x => x.AllergenTag.Id).ToList();
                if (!newAllergenTags.SequenceEqual(currentAllergenTags))
                {
                    var newAllergenTagsCollection = productInfo.AllergenTags
                        .Select((item) => new ProductDetailsAllergenFlagItemViewModel(item));
                    
                    AllergenTagsCollection.ReplaceWith(newAllergenTagsCollection);
                }
            }
            else
            {
                AllergenTagsCollection.Clear();
            }

            // The description is set only for Full customization; otherwise the hyperlink keeps
            // whatever text it held before.
            if (productInfo?.ProductModifiers?.CustomizationMode == CustomizationMode.Full)
                Description.SetText(productInfo.Description);
            
            ForceUserToLoginToOrder = productInfo?.ForceUserToLoginToOrder ?? false;
            // The null fallbacks differ: with no product, login is not forced but calories are
            // still hidden.
            HideCalories = productInfo?.ForceUserToLoginToOrder ?? true;
            
            // Raising the collection's own property name lets the accessibility decorator rebuild
            // its label after every product change, even when the collection was left untouched.
            RaisePropertyChanged(nameof(AllergenTagsCollection));
        }
    }
}
