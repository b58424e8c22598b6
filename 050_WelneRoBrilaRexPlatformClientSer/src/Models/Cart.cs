using System.Collections.Generic;
using Newtonsoft.Json;
using WelneRo.Framework.Core.Services.Order.Models;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Client.Services.Platform.Ordering;
using WelneRo.Framework.Client.Services.Platform.Locations;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Cart
    /// </summary>
    public class Cart : ICart
    {
        public string DeliveryMode { get; set; }

        /// <summary>
        /// The getter copies Taxes into a new list; a null Taxes reads as null, which the framework
        /// mapper turns into an empty list. On set, a null value clears Taxes, and otherwise each
        /// entry is mapped to the platform TaxValue.
        /// </summary>
        IList<ITaxValue> ICart.Taxes { get => this.Taxes == null ? null : new List<ITaxValue>(this.Taxes); set => this.Taxes = value?.Select(TaxValueMapper.ToPlatform<TaxValue>).ToList(); }
        /// <summary>
        /// This follows the same rules as Taxes: reading a null Fees gives null, and setting null
        /// clears the list.
        /// </summary>
        IList<IFee> ICart.Fees { get => this.Fees == null ? null : new List<IFee>(this.Fees); set => this.Fees = value?.Select(FeeMapper.ToPlatform<Fee>).ToList(); }

        /// <summary>
        /// The getter returns the stored Coupon itself, while the setter always stores the result
        /// of CouponMapper.
        /// </summary>
        ICoupon ICart.Coupon { get => this.Coupon; set => this.Coupon = CouponMapper.ToPlatform<Coupon>(value); }
        /// <summary>
        /// The getter maps every reward to the framework type and reads a null AppliedRewards as
        /// empty, as the framework Order needs a list. The setter keeps null as null and otherwise
        /// rebuilds the list in its input order.
        /// </summary>
        IList<OrderReward> ICart.AppliedRewards { get => new List<OrderReward>((this.AppliedRewards ?? new List<CartReward>()).Select(reward => reward.ToFramework())); set { if (value == null) { this.AppliedRewards = null; } else { var appliedRewards = new List<CartReward>(); value.ToList().ForEach(reward => { appliedRewards.Add(CartRewardMapper.ToPlatform<CartReward>(reward)); }); this.AppliedRewards = appliedRewards; } } }
        /// <summary>
        /// The getter reads a null Discounts as null. The setter replaces the whole list and never
        /// merges with what was there before.
        /// </summary>
        IList<OrderDiscount> ICart.Discounts { get => this.Discounts == null ? null : new List<OrderDiscount>(this.Discounts.Select(discount => discount.ToDomain())); set { if (value == null) { this.Discounts = null; } else { var discounts = new List<Discount>(); value.ToList().ForEach(discount => { discounts.Add(DiscountMapper.ToPlatform<Discount>(discount)); }); this.Discounts = discounts; } } }
        /// <summary>
        /// The getter reads a null Products as empty, as the framework Order needs a list. Setting
        /// the value stores a new list of mapped CartProduct items in the same order.
        /// </summary>
        IList<WelneRo.Framework.Core.Services.Order.Models.OrderProduct> ICart.Products { get => new List<WelneRo.Framework.Core.Services.Order.Models.OrderProduct>((this.Products ?? new List<CartProduct>()).Select(product => product.ToDomain())); set { if (value == null) { this.Products = null; } else { var products = new List<CartProduct>(); value.ToList().ForEach(product => { products.Add(ProductMapper.ToPlatform<CartProduct>(product)); }); this.Products = products; } } }
        /// <summary>
        /// Reading returns the stored Location as is, and writing always goes through
        /// LocationMapper.
        /// </summary>
        WelneRo.Framework.Client.Services.Platform.Locations.ILocation ICart.Location { get => this.Location; set => this.Location = LocationMapper.ToPlatform<Location>(value); }
        IDeliveryInfo ICart.DeliveryInfo { get => this.DeliveryInfo; set => this.DeliveryInfo = DeliveryInfoMapper.ToPlatform<DeliveryInfo>(value); }
        /// <summary>
        /// This member is read-only through the interface, so it can only change on the Cart
        /// itself.
        /// </summary>
        ICartValidationState ICart.CartValidationState { get => this.CartValidationState; }

        /// <summary>
        /// Initializes a new instance of the Cart class.
        /// </summary>
        public Cart() { }

        /// <summary>
        /// Initializes a new instance of the Cart class.
        /// </summary>
        public Cart(string id, string earliestReadyTime, IList<TaxValue> taxes, IList<Fee> fees, IList<CartReward> appliedRewards, IList<Discount> discounts, DeliveryInfo deliveryInfo, IList<CartProduct> products, Location location, string timeWanted = default, double subtotal = default, double salesTax = default, double discount = default, double? totalFees = default, double total = default, double tip = default, Coupon coupon = default, bool restaurantOnline = default, bool isUpsellEnabled = default, bool wasUpsold = default, double customerHandoffCharge = default, int leadTimeEstimateMinutes = default, string timeMode = default, string contactNumber = default, bool allowsTip = default, string specialInstructions = default, bool isSpecialInstructionsConfigured = default, CartValidationState cartValidationState = default)
        {
            // Location, products and delivery info have no defaults and must be given, though null
            // is accepted. Any optional numbers left out become 0, and TotalFees becomes null.
            Id = id;
            TimeWanted = timeWanted;
            EarliestReadyTime = earliestReadyTime;
            Subtotal = subtotal;
            SalesTax = salesTax;
            Taxes = taxes;
            Discount = discount;
            Fees = fees;
            TotalFees = totalFees;
            Total = total;
            Tip = tip;
            Coupon = coupon;
            RestaurantOnline = restaurantOnline;
            IsUpsellEnabled = isUpsellEnabled;
            WasUpsold = wasUpsold;
            CustomerHandoffCharge = customerHandoffCharge;
            LeadTimeEstimateMinutes = leadTimeEstimateMinutes;
            TimeMode = timeMode;
            AppliedRewards = appliedRewards;
            ContactNumber = contactNumber;
            AllowsTip = allowsTip;
            Discounts = discounts;
            SpecialInstructions = specialInstructions;
            IsSpecialInstructionsConfigured = isSpecialInstructionsConfigured;
            DeliveryInfo = deliveryInfo;
            CartValidationState = cartValidationState;
            Products = products;
            Location = location;
        }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "timeWanted")]
        public string TimeWanted { get; set; }

        [JsonProperty(PropertyName = "earliestReadyTime")]
        public string EarliestReadyTime { get; set; }

        [JsonProperty(PropertyName = "subtotal")]
        public double Subtotal { get; set; }

        [JsonProperty(PropertyName = "salesTax")]
        public double SalesTax { get; set; }

        [JsonProperty(PropertyName = "taxes")]
        public IList<TaxValue> Taxes { get; set; }

        [JsonProperty(PropertyName = "discount")]
        public double Discount { get; set; }

        [JsonProperty(PropertyName = "fees")]
        public IList<Fee> Fees { get; set; }

        /// <summary>
        /// This is the only nullable total, so a missing fee total stays apart from zero.
        /// </summary>
        [JsonProperty(PropertyName = "totalFees")]
        public double? TotalFees { get; set; }

        [JsonProperty(PropertyName = "total")]
        public double Total { get; set; }

        [JsonProperty(PropertyName = "tip")]
        public double Tip { get; set; }

        [JsonProperty(PropertyName = "coupon")]
        public Coupon Coupon { get; set; }

        [JsonProperty(PropertyName = "restaurantOnline")]
        public bool RestaurantOnline { get; set; }

        [JsonProperty(PropertyName = "isUpsellEnabled")]
        public bool IsUpsellEnabled { get; set; }

        [JsonProperty(PropertyName = "wasUpsold")]
        public bool WasUpsold { get; set; }

        [JsonProperty(PropertyName = "customerHandoffCharge")]
        public double CustomerHandoffCharge { get; set; }

        [JsonProperty(PropertyName = "leadTimeEstimateMinutes")]
        public int LeadTimeEstimateMinutes { get; set; }

        [JsonProperty(PropertyName = "timeMode")]
        public string TimeMode { get; set; }

        [JsonProperty(PropertyName = "appliedRewards")]
        public IList<CartReward> AppliedRewards { get; set; }

        [JsonProperty(PropertyName = "contactNumber")]
        public string ContactNumber { get; set; }

        [JsonProperty(PropertyName = "allowsTip")]
        public bool AllowsTip { get; set; }

        [JsonProperty(PropertyName = "discounts")]
        public IList<Discount> Discounts { get; set; }

        /// <summary>
        /// Gets custom cart-level special instructions provided by api to use instead of product-level RefModItemId for
        /// OrderProduct.ModifierItemId. Can be null.
        /// </summary>
        [JsonProperty(PropertyName = "specialInstructions")]
        public string SpecialInstructions { get; set; }

        /// <summary>
        /// Gets a value indicating whether indicates how and whether to display customization options for the cart notes
        /// </summary>
        [JsonProperty(PropertyName = "isSpecialInstructionsConfigured")]
        public bool IsSpecialInstructionsConfigured { get; set; }

        [JsonProperty(PropertyName = "deliveryInfo")]
        public DeliveryInfo DeliveryInfo { get; set; }

        [JsonProperty(PropertyName = "cartValidationState")]
        public CartValidationState CartValidationState { get; set; }

        [JsonProperty(PropertyName = "products")]
        public IList<CartProduct> Products { get; set; }

        [JsonProperty(PropertyName = "location")]
        public Location Location { get; set; }
    }
}
