/*
 * Backs a sub-nutrient row of the nutrition facts list. It has the same name, amount, unit and
 * percentage as the other nutrient rows, plus an IsPercentVisible flag that a view can bind to
 * show or hide the percentage. As in those rows, SizeWithUnit and PercentString are formatted on
 * each read, and the setters that feed them raise their changes.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation
{
    public class NutritionInformationSubnutritionItemViewModel : ViewModel, INutritionInformationNutritionFactItem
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
                // SizeWithUnit is computed on read, so this notice is its only way to reach
                // bindings.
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
        /// The visibility flag does not affect this text; PercentString is still formatted when the
        /// percentage is hidden.
        /// </summary>
        public string PercentString => string.Format(Strings.NutritionInformation_Percent_FormatText, Percent);

        /// <summary>
        /// Starts true, so the percentage shows unless a caller turns it off; assigning true on a
        /// fresh item raises no change.
        /// </summary>
        private bool _isPercentVisible = true;
        public bool IsPercentVisible
        {
            get => _isPercentVisible;
            set
            {
                if (_isPercentVisible == value)
                {
                    return;
                }

                _isPercentVisible = value;
                RaisePropertyChanged(nameof(IsPercentVisible));
            }
        }
    }
}
