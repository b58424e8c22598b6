/*
 * Result type for a store picked from the map locations view, holding the store's id and external
 * id through its base.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.Map
{
    public class StoreDetailsMapLocationsResult : StoreDetailsResultBase
    {
        public StoreDetailsMapLocationsResult(long restaurantId, string externalId) : base(restaurantId, externalId)
        {
        }
    }
}
