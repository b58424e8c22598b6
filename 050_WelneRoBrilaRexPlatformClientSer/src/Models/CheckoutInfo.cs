using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// After calling /pos/orders/checkout you will receive Cart Information. This is a combination of the Current Cart, UpsellMenuItem Categories and Rewards that can be applied to the Cart
    /// </summary>
    public class CheckoutInfo : ICheckoutInfo
    {
        /// <summary>
        /// Setting through the interface maps the framework cart into the platform Cart.
        /// </summary>
        ICart ICheckoutInfo.Cart
        {
            get => Cart;
            set => Cart = CartMapper.ToPlatform(value);
        }

        IUpSellGroups ICheckoutInfo.UpSellGroups
        {
            get => UpSellGroups;
            set => UpSellGroups = value.ToPlatform();
        }

        IList<ICartReward> ICheckoutInfo.AvailableRewards
        {
            // The read copies AvailableRewards, or gives null if it is null.
            get => AvailableRewards == null ? null : new List<ICartReward>(AvailableRewards);
            set
            {
                // A null input gives a null AvailableRewards, not an empty list.
                if (value == null)
                {
                    AvailableRewards = null;
                }
                else
                {
                    var availableRewards = new List<CartReward>();
                    // Rewards are mapped in order, one platform CartReward per input.
                    value.ToList().ForEach(reward => availableRewards.Add(CartRewardMapper.ToPlatform<CartReward>(reward.ToFramework())));
                    AvailableRewards = availableRewards;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckoutInfo" /> class.
        /// </summary>
        public CheckoutInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckoutInfo" /> class.
        /// </summary>
        public CheckoutInfo(Cart cart = null, UpSellGroups upSellGroups = null, IList<CartReward> availableRewards = null)
        {
            Cart = cart;
            UpSellGroups = upSellGroups;
            AvailableRewards = availableRewards;
        }

        /// <summary>
        /// The current cart.
        /// </summary>
        [JsonProperty(PropertyName = "cart")]
        public Cart Cart { get; set; }

        /// <summary>
        /// The upsell groups.
        /// </summary>
        [JsonProperty(PropertyName = "upSellGroups")]
        public UpSellGroups UpSellGroups { get; set; }

        /// <summary>
        /// The rewards that can be applied to the cart.
        /// </summary>
        [JsonProperty(PropertyName = "availableRewards")]
        public IList<CartReward> AvailableRewards { get; set; }
    }
}
