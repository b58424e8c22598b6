/*
 * Wraps one modifier as the extra toggle of a row, exposing its cost and calories. The title and
 * the info line are built from resource strings. Toggling IsSelected switches the title between
 * the add and added texts, so the setter raises Title along with itself.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup
{
    /// <summary>
    /// The "extra" toggle under a modifier row: the modifier's single child of the Extra type.
    /// </summary>
    public class ModifiersGroupItemExtraViewModel : ViewModel
    {
        private bool _isSelected;

        public ModifiersGroupItemExtraViewModel(Modifier modifier)
        {
            Modifier = modifier;
        }

        public Modifier Modifier { get; }

        public double? Cost => Modifier.Cost;

        public double? Calories => Modifier.Calories;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                    return;

                _isSelected = value;
                RaisePropertyChanged(nameof(Title));
                RaisePropertyChanged();
            }
        }

        public string Title => IsSelected ? Strings.ProductDetails_Modifier_Extra_Added : Strings.ProductDetails_Modifier_Extra_Add;

        /// <summary>
        /// With a cost, the info uses the two-value format with the formatted price and the
        /// calories. Without a cost, for example when Cost is null, only the calories go into the
        /// calories-only format.
        /// </summary>
        public string AdditionInfo => Cost.HasValue
            ? string.Format(Strings.ProductDetails_Modifier_Extra_AdditionalInfoFormat_Both, PriceFormatter.FormatPrice(Cost.Value), Calories)
            : string.Format(Strings.ProductDetails_Modifier_Extra_AdditionalInfoFormat_Calories, Calories);
    }
}
