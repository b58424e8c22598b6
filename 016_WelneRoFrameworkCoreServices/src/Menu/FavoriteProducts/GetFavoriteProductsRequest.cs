/*
 * Request for favorite products, scoped by an optional location id that is fixed at construction.
 */
namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    public class GetFavoriteProductsRequest
    {
        public GetFavoriteProductsRequest(long? locationId)
        {
            LocationId = locationId;
        }

        public long? LocationId { get; }
    }
}
