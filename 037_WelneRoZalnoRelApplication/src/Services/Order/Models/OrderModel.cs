/*
 * Holds the client-side view of an order: money totals, handoff and pickup settings, and
 * collections of products, rewards, fees, taxes and two sets of store working hours. The
 * collections live in private lists that are exposed read-only and replaced wholesale through the
 * Set methods, each of which clears before adding. GetDeliveryModeWorkingHours picks the hour set
 * that matches HandoffMode. GetTaxesAndFees and GetFees build display lines, putting a single
 * summary line built from SalesTax or ServiceFees in place of an empty itemised list.
 */
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm;
using WelneRo.Framework.Ordering;
using WelneRo.Framework.Ordering.FeeDetails;
using WelneRo.ZalnoRel.Application.Domain.RecentOrders;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.Order.Mappers;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Services.Order.Models
{
    [JsonObject]
    public class OrderModel
    {
        /// <summary>
        /// The backing lists are never reassigned; callers see them only through read-only
        /// properties and change them only through the Set methods.
        /// </summary>
        private readonly List<OrderProductModel> _products = new List<OrderProductModel>();
        /// <summary>
        /// There are two hour sets, one for the Dispatch handoff mode and one for every other mode;
        /// GetDeliveryModeWorkingHours chooses between them.
        /// </summary>
        private readonly List<WorkHours> _restaurantWorkHours = new List<WorkHours>();
        private readonly List<WorkHours> _dispatchRestaurantWorkHours = new List<WorkHours>();
        private readonly List<RewardModel> _appliedRewards = new List<RewardModel>();
        private readonly List<TaxItem> _taxes = new List<TaxItem>();
        private readonly List<FeeItem> _fees = new List<FeeItem>();

        
        public string Id { get; set; }
        
        public double Subtotal { get; set; }
        
        public double SalesTax { get; set; }
        
        public double? ServiceFees { get; set; }
        
        public double Discount { get; set; }
        
        public double Total { get; set; }
        
        public double Tip { get; set; }
        
        public bool AllowsTip { get; set; }
        
        public long RestaurantId { get; set; }
        
        /// <summary>
        /// Serialized under the JSON name DeliveryMode, and written and read by
        /// HandoffModeJsonConverter.
        /// </summary>
        [JsonProperty(PropertyName = "DeliveryMode")]
        [JsonConverter(typeof(HandoffModeJsonConverter))]
        public HandoffMode HandoffMode { get; set; }

        public IReadOnlyCollection<OrderProductModel> Products => _products;
        
        public string CurrentPickupTime { get; set; }

        public TimeMode CurrentPickupMode { get; set; }
        
        public int LeadTimeEstimateMinutes { get; set; }

        public bool RestaurantOnline { get; set; }

        public string SpecialInstructions { get; set; }

        public bool IsSpecialInstructionsAvailable { get; set; }

       
        public IReadOnlyCollection<RewardModel> AppliedRewards => _appliedRewards;
        
        public string PromoCode { get; set; }

        public StoreShortInfo RestaurantInfo { get; internal set; }

        public string EarliestReadyTime { get; set; }

        public double CustomerHandoffCharge { get; set; }

        public string DeliveryAddress { get; set; }
        
        public double MinDispatchOrderValue { get; set; }

        public IReadOnlyCollection<FeeItem> Fees => _fees;

        public IReadOnlyCollection<TaxItem> Taxes => _taxes;

        /// <summary>
        /// Replaces the whole product list. A null argument makes AddRange throw
        /// ArgumentNullException after the list has already been cleared; SetAppliedRewards,
        /// SetFees and SetTaxes behave the same way.
        /// </summary>
        public void SetProducts(IEnumerable<OrderProductModel> products)
        {
            _products.Clear();
            _products.AddRange(products);
        }

        public void SetAppliedRewards(IEnumerable<RewardModel> rewards)
        {
            _appliedRewards.Clear();
            _appliedRewards.AddRange(rewards);
        }

        /// <summary>
        /// Unlike SetProducts, this accepts null and leaves the hours empty.
        /// </summary>
        public void SetRestaurantWorkHours(IEnumerable<WorkHours> workHours)
        {
            _restaurantWorkHours.Clear();
            if (workHours != null)
            {
                _restaurantWorkHours.AddRange(workHours);
            }
        }

        public void SetDispatchRestaurantWorkHours(IEnumerable<WorkHours> workHours)
        {
            _dispatchRestaurantWorkHours.Clear();
            if (workHours != null)
            {
                _dispatchRestaurantWorkHours.AddRange(workHours);
            }
        }

        public void SetFees(IEnumerable<FeeItem> fees)
        {
            _fees.Clear();
            _fees.AddRange(fees);
        }

        public void SetTaxes(IEnumerable<TaxItem> taxes)
        {
            _taxes.Clear();
            _taxes.AddRange(taxes);
        }
        
        public IEnumerable<WorkHours> GetDeliveryModeWorkingHours()
        {
            // Only Dispatch uses the dispatch hours; every other mode falls back to the regular
            // restaurant hours.
            return HandoffMode == HandoffMode.Dispatch 
                ? _dispatchRestaurantWorkHours
                : _restaurantWorkHours;
        }

        /// <summary>
        /// Returns list of ordered taxes and fees
        /// </summary>
        public IReadOnlyCollection<FeeItem> GetTaxesAndFees()
        {
            // An empty tax list is replaced by one total line built from SalesTax.
            var tax = Taxes.Any() ? Taxes.ToList() : new List<TaxItem>
            {
                new TaxItem(Strings.OrderTotal_TotalTax, SalesTax)
            };

            // In the same way, an empty fee list becomes one total line built from ServiceFees,
            // with null counted as 0.
            var fee = Fees.Any() ? Fees.ToList() : new List<FeeItem>
            {
                new FeeItem(Strings.OrderTotal_TotalFee, string.Empty, ServiceFees ?? 0)
            };

            // Fees come first, followed by the taxes converted to FeeItem. Example: with no
            // itemised entries, ServiceFees null and SalesTax 1.5, the result is [total fee 0,
            // total tax 1.5].
            var entries = new List<FeeItem>(fee);
            entries.AddRange(tax.Select(TaxItemMapper.ToFeeItem));
        
            return entries;
        }

        /// <summary>
        /// Returns list of ordered fees
        /// </summary>
        public IReadOnlyCollection<FeeItem> GetFees()
        {
            // Uses the same fee fallback as GetTaxesAndFees but adds no taxes; when fees exist, a
            // copied list is returned.
            return !Fees.Any() ? new List<FeeItem>
            {
                new FeeItem(Strings.OrderTotal_TotalFee, string.Empty, ServiceFees ?? 0)
            } : Fees.ToList();
        }
    }
}
