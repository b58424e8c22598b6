/*
 * Category display data: name, description, images and a string-keyed extension dictionary.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    public interface ICategoryMenuItem
    {
        string Name { get; set; }
        string Description { get; set; }
        IImages Images { get; set; }
        IDictionary<string, string> Extensions { get; set; }
    }
}
