/*
 * Turns one modifier into a picker row. Cost and info texts are formatted once, in the
 * constructor, and only IsSelected changes afterwards.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectModifier
{
    /// <summary>
    /// One row of the modifier picker.
    /// </summary>
    public class ModifierItemViewModel : ViewModel
    {
        private bool _isSelected;

        public ModifierItemViewModel(Modifier modifier)
        {
            Id = modifier.Id;
            Name = modifier.Name;
            ImageUrl = modifier.Images?.ImageUrl;
            // A missing cost gives an empty string rather than null, so Cost can be placed
            // straight into the info format.
            Cost = modifier.Cost.HasValue ? PriceFormatter.FormatPrice(modifier.Cost.Value) : string.Empty;
            var calories = modifier.Calories.HasValue ? string.Format(Strings.ProductDetails_Calories_Format, modifier.Calories) : string.Empty;
            // Info always goes through the format string, even when cost and calories are both
            // empty, so such a row still shows the format's fixed text.
            Info = string.Format(Strings.SelectModifier_Info_Format, Cost, calories);
        }

        public string Id { get; }

        public string Name { get; }

        public string ImageUrl { get; }

        public string Cost { get; }

        public string Info { get; }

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
