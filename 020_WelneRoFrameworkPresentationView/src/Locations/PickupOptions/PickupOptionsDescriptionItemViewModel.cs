/*
 * Holds the pickup options description text, read from the resource strings when the item is built
 * and exposed as a bindable property.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Locations.PickupOptions
{
    public class PickupOptionsDescriptionItemViewModel : ViewModel
    {
        private string _description;
        
        public PickupOptionsDescriptionItemViewModel()
        {
            Description = Strings.PickupOptions_Description_Text;
        }
        
        public string Description
        {
            get => _description;
            private set
            {
                // Returns early when the text is unchanged, so no change notification is raised.
                if (string.Equals(_description, value)) return;
                _description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }
    }
}
