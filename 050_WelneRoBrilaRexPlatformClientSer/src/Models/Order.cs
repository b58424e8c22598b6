/*
 * Carries an order as exchanged with the platform API and presents it through IOrder, converting
 * between platform models and framework types on each access. Scalar fields such as totals and
 * status pass straight through, while the explicit IOrder members translate location info,
 * delivery address, taxes, discounts and product lists using mapper and extension methods. The
 * list getters build a new list on every read, so adding or removing entries in a returned list
 * never changes the stored one. The setters replace the stored field outright. Validate checks
 * only the delivery address, and only when one is present.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// The public properties use platform model types for JSON binding, while IOrder sees framework
    /// types through the explicit members further down.
    /// </summary>
    public class Order : IOrder
    {
        /// <summary>
        /// Gets or sets id.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        /// <summary>
        /// Gets or sets orderNumber.
        /// </summary>
        [JsonProperty(PropertyName = "orderNumber")]
        public string OrderNumber { get; set; }
        /// <summary>
        /// Gets or sets locationInfo.
        /// </summary>
        [JsonProperty(PropertyName = "locationInfo")]
        public OrderLocationInfo LocationInfo { get; set; }
        /// <summary>
        /// Gets or sets status.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }
        /// <summary>
        /// Gets or sets arrivalStatus.
        /// </summary>
        [JsonProperty(PropertyName = "arrivalStatus")]
        public string ArrivalStatus { get; set; }
        /// <summary>
        /// Gets or sets subtotal.
        /// </summary>
        [JsonProperty(PropertyName = "subtotal")]
        public double Subtotal { get; set; }
        /// <summary>
        /// Gets or sets salesTax.
        /// </summary>
        [JsonProperty(PropertyName = "salesTax")]
        public double SalesTax { get; set; }
        /// <summary>
        /// Gets or sets taxes.
        /// </summary>
        [JsonProperty(PropertyName = "taxes")]
        public IList<TaxValue> Taxes { get; set; }
        /// <summary>
        /// Gets or sets total.
        /// </summary>
        [JsonProperty(PropertyName = "total")]
        public double Total { get; set; }
        /// <summary>
        /// Gets or sets timeMode.
        /// </summary>
        [JsonProperty(PropertyName = "timeMode")]
        public string TimeMode { get; set; }
        /// <summary>
        /// Gets or sets billingAccountId.
        /// </summary>
        [JsonProperty(PropertyName = "billingAccountId")]
        public string BillingAccountId { get; set; }
        /// <summary>
        /// Gets or sets billingAccountIds.
        /// </summary>
        [JsonProperty(PropertyName = "billingAccountIds")]
        public IList<string> BillingAccountIds { get; set; }
        /// <summary>
        /// Gets or sets deliveryAddress.
        /// </summary>
        [JsonProperty(PropertyName = "deliveryAddress")]
        public DeliveryAddress DeliveryAddress { get; set; }
        /// <summary>
        /// Gets or sets discount.
        /// </summary>
        [JsonProperty(PropertyName = "discount")]
        public double Discount { get; set; }
        /// <summary>
        /// Gets or sets discounts.
        /// </summary>
        [JsonProperty(PropertyName = "discounts")]
        public IList<Discount> Discounts { get; set; }
        /// <summary>
        /// Gets or sets timePlaced.
        /// </summary>
        [JsonProperty(PropertyName = "timePlaced")]
        public string TimePlaced { get; set; }
        /// <summary>
        /// Gets or sets readyTime.
        /// </summary>
        [JsonProperty(PropertyName = "readyTime")]
        public string ReadyTime { get; set; }
        /// <summary>
        /// Gets or sets deliveryMode.
        /// </summary>
        [JsonProperty(PropertyName = "deliveryMode")]
        public string DeliveryMode { get; set; }
        /// <summary>
        /// Gets or sets customerHandoffCharge.
        /// </summary>
        [JsonProperty(PropertyName = "customerHandoffCharge")]
        public double CustomerHandoffCharge { get; set; }
        /// <summary>
        /// Gets or sets products.
        /// </summary>
        [JsonProperty(PropertyName = "products")]
        public IList<OrderProduct> Products { get; set; }
        /// <summary>
        /// Gets or sets unavailableProducts.
        /// </summary>
        [JsonProperty(PropertyName = "unavailableProducts")]
        public IList<OrderProduct> UnavailableProducts { get; set; }

        /// <summary>
        /// Each read runs OrderLocationInfoMapper.ToFramework on the stored value, and each write
        /// runs ToPlatform&lt;OrderLocationInfo&gt;, so the framework object is rebuilt on every
        /// access rather than cached.
        /// </summary>
        WelneRo.Framework.Core.Services.Order.Models.OrderLocationInfo IOrder.LocationInfo
        {
            get { return OrderLocationInfoMapper.ToFramework(LocationInfo); }
            set => LocationInfo = OrderLocationInfoMapper.ToPlatform<OrderLocationInfo>(value);
        }

        IList<ITaxValue> IOrder.Taxes
        {
            // Copies references into a new List<ITaxValue>, so the list is fresh but its TaxValue
            // entries are the stored objects. A null Taxes reads as null.
            get { return Taxes == null ? null : new List<ITaxValue>(Taxes); }
            // A null input stores null. Otherwise each entry is mapped with
            // TaxValueMapper.ToPlatform<TaxValue> in input order, so two ITaxValue entries give a
            // two-entry List<TaxValue>.
            set => Taxes = value?.Select(TaxValueMapper.ToPlatform<TaxValue>).ToList();
        }

        WelneRo.Framework.Core.Services.Order.Models.DeliveryAddress IOrder.DeliveryAddress
        {
            // Converts on every read, just as the location info does, so two reads return two
            // separately built framework addresses.
            get { return DeliveryAddressMapper.ToFramework(DeliveryAddress); }
            set => DeliveryAddress = DeliveryAddressMapper.ToPlatform<DeliveryAddress>(value);
        }

        IList<OrderDiscount> IOrder.Discounts
        {
            get { return Discounts == null ? null : new List<OrderDiscount>(Discounts.Select(a => a.ToDomain())); }
            set
            {
                // A null input clears the stored discounts instead of keeping the old ones, and
                // the early return skips building an empty list.
                if (value == null)
                {
                    Discounts = null;
                    return;
                }
                var discounts = new List<Discount>();
                // ToList takes a snapshot of the input first, then each entry is converted with
                // ToPlatform<Discount> in order. Three OrderDiscount entries give a three-entry
                // List<Discount>.
                value.ToList().ForEach(a =>
                {
                    discounts.Add(a.ToPlatform<Discount>());
                });
                // The field is assigned only after every entry has converted. If a conversion
                // throws, Discounts keeps its previous value.
                Discounts = discounts;
            }
        }

        IList<RecentProduct> IOrder.Products
        {
            // Each stored OrderProduct becomes a RecentProduct through ToFramework, in stored
            // order. A null list reads as null.
            get { return Products == null ? null : new List<RecentProduct>(Products.Select(a => a.ToFramework())); }
            set
            {
                // Follows the same null, conversion and late-assignment rules as Discounts, so a
                // failed conversion leaves Products unchanged.
                if (value == null)
                {
                    Products = null;
                    return;
                }
                var products = new List<OrderProduct>();
                value.ToList().ForEach(a =>
                {
                    products.Add(a.ToPlatform<OrderProduct>());
                });
                Products = products;
            }
        }

        IList<RecentProduct> IOrder.UnavailableProducts
        {
            // UnavailableProducts uses the same OrderProduct-to-RecentProduct conversion as
            // Products but is stored in its own field. Setting one never affects the other.
            get { return UnavailableProducts == null ? null : new List<RecentProduct>(UnavailableProducts.Select(a => a.ToFramework())); }
            set
            {
                if (value == null)
                {
                    UnavailableProducts = null;
                    return;
                }
                var products = new List<OrderProduct>();
                value.ToList().ForEach(a =>
                {
                    products.Add(a.ToPlatform<OrderProduct>());
                });
                UnavailableProducts = products;
            }
        }

        /// <summary>
        /// Leaves every field at its default: null references and zero amounts. Newtonsoft.Json
        /// uses a public parameterless constructor when one exists and then fills the properties by
        /// their JSON names.
        /// </summary>
        public Order() { }

        /// <summary>
        /// Every parameter is optional, and the arguments are stored exactly as given. Lists passed
        /// in are kept by reference, not copied, so later changes to the caller's list show through
        /// this order.
        /// </summary>
        public Order(
            string id = default(string), 
            string orderNumber = default(string), 
            OrderLocationInfo locationInfo = default(OrderLocationInfo), 
            string status = default(string), 
            string arrivalStatus = default(string), 
            double subtotal = default(double), 
            double salesTax = default(double), 
            IList<TaxValue> taxes = default(IList<TaxValue>), 
            double total = default(double), 
            string timeMode = default(string), 
            string billingAccountId = default(string), 
            IList<string> billingAccountIds = default(IList<string>), 
            DeliveryAddress deliveryAddress = default(DeliveryAddress), 
            double discount = default(double), 
            IList<Discount> discounts = default(IList<Discount>), 
            string timePlaced = default(string), 
            string readyTime = default(string), 
            string deliveryMode = default(string), 
            double customerHandoffCharge = default(double), 
            IList<OrderProduct> products = default(IList<OrderProduct>), 
            IList<OrderProduct> unavailableProducts = default(IList<OrderProduct>)
        )
        {
            Id = id;
            OrderNumber = orderNumber;
            LocationInfo = locationInfo;
            Status = status;
            ArrivalStatus = arrivalStatus;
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
            TimePlaced = timePlaced;
            ReadyTime = readyTime;
            DeliveryMode = deliveryMode;
            CustomerHandoffCharge = customerHandoffCharge;
            Products = products;
            UnavailableProducts = unavailableProducts;
        }

        /// <summary>
        /// A null DeliveryAddress passes, because the null-conditional call is skipped. When an
        /// address is present, its own Validate decides, and any exception it throws reaches the
        /// caller. No other field is checked here.
        /// </summary>
        public virtual void Validate()
        {
           DeliveryAddress?.Validate();
        }
    }
}
