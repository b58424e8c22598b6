/*
 * Minimum and maximum choice counts for a modifier.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    public interface IModifiersConstraints
    {
        int MinChoices { get; set; }
        int MaxChoices { get; set; }
    }
}
