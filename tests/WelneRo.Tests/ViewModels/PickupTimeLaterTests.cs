/*
 * Checks that the later pickup time view model proposes a time on the store's clock, not the
 * device's. A closed store gets its next opening plus the lead time and one minute, and an open
 * store gets the store's own now plus the same. LaterRequestFor builds a pickup-window order
 * around a location with the given status and hours, hands it to the view model through Init, and
 * returns the request the view model would send.
 */
using System;
using System.Linq;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderPickupTime;
using WelneRo.Framework.Presentation.Views.Ordering.PickupTime;
using Xunit;

namespace WelneRo.Tests.ViewModels
{
    public class PickupTimeLaterTests
    {
        private const int LeadTimeMinutes = 15;

        [Fact]
        public void A_closed_store_offers_its_next_opening_plus_the_lead_time_and_one_minute()
        {
            // Open only two days from now (store time), 09:00 to 17:00.
            var storeToday = new LocationInfo(1, "Store", "1 Main St").LocationDateTime.Date;
            var openingDay = storeToday.AddDays(2);
            var request = LaterRequestFor(LocationStatusType.Closed, new DayWorkHours(openingDay.DayOfWeek, TimeSpan.FromHours(9), TimeSpan.FromHours(17)));

            // With the opening at 09:00 and a 15-minute lead time, the expected value is 09:16 on
            // the opening day.
            Assert.Equal(openingDay.AddHours(9).AddMinutes(LeadTimeMinutes + 1), request.DemandedWhen);
        }

        [Fact]
        public void An_open_store_offers_its_own_clock_now_plus_the_lead_time_and_one_minute()
        {
            // Open around the clock every day, in a time zone far from the device's.
            var allDay = Enum.GetValues<DayOfWeek>().Select(day => new DayWorkHours(day, TimeSpan.Zero, TimeSpan.Zero)).ToArray();
            var request = LaterRequestFor(LocationStatusType.Open, allDay);

            var storeNow = DateTimeOffset.UtcNow.ToOffset(TimeSpan.FromHours(-10)).DateTime;
            // The request is read before storeNow, so the expected store now plus 16 minutes falls
            // inside this window, with a minute's slack on either side.
            Assert.InRange(request.DemandedWhen, storeNow.AddMinutes(LeadTimeMinutes), storeNow.AddMinutes(LeadTimeMinutes + 2));
        }

        private static SetPickupTimeRequest LaterRequestFor(LocationStatusType status, params DayWorkHours[] workingHours)
        {
            // The -10 here matches the -10 hour offset that the open-store test converts UTC to.
            var locationInfo = new LocationInfo(1, null, "Store", null, null, "1 Main St", null, null, null, null, null, -10, workingHours, null, null);
            var amenities = new LocationAmenities(false, 3, false, false, null, false, 0, false, false, true, false, true, false, false, false, false);
            var order = new Order(new OrderProduct[0], new OrderReward[0], null)
            {
                Id = "basket-1",
                LeadTimeEstimateMinutes = LeadTimeMinutes,
                RestaurantInfo = locationInfo,
                Location = new Location(locationInfo, amenities, null, status, null, true, null, null),
                DeliveryInfo = new DeliveryInfo(DeliveryMode.PickUpWindow)
            };

            // Init must come before GetPickupTimeRequest, since it is the only place the order
            // reaches the view model. Both constructor arguments are null, so this path must not
            // use them.
            var later = new PickupTimeLaterViewModel(null, null);
            later.Init(order);
            return later.GetPickupTimeRequest();
        }
    }
}
