namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// The cart object returned per the abstract definition, in fact base
    /// response does not have any other data in the general case of the order
    /// without a coupon that satisfies the base order limits and conditions.
    /// </summary>
    public class Cart
    {
        /// <summary>
        /// Initializes a new instance of the Cart class.
        /// </summary>
        public Cart()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the Cart class.
        /// </summary>
        public Cart(UpsellInfo upsellInfo, string id = default(string), long restaurantId = default(long), bool restaurantOnline = default(bool), string earliestReadyTime = default(string), int leadTimeEstimateMinutes = default(int), TimeMode timeMode = default(TimeMode), string pickUpTime = default(string), HandoffInfo handoffInfo = default(HandoffInfo), double minDispatchOrderValue = default(double), double customerHandoffCharge = default(double), IList<TaxValue> taxes = default(IList<TaxValue>), double salesTax = default(double), IList<Discount> discounts = default(IList<Discount>), IList<Reward> appliedRewards = default(IList<Reward>), Coupon coupon = default(Coupon), double discount = default(double), IList<Fee> fees = default(IList<Fee>), double? totalFees = default(double?), double subtotal = default(double), double total = default(double), bool allowsTip = default(bool), double tip = default(double), string contactNumber = default(string), bool isSpecialInstructionsConfigured = default(bool), string specialInstructions = default(string), CartValidationState cartValidationState = default(CartValidationState), IList<Product> products = default(IList<Product>))
        {
            // Every argument is stored as given, with no null checks and no copies of the lists.
            // upsellInfo is the only argument without a default, but null is still accepted for
            // it.
            Id = id;
            RestaurantId = restaurantId;
            RestaurantOnline = restaurantOnline;
            EarliestReadyTime = earliestReadyTime;
            LeadTimeEstimateMinutes = leadTimeEstimateMinutes;
            TimeMode = timeMode;
            PickUpTime = pickUpTime;
            HandoffInfo = handoffInfo;
            MinDispatchOrderValue = minDispatchOrderValue;
            CustomerHandoffCharge = customerHandoffCharge;
            Taxes = taxes;
            SalesTax = salesTax;
            Discounts = discounts;
            AppliedRewards = appliedRewards;
            Coupon = coupon;
            Discount = discount;
            Fees = fees;
            TotalFees = totalFees;
            Subtotal = subtotal;
            Total = total;
            AllowsTip = allowsTip;
            Tip = tip;
            UpsellInfo = upsellInfo;
            ContactNumber = contactNumber;
            IsSpecialInstructionsConfigured = isSpecialInstructionsConfigured;
            SpecialInstructions = specialInstructions;
            CartValidationState = cartValidationState;
            Products = products;
        }
    
        /// <summary>
        /// Gets or sets the cart identifier.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
    
        /// <summary>
        /// Gets or sets the identifier of the associated with order
        /// restaurant.
        /// </summary>
        [JsonProperty(PropertyName = "restaurantId")]
        public long RestaurantId { get; set; }
    
        /// <summary>
        /// Gets or sets the flag indicating if the restaurant is open for
        /// business.
        /// </summary>
        [JsonProperty(PropertyName = "restaurantOnline")]
        public bool RestaurantOnline { get; set; }
    
        /// <summary>
        /// Kept as the raw string from the service and never parsed here. Callers must parse it
        /// themselves; ReadyTime in CartValidationResult is a DateTime? instead.
        /// </summary>
        [JsonProperty(PropertyName = "earliestReadyTime")]
        public string EarliestReadyTime { get; set; }
    
        /// <summary>
        /// An int of minutes. It stays 0 both when the service sends 0 and when the field is absent
        /// from the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "leadTimeEstimateMinutes")]
        public int LeadTimeEstimateMinutes { get; set; }
    
        /// <summary>
        /// A non-nullable enum. If the field is missing, it falls back to the enum's default member
        /// rather than to null.
        /// </summary>
        [JsonProperty(PropertyName = "timeMode")]
        public TimeMode TimeMode { get; set; }
    
        /// <summary>
        /// Gets or sets date and time of order pick up, according to RFC3339.
        /// Ex. 2016-07-11T16:36:44-07:00
        /// </summary>
        [JsonProperty(PropertyName = "pickUpTime")]
        public string PickUpTime { get; set; }
    
        /// <summary>
        /// Carries the handoff mode plus at most the matching table-side, curbside or dispatch
        /// details. Any of these can be null.
        /// </summary>
        [JsonProperty(PropertyName = "handoffInfo")]
        public HandoffInfo HandoffInfo { get; set; }
    
        /// <summary>
        /// Gets or sets the minimum dispatch order value required for a
        /// delivery order. This would only be present for delivery carts.
        /// </summary>
        [JsonProperty(PropertyName = "minDispatchOrderValue")]
        public double MinDispatchOrderValue { get; set; }
    
        /// <summary>
        /// Gets or sets the customer pay handoff charge.
        /// </summary>
        [JsonProperty(PropertyName = "customerHandoffCharge")]
        public double CustomerHandoffCharge { get; set; }
    
        /// <summary>
        /// Per-tax breakdown. SalesTax below holds the summed amount, so the two should agree when
        /// both are present.
        /// </summary>
        [JsonProperty(PropertyName = "taxes")]
        public IList<TaxValue> Taxes { get; set; }
    
        /// <summary>
        /// Gets or sets total monetary amount collected from taxes.
        /// </summary>
        [JsonProperty(PropertyName = "salesTax")]
        public double SalesTax { get; set; }
    
        /// <summary>
        /// Individual discount entries. Discount below carries their sum, so read the total from
        /// there rather than adding up this list.
        /// </summary>
        [JsonProperty(PropertyName = "discounts")]
        public IList<Discount> Discounts { get; set; }
    
        /// <summary>
        /// Rewards already applied to this cart. The rewards a customer could still use are in
        /// CartLoyaltyInfo.
        /// </summary>
        [JsonProperty(PropertyName = "appliedRewards")]
        public IList<Reward> AppliedRewards { get; set; }
    
        /// <summary>
        /// Gets or sets the information about applied coupon, if the order
        /// contains some applied coupon.
        /// </summary>
        [JsonProperty(PropertyName = "coupon")]
        public Coupon Coupon { get; set; }
    
        /// <summary>
        /// Gets or sets the sum value of all available discounts.
        /// </summary>
        [JsonProperty(PropertyName = "discount")]
        public double Discount { get; set; }
    
        /// <summary>
        /// Individual fees. Their sum is in TotalFees.
        /// </summary>
        [JsonProperty(PropertyName = "fees")]
        public IList<Fee> Fees { get; set; }
    
        /// <summary>
        /// Gets or sets total monetary amount collected from fees.
        /// </summary>
        [JsonProperty(PropertyName = "totalFees")]
        public double? TotalFees { get; set; }
    
        /// <summary>
        /// Gets or sets order subtotal with the following formula: subtotal =
        /// discountedSubtotal - discount + totalFees + salesTax +
        /// customerHandoffCharge
        /// </summary>
        [JsonProperty(PropertyName = "subtotal")]
        public double Subtotal { get; set; }
    
        /// <summary>
        /// Gets or sets the total amount, without tip.
        /// </summary>
        [JsonProperty(PropertyName = "total")]
        public double Total { get; set; }
    
        /// <summary>
        /// Whether a tip can be given on this cart. Tip is a separate amount and is not part of
        /// Total.
        /// </summary>
        [JsonProperty(PropertyName = "allowsTip")]
        public bool AllowsTip { get; set; }
    
        /// <summary>
        /// A plain double with no range check. Total does not include it.
        /// </summary>
        [JsonProperty(PropertyName = "tip")]
        public double Tip { get; set; }
    
        /// <summary>
        /// Gets or sets the information which catergories and products are
        /// available for upsell.
        /// </summary>
        [JsonProperty(PropertyName = "upsellInfo")]
        public UpsellInfo UpsellInfo { get; set; }
    
        /// <summary>
        /// Gets or sets phone number to be called by driver in case of delivery
        /// order.
        /// </summary>
        [JsonProperty(PropertyName = "contactNumber")]
        public string ContactNumber { get; set; }
    
        /// <summary>
        /// Gets or sets whether special instructions are configured for the
        /// order.
        /// </summary>
        [JsonProperty(PropertyName = "isSpecialInstructionsConfigured")]
        public bool IsSpecialInstructionsConfigured { get; set; }
    
        /// <summary>
        /// Gets or sets the special instructions for the order.
        /// </summary>
        [JsonProperty(PropertyName = "specialInstructions")]
        public string SpecialInstructions { get; set; }
    
        /// <summary>
        /// May be null if the service omits it. Check for null before reading IsValid.
        /// </summary>
        [JsonProperty(PropertyName = "cartValidationState")]
        public CartValidationState CartValidationState { get; set; }
    
        /// <summary>
        /// The cart's line items. Null and an empty list are both possible and are not normalized.
        /// </summary>
        [JsonProperty(PropertyName = "products")]
        public IList<Product> Products { get; set; }    
    }
}
