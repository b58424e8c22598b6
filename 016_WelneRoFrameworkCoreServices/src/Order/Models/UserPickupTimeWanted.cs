/*
 * Immutable time mode with an optional wanted time.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    [JsonObject]
    public class UserPickupTimeWanted
    {
        /// <summary>
        /// Json.NET calls this constructor to fill the get-only properties, matching parameters to
        /// properties by name.
        /// </summary>
        [JsonConstructor]
        public UserPickupTimeWanted(TimeMode timeMode, DateTime? timeWanted)
        {
            TimeMode = timeMode;
            TimeWanted = timeWanted;
        }

        public TimeMode TimeMode { get; }

        public DateTime? TimeWanted { get; }
    }
}
