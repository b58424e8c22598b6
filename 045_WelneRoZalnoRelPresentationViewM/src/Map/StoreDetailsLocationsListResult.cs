/*
 * Result type for a store chosen from a locations list, holding the store's id and external id
 * through its base.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.Map
{
    public class StoreDetailsLocationsListResult : StoreDetailsResultBase
    {
        public StoreDetailsLocationsListResult(long restaurantId, string externalId) : base(restaurantId, externalId)
        {
        }
    }
}
