/*
 * A date whose day, month and year may each be absent independently.
 */
namespace WelneRo.Framework.ApiClient.Platform.Api.Models
{
    public interface ICustomDate
    {
        int? Day { get; }

        int? Month { get; }

        int? Year { get; }
    }
}
