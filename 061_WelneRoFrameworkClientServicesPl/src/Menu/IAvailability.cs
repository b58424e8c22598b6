/*
 * An availability flag paired with a description string, reused by several menu and favorite
 * types.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    public interface IAvailability
    {
        bool IsAvailable { get; set; }
        string Description { get; set; }

    }
}
