/*
 * One nutrient entry: a key, a string value, a unit and a nullable percentage.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation
{
    public interface INutritionalFact
    {
        string Key { get; set; }
        double? Percentage { get; set; }
        string Unit { get; set; }
        string Value { get; set; }
    }
}
