/*
 * Turns either a featured product or an order product into one list item for binding, copying its
 * id, name and image. Both constructors pass the dietary text through SetupDietaryRestrictions,
 * which sets a visible text and a spoken variant, or leaves both unset when the text is blank.
 * Each constructor builds the add-to-basket button description from a different format string, and
 * only the order-product constructor keeps its source model.
 */
using System;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Application.Domain.FeaturedProduct;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.FeaturedProducts
{
    public class FeaturedProductsItemViewModel : ViewModel
    {
        private string _dietaryRestrictions;
        private string _dietaryRestrictionsAccessibility;

        public FeaturedProductsItemViewModel(FeaturedProduct product, string dietaryRestrictions)
        {
            Id = product.Id;
            Name = product.Name;
            ImageUrl = product.ImageThumbnailUrl;
            SetupDietaryRestrictions(dietaryRestrictions);
            // The name is the only argument, so the format string must take a single placeholder.
            AddToBasketButtonDescription = String.Format(Strings.Accessibility_FeatureProduct_Format_Text, $"{Name}");
        }

        public FeaturedProductsItemViewModel(OrderProductModel orderProductModel, string dietaryRestrictions)
        {
            Id = orderProductModel.ProductId;
            Name = orderProductModel.Name;
            ImageUrl = orderProductModel.Image;
            // Only this constructor sets OrderProductModel; items built from a featured product
            // leave it null.
            OrderProductModel = orderProductModel;
            SetupDietaryRestrictions(dietaryRestrictions);
            AddToBasketButtonDescription = String.Format(Strings.Accessibility_ProductDetails_ApplyButton_Format_Text, $"{Name}");
        }

        public long Id { get; }

        public string AddToBasketButtonDescription { get; }

        public string Name { get; }

        public string ImageUrl { get; }

        public string DietaryRestrictions
        {
            get => _dietaryRestrictions;
            private set
            {
                // Ordinal comparison means a notification is raised only when the text really
                // changes, including a change to or from null.
                if (string.Equals(_dietaryRestrictions, value, StringComparison.Ordinal))
                {
                    return;
                }

                _dietaryRestrictions = value;
                RaisePropertyChanged(nameof(DietaryRestrictions));
            }
        }

        public string DietaryRestrictionsAccessibility
        {
            get => _dietaryRestrictionsAccessibility;
            private set
            {
                if (string.Equals(_dietaryRestrictionsAccessibility, value, StringComparison.Ordinal))
                {
                    return;
                }

                _dietaryRestrictionsAccessibility = value;
                RaisePropertyChanged(nameof(DietaryRestrictionsAccessibility));
            }
        }

        public OrderProductModel OrderProductModel { get; }

        /// <summary>
        /// Computed on every read and never announced by a change notification, so a binding reads
        /// it only once unless something refreshes it.
        /// </summary>
        public string DisplayName => string.Format(Strings.Accessibility_FeatureProduct_Format_Text, Name);

        private void SetupDietaryRestrictions(string dietaryRestrictions)
        {
            // Blank input leaves both dietary properties null. For example, "Vegan" gives
            // DietaryRestrictions "Vegan" and an accessibility text of the localized label
            // followed by ": Vegan", while "  " changes nothing.
            if (String.IsNullOrWhiteSpace(dietaryRestrictions))
            {
                return;
            }

            DietaryRestrictions = dietaryRestrictions;
            DietaryRestrictionsAccessibility = Strings.Dietary_restrictions + ": " + dietaryRestrictions;
        }
    }
}
