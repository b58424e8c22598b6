/*
 * Carries the id of the delivery address to delete.
 */
namespace WelneRo.Framework.Core.Services.Delivery
{
    public class DeleteAddressRequest
    {
        public DeleteAddressRequest(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }
    }
}
