/*
 * A display text paired with its numeric value as a long.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface IInt64TextValue
    {
        string Text { get; set; }
        long Value { get; set; }

    }
}
