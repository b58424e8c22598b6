/*
 * Backs a header-style row of the nutrition facts list with a name, an amount with its unit, and a
 * percentage. Size and Unit feed the computed SizeWithUnit, and Percent feeds PercentString, so
 * each of those setters raises a change for the derived text as well as for its own property. The
 * derived properties have no field and are formatted from localized format strings on every read.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation
{
    public class NutritionInformationHeaderNutritionItemViewModel : ViewModel, INutritionInformationNutritionFactItem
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
                // SizeWithUnit has no setter and raises no change of its own; without this line a
                // bound label would keep the old amount text.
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

        /// <summary>
        /// Percent is passed as format argument 0; how it is rounded or marked depends on the
        /// resource format text.
        /// </summary>
        public string PercentString => string.Format(Strings.NutritionInformation_Percent_FormatText, Percent);
    }
}
