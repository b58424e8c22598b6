/*
 * Wraps one delivery mode as a list item for display. The constructor stores the mode, an image
 * identifier given by the caller, and a display name derived from the mode. Each setter raises a
 * change notification only when its value actually changes. Id has no field of its own and is read
 * through DeliveryMode.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Presentation.Views.Locations.PickupOptions
{
    public class PickupOptionsItemViewModel : ViewModel
    {
        private DeliveryMode _deliveryMode;
        private string _orderTypeImageIdentifier;
        private string _orderTypeName;

        public PickupOptionsItemViewModel(DeliveryMode item, string imageIdentifier)
        {
            DeliveryMode = item;
            OrderTypeImageIdentifier = imageIdentifier;

            // The name is derived from the mode itself, so the item's name always matches the mode
            // it was built with.
            OrderTypeName = item.GetDisplayName();
        }

        public DeliveryMode DeliveryMode
        {
            get => _deliveryMode;
            private set
            {
                if (Equals(_deliveryMode, value)) return;
                _deliveryMode = value;

                // Id is computed from DeliveryMode, so its notification has to be raised here
                // whenever the mode changes.
                RaisePropertyChanged(nameof(Id));
                RaisePropertyChanged(nameof(DeliveryMode));
            }
        }
        
        public string OrderTypeImageIdentifier
        {
            get => _orderTypeImageIdentifier;
            private set
            {
                if (string.Equals(_orderTypeImageIdentifier, value)) return;
                _orderTypeImageIdentifier = value;
                RaisePropertyChanged(nameof(OrderTypeImageIdentifier));
            }
        }

        public string OrderTypeName
        {
            get => _orderTypeName;
            private set
            {
                if (string.Equals(_orderTypeName, value)) return;
                _orderTypeName = value;
                RaisePropertyChanged(nameof(OrderTypeName));
            }
        }

        public string Id => DeliveryMode.Id;
    }
}
