/*
 * Holds the bindable title and included flag for one group of quick customization options; both
 * setters raise a change notification only on a real change, with Title compared ordinally.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.QuickCustomization
{
    public class QuickProductCustomizationGroupViewModel : ViewModel
    {
        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        public bool IsIncluded
        {
            get => _isIncluded;
            set
            {
                if (_isIncluded == value)
                {
                    return;
                }

                _isIncluded = value;
                RaisePropertyChanged(nameof(IsIncluded));
            }
        }

        /// <summary>
        /// Starts as an empty string, so a new group's Title is not null before a caller sets it.
        /// </summary>
        private string _title = string.Empty;
        private bool _isIncluded;
    }
}
