/*
 * List item for the delivery address search. It wraps an AddressInfo, either given directly or
 * mapped from a DispatchAddressSearchInfo search result, and exposes its Address text for display.
 */
using WelneRo.ZalnoRel.Application.Domain.OrderOptions;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.User.Mappers;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch
{
    public class SearchDeliveryAddressItemViewModel
    {
        public SearchDeliveryAddressItemViewModel(DispatchAddressSearchInfo model)
        {
            Model = model.MapToAddressInfo();
        }

        public SearchDeliveryAddressItemViewModel(AddressInfo model)
        {
            Model = model;
        }

        public AddressInfo Model { get; }

        public string Address => Model.Address;
    }
}
