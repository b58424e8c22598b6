/*
 * Result that MapViewModel returns through SetResult, holding the chosen store's id and external
 * id.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.Map
{
    public class StoreDetailsMapResult : StoreDetailsResultBase
    {
        public StoreDetailsMapResult(long restaurantId, string externalId) : base(restaurantId, externalId)
        {
        }
    }
}
