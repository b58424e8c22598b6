/*
 * Holds the cart in the form the platform's JSON uses and exposes it to framework code through
 * ICart. Public properties carry that JSON shape under the camelCase names in their JsonProperty
 * attributes. The explicit ICart members convert on each access: list getters build new framework
 * or interface lists, and setters pass each incoming item through a mapper into the platform type
 * before storing it. The constructors do not call Validate, so callers must run it themselves.
 * Validate requires the nine values that the full constructor takes without defaults, then asks
 * any nested coupon and delivery info to validate themselves.
 */
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models {

    using System.Linq;
    using WelneRo.Framework.Client.Services.Platform.Locations;
    using WelneRo.Framework.Client.Services.Platform.Ordering;
    using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
    using Microsoft.Rest;
    using Newtonsoft.Json;
    
    public class Cart : ICart
    {

        /// <summary>
        /// Neither this nor IsSpecialInstructionsConfigured has a JsonProperty name, and neither
        /// constructor sets them, so they start as null and false.
        /// </summary>
        public string SpecialInstructions { get; set; }
        public bool IsSpecialInstructionsConfigured { get; set; }

        /// Interface members
        System.Collections.Generic.IList<ITaxValue> ICart.Taxes
        {
            // Copies Taxes into a new list, so adding to the returned list never changes the cart;
            // a null Taxes reads as null.
            get => Taxes == null ? null : new System.Collections.Generic.List<ITaxValue>(Taxes);
            // Each incoming tax is mapped to a platform TaxValue. The ?. keeps a null list null,
            // and Validate later rejects it.
            set => Taxes = value?.Select(TaxValueMapper.ToPlatform<TaxValue>).ToList();
        }

        System.Collections.Generic.IList<IFee> ICart.Fees
        {
            // Same copy rule as taxes: the caller gets a new list, and a null Fees reads as null.
            get => Fees == null ? null : new System.Collections.Generic.List<IFee>(Fees);
            // Fees are mapped item by item like taxes, and a null list is stored as null.
            set => Fees = value?.Select(FeeMapper.ToPlatform<Fee>).ToList();
        }

        ICoupon ICart.Coupon
        {
            // Returns the stored Coupon object itself rather than a copy, so changes made through
            // ICoupon reach this cart.
            get => Coupon;
            // The incoming coupon goes through CouponMapper, so the property holds the platform
            // Coupon type whatever ICoupon implementation the caller passed.
            set => Coupon = CouponMapper.ToPlatform<Coupon>(value);
        }

        /// <summary>
        /// Has no JsonProperty attribute and is not set by either constructor; the constructor's
        /// locationOnline value goes to LocationOnline instead.
        /// </summary>
        public bool RestaurantOnline { get; set; }

        /// <summary>
        /// Like RestaurantOnline, this is set only through the property; the constructor's timeMode
        /// goes to TimeMode, not here.
        /// </summary>
        public string DeliveryMode { get; set; }

        /// Interface members
        System.Collections.Generic.IList<WelneRo.Framework.Core.Services.Order.Models.OrderReward> ICart.AppliedRewards
        {
            // Builds a new framework list on each read; a null AppliedRewards reads as empty, as
            // the framework Order needs a list.
            get => (AppliedRewards ?? new System.Collections.Generic.List<CartReward>()).Select(x => RewardMapper.ToFramework(x)).ToList();
            // Writes map each framework reward to a platform CartReward with CartRewardMapper,
            // while reads use RewardMapper. Assigning null stores null, yet the getter then
            // reports an empty list and Validate throws.
            set
            {
                if (value == null)
                {
                    AppliedRewards = null;
                }
                else
                {
                    var appliedRewards = new System.Collections.Generic.List<CartReward>();
                    // ToList takes a snapshot, so the loop runs over the items as they were at
                    // assignment and keeps their order.
                    value.ToList().ForEach(reward => appliedRewards.Add(WelneRo.Framework.Client.Services.Platform.Ordering.Models.CartRewardMapper.ToPlatform<CartReward>(reward)));
                    AppliedRewards = appliedRewards;
                }
            }
        }

        /// Interface members
        System.Collections.Generic.IList<WelneRo.Framework.Core.Services.Order.Models.OrderDiscount> ICart.Discounts
        {
            // Converted on each read, so edits to the returned list are not written back; a null
            // Discounts reads as null.
            get => Discounts?.Select(discount => DiscountMapper.ToDomain(discount)).ToList();
            // Null stays null here, and Validate throws on it. Otherwise each framework discount
            // is mapped into a new platform list, so the caller's list is not kept.
            set
            {
                if (value == null)
                {
                    Discounts = null;
                }
                else
                {
                    var discounts = new System.Collections.Generic.List<Discount>();
                    value.ToList().ForEach(discount => discounts.Add(DiscountMapper.ToPlatform<Discount>(discount)));
                    Discounts = discounts;
                }
            }
        }

        /// Interface members
        System.Collections.Generic.IList<WelneRo.Framework.Core.Services.Order.Models.OrderProduct> ICart.Products
        {
            // A fresh domain list on each read; changing it leaves Products as it was. A null
            // Products reads as empty, as the framework Order needs a list.
            get => (Products ?? new System.Collections.Generic.List<CartProduct>()).Select(product => ProductMapper.ToDomain(product)).ToList();
            // The stored list is always a new one built from the caller's items, so later edits to
            // the passed list do not reach the cart. Null is stored as null.
            set
            {
                if (value == null)
                {
                    Products = null;
                }
                else
                {
                    var products = new System.Collections.Generic.List<CartProduct>();
                    // Example: assigning two framework products yields a two-item CartProduct list
                    // in the same order.
                    value.ToList().ForEach(product => products.Add(ProductMapper.ToPlatform<CartProduct>(product)));
                    Products = products;
                }
            }
        }

        ILocation ICart.Location
        {
            get => Location;
            // The location is mapped to a platform Location before storing; reads return the
            // stored object unchanged.
            set => Location = LocationMapper.ToPlatform<Location>(value);
        }

        /// Interface members
        IDeliveryInfo ICart.DeliveryInfo
        {
            get => DeliveryInfo;
            // Follows the same pattern as Location: mapped on write and returned as stored on
            // read.
            set => DeliveryInfo = DeliveryInfoMapper.ToPlatform<DeliveryInfo>(value);
        }

        /// Interface members
        ICartValidationState ICart.CartValidationState
        {
            // Read-only through ICart; only the public CartValidationState property or the
            // constructor can set it.
            get => CartValidationState;
        }

        public Cart()
        {
        }

        /// <summary>
        /// The nine parameters without defaults are the ones Validate requires, but nothing here
        /// checks them. Lists are stored by reference, so changes made through the caller's
        /// variables show up in the cart.
        /// </summary>
        public Cart(string id, string earliestReadyTime, System.Collections.Generic.IList<TaxValue> taxes, System.Collections.Generic.IList<Fee> fees, System.Collections.Generic.IList<CartReward> appliedRewards, System.Collections.Generic.IList<Discount> discounts, DeliveryInfo deliveryInfo, System.Collections.Generic.IList<CartProduct> products, Location location, string timeWanted = null, double subtotal = 0d, double salesTax = 0d, double discount = 0d, double? totalFees = default(double?), double total = 0d, double tip = 0d, Coupon coupon = null, bool locationOnline = false, bool isUpsellEnabled = false, bool wasUpsold = false, double customerHandoffCharge = 0d, int leadTimeEstimateMinutes = 0, string timeMode = null, string contactNumber = null, bool allowsTip = false, CartValidationState cartValidationState = null)
        {
            Id = id;
            TimeWanted = timeWanted;
            EarliestReadyTime = earliestReadyTime;
            Subtotal = subtotal;
            SalesTax = salesTax;
            Taxes = taxes;
            Discount = discount;
            Fees = fees;
            // TotalFees defaults to null rather than 0, so a missing total and a zero total stay
            // distinct.
            TotalFees = totalFees;
            Total = total;
            Tip = tip;
            Coupon = coupon;
            LocationOnline = locationOnline;
            IsUpsellEnabled = isUpsellEnabled;
            WasUpsold = wasUpsold;
            CustomerHandoffCharge = customerHandoffCharge;
            LeadTimeEstimateMinutes = leadTimeEstimateMinutes;
            TimeMode = timeMode;
            AppliedRewards = appliedRewards;
            ContactNumber = contactNumber;
            AllowsTip = allowsTip;
            Discounts = discounts;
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
        public System.Collections.Generic.IList<TaxValue> Taxes { get; set; }

        [JsonProperty(PropertyName = "discount")]
        public double Discount { get; set; }

        [JsonProperty(PropertyName = "fees")]
        public System.Collections.Generic.IList<Fee> Fees { get; set; }

        [JsonProperty(PropertyName = "totalFees")]
        public double? TotalFees { get; set; }

        [JsonProperty(PropertyName = "total")]
        public double Total { get; set; }

        [JsonProperty(PropertyName = "tip")]
        public double Tip { get; set; }

        [JsonProperty(PropertyName = "coupon")]
        public Coupon Coupon { get; set; }

        [JsonProperty(PropertyName = "locationOnline")]
        public bool LocationOnline { get; set; }

        [JsonProperty(PropertyName = "isUpsellEnabled")]
        public bool IsUpsellEnabled { get; set; }

        [JsonProperty(PropertyName = "wasUpsold")]
        public bool WasUpsold { get; set; }

        [JsonProperty(PropertyName = "customerHandoffCharge")]
        public double CustomerHandoffCharge { get; set; }

        /// <summary>
        /// Defaults to 0 when the JSON omits it, since an int cannot be null.
        /// </summary>
        [JsonProperty(PropertyName = "leadTimeEstimateMinutes")]
        public int LeadTimeEstimateMinutes { get; set; }

        [JsonProperty(PropertyName = "timeMode")]
        public string TimeMode { get; set; }

        [JsonProperty(PropertyName = "appliedRewards")]
        public System.Collections.Generic.IList<CartReward> AppliedRewards { get; set; }

        [JsonProperty(PropertyName = "contactNumber")]
        public string ContactNumber { get; set; }

        [JsonProperty(PropertyName = "allowsTip")]
        public bool AllowsTip { get; set; }

        [JsonProperty(PropertyName = "discounts")]
        public System.Collections.Generic.IList<Discount> Discounts { get; set; }

        [JsonProperty(PropertyName = "deliveryInfo")]
        public DeliveryInfo DeliveryInfo { get; set; }

        /// <summary>
        /// Validate does not check this value, so it may be null.
        /// </summary>
        [JsonProperty(PropertyName = "cartValidationState")]
        public CartValidationState CartValidationState { get; set; }

        [JsonProperty(PropertyName = "products")]
        public System.Collections.Generic.IList<CartProduct> Products { get; set; }

        [JsonProperty(PropertyName = "location")]
        public Location Location { get; set; }

        /// <summary>
        /// Throws a ValidationException naming the first null required property, in the fixed order
        /// Id, EarliestReadyTime, Taxes, Fees, AppliedRewards, Discounts, DeliveryInfo, Products,
        /// Location. For example, a cart from the parameterless constructor fails on Id. Empty
        /// lists pass, and the items inside the lists are not validated here.
        /// </summary>
        public virtual void Validate()
        {
            if (Id == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Id");
            }
            if (EarliestReadyTime == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "EarliestReadyTime");
            }
            if (Taxes == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Taxes");
            }
            if (Fees == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Fees");
            }
            if (AppliedRewards == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "AppliedRewards");
            }
            if (Discounts == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Discounts");
            }
            if (DeliveryInfo == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "DeliveryInfo");
            }
            if (Products == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Products");
            }
            if (Location == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Location");
            }
            // Coupon is optional, so it is validated only when present.
            if (Coupon != null)
            {
                Coupon.Validate();
            }
            // DeliveryInfo validates its own fields once the required-field checks above have
            // passed.
            if (DeliveryInfo != null)
            {
                DeliveryInfo.Validate();
            }
        }
    }
}
