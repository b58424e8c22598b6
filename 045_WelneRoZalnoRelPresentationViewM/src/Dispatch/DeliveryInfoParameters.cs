/*
 * Navigation parameters that carry an address, and optionally a store, into dispatch screens such
 * as the outside-delivery-area screen. Each value is kept in the parameter Bundle as a JSON
 * string.
 */
using WelneRo.ZalnoRel.Application.Services.Location;
using FlexiMvvm.ViewModels;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch
{
    public class DeliveryInfoParameters : Parameters
    {
        public DeliveryInfoParameters(AddressInfo addressInfo, StoreShortInfo store = default(StoreShortInfo))
        {
            AddressInfoModel = addressInfo;
            // Store is written only when a non-default value is passed, so leaving the argument
            // out stores nothing for it.
            if (store != default(StoreShortInfo))
            {
                Store = store;
            }
        }

        public AddressInfo AddressInfoModel
        {
            // Every read deserializes the stored JSON, so each get returns a new AddressInfo
            // instance and changes made to it are not saved back.
            get => JsonConvert.DeserializeObject<AddressInfo>(Bundle.GetString(null));
            private set => Bundle.SetString(JsonConvert.SerializeObject(value));
        }

        public StoreShortInfo Store
        {
            get => JsonConvert.DeserializeObject<StoreShortInfo>(Bundle.GetString(null));
            private set => Bundle.SetString(JsonConvert.SerializeObject(value));
        }
    }
}
