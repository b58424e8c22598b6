/*
 * Identifies one chosen modifier by its ID only, with no quantity.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation
{
    public interface ICustomizedProductModifier
    {
        string ModifierId { get; set; }
    }
}
