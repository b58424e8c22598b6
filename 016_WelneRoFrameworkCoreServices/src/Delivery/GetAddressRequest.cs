/*
 * Carries the id of the single delivery address to fetch; the id is not checked.
 */
namespace WelneRo.Framework.Core.Services.Delivery
{
    public class GetAddressRequest
    {
        public GetAddressRequest(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }
    }
}
