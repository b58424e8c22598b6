/*
 * Groups for delivery address lists: none, saved addresses or search results.
 */
namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryAddressSelection
{
    public enum AddressesGroupType
    {
        None,
        Saved,
        SearchResults
    }
}
