using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Menu;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Holds a menu's top-level items along with a tag that is passed through without change.
    /// </summary>
    public class MenuResult : IMenuResult
    {
        public MenuResult(IList<IMenuItem> menuItems, string tag)
        {
            Items = menuItems;
            Tag = tag;
        }

        /// <summary>
        /// The platform API's menu body, read by the generated client: its items as the platform's menu items.
        /// </summary>
        [JsonConstructor]
        public MenuResult(IList<MenuItem> items)
            : this(items?.ToList<IMenuItem>(), null)
        {
        }

        public IList<IMenuItem> Items { get; }

        public string Tag { get; }
    }
}
