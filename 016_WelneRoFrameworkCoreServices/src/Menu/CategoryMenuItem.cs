/*
 * Serializable menu category data: name, description, images and a string-to-string extension map
 * whose keys ignore case.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelneRo.Framework.Core.Services.Menu
{
    [DataContract]
    public class CategoryMenuItem
    {
        private IDictionary<string, string> _extensions;

        public CategoryMenuItem(string name = default, string description = default, Images images = default,
            IDictionary<string, string> extensions = default)
        {
            Name = name;
            Description = description;
            Images = images;
            // The constructor copies the given map into a new case-insensitive dictionary, so the
            // caller's later edits do not show here. Input keys that differ only by case, such as
            // "Size" and "size", make the copy throw.
            _extensions = (extensions != null)
                    ? new Dictionary<string, string>(extensions, StringComparer.OrdinalIgnoreCase)
                    : default;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public Images Images { get; set; }

        /// <summary>
        /// The property is get-only, but the map itself is mutable. An unset map becomes an empty
        /// case-insensitive one on first read.
        /// </summary>
        [DataMember]
        public IDictionary<string, string> Extensions => _extensions ?? (_extensions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));
    }
}
