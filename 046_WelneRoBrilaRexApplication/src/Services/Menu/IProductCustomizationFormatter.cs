/*
 * Turns current product customization info into a list of display lines, or the text for one
 * modifier.
 */
using System.Collections.Generic;
using WelneRo.BrilaRex.Application.Services.Menu.Models;

namespace WelneRo.BrilaRex.Application.Services.Menu
{
    public interface IProductCustomizationFormatter
    {
        IList<string> GetProductCustomizations(CurrentProductCustomizationInfo productCustomizationInfo);
        string GetCustomizationText(Modifier modifier, CurrentProductCustomizationInfo productCustomizationInfo);
    }
}
