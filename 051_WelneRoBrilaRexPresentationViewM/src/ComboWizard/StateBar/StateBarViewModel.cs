/*
 * Holds the wizard's running additional price, total price and total calories as private nullable
 * values that are exposed only as formatted text. The Update methods assign these values. Each
 * setter ignores a value equal to the current one and otherwise notifies both the text property
 * and the raw property, so bindings to the text refresh.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Domain.Utils;
using WelneRo.BrilaRex.Application.Utils;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.StateBar
{
    public class StateBarViewModel : ViewModel
    {
        private double? _additionalPrice;
        private double? _totalPrice;
        private double? _totalCalories;

        public string AdditionalPriceText
        {
            // Computed on every read, so it stays current only because the AdditionalPrice setter
            // raises its change. Null is passed to the formatter as is.
            get => PriceDifferenceFormatter.FormatPriceDifference(AdditionalPrice);
        }

        private double? AdditionalPrice
        {
            get => _additionalPrice;
            set
            {
                // Equals on boxed nullables treats two nulls as equal and 2.5 versus 2.5 as equal,
                // so neither raises a notification.
                if (Equals(AdditionalPrice, value))
                {
                    return;
                }

                _additionalPrice = value;
                RaisePropertyChanged(nameof(AdditionalPriceText));
                RaisePropertyChanged(nameof(AdditionalPrice));
            }
        }

        private double? TotalPrice
        {
            get => _totalPrice;
            set
            {
                if (Equals(TotalPrice, value))
                {
                    return;
                }

                _totalPrice = value;
                RaisePropertyChanged(nameof(TotalPriceText));
                RaisePropertyChanged(nameof(TotalPrice));
            }
        }

        public string TotalPriceText
        {
            // A null total gives empty text rather than a formatted zero.
            get => TotalPrice.HasValue ? PriceFormatter.FormatPrice(TotalPrice.Value) : string.Empty;
        }

        private double? TotalCalories
        {
            get => _totalCalories;
            set
            {
                if (Equals(TotalCalories, value))
                {
                    return;
                }

                _totalCalories = value;
                RaisePropertyChanged(nameof(TotalCaloriesText));
                RaisePropertyChanged(nameof(TotalCalories));
            }
        }

        public string TotalCaloriesText
        {
            // Null calories give empty text. Otherwise the value is formatted with the header
            // calories resource.
            get => TotalCalories.HasValue ?
                CaloriesFormatter.FormatCalories(TotalCalories, Strings.Product_HeaderCalories_FormatText) :
                string.Empty;
        }

        public void UpdatePrice(double? price)
        {
            TotalPrice = price;
        }

        public void UpdateCalories(double? calories)
        {
            TotalCalories = calories;
        }

        /// <summary>
        /// The default is null, so calling this with no argument clears the additional price.
        /// </summary>
        public void UpdateAdditionalPrice(double? additionalPrice = default)
        {
            AdditionalPrice = additionalPrice;
        }
    }
}
