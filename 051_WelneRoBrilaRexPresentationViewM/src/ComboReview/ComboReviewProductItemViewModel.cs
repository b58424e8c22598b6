/*
 * Turns one selected combo menu item into a bindable row for the combo review list. The static
 * Create reads the menu item and its bundle, picks which price to show, and passes everything to
 * the private constructor. The constructor also builds the customization text from the item's
 * selected modifiers. All setters are private and return early on unchanged values. Setters that
 * feed a derived property such as PriceText or IsCustom also raise that property's change, so
 * views bound only to the derived text still refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.BrilaRex.Application.Utils;
using static FlexiMvvm.ObjectExtensions;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboReview
{
    /// <summary>
    /// Product item for <see cref="ComboReviewViewModel"/>
    /// </summary>
    public class ComboReviewProductItemViewModel : ViewModel
    {
        private string _comboBundleItemId;
        private string _id;
        private double? _price;

        private string _thumbnailImagePath;
        private string _imagePath;

        private string _title;
        private string _sizeText;
        private string _customizationDescription;
        private IEnumerable<Modifier> _modifiers;
        
        /// <summary>
        /// Reachable only through Create, so every instance is built from a menu item; the image
        /// path and the modifiers may be null.
        /// </summary>
        private ComboReviewProductItemViewModel(string comboBundleItemId, string id, string title, double? price, string thumbnailImagePath, string imagePath = null, IEnumerable<Modifier> modifiers = null)
        {
            ComboBundleItemId = comboBundleItemId;
            Id = id;
            Title = title;
            Price = price;
            ThumbnailImagePath = thumbnailImagePath;
            ImagePath = imagePath;
            Modifiers = modifiers;

            // ToList materializes the modifiers once, because GetModificationsText enumerates its
            // input twice (Any, then Join); a null modifier sequence gives a null description,
            // which makes IsCustom false.
            CustomizationDescription = GetModificationsText(modifiers?.ToList());
        }

        /// <summary>
        /// Combo bundle item identifier
        /// </summary>
        public string ComboBundleItemId
        {
            get => _comboBundleItemId;
            private set
            {
                if (string.Equals(_comboBundleItemId, value, StringComparison.Ordinal)) return;

                _comboBundleItemId = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Identifier
        /// </summary>
        public string Id
        {
            get => _id;
            private set
            {
                if (string.Equals(_id, value, StringComparison.Ordinal)) return;

                _id = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Price text
        /// </summary>
        public string PriceText => Price.HasValue ? PriceDifferenceFormatter.FormatPriceDifference(Price) : string.Empty;

        /// <summary>
        /// Price
        /// If null item price won't be shown
        /// </summary>
        public double? Price
        {
            get => _price;
            private set
            {
                // Nullable comparison, so null equals null and clearing an already empty price
                // raises nothing.
                if (_price == value) return;

                _price = value;
                // PriceText is computed from Price, so its change is announced here; a null price
                // makes PriceText empty and hides the row's price.
                RaisePropertyChanged(nameof(PriceText));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Indicates whether the product should be marked as 'Custom'.
        /// </summary>
        public bool IsCustom => !string.IsNullOrWhiteSpace(CustomizationDescription);

        /// <summary>
        /// Product item thumbnail image
        /// </summary>
        public string ThumbnailImagePath
        {
            get => _thumbnailImagePath;
            private set
            {
                if (string.Equals(_thumbnailImagePath, value, StringComparison.Ordinal)) return;

                _thumbnailImagePath = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Product item image
        /// </summary>
        public string ImagePath
        {
            get => _imagePath;
            private set
            {
                if (string.Equals(_imagePath, value, StringComparison.Ordinal)) return;

                _imagePath = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Title
        /// </summary>
        public string Title
        {
            get => _title;
            private set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal)) return;

                _title = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Size text
        /// </summary>
        public string SizeText
        {
            get => _sizeText;
            private set
            {
                if (string.Equals(_sizeText, value, StringComparison.Ordinal)) return;

                _sizeText = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Customization description
        /// </summary>
        public string CustomizationDescription
        {
            get => _customizationDescription;
            private set
            {
                if (string.Equals(_customizationDescription, value, StringComparison.Ordinal)) return;

                _customizationDescription = value;
                // IsCustom is derived from this text, so null or whitespace-only text flips it to
                // false in the same update.
                RaisePropertyChanged(nameof(IsCustom));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Modifiers
        /// </summary>
        public IEnumerable<Modifier> Modifiers
        {
            get => _modifiers;
            private set
            {
                // Uses object.Equals, which for ordinary collections compares the instances rather
                // than their contents, so a new sequence holding the same modifiers still counts
                // as a change.
                if(Equals(Modifiers, value)) return;

                _modifiers = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Creates a new <see cref="ComboReviewProductItemViewModel"/>
        /// </summary>
        public static ComboReviewProductItemViewModel Create(ComboBundleMenuItem comboBundleMenuItem,
            string comboBundleItemId,
            ComboReviewMode mode,
            WelneRo.Framework.Core.Services.ComboBundle.ComboBundle bundle)
        {
            // Validates the menu item before any of its members are read.
            comboBundleMenuItem.NotNull();

            // True only when this menu item is the one selected in the bundle's first slot; an
            // empty Items list yields null, which does not match the menu item, so the flag is
            // false.
            var isItemInDefaultBundle = bundle
                .Items
                .FirstOrDefault()?.SelectedItem == comboBundleMenuItem;

            // In the enum's default mode or UpdateDefaultBundle, the item chosen in the first slot
            // shows only CalculateAdditionalPrice; this matches the title's base cost, which is
            // that item's total minus this additional price. Every other case shows
            // CalculateTotalPrice, including items in other slots and the first-slot item in
            // Extended mode.
            var price = (mode == default ||
                         mode == ComboReviewMode.UpdateDefaultBundle) && isItemInDefaultBundle
                ? comboBundleMenuItem.CalculateAdditionalPrice()
                : comboBundleMenuItem.CalculateTotalPrice();
            
            // Id and Title come from the menu item's Id and Name; both image paths are read
            // through Images, so Images must be set on the menu item.
            return new ComboReviewProductItemViewModel(
                comboBundleItemId,
                comboBundleMenuItem.Id,
                comboBundleMenuItem.Name,
                price,
                comboBundleMenuItem.Images.ThumbnailUrl,
                comboBundleMenuItem.Images.ImageUrl,
                comboBundleMenuItem.SelectedModifiers);
        }

        /// <summary>
        /// Builds the text behind CustomizationDescription from the modifier names that are not
        /// null or whitespace, one name per line. It returns null rather than an empty string when
        /// no names remain. For example, names Cheese, a blank and Bacon give Cheese and Bacon on
        /// two lines.
        /// </summary>
        private string GetModificationsText(IEnumerable<Modifier> modifiers)
        {
            var applicableModifierNames = modifiers?.Where(item => !string.IsNullOrWhiteSpace(item.Name))
                .Select(item => item.Name);

            // Returning null here keeps IsCustom false for items whose modifiers all lack usable
            // names.
            if (applicableModifierNames == null || !applicableModifierNames.Any()) return null;

            return string.Join(Environment.NewLine, applicableModifierNames);
        }
    }
}
