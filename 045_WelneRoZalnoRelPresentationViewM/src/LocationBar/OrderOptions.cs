/*
 * Immutable snapshot of the chosen handoff mode, store and optional delivery address, with From,
 * To and RestaurantId read through from the store and address.
 */
using WelneRo.Framework.Ordering;
using WelneRo.ZalnoRel.Application.Services.Location;
using JetBrains.Annotations;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar
{
    public class OrderOptions
    {
        public OrderOptions(HandoffMode handoffMode, StoreShortInfo restaurant, AddressInfo addressInfo = null)
        {
            HandoffMode = handoffMode;
            Restaurant = restaurant;
            AddressInfo = addressInfo;
        }

        public string From => Restaurant.Name;
        
        /// <summary>
        /// Null when the instance was constructed without an address.
        /// </summary>
        public string To => AddressInfo?.Address;

        public HandoffMode HandoffMode { get; }
        
        public StoreShortInfo Restaurant { get; }
        
        public long RestaurantId => Restaurant.Id;

        public AddressInfo AddressInfo { get; }
    }
}
