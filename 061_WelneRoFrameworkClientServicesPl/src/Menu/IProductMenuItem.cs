/*
 * Product display data for a menu node: name, images, description, extensions, and nullable
 * calories and cost that may be absent.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    public interface IProductMenuItem
    {
        string Name { get; set; }
        IImages Images { get; set; }
        double? Calories { get; set; }
        double? Cost { get; set; }
        string Description { get; set; }
        IDictionary<string, string> Extensions { get; set; }
    }
}
