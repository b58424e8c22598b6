/*
 * Adds an address group kind to a list section header. The AddressesGroupType setter raises
 * PropertyChanged only when the enum value actually changes.
 */
namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryAddressSelection
{
    public class DeliveryAddressesGroup : SectionHeaderViewModel
    {
        private AddressesGroupType _addressesGroupType;

        public AddressesGroupType AddressesGroupType
        {
            get => _addressesGroupType;

            set
            {
                if (_addressesGroupType == value) return;

                _addressesGroupType = value;

                RaisePropertyChanged(nameof(AddressesGroupType));
            }
        }
    }
}
