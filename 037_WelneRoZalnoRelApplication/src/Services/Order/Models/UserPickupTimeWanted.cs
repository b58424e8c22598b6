/*
 * Immutable pickup choice of a mode and an optional time; Json.NET builds it through the marked
 * constructor, matching parameters to property names.
 */
using System;
using WelneRo.ZalnoRel.Application.Domain.RecentOrders;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Services.Order.Models
{
    [JsonObject]
    public class UserPickupTimeWanted
    {
        [JsonConstructor]
        public UserPickupTimeWanted(TimeMode timeMode, DateTime? timeWanted)
        {
            TimeWanted = timeWanted;
            TimeMode = timeMode;
        }

        public TimeMode TimeMode { get; }

        public DateTime? TimeWanted { get; }
    }
}
