using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WelneRo.Framework.ApiClient.Platform.Api.Models;

namespace WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models
{
    /// <summary>
    /// Date parts kept separately and each nullable, so a partial date such as day and month
    /// without a year can be represented.
    /// </summary>
    public class CustomDate : ICustomDate {
        /// <summary>
        /// Initializes a new instance of the CustomDate class.
        /// </summary>
        public CustomDate() { }

        /// <summary>
        /// Initializes a new instance of the CustomDate class.
        /// </summary>
        public CustomDate(int? day = default(int?), int? month = default(int?), int? year = default(int?))
        {
            // The parts are not validated. Day 31 with month 2 is stored as given.
            Day = day;
            Month = month;
            Year = year;
        }

        [JsonProperty(PropertyName = "day")]
        public int? Day { get; set; }

        [JsonProperty(PropertyName = "month")]
        public int? Month { get; set; }

        [JsonProperty(PropertyName = "year")]
        public int? Year { get; set; }

    }
}
