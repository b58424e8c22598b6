/*
 * Serializable product entry in a menu tree: name, description, images, optional calories and
 * cost, and a case-insensitive extension map.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelneRo.Framework.Core.Services.Menu
{
    [DataContract]
    public class ProductMenuItem
    {
        private IDictionary<string, string> _extensions;

        public ProductMenuItem(string name = default, string description = default, Double? calories = default,
            Images images = default, Double? cost = default, IDictionary<string, string> extensions = default)
        {
            Name = name;
            Description = description;
            Calories = calories;
            Images = images;
            Cost = cost;
            // Copies the map into a new case-insensitive dictionary, so the caller's later edits
            // do not show here. Keys that differ only by case make the copy throw.
            _extensions = (extensions != null)
                    ? new Dictionary<string, string>(extensions, StringComparer.OrdinalIgnoreCase)
                    : default;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Null when no value was given, rather than zero.
        /// </summary>
        [DataMember]
        public Double? Calories { get; set; }

        [DataMember]
        public Images Images { get; set; }

        // Price
        [DataMember]
        public Double? Cost { get; set; }

        [DataMember]
        public IDictionary<string, string> Extensions => _extensions ?? (_extensions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));
    }
}
