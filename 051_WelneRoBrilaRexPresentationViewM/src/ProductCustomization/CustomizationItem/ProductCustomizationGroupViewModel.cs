/*
 * Holds a customization group's title and two flags for binding, and each setter returns early on
 * an equal value, so a change notification is raised only when the stored value really changes.
 */
using System;
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem
{
    public class ProductCustomizationGroupViewModel : ViewModel
    {
        private string title = string.Empty;
        public string Title
        {
            get => title;
            set
            {
                // The ordinal comparison is case-sensitive, so changing "Sauce" to "sauce" counts
                // as a change and notifies, while assigning an empty string to a new instance does
                // not, since title starts empty.
                if (string.Equals(title, value, StringComparison.Ordinal))
                {
                    return;
                }

                title = value;
                RaisePropertyChanged();
            }
        }

        private bool isIncluded;
        public bool IsIncluded
        {
            get => isIncluded;
            set
            {
                if (isIncluded == value)
                {
                    return;
                }

                isIncluded = value;
                RaisePropertyChanged();
            }
        }

        private bool isSelected;
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                if (isSelected == value)
                {
                    return;
                }

                isSelected = value;
                RaisePropertyChanged();
            }
        }
    }
}
