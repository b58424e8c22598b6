using System.Collections.Generic;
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

        public IList<IMenuItem> Items { get; }

        public string Tag { get; }
    }
}
