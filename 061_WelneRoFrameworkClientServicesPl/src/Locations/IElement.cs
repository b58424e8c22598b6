/*
 * One matrix cell: distance and duration, each given as text plus a number.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface IElement
    {
        IInt64TextValue Distance { get; set; }
        IInt64TextValue Duration { get; set; }

    }
}
