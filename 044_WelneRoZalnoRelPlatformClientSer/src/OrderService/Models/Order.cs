namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Represents an order.
    /// </summary>
    public class Order
    {
        /// <summary>
        /// Initializes a new instance of the Order class.
        /// </summary>
        public Order()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the Order class.
        /// </summary>
        public Order(string id = default(string), long restaurantId = default(long), OrderStatus status = default(OrderStatus), double subtotal = default(double), double salesTax = default(double), IList<TaxValue> taxes = default(IList<TaxValue>), double total = default(double), TimeMode timeMode = default(TimeMode), string billingAccountId = default(string), IList<string> billingAccountIds = default(IList<string>), DeliveryAddress deliveryAddress = default(DeliveryAddress), double discount = default(double), IList<Discount> discounts = default(IList<Discount>), string timePlaced = default(string), string readyTime = default(string), DeliveryMode deliveryMode = default(DeliveryMode), double customerHandoffCharge = default(double), IList<OrderProduct> products = default(IList<OrderProduct>), IList<OrderProduct> unavailableProducts = default(IList<OrderProduct>))
        {
            // Every argument is optional and stored as given. Nothing here checks that the amounts
            // add up.
            Id = id;
            RestaurantId = restaurantId;
            Status = status;
            Subtotal = subtotal;
            SalesTax = salesTax;
            Taxes = taxes;
            Total = total;
            TimeMode = timeMode;
            BillingAccountId = billingAccountId;
            BillingAccountIds = billingAccountIds;
            DeliveryAddress = deliveryAddress;
            Discount = discount;
            Discounts = discounts;
            // TimePlaced and ReadyTime stay as raw RFC3339 strings and are not parsed into dates.
            TimePlaced = timePlaced;
            ReadyTime = readyTime;
            DeliveryMode = deliveryMode;
            CustomerHandoffCharge = customerHandoffCharge;
            Products = products;
            // Null means unavailable products were not ignored. When they were ignored, this list
            // holds them.
            UnavailableProducts = unavailableProducts;
        }
    
        /// <summary>
        /// Gets or sets the order identifier.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
    
        /// <summary>
        /// Gets or sets the identifier of the associated with order restaurant.
        /// </summary>
        [JsonProperty(PropertyName = "restaurantId")]
        public long RestaurantId { get; set; }
    
        /// <summary>
        /// A non-nullable enum, so a missing status reads as its default member.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public OrderStatus Status { get; set; }
    
        /// <summary>
        /// Gets or sets the order subtotal with the following formula: subtotal
        /// = discountedSubtotal - discount + totalFees + salesTax +
        /// customerHandoffCharge
        /// </summary>
        [JsonProperty(PropertyName = "subtotal")]
        public double Subtotal { get; set; }
    
        /// <summary>
        /// Gets or sets total monetary amount collected from taxes.
        /// </summary>
        [JsonProperty(PropertyName = "salesTax")]
        public double SalesTax { get; set; }
    
        [JsonProperty(PropertyName = "taxes")]
        public IList<TaxValue> Taxes { get; set; }
    
        /// <summary>
        /// Gets or sets the total amount, without tip.
        /// </summary>
        [JsonProperty(PropertyName = "total")]
        public double Total { get; set; }
    
        [JsonProperty(PropertyName = "timeMode")]
        public TimeMode TimeMode { get; set; }
    
        [JsonProperty(PropertyName = "billingAccountId")]
        public string BillingAccountId { get; set; }
    
        /// <summary>
        /// Carries the full set of billing accounts. BillingAccountId is a single id kept next to
        /// it, and nothing here makes the two agree.
        /// </summary>
        [JsonProperty(PropertyName = "billingAccountIds")]
        public IList<string> BillingAccountIds { get; set; }
    
        /// <summary>
        /// Gets or sets the delivery address, if this is a delivery order.
        /// </summary>
        [JsonProperty(PropertyName = "deliveryAddress")]
        public DeliveryAddress DeliveryAddress { get; set; }
    
        /// <summary>
        /// Gets or sets the total discount.
        /// </summary>
        [JsonProperty(PropertyName = "discount")]
        public double Discount { get; set; }
    
        [JsonProperty(PropertyName = "discounts")]
        public IList<Discount> Discounts { get; set; }
    
        /// <summary>
        /// Gets or sets timestamp of order placement, according to RFC3339.
        /// Ex. 2016-07-11T16:36:44-07:00
        /// </summary>
        [JsonProperty(PropertyName = "timePlaced")]
        public string TimePlaced { get; set; }
    
        /// <summary>
        /// Gets or sets for asap orders, this is the time that the order should
        /// be ready.
        /// </summary>
        [JsonProperty(PropertyName = "readyTime")]
        public string ReadyTime { get; set; }
    
        [JsonProperty(PropertyName = "deliveryMode")]
        public DeliveryMode DeliveryMode { get; set; }
    
        /// <summary>
        /// Gets or sets handoff charge for non-pickup orders.
        /// </summary>
        [JsonProperty(PropertyName = "customerHandoffCharge")]
        public double CustomerHandoffCharge { get; set; }
    
        [JsonProperty(PropertyName = "products")]
        public IList<OrderProduct> Products { get; set; }
    
        /// <summary>
        /// Gets or sets the array of unavailable products if they are ignored,
        /// otherwise it is null.
        /// </summary>
        [JsonProperty(PropertyName = "unavailableProducts")]
        public IList<OrderProduct> UnavailableProducts { get; set; }
    }
}
