/*
 * Holds one nutrition entry (key, percentage, unit, value) that Json.NET reads and writes under
 * the camel-case names. The INutritionalFact members read and write these same four properties, so
 * both views share one state.
 */
using WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation;
using Newtonsoft.Json;

namespace  WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    public class NutritionalFact : INutritionalFact
    {
        /// <summary>
        /// Gets or sets key.
        /// </summary>
        [JsonProperty(PropertyName = "key")]
        public string Key { get; set; }
        /// <summary>
        /// Gets or sets percentage.
        /// </summary>
        [JsonProperty(PropertyName = "percentage")]
        public double? Percentage { get; set; }
        /// <summary>
        /// Gets or sets unit.
        /// </summary>
        [JsonProperty(PropertyName = "unit")]
        public string Unit { get; set; }
        /// <summary>
        /// Gets or sets value.
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }

        /// <summary>
        /// Each explicit member here only forwards to the public property of the same name, with no
        /// copy or conversion, so a change made through INutritionalFact shows up in the JSON
        /// output.
        /// </summary>
        string INutritionalFact.Key
        {
            get { return Key; }
            set => Key = value;
        }

        double? INutritionalFact.Percentage
        {
            get { return Percentage; }
            set => Percentage = value;
        }

        string INutritionalFact.Unit
        {
            get { return Unit; }
            set => Unit = value;
        }

        string INutritionalFact.Value
        {
            get { return Value; }
            set => Value = value;
        }

        /// <summary>
        /// With no arguments C# binds to this constructor instead of the all-optional one, and
        /// every property stays null.
        /// </summary>
        public NutritionalFact()
        {

        }

        /// <summary>
        /// All parameters are optional, so new NutritionalFact(key: "fat") sets only Key and leaves
        /// the other three null.
        /// </summary>
        public NutritionalFact(string key = null, double? percentage = null, string unit = null, string value = null) 
        {
            Key = key;
            Percentage = percentage;
            Unit = unit;
            Value = value;
        }
    }
}
