/*
 * Mutable platform modifier with an id, a name, and optional cost and calories.
 */
namespace WelneRo.Framework.Client.Services.Platform.ComboBundles
{
    public interface IBundleMenuItemModifier
    {
        string Id { get; set; }

        string Name { get; set; }

        double? Cost { get; set; }

        double? Calories { get; set; }

    }

}
