using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Locations;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Opening and closing time of a location on one day of the week.
    /// </summary>
    public class WorkHours : IWorkHours
    {
        /// <summary>
        /// Initializes a new instance of the WorkHours class.
        /// </summary>
        public WorkHours()
        {
        }

        [JsonProperty(PropertyName = "dayOfWeek")]
        public string DayOfWeek { get; set; }

        [JsonProperty(PropertyName = "open")]
        public string Open { get; set; }

        [JsonProperty(PropertyName = "close")]
        public string Close { get; set; }
    }
}
