using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Ordering;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Checkout data: the cart, up-sell suggestions and the rewards the cart can use.
    /// </summary>
    public class CheckoutInfo : ICheckoutInfo
    {
        ICart ICheckoutInfo.Cart { get => Cart; set => Cart = CartMapper.ToPlatform(value); }
        IUpSellGroups ICheckoutInfo.UpSellGroups { get => UpSellGroups; set => UpSellGroups = Models.UpSellGroups.ToPlatform(value); }
        /// <summary>
        /// Reading through the interface returns a copy, or null if AvailableRewards is null.
        /// </summary>
        IList<ICartReward> ICheckoutInfo.AvailableRewards { get => AvailableRewards == null ? null : new List<ICartReward>(AvailableRewards); set => SetAvailableRewards(value); }


        /// <summary>
        /// A null list stays null. Otherwise every reward is mapped into a CartReward.
        /// </summary>
        private void SetAvailableRewards(IList<ICartReward> value)
        {
            if (value == null)
            {
                AvailableRewards = null;
            }
            else
            {
                var availableRewards = new List<CartReward>();
                value.ToList().ForEach(reward => availableRewards.Add(CartRewardMapper.ToPlatform(reward)));
                AvailableRewards = availableRewards;
            }
        }

        /// <summary>
        /// Initializes a new instance of the CheckoutInfo class.
        /// </summary>
        public CheckoutInfo() { }

        /// <summary>
        /// Initializes a new instance of the CheckoutInfo class.
        /// </summary>
        public CheckoutInfo(Cart cart = default(Cart), UpSellGroups upSellGroups = default(UpSellGroups), IList<CartReward> availableRewards = default(IList<CartReward>))
        {
            Cart = cart;
            UpSellGroups = upSellGroups;
            AvailableRewards = availableRewards;
        }

        /// <summary>
        /// Gets or sets the cart being checked out.
        /// </summary>
        [JsonProperty(PropertyName = "cart")]
        public Cart Cart { get; set; }

        /// <summary>
        /// Gets or sets recomended up-sell groups
        /// </summary>
        [JsonProperty(PropertyName = "upSellGroups")]
        public UpSellGroups UpSellGroups { get; set; }

        /// <summary>
        /// Gets or sets the available rewards for this cart.
        /// </summary>
        [JsonProperty(PropertyName = "availableRewards")]
        public IList<CartReward> AvailableRewards { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only the cart is validated. UpSellGroups and the rewards are not checked here.
            if (Cart != null)
            {
                Cart.Validate();
            }
        }
    }
}
