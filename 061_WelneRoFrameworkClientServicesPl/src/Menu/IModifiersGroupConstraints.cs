/*
 * Maximum and minimum selection counts for a modifier group.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    public interface IModifiersGroupConstraints
    {
        int MaxSelects { get; set; }
        int MinSelects { get; set; }
    }
}
