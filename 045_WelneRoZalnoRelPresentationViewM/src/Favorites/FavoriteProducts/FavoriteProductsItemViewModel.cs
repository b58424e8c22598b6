/*
 * Wraps one ordered product for a favorites list and computes its display text once in the
 * constructor. That text is the customization and addition names joined one per line, the
 * accessibility descriptions built from the product name, and optional dietary restriction text.
 * After construction only availability can change, through ForceUpdateAvailability, which raises a
 * change notification for bindings. Id is not copied from the product. It is combined from the
 * product, size and option ids, so entries for the same product with different sizes or options
 * get different ids.
 */
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.FavoriteProducts
{
    public class FavoriteProductsItemViewModel : ViewModel
    {
        private int _id;
        private bool _isAvailable;

        public FavoriteProductsItemViewModel(OrderProductModel product, string? dietaryRestrictions)
        {
            OrderProductModel = product;
            // A null model or a null option list yields an empty string instead of failing,
            // because the null-coalesced empty sequence joins to an empty string.
            Customizations = string.Join(System.Environment.NewLine, OrderProductModel?.Customizations?.Select(item => item.Name) ?? Enumerable.Empty<string>());
            Additions = string.Join(System.Environment.NewLine, OrderProductModel?.Additions?.Select(item => item.Name) ?? Enumerable.Empty<string>());
            AddToBasketButtonDescription = string.Format(Strings.Accessibility_ProductDetails_ApplyButton_Format_Text, Name);
            RemoveFromFavoritesButtonDescription = string.Format(Strings.Accessibility_FavoriteProducts_RemoveFromFavorites_Format_Text, Name);
            IsAvailable = product.IsAvailable;

            // Whitespace-only restrictions are treated as absent, which leaves both restriction
            // properties null.
            if (!string.IsNullOrWhiteSpace(dietaryRestrictions))
            {
                DietaryRestrictions = dietaryRestrictions;
                DietaryRestrictionsAccessibility = $"{Strings.Dietary_restrictions}: {dietaryRestrictions}";
            }

            Id = GenerateHash();
        }
        public OrderProductModel OrderProductModel { get; }

        public int Id
        {
            get => _id;
            private set
            {
                if (_id == value) return;
                _id = value;
                RaisePropertyChanged(nameof(Id));
            }
        }
        public long ProductId => OrderProductModel.ProductId;
        public string Name => OrderProductModel.Name;
        public string ImageUrl => OrderProductModel.Image;
        public string? Size => OrderProductModel.Size?.Name;
        /// <summary>
        /// Adds a line break only when both parts have text after trimming. For example,
        /// customizations "No onion" and additions "Cheese" give two lines. Blank additions return
        /// the customizations unchanged, and blank customizations with additions "Cheese" give just
        /// "Cheese".
        /// </summary>
        public string AllCustomizations
        {
            get
            {
                var main = Customizations;
                var bonus = Additions;
                if (!string.IsNullOrEmpty(bonus.Trim()))
                {
                    if (!string.IsNullOrEmpty(main.Trim()))
                    {
                        main += System.Environment.NewLine;
                    }

                    main += bonus;
                }

                return main;
            }
        }
        public string Customizations { get; }
        public string Additions { get; }

        public bool IsAvailable
        {
            get => _isAvailable;
            private set
            {
                if (_isAvailable == value) return;
                _isAvailable = value;
                RaisePropertyChanged(nameof(IsAvailable));
            }
        }

        public string AddToBasketButtonDescription { get; }
        public string RemoveFromFavoritesButtonDescription { get; }
        public string? DietaryRestrictions { get; }
        public string? DietaryRestrictionsAccessibility { get; }

        /// <summary>
        /// Overrides the availability captured from the product at construction; setting the same
        /// value again raises no notification.
        /// </summary>
        public void ForceUpdateAvailability(bool availability)
        {
            IsAvailable = availability;
        }

        /// <summary>
        /// XORs the product id hash, the size id hash (0 without a size) and one XOR per option
        /// list (0 when the list is missing or empty). XOR ignores order, so the same options in
        /// any order give the same id. Example: product hash 5, no size, addition option hashes 2
        /// and 3, no customizations gives 5 ^ 0 ^ (2 ^ 3 = 1) ^ 0 = 4.
        /// </summary>
        private int GenerateHash()
        {
            var productHash = OrderProductModel.ProductId.GetHashCode();
            var sizeHash = OrderProductModel.Size?.Id.GetHashCode() ?? 0;
            var additionsHash = OrderProductModel.Additions != null && OrderProductModel.Additions.Any()
                                    ? OrderProductModel.Additions.Select(item => item.OptionId.GetHashCode()).Aggregate((x, y) => x ^ y)
                                    : 0;
            var customizationsHash = OrderProductModel.Customizations != null && OrderProductModel.Customizations.Any()
                                         ? OrderProductModel.Customizations.Select(item => item.OptionId.GetHashCode()).Aggregate((x, y) => x ^ y)
                                         : 0;
            return productHash ^ sizeHash ^ additionsHash ^ customizationsHash;
        }
    }
}
