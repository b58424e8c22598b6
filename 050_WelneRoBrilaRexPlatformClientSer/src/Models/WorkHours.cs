using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Opening period for one day. Open and Close are raw strings that are never parsed or compared
    /// here.
    /// </summary>
    public class WorkHours : WelneRo.Framework.Client.Services.Platform.Locations.IWorkHours
    {
        /// <summary> Initializes a new instance of the WorkHours class. </summary>
        public WorkHours() {}

        /// <summary> Initializes a new instance of the WorkHours class. </summary>
        public WorkHours(int dayOfWeek = default(int), string open = default(string), string close = default(string))
        {
            // DayOfWeek is a plain int with no range check, and it defaults to 0 when not
            // supplied.
            DayOfWeek = dayOfWeek;
            Open = open;
            Close = close;
        }
    
        /// <summary> Gets or sets the dayOfWeek. </summary>
        [JsonProperty(PropertyName = "dayOfWeek")]
        public int DayOfWeek { get; set; }

        // The framework reads the day as text; an int or a day name both parse back.
        string WelneRo.Framework.Client.Services.Platform.Locations.IWorkHours.DayOfWeek { get => DayOfWeek.ToString(); set => DayOfWeek = System.Enum.TryParse(value, out System.DayOfWeek day) ? (int)day : default; }

        /// <summary> Gets or sets the open. </summary>
        [JsonProperty(PropertyName = "open")]
        public string Open { get; set; }

        /// <summary> Gets or sets the close. </summary>
        [JsonProperty(PropertyName = "close")]
        public string Close { get; set; }
    }
}
