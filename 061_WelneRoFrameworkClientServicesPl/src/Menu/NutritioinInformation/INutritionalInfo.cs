/*
 * A name paired with its list of INutritionalFact entries.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation
{
    public interface INutritionalInfo
    {
        string Name { get; set; }
        IList<INutritionalFact> NutritionalFacts { get; set; }
    }
}
