/*
 * Base type for the store results. The constructor writes the restaurant id and external id
 * through the properties, which read and write the framework's result bundle, so both values live
 * in the bundle rather than in fields.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Map
{
    public class StoreDetailsResultBase : Result
    {
        public StoreDetailsResultBase(long restaurantId, string externalId)
        {
            RestaurantId = restaurantId;
            ExternalId = externalId;
        }

        public long RestaurantId
        {
            get => Bundle.GetLong();
            set => Bundle.SetLong(value);
        }

        public string ExternalId
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }
    }
}
