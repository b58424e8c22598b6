/*
 * Backs a regular nutrient row with a name, amount, unit and percentage, the same shape as the
 * header nutrition row. The computed SizeWithUnit and PercentString have no backing fields and are
 * formatted from localized resource text on each read. So every setter that feeds them raises a
 * change for the computed property before its own.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation
{
    public class NutritionInformationNutritionItemViewModel : ViewModel, INutritionInformationNutritionFactItem
    {
        private string _name = null!;
        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value))
                {
                    return;
                }

                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        private string _size = null!;
        public string Size
        {
            get => _size;
            set
            {
                if (string.Equals(_size, value))
                {
                    return;
                }

                _size = value;
                // Example: changing Size from 10 to 12 raises SizeWithUnit and then Size; setting
                // 12 again returns early and raises nothing.
                RaisePropertyChanged(nameof(SizeWithUnit));
                RaisePropertyChanged(nameof(Size));
            }
        }

        private string _unit = null!;
        public string Unit
        {
            get => _unit;
            set
            {
                if (string.Equals(_unit, value))
                {
                    return;
                }

                _unit = value;
                RaisePropertyChanged(nameof(SizeWithUnit));
                RaisePropertyChanged(nameof(Unit));
            }
        }

        /// <summary>
        /// Size and Unit are format arguments 0 and 1; a null Size or Unit formats as empty text
        /// rather than failing.
        /// </summary>
        public string SizeWithUnit => string.Format(Strings.NutritionInformation_SizeWithUnit_FormatText, Size, Unit);

        private double _percent;
        public double Percent
        {
            get => _percent;
            set
            {
                if (_percent == value)
                {
                    return;
                }

                _percent = value;
                RaisePropertyChanged(nameof(PercentString));
                RaisePropertyChanged(nameof(Percent));
            }
        }

        public string PercentString => string.Format(Strings.NutritionInformation_Percent_FormatText, Percent);
    }
}
