/*
 * Pairs the id of the address to update with its new details. Both are set once, in the
 * constructor, and are not checked.
 */
namespace WelneRo.Framework.Core.Services.Delivery
{
    public class UpdateDeliveryAddressRequest
    {
        public UpdateDeliveryAddressRequest(string id, AddUpdateDeliveryAddressInfo addressInfo)
        {
            Id = id;
            AddressInfo = addressInfo;
        }

        public string Id { get; private set; }

        public AddUpdateDeliveryAddressInfo AddressInfo { get; private set; }
    }
}
