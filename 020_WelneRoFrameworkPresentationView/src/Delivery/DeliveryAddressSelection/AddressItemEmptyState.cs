/*
 * Wraps an EmptyStateViewModel as its own view model so an address list can hold an empty-state
 * entry. The constructor sends the argument through NotNull and then through the property setter.
 */
using FlexiMvvm;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.EmptyState;

namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryAddressSelection
{
    public class AddressItemEmptyState : ViewModel
    {
        private EmptyStateViewModel _emptyStateViewModel;

        public AddressItemEmptyState(EmptyStateViewModel emptyStateViewModel)
        {
            EmptyStateViewModel = emptyStateViewModel.NotNull(nameof(emptyStateViewModel));
        }

        public EmptyStateViewModel EmptyStateViewModel
        {
            get => _emptyStateViewModel;

            set
            {
                // Values that are equal by Equals return early, so no change event fires.
                if (Equals(_emptyStateViewModel, value)) return;

                _emptyStateViewModel = value;

                RaisePropertyChanged(nameof(EmptyStateViewModel));
            }
        }
    }
}
