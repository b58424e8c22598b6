/*
 * Turns one product size into display strings once, in the constructor. Only the selection mark
 * can change afterwards, and it raises a change only when its value actually flips.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectSize
{
    /// <summary>
    /// One cell of the size picker.
    /// </summary>
    public class SizeItemViewModel : ViewModel
    {
        private bool _isSelected;

        public SizeItemViewModel(ProductSize size)
        {
            Id = size.Id;
            Name = size.Name;
            // A size without images gets a null image URL.
            ImageUrl = size.Images?.ImageUrl;
            // A missing cost or calorie value becomes an empty string, never null. A present value
            // goes through the price formatter or the calories resource format.
            Cost = size.Cost.HasValue ? PriceFormatter.FormatPrice(size.Cost.Value) : string.Empty;
            Calories = size.Calories.HasValue ? string.Format(Strings.ProductDetails_Calories_Format, size.Calories) : string.Empty;
        }

        public string Id { get; }

        public string Name { get; }

        public string ImageUrl { get; }

        public string Cost { get; }

        public string Calories { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                    return;

                _isSelected = value;
                RaisePropertyChanged();
            }
        }
    }
}
