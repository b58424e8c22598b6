/*
 * Presents one ordered product in an order review list as bindable text: name, image, formatted
 * total price, size and its ingredient changes. Customizations and Additions each turn one of the
 * model's ingredient lists into one localized line per ingredient, and AllCustomizations stacks
 * the two blocks. IsEditable and IsFavorite are the only stored state, and each raises a change
 * notification only when its value really changes. Changing IsFavorite also refreshes the
 * accessibility label, which switches between add and remove wording.
 */
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Common.Resources;
using Environment = System.Environment;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order
{
    public class OrderProductItemViewModel : ViewModel
    {
        private bool _isEditable;

        public OrderProductItemViewModel(OrderProductModel product, bool isEditable = true)
        {
            OrderProductModel = product;
            IsEditable = isEditable;
        }

        public OrderProductModel OrderProductModel { get; }

        public string Name => OrderProductModel.Name;

        public string? ImageUrl => OrderProductModel.Image;

        public string Price => PriceFormatter.FormatPrice(OrderProductModel.TotalCost);

        public string? Size => OrderProductModel.Size?.Name;

        public string AllCustomizations
        {
            get
            {
                // The separator is added only when the substitution text is non-blank, so with no
                // substitutions the result starts with the additions. One substitution plus one
                // addition gives two lines. One substitution with no additions gives that line
                // followed by a trailing newline.
                var additions = Customizations;
                if (!string.IsNullOrWhiteSpace(additions))
                {
                    additions = $"{additions}{Environment.NewLine}";
                }

                additions = $"{additions}{Additions}";

                return additions;
            }
        }

        public string Customizations
        {
            get
            {
                var delimiter = Environment.NewLine;

                // Each substitution becomes one line from the localized format with the ingredient
                // name filled in, and an empty list yields an empty string.
                return string.Join(delimiter, OrderProductModel?.Customizations?.Select(item => string.Format(Strings.OrderReview_Substitution_Ingredient_Text, item.Name)));
            }
        }

        public string Additions
        {
            get
            {
                var delimiter = Environment.NewLine;

                return string.Join(delimiter, OrderProductModel?.Additions?.Select(item => string.Format(Strings.OrderReview_Added_Ingredient_Text, item.Name)));
            }
        }

        public bool IsSizeAvailable => OrderProductModel.Size != null;

        /// <summary>
        /// True when the product has at least one substitution or at least one added ingredient.
        /// </summary>
        public bool IsCustomized => OrderProductModel.Customizations.Any() || OrderProductModel.Additions.Any();

        public bool IsEditable
        {
            get => _isEditable;
            set
            {
                // The equality guard stops bindings from being notified, and the view from
                // redrawing, when the same value is set again.
                if (_isEditable == value)
                {
                    return;
                }

                _isEditable = value;

                RaisePropertyChanged(nameof(IsEditable));
            }
        }

        public string AddProductDescription => $"{string.Format(Strings.Accessibility_OrderReview_AddProductButton_Format_Text, Name)}";

        public string RemoveProductDescription => $"{string.Format(Strings.Accessibility_OrderReview_RemoveProductButton_Format_Text, Name)}";

        private bool _isFavorite;

        public bool IsFavorite
        {
            get => _isFavorite;
            set
            {
                if (_isFavorite == value)
                {
                    return;
                }

                _isFavorite = value;

                RaisePropertyChanged(nameof(IsFavorite));
                // FavoriteProductDescription is computed from IsFavorite and stores nothing, so it
                // must be re-raised here or the accessibility label keeps its old wording.
                RaisePropertyChanged(nameof(FavoriteProductDescription));
            }
        }
        public string FavoriteProductDescription
        {
            get
            {
                if (!IsFavorite)
                {
                    return string.Format(Strings.Accessibility_OrderProductItem_AddToFavorites_Format_Text, Name);
                }
                else
                {
                    return string.Format(Strings.Accessibility_OrderProductItem_RemoveFromFavorites_Format_Text, Name);
                }
            }
        }
    }
}
