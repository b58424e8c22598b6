using System;
using System.Collections.Generic;
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Menu;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Menu category without JSON attributes; Newtonsoft serializes it by member names.
    /// </summary>
    public class Category : ICategoryMenuItem
    {
        /// <summary>
        /// The Name of the Category.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The Description of the Category.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The Images for the Category.
        /// </summary>
        public IImages Images { get; set; }

        private IDictionary<string, string> _extensions;
        /// <summary>
        /// The set of extensions that were defined on the Platform Category.
        /// </summary>
        public IDictionary<string, string> Extensions
        {
            // Created lazily with a case-insensitive comparer, so "Size" and "size" refer to one
            // key. A dictionary assigned through the setter keeps its own comparer.
            get => _extensions ?? (_extensions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));
            set => _extensions = value;
        }
    }
}
