namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Pairs a display string with a numeric value. The two are stored separately and are never
    /// checked against each other.
    /// </summary>
    public class TextValueInt64
    {
        /// <summary> Initializes a new instance of the TextValueInt64 class. </summary>
        public TextValueInt64() {}
    
        /// <summary> Initializes a new instance of the TextValueInt64 class. </summary>
        public TextValueInt64(string text = default(string), long value = default(long))
        {
            Text = text;
            Value = value;
        }
        
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        [JsonProperty(PropertyName = "text")]
        public string Text { get; set; }
    
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public long Value { get; set; }
    }
}
